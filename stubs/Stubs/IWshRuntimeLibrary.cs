// Stands in for the Windows Script Host shell (IWshRuntimeLibrary), which does not exist off
// Windows. Only the members the client calls exist: a shortcut is written as a small text file at
// its path, one "Name=value" line for each of its settings.
using System.IO;

namespace IWshRuntimeLibrary
{
    public interface IWshShortcut
    {
        string TargetPath { get; set; }
        string Description { get; set; }
        string IconLocation { get; set; }
        void Save();
    }

    public class WshShellClass
    {
        public object CreateShortcut(string pathLink)
        {
            return new WshShortcut(pathLink);
        }
    }

    internal class WshShortcut : IWshShortcut
    {
        private readonly string path;

        public string TargetPath { get; set; }
        public string Description { get; set; }
        public string IconLocation { get; set; }

        internal WshShortcut(string path)
        {
            this.path = path;
        }

        public void Save()
        {
            // The client builds the path with backslashes; they are this system's separators.
            string file = path.Replace('\\', Path.DirectorySeparatorChar);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllLines(file, new string[] { "TargetPath=" + TargetPath, "Description=" + Description, "IconLocation=" + IconLocation });
        }
    }
}
