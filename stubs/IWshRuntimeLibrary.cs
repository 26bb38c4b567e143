// Stand-in for the Windows Script Host shell (IWshRuntimeLibrary), a host that is not here.
// CreateShortcut returns a shortcut for a path; Save writes it there as a small text file that
// holds the target and the icon.
using System.IO;

namespace IWshRuntimeLibrary
{
    public interface WshShell
    {
        object CreateShortcut(string PathLink);
    }

    public interface IWshShortcut
    {
        string TargetPath { get; set; }
        string IconLocation { get; set; }
        void Save();
    }

    public class WshShellClass : WshShell
    {
        public object CreateShortcut(string PathLink)
        {
            return new WshShortcut(PathLink);
        }
    }

    internal class WshShortcut : IWshShortcut
    {
        private readonly string _path;

        public WshShortcut(string path)
        {
            _path = path;
        }

        public string TargetPath { get; set; }
        public string IconLocation { get; set; }

        public void Save()
        {
            File.WriteAllText(_path, "TargetPath=" + TargetPath + "\r\nIconLocation=" + IconLocation + "\r\n");
        }
    }
}
