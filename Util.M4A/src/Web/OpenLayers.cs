/*
 * Copies map resources bundled as app assets into the directory named by Path, each only when its
 * target is missing. InitImage decodes one image asset and writes it back out as a PNG file.
 * InitApi unpacks a zipped asset entry by entry beneath Path, skipping all work when the apiPath
 * directory already exists. Both expect Path to name an existing, writable directory.
 */
using System.Linq;
using Android.Content.Res;
using System.IO;

namespace Util.M4A.Web
{
    internal sealed class OpenLayers
    {
        private const string LocationPinImageFileName = "location_pin.png";
        private const string RescuePointImageFileName = "rescue_point_framed.png";
        private const string TargetImageFileName = "Target1.png";

        public OpenLayers(AssetManager assets, string path)
        {
            Assets = assets;
            Path = path;
        }

        public AssetManager Assets { get; private set; }
        public string Path { get; private set; }

        public void InitImage(string fileName)
        {
            var imgFile = new Java.IO.File(Path, fileName);
            // An existing file is kept as is, so a changed asset is not copied again until the old
            // file is removed.
            if (!imgFile.Exists())
            {
                using (var imgAsset = this.Assets.Open(fileName))
                using (var imgStream = new FileStream(imgFile.AbsolutePath, FileMode.Create))
                {
                    var b = Android.Graphics.BitmapFactory.DecodeStream(imgAsset);
                    // PNG is lossless, so the quality value of 100 has no effect on the output.
                    b.Compress(Android.Graphics.Bitmap.CompressFormat.Png, 100, imgStream);
                    imgAsset.Flush();
                }
            }
        }

        public void InitApi(string assetsZipFile, string apiPath)
        {
            var apiDir = new Java.IO.File(apiPath);
            // Only the presence of apiPath is checked, while entries are written relative to Path,
            // not apiPath.
            if (!apiDir.Exists())
            {
                using (var stream = Assets.Open(assetsZipFile))
                using (var zipStream = new Java.Util.Zip.ZipInputStream(stream))
                {
                    var buffer = new byte[1024];
                    Java.Util.Zip.ZipEntry entry;
                    while ((entry = zipStream.NextEntry) != null)
                    {
                        var file = new Java.IO.File(System.IO.Path.Combine(Path, entry.Name));
                        if (entry.IsDirectory)
                        {
                            // Mkdir creates a single level, so parent directory entries must come
                            // before their children in the archive.
                            file.Mkdir();
                            continue;
                        }
                        var counter = 0;
                        using (var byteStream = new MemoryStream())
                        using (var output = new Java.IO.FileOutputStream(file))
                        {
                            // Read returns -1 at the end of the current entry, not of the whole
                            // archive, so each file gets only its own bytes, buffered in memory
                            // before one write.
                            while ((counter = zipStream.Read(buffer)) != -1)
                            {
                                byteStream.Write(buffer, 0, counter);
                            }
                            var arr = byteStream.ToArray();
                            output.Write(arr);
                            output.Flush();
                        }
                    }
                }
            }
        }
    }
}
