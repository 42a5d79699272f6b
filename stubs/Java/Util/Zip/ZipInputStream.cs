// Stand-in for Android's API (Java.Util.Zip.ZipInputStream, ZipEntry): entries read in order
// with System.IO.Compression.
using System.IO;
using System.IO.Compression;

namespace Java.Util.Zip
{
    public partial class ZipEntry : Java.Lang.Object
    {
        public ZipEntry(string name) { Name = name; }

        public string Name { get; }
        public bool IsDirectory => Name.EndsWith("/");
    }

    public partial class ZipInputStream : System.IDisposable
    {
        private readonly ZipArchive _archive;
        private int _next;
        private Stream _entry;

        /// <summary>
        /// Disposing leaves the input stream open, whereas Java's close also closes the stream it
        /// wraps.
        /// </summary>
        public ZipInputStream(Stream input) { _archive = new ZipArchive(input, ZipArchiveMode.Read, true); }

        public ZipEntry NextEntry
        {
            get
            {
                _entry?.Dispose();
                _entry = null;
                if (_next >= _archive.Entries.Count) return null;
                var e = _archive.Entries[_next++];
                _entry = e.Open();
                return new ZipEntry(e.FullName);
            }
        }

        // Returns -1 at the end of the current entry, as Java does.
        public int Read(byte[] buffer) => Read(buffer, 0, buffer.Length);

        public int Read(byte[] buffer, int byteOffset, int byteCount)
        {
            var n = _entry == null ? 0 : _entry.Read(buffer, byteOffset, byteCount);
            return n == 0 && byteCount > 0 ? -1 : n;
        }

        public void Dispose()
        {
            _entry?.Dispose();
            _archive.Dispose();
        }
    }
}
