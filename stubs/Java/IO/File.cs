// Stand-in for Android's API (Java.IO.File, IFilenameFilter, IFileFilter, FileOutputStream,
// IOException, FileNotFoundException): paths and streams over System.IO.
using System.IO;
using System.Linq;

namespace Java.IO
{
    public partial interface IFilenameFilter
    {
        bool Accept(File dir, string name);
    }

    public partial interface IFileFilter
    {
        bool Accept(File pathname);
    }

    public partial class File : Java.Lang.Object
    {
        public File(string pathname) { Path = pathname; }

        public File(string parent, string child) : this(System.IO.Path.Combine(parent, child)) { }

        public string Path { get; }
        public string AbsolutePath => System.IO.Path.GetFullPath(Path);
        public string Name => System.IO.Path.GetFileName(Path.TrimEnd('/'));
        public bool IsDirectory => Directory.Exists(Path);
        public bool IsFile => System.IO.File.Exists(Path);

        public bool Exists() => IsFile || IsDirectory;

        // Java's mkdir makes one level only: it fails when the parent is missing.
        public bool Mkdir()
        {
            if (Exists() || !Directory.Exists(System.IO.Path.GetDirectoryName(AbsolutePath.TrimEnd('/')))) return false;
            Directory.CreateDirectory(Path);
            return true;
        }

        public bool Delete()
        {
            // A denied delete throws UnauthorizedAccessException here, where Java's delete returns
            // false.
            try
            {
                if (IsFile) System.IO.File.Delete(Path);
                else if (IsDirectory) Directory.Delete(Path);
                else return false;
                return true;
            }
            catch (System.IO.IOException) { return false; }
        }

        public File[] ListFiles() => IsDirectory ? Directory.GetFileSystemEntries(Path).Select(p => new File(p)).ToArray() : null;

        public File[] ListFiles(IFilenameFilter filter) => ListFiles()?.Where(f => filter == null || filter.Accept(this, f.Name)).ToArray();

        public override string ToString() => Path;
    }

    public partial class FileOutputStream : System.IDisposable
    {
        private readonly FileStream _stream;

        /// <summary>
        /// An unopenable path throws System.IO exceptions here, not Java.IO.FileNotFoundException
        /// as in Java.
        /// </summary>
        public FileOutputStream(File file) { _stream = new FileStream(file.Path, FileMode.Create, FileAccess.Write); }

        public void Write(byte[] buffer) => _stream.Write(buffer, 0, buffer.Length);

        public void Write(byte[] buffer, int byteOffset, int byteCount) => _stream.Write(buffer, byteOffset, byteCount);

        public void Flush() => _stream.Flush();

        public void Dispose() => _stream.Dispose();
    }

    public partial class IOException : System.Exception
    {
        public IOException(string message) : base(message) { }
    }

    public partial class FileNotFoundException : IOException
    {
        public FileNotFoundException(string message) : base(message) { }
    }
}
