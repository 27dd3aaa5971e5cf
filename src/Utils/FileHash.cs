/*
 * Holds a file's hash, name and relative path, each empty by default.
 */
namespace HomeAlarm.Utils
{
    using System.Windows.Forms;

    internal class FileHash
    {
        public string Hash = "";
        public string Name = "";
        public string RelativePath = "";
    }
}
