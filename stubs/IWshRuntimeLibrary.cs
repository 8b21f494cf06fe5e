// Stand-in for IWshRuntimeLibrary, the Windows Script Host COM library (WScript.Shell), which only Windows has.
// It is compiled into TACInstaller.exe the way an embedded interop type would be, with only the members
// that frmUpdater.CreateShortcuts calls. Save writes the shortcut to its path as a small text file of its values.
using System.IO;

namespace IWshRuntimeLibrary {
    interface IWshShortcut {
        string TargetPath { get; set; }
        int WindowStyle { get; set; }
        string Description { get; set; }
        string WorkingDirectory { get; set; }
        string IconLocation { get; set; }
        void Save();
    }

    class WshShell {
        public object CreateShortcut(string PathLink) {
            return new WshShortcut(PathLink);
        }

        class WshShortcut : IWshShortcut {
            private readonly string fullName;
            public WshShortcut(string fullName) { this.fullName = fullName; }
            public string TargetPath { get; set; }
            public int WindowStyle { get; set; }
            public string Description { get; set; }
            public string WorkingDirectory { get; set; }
            public string IconLocation { get; set; }

            public void Save() {
                Directory.CreateDirectory(Path.GetDirectoryName(fullName));
                File.WriteAllLines(fullName, new string[] {
                    "TargetPath=" + TargetPath,
                    "WindowStyle=" + WindowStyle,
                    "Description=" + Description,
                    "WorkingDirectory=" + WorkingDirectory,
                    "IconLocation=" + IconLocation });
            }
        }
    }
}
