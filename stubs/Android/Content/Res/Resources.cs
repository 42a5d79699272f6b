// Stand-in for Android's API (Android.Content.Res.Resources, AssetManager): values from the app's
// Resources/values/*.xml, drawables from Resources/drawable, assets from Assets/; GetString with
// arguments formats as Java's String.format does.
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
            return Regex.Replace(s, @"\\(u[0-9a-fA-F]{4}|.)", m => m.Groups[1].Value[0] == 'n' ? "\n" : m.Groups[1].Value[0] == 't' ? "\t"
                : m.Groups[1].Value.Length == 5 ? ((char)Convert.ToInt32(m.Groups[1].Value.Substring(1), 16)).ToString() : m.Groups[1].Value);
        }

        public string GetString(int id) => Text(Value("string", id));

        public string GetString(int id, params Java.Lang.Object[] formatArgs) => Format(GetString(id), formatArgs);

        public Android.Graphics.Color GetColor(int id)
        {
            var s = Value("color", id).Value.Trim().TrimStart('#');
            if (s.Length <= 4) s = string.Concat(s.Select(c => new string(c, 2)));
            if (s.Length == 6) s = "ff" + s;
            return new Android.Graphics.Color(unchecked((int)uint.Parse(s, NumberStyles.HexNumber)));
        }

        public Android.Graphics.Drawables.Drawable GetDrawable(int id)
        {
            var name = ResourceIdManager.GetName("drawable", id);
            var file = name == null ? null : Directory.GetFiles(Path.Combine(ResourceIdManager.ResourcesDir, "drawable"), name + ".*").FirstOrDefault();
            if (file == null) throw new NotFoundException($"Resource ID #0x{id:x}");
            return new Android.Graphics.Drawables.BitmapDrawable();
        }

        static readonly Regex FormatSpec = new Regex(@"%(\d+\$)?([-#+ 0,(]*)(\d+)?(?:\.(\d+))?([a-zA-Z%])");

        // Java's String.format: %[index$][flags][width][.precision]conversion
        internal static string Format(string format, object[] args)
        {
            int next = 0;
            var culture = CultureInfo.CurrentCulture;
            return FormatSpec.Replace(format, m =>
            {
                char conversion = m.Groups[5].Value[0];
                if (conversion == '%') return "%";
                if (conversion == 'n') return "\n";
                object arg = args[m.Groups[1].Success ? int.Parse(m.Groups[1].Value.TrimEnd('$')) - 1 : next++];
                if (arg is Java.Lang.Object o && o.Value != null) arg = o.Value;
                string flags = m.Groups[2].Value;
                int? precision = m.Groups[4].Success ? int.Parse(m.Groups[4].Value) : null;
                string s;
                switch (char.ToLowerInvariant(conversion))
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
                        s = arg == null ? "null"
                            : arg is bool bo ? (bo ? "true" : "false")
                            : arg is double || arg is float ? JavaDouble(Convert.ToDouble(arg))
                            : arg.ToString();
                        if (precision.HasValue && s.Length > precision.Value) s = s.Substring(0, precision.Value);
                        break;
                }
                if (m.Groups[3].Success)
                {
                    int width = int.Parse(m.Groups[3].Value);
                    s = flags.Contains('-') ? s.PadRight(width) : s.PadLeft(width, flags.Contains('0') ? '0' : ' ');
                }
                return char.IsUpper(conversion) ? s.ToUpper(culture) : s;
            });
        }

        static string JavaDouble(double d)
        {
            var s = d.ToString("R", CultureInfo.InvariantCulture);
            return double.IsFinite(d) && !s.Contains('.') && !s.Contains('E') ? s + ".0" : s;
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
