// Stand-in for Android's API (Android.Views.LayoutInflater): builds a view tree from
// Resources/layout/<name>.xml. Element names give the type (simple names from Android.Widget,
// Android.Views, Android.Webkit; dotted names are full type names of any loaded assembly, matched
// without case); <fragment> elements are created by the activity's SupportFragmentManager.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.Runtime;
using Android.Widget;

namespace Android.Views
{
    public partial class LayoutInflater : Java.Lang.Object
    {
        static readonly XNamespace Ns = "http://schemas.android.com/apk/res/android";
        static readonly Dictionary<string, Type> Types = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase);

        public LayoutInflater(Context context) { Context = context; }

        public Context Context { get; }

        public static LayoutInflater From(Context context) => new LayoutInflater(context);

        public View Inflate(int resource, ViewGroup root) => Inflate(resource, root, root != null);

        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            var view = Create(XElement.Load(Path.Combine(ResourceIdManager.ResourcesDir, "layout", ResourceIdManager.GetName("layout", resource) + ".xml")));
            // When a root is given without attaching, the view comes back with no layout
            // parameters from the root, unlike Android.
            if (root == null || !attachToRoot) return view;
            root.AddView(view);
            return root;
        }

        View Create(XElement e)
        {
            string name = e.Name.LocalName;
            int id = IdOf(e);
            if (name == "fragment")
            {
                var fm = ((Android.Support.V4.App.FragmentActivity)Context).SupportFragmentManager;
                var fragmentView = fm.InflateFragment(Attr(e, "name") ?? (string)e.Attribute("class"), id);
                if (id != View.NoId) fragmentView.Id = id;
                return fragmentView;
            }
            // Only id, text, checked, enabled and visibility are read from the element. Android
            // applies every attribute through the (Context, IAttributeSet) constructor.
            var v = (View)Activator.CreateInstance(TypeOf(name), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { Context }, null);
            v.Id = id;
            if (v is TextView t)
            {
                t.Text = TextOf(Context, e, "text");
            }
            if (v is CompoundButton c) c.Checked = Attr(e, "checked") == "true";
            v.Enabled = Attr(e, "enabled") != "false";
            v.Visibility = Attr(e, "visibility") switch { "gone" => ViewStates.Gone, "invisible" => ViewStates.Invisible, _ => ViewStates.Visible };
            if (v is ViewGroup g) foreach (var child in e.Elements()) g.AddView(Create(child));
            return v;
        }

        static Type TypeOf(string name)
        {
            if (Types.TryGetValue(name, out var type)) return type;
            var stubs = typeof(View).Assembly;
            type = name.Contains('.')
                ? Array.Find(AppDomain.CurrentDomain.GetAssemblies(), a => a.GetType(name, false, true) != null)?.GetType(name, false, true)
                : stubs.GetType("Android.Widget." + name) ?? stubs.GetType("Android.Views." + name) ?? stubs.GetType("Android.Webkit." + name);
            return Types[name] = type ?? throw new InvalidOperationException("No view type for element " + name);
        }

        internal static string Attr(XElement e, string name) => (string)e.Attribute(Ns + name);

        internal static int IdOf(XElement e)
        {
            var id = Attr(e, "id");
            return id == null ? View.NoId : ResourceIdManager.GetId("id", id.Substring(id.IndexOf('/') + 1));
        }

        internal static string TextOf(Context context, XElement e, string name)
        {
            var s = Attr(e, name);
            // Only @string/ references are resolved; any other reference is kept as literal text.
            return s != null && s.StartsWith("@string/") ? context.Resources.GetString(ResourceIdManager.GetId("string", s.Substring(8))) : s;
        }
    }
}
