/*
 * Thin static wrappers over System.IO for checking and creating a folder and deleting a file.
 */
using System.IO;

namespace TormeTo.Utilities
{
    public static class InputOutputUtilities
    {
        public static bool DirectoryExists(string path)
        {
            return Directory.Exists(path);
        }

        public static void CreateDirectory(string path)
        {
            // Creates missing parent folders too.
            Directory.CreateDirectory(path);
        }

        public static void DeleteFile(string path)
        {
            File.Delete(path);
        }
    }
}
