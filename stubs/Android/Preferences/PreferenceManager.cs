// Stand-in for Android's API (Android.Preferences.PreferenceManager, PreferenceActivity): the
// default shared preferences live in shared_prefs.xml in the device folder; preference screens
// are built from Resources/xml/<name>.xml, and their defaults stored for keys not yet set.
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Runtime;

namespace Android.Preferences
{
    public partial class PreferenceManager : Java.Lang.Object
    {
        private static FileSharedPreferences _default;
        private static readonly System.Collections.Generic.List<int> DefaultsResIds = new System.Collections.Generic.List<int>();

        private static string PrefsFile => Path.Combine(AndroidHost.DeviceDir, "shared_prefs.xml");
        private static readonly XNamespace AndroidNs = "http://schemas.android.com/apk/res/android";

        public static ISharedPreferences GetDefaultSharedPreferences(Context context) =>
            _default ??= new FileSharedPreferences(PrefsFile);

        public static void SetDefaultValues(Context context, int resId, bool readAgain)
        {
            // readAgain is ignored, so defaults for unset keys are written on every call, whereas
            // Android with readAgain false does nothing once defaults were set before.
            if (!DefaultsResIds.Contains(resId)) DefaultsResIds.Add(resId);
            Inflate(context, resId);
        }

        // A new device folder: the same preferences object reads that folder's file and gets
        // the defaults registered so far, as on a fresh install.
        internal static void Reset()
        {
            if (_default == null) return;
            _default.Load(PrefsFile);
            foreach (var resId in DefaultsResIds) Inflate(Application.Context, resId);
        }

        internal static PreferenceScreen Inflate(Context context, int resId)
        {
            var name = ResourceIdManager.GetName("xml", resId);
            var file = Directory.GetFiles(Path.Combine(ResourceIdManager.ResourcesDir, "xml"), "*.xml")
                .First(f => string.Equals(Path.GetFileNameWithoutExtension(f), name, System.StringComparison.OrdinalIgnoreCase));
            var prefs = GetDefaultSharedPreferences(context);
            var editor = prefs.Edit();
            var screen = (PreferenceScreen)Build(context, XDocument.Load(file).Root, prefs, editor);
            editor.Commit();
            return screen;
        }

        private static Preference Build(Context context, XElement e, ISharedPreferences prefs, ISharedPreferencesEditor editor)
        {
            // Unknown element names become a plain Preference here, whereas Android creates the
            // named class and fails when it cannot.
            Preference p = e.Name.LocalName.Split('.').Last() switch
            {
                "PreferenceScreen" => new PreferenceScreen(context),
                "PreferenceCategory" => new PreferenceCategory(context),
                "CheckBoxPreference" => new CheckBoxPreference(context),
                "EditTextPreference" => new EditTextPreference(context),
                "ListPreference" => new ListPreference(context),
                _ => new Preference(context),
            };
            p.Key = Attr(context, e, "key");
            p.DefaultValue = Attr(context, e, "defaultValue");
            if (p.Key != null && p.DefaultValue != null && !prefs.Contains(p.Key)) p.PersistDefault(editor);
            if (p is PreferenceGroup g)
                foreach (var child in e.Elements()) g.AddPreference(Build(context, child, prefs, editor));
            return p;
        }

        // An attribute's text; "@string/x" is read from the app's strings.
        private static string Attr(Context context, XElement e, string name)
        {
            var v = (string)e.Attribute(AndroidNs + name);
            // Only @string/ references are resolved here, so others such as @bool/ stay as literal
            // text, whereas Android resolves any resource reference.
            return v != null && v.StartsWith("@string/") ? context.Resources.GetString(ResourceIdManager.GetId("string", v.Substring(8))) : v;
        }
    }

    public partial class PreferenceActivity : Activity
    {
        public PreferenceScreen PreferenceScreen { get; set; }

        public void AddPreferencesFromResource(int preferencesResId)
        {
            var screen = PreferenceManager.Inflate(this, preferencesResId);
            if (PreferenceScreen == null) PreferenceScreen = screen;
            else for (int i = 0; i < screen.PreferenceCount; i++) PreferenceScreen.AddPreference(screen.GetPreference(i));
        }

        public Preference FindPreference(string key) => PreferenceScreen?.FindPreference(key);
    }
}
