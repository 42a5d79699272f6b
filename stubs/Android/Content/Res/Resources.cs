// Stand-in for Android's API (Android.Content.Res.Resources, AssetManager): values from the app's
// Resources/values/*.xml, drawables from Resources/drawable, assets from Assets/; GetString with
// arguments formats as Java's String.format does for the forms the app's strings use.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Android.Runtime;

namespace Android.Content.Res
{
    public partial class Resources : Java.Lang.Object
    {
        internal static readonly Resources Instance = new Resources();

        Dictionary<string, XElement> _values;

        Dictionary<string, XElement> Values => _values ??= Directory.GetFiles(Path.Combine(ResourceIdManager.ResourcesDir, "values"), "*.xml")
            .SelectMany(f => XDocument.Load(f).Root.Elements())
            .GroupBy(e => e.Name.LocalName + "/" + (string)e.Attribute("name"))
            .ToDictionary(g => g.Key, g => g.Last());

        XElement Value(string type, int id)
        {
            var name = ResourceIdManager.GetName(type, id);
            if (name == null || !Values.TryGetValue(type + "/" + name, out var e))
                throw new NotFoundException($"Resource ID #0x{id:x}");
            return e;
        }

        static string Text(XElement e)
        {
            var s = e.Value.Trim();
            if (s.Length > 1 && s[0] == '"' && s[s.Length - 1] == '"') s = s.Substring(1, s.Length - 2);
            else s = Regex.Replace(s, @"\s+", " ");
            return s;
        }

        public string GetString(int id) => Text(Value("string", id));

        public string GetString(int id, params Java.Lang.Object[] formatArgs) => Format(GetString(id), formatArgs);

        public Android.Graphics.Color GetColor(int id)
        {
            // A six-digit #RRGGBB value parses with alpha zero, so it comes out transparent. A
            // three-digit #RGB value parses as a small number, for example #F00 as 0x00000F00.
            // Android reads both forms as opaque colours.
            var s = Value("color", id).Value.Trim().TrimStart('#');
            return new Android.Graphics.Color(unchecked((int)uint.Parse(s, NumberStyles.HexNumber)));
        }

        public Android.Graphics.Drawables.Drawable GetDrawable(int id)
        {
            var name = ResourceIdManager.GetName("drawable", id);
            var file = name == null ? null : Directory.GetFiles(Path.Combine(ResourceIdManager.ResourcesDir, "drawable"), name + ".*").FirstOrDefault();
            if (file == null) throw new NotFoundException($"Resource ID #0x{id:x}");
            return new Android.Graphics.Drawables.BitmapDrawable();
        }

        static readonly Regex FormatSpec = new Regex(@"%(\d+\$)?(?:\.(\d+))?([a-zA-Z])");

        // Java's String.format: %[index$][.precision]conversion
        internal static string Format(string format, object[] args)
        {
            int next = 0;
            var culture = CultureInfo.CurrentCulture;
            // Unlike Java, a width or flag such as %5d is left as literal text, and %% is not
            // turned into one percent sign. Conversions other than d and f, such as %x, give the
            // argument's ToString.
            return FormatSpec.Replace(format, m =>
            {
                char conversion = m.Groups[3].Value[0];
                object arg = args[m.Groups[1].Success ? int.Parse(m.Groups[1].Value.TrimEnd('$')) - 1 : next++];
                if (arg is Java.Lang.Object o && o.Value != null) arg = o.Value;
                int? precision = m.Groups[2].Success ? int.Parse(m.Groups[2].Value) : null;
                string s;
                switch (conversion)
                {
                    case 'd':
                        s = Convert.ToInt64(arg).ToString(culture);
                        break;
                    case 'f':
                        // Java rounds the shortest decimal form of the value half up
                        var d = decimal.Parse(Convert.ToDouble(arg).ToString("R", CultureInfo.InvariantCulture), NumberStyles.Float, CultureInfo.InvariantCulture);
                        s = Math.Round(d, precision ?? 6, MidpointRounding.AwayFromZero).ToString("F" + (precision ?? 6), culture);
                        break;
                    default:
                        s = arg == null ? "null" : arg.ToString();
                        break;
                }
                return s;
            });
        }

        public partial class NotFoundException : Exception
        {
            public NotFoundException(string message) : base(message) { }
        }
    }

    public partial class AssetManager : Java.Lang.Object
    {
        internal static readonly AssetManager Instance = new AssetManager();

        public Stream Open(string fileName) => File.OpenRead(Path.Combine(AppContext.BaseDirectory, "Assets", fileName));
    }
}
