using Java.IO;
using Path = System.IO.Path;

namespace Util.M4A.Extensions
{
    internal static class FileExtensions
    {
        /// <summary>
        /// Gets a path relative to a base directory.
        /// </summary>
        /// <param name="baseDir">The base directory.</param>
        /// <param name="pathParts">The path parts.</param>
        /// <returns>The path relative to the source directory.</returns>
        public static File GetFile(this File baseDir, params string[] pathParts)
        {
            // Combining parts such as "a", "b.txt" gives "a/b.txt". A rooted part discards
            // everything before it, including the base directory.
            var relativePath = Path.Combine(pathParts);
            var path = Path.Combine(baseDir.AbsolutePath, relativePath);
            return new File(path);
        }

        /// <summary>
        /// Deletes the current file or directory after removing all sub folders.
        /// </summary>
        /// <param name="file">The current file or folder.</param>
        /// <returns>True if file or folder was deleted.</returns>
        public static bool DeleteRecursive(this File file)
        {
            // A missing root throws rather than returning false, so callers must check existence
            // first.
            if (!file.Exists())
            {
                throw new FileNotFoundException(file.AbsolutePath);
            }

            var result = true;
            if (file.IsDirectory)
            {
                foreach (var f in file.ListFiles())
                {
                    result = result && DeleteRecursive(f);
                }
            }

            return result && file.Delete();
        }
    }
}
