using System.Linq;

namespace TormeTo.Utilities
{
    public static class StringUtils
    {
        private static readonly char[] InvalidFileNameChars = { '<', '>', ':', '"', '|', '?', '*' };

        /// <summary>
        /// Replaces each character that a Windows file name can't hold with '_'. Backslashes stay:
        /// they separate subfolders.
        /// </summary>
        public static string PrepareFileName(string fileName)
        {
            return new string(fileName.Select(c => char.IsControl(c) || InvalidFileNameChars.Contains(c) ? '_' : c).ToArray());
        }
    }
}
