// Stand-in for Android's API (Android.Content.PM: PackageManager, PackageInfo, ScreenOrientation):
// package name, version name and version code come from AndroidManifest.xml beside the app.
using System;
using System.IO;
using System.Xml.Linq;

namespace Android.Content.PM
{
    public enum ScreenOrientation { Portrait = 1 }

    public partial class PackageManager : Java.Lang.Object
    {
        internal static readonly PackageManager Instance = new PackageManager();

        static readonly XNamespace AndroidNs = "http://schemas.android.com/apk/res/android";

        XElement _manifest;

        XElement Manifest => _manifest ??= XDocument.Load(Path.Combine(AppContext.BaseDirectory, "AndroidManifest.xml")).Root;

        internal string Package => (string)Manifest.Attribute("package");

        /// <summary>
        /// The flags are ignored: the same version name and code come back whatever extra data
        /// Android would add for them.
        /// </summary>
        public PackageInfo GetPackageInfo(string packageName, int flags)
        {
            if (packageName != Package) throw new NameNotFoundException(packageName);
            return new PackageInfo
            {
                VersionName = (string)Manifest.Attribute(AndroidNs + "versionName"),
                VersionCode = (int?)Manifest.Attribute(AndroidNs + "versionCode") ?? 0
            };
        }

        public partial class NameNotFoundException : Exception
        {
            public NameNotFoundException(string name) : base(name) { }
        }
    }

    public partial class PackageInfo : Java.Lang.Object
    {
        public string VersionName { get; set; }
        public int VersionCode { get; set; }
    }
}
