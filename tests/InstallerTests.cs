/*
 * Runs the installer's forms and the static tacData state end to end against local folders. Each
 * test gets a fresh temporary Tribes 2 folder and points the mod and optional download base URLs
 * at file: URIs under the stubs downloads folder, so downloads read local files. The constructor
 * resets the tacData fields the tests change, because tacData is static and would otherwise carry
 * one test's choices into the next. Results are read from installed files, the TACInstall.frf
 * version file, the registry and the form's labels, and Dispose deletes the temporary folder
 * recursively.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using TACInstaller;
using Xunit;

// tacData is static: the tests share it, so they run one at a time
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TACInstaller.Tests {
    public class InstallerTests : IDisposable {
        static readonly char Sep = Path.DirectorySeparatorChar;
        static readonly string Stubs = FindStubs();
        static readonly string Downloads = Path.Combine(Stubs, "downloads");
        /// <summary>
        /// A new GUID per instance keeps each folder unique, and xUnit builds a new instance for
        /// every test, so one test's files never reach another.
        /// </summary>
        readonly string tribes2 = Path.Combine(Path.GetTempPath(), "tac-test-" + Guid.NewGuid().ToString("N"));

        public InstallerTests() {
            Directory.CreateDirectory(tribes2);
            // AbsoluteUri turns the local path into a file: URI, so the download code fetches
            // straight from disk.
            tacData.modFilesBaseURL = new Uri(Path.Combine(Downloads, "modFiles")).AbsoluteUri;
            tacData.optionalFilesBaseURL = new Uri(Path.Combine(Downloads, "optionalFiles")).AbsoluteUri;
            tacData.installIncludes.Clear();
            tacData.OnlineVersion = default(DateTime);
            tacData.LocalVersion = default(DateTime);
            tacData.ProgramType = InstallType.Installer;
            tacData.Tribes2Folder = tribes2;
            tacData.TACFolder = tribes2 + Sep + "tac";
        }

        public void Dispose() {
            Directory.Delete(tribes2, true);
        }

        /// <summary>
        /// Walks up from the test binary's folder until one contains stubs; if none does,
        /// GetDirectoryName finally returns null and Path.Combine throws instead of looping
        /// forever.
        /// </summary>
        static string FindStubs() {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dir, "stubs"))) dir = Path.GetDirectoryName(dir);
            return Path.Combine(dir, "stubs");
        }

        /// <summary>
        /// Find with true searches nested controls too, and Single throws unless exactly one
        /// control has the name, so a renamed or duplicated control fails the test at once.
        /// </summary>
        static T Find<T>(Form form, string name) where T : Control {
            return (T)form.Controls.Find(name, true).Single();
        }

        // Program.Main's order: the online version first, then the updater
        static frmUpdater RunUpdater() {
            tacData.CheckCurrentTACVersion();
            // The tests assert right after construction, so the install is expected to have
            // finished by the time the constructor returns.
            return new frmUpdater();
        }

        [Fact]
        public void NextStoresTheChosenFoldersPacksAndInstallType() {
            var form = new frmInstallerMain();
            // Button.PerformClick only clicks a button that can be selected, which needs the form
            // shown.
            form.Show();
            Find<RadioButton>(form, "rdoInstall").Checked = true;
            Find<CheckBox>(form, "chkExtraSkins").Checked = true;
            Find<CheckBox>(form, "chkSoundPack").Checked = true;
            Find<TextBox>(form, "txtTribes2FilePath").Text = tribes2;

            Find<Button>(form, "btnNext").PerformClick();

            Assert.Equal(DialogResult.Yes, form.DialogResult);
            // The expected folders end in a separator, so Next must append one to the typed path
            // and build the tac subfolder from it.
            Assert.Equal(tribes2 + Sep, tacData.Tribes2Folder);
            Assert.Equal(tribes2 + Sep + "tac" + Sep, tacData.TACFolder);
            // FinalMapPack is expected first even though no checkbox for it was set here.
            Assert.Equal(new[] { "FinalMapPack", "Skins", "Sounds" }, tacData.installIncludes.Cast<string>());
            Assert.Equal(InstallType.Installer, tacData.ProgramType);
            form.Dispose();
        }

        [Fact]
        public void OnlineVersionIsTheManifestsLastUpdateOrDefaultWhenUnreadable() {
            Assert.Equal(new DateTime(2009, 6, 2, 4, 10, 0), tacData.CheckCurrentTACVersion());

            // The empty temp folder holds no manifest, so the version must fall back to
            // default(DateTime) rather than throw.
            tacData.modFilesBaseURL = new Uri(tribes2).AbsoluteUri;
            Assert.Equal(default(DateTime), tacData.CheckCurrentTACVersion());
        }

        [Fact]
        public void LocalVersionIsSavedAndReadBack() {
            var version = new DateTime(2009, 6, 2, 4, 10, 0);
            Directory.CreateDirectory(tacData.TACFolder);
            tacData.UpdateLocalVersion(version);

            // The version must persist in TACInstall.frf and CheckLocalTACVersion must return the
            // same value.
            Assert.True(File.Exists(tacData.TACFolder + "TACInstall.frf"));
            Assert.Equal(version, tacData.CheckLocalTACVersion());
        }

        [Fact]
        public void LegacyRegistryVersionIsReadThenRemovedOnUpdate() {
            // Writes the local version the older way, as a date string under HKCU.
            RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\TeamAerialCombat");
            key.SetValue("LastUpdate", "5/23/2008 4:13:25 PM");
            key.Close();
            try {
                Assert.Equal(new DateTime(2008, 5, 23, 4, 13, 25), tacData.CheckLocalTACVersion());

                Directory.CreateDirectory(tacData.TACFolder);
                tacData.UpdateLocalVersion(new DateTime(2009, 6, 2, 4, 10, 0));
                // The whole TeamAerialCombat key is expected gone after saving, not just its
                // LastUpdate value.
                Assert.Null(Registry.CurrentUser.OpenSubKey(@"Software\TeamAerialCombat"));
            }
            finally {
                // false stops a throw when the key is already gone, so cleanup also works after an
                // earlier assert failed.
                Registry.CurrentUser.DeleteSubKey(@"Software\TeamAerialCombat", false);
            }
        }

        [Fact]
        public void FullInstallPutsEveryFileAndPackIntoTheTacFolder() {
            // All three packs are requested so every optional download runs once.
            tacData.installIncludes.AddRange(new[] { "FinalMapPack", "Skins", "Sounds" });
            var form = RunUpdater();

            string tac = tacData.TACFolder;
            foreach (string file in new[] { "scripts/autoexec/tac.cs", "scripts/TACGame.cs", "textures/tac_hud.txt" })
                Assert.Equal(File.ReadAllText(Path.Combine(Downloads, "modFiles", file)), File.ReadAllText(tac + file.Replace('/', Sep)));
            foreach (string pack in tacData.SoundpackFilenames.Cast<string>().Concat(new[] { "DynamixFinalPack.vl2", "TAC2_Skins.vl2" }))
                Assert.True(File.Exists(tac + pack), pack);
            Assert.True(File.Exists(tac + "TACUpdater.exe"));
            // LocalVersion is reset first so the check reads the value the install saved, which
            // must equal the online version.
            tacData.LocalVersion = default(DateTime);
            Assert.Equal(tacData.OnlineVersion, tacData.CheckLocalTACVersion());
            Assert.Equal("Installation complete!", Find<Label>(form, "lblMessage").Text);
            form.Dispose();
        }

        [Fact]
        public void AFailedDownloadOrInstallSaysSoAndKeepsTheLocalVersion() {
            string frf = tacData.TACFolder + "TACInstall.frf";
            string server = Path.Combine(tribes2, "server");
            Directory.CreateDirectory(server);
            // no manifest on the server
            tacData.modFilesBaseURL = new Uri(server).AbsoluteUri;
            var form = RunUpdater();
            // A missing manifest must give the Installation Failed message and leave no version
            // file.
            Assert.StartsWith("Installation Failed!", Find<Label>(form, "lblMessage").Text);
            Assert.False(File.Exists(frf));
            form.Dispose();

            // the manifest names files that the server does not have
            File.Copy(Path.Combine(Downloads, "modFiles", "modFiles.xml"), Path.Combine(server, "modFiles.xml"));
            form = RunUpdater();
            Assert.StartsWith("Installation Failed!", Find<Label>(form, "lblMessage").Text);
            Assert.False(File.Exists(tacData.TACFolder + "scripts" + Sep + "TACGame.cs"));
            Assert.False(File.Exists(frf));
            form.Dispose();

            // a file stands where the install needs a folder
            tacData.modFilesBaseURL = new Uri(Path.Combine(Downloads, "modFiles")).AbsoluteUri;
            Directory.CreateDirectory(tacData.TACFolder);
            // An empty file named textures blocks the textures folder that tac_hud.txt needs, and
            // this is reported with a different message from the download failures.
            File.WriteAllText(tacData.TACFolder + "textures", "");
            form = RunUpdater();
            Assert.StartsWith("Failed to Install Files", Find<Label>(form, "lblMessage").Text);
            Assert.False(File.Exists(frf));
            form.Dispose();
        }

        [Fact]
        public void CancelWhileAPackDownloadsStopsTheInstall() {
            tacData.installIncludes.Add("Sounds");
            // the user clicks Cancel as the pack's download begins
            var timer = new System.Windows.Forms.Timer { Interval = 1 };
            // The tick polls for the updater form, stops itself once found, and hooks the status
            // label so Cancel is clicked when the label first mentions Sound Pack.
            timer.Tick += delegate {
                frmUpdater updater = Application.OpenForms.OfType<frmUpdater>().LastOrDefault();
                if (updater == null) return;
                timer.Stop();
                Label status = Find<Label>(updater, "lblUpdateStatus");
                status.TextChanged += delegate {
                    if (status.Text.Contains("Sound Pack")) Find<Button>(updater, "btnCancel").PerformClick();
                };
            };
            timer.Start();
            var form = RunUpdater();
            timer.Dispose();

            // The cancel message has exactly two lines joined by Environment.NewLine.
            Assert.Equal("Installation stopped" + Environment.NewLine + "Reason: Cancelled by user", Find<Label>(form, "lblMessage").Text);
            Assert.False(File.Exists(tacData.TACFolder + "TACInstall.frf"));
            form.Dispose();
        }

        [Fact]
        public void UpdateOnlyFetchesTheFilesNewerThanTheLocalVersion() {
            tacData.ProgramType = InstallType.Updater;
            // Only files newer than this LocalVersion should be fetched: TACGame.cs and
            // tac_hud.txt arrive, the autoexec script does not.
            tacData.LocalVersion = new DateTime(2009, 1, 1);
            RunUpdater().Dispose();

            Assert.True(File.Exists(tacData.TACFolder + "scripts" + Sep + "TACGame.cs"));
            Assert.True(File.Exists(tacData.TACFolder + "textures" + Sep + "tac_hud.txt"));
            Assert.False(File.Exists(tacData.TACFolder + "scripts" + Sep + "autoexec" + Sep + "tac.cs"));
            // An update also leaves out TACUpdater.exe, which the full install puts in place.
            Assert.False(File.Exists(tacData.TACFolder + "TACUpdater.exe"));
        }

        [Fact]
        public void ClosingAfterInstallCreatesShortcutsAndStartsTheGame() {
            // Gives the launch a program to run in the game folder; the test later waits for the
            // Tribes2.log it writes.
            File.Copy(Path.Combine(Stubs, "Tribes2", "Tribes2.exe"), Path.Combine(tribes2, "Tribes2.exe"));
            string desktop = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory) + Sep + "TAC2.lnk";
            string quickLaunch = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Microsoft", "Internet Explorer", "Quick Launch", "TAC2.lnk");
            var form = RunUpdater();
            // With the Start Menu shortcut off, only the desktop and Quick Launch shortcuts are
            // made, and finally removes both.
            Find<CheckBox>(form, "InstallStartMenu").Checked = false;
            try {
                // Closing the form is what creates the shortcuts and starts the game.
                form.Close();

                // WshShortcut.Save writes each value as Name=value text, so the target can be
                // checked by substring.
                Assert.Contains("TargetPath=" + tacData.TACFolder + Sep + "TACUpdater.exe", File.ReadAllText(desktop));
                Assert.Contains("TargetPath=" + tacData.TACFolder + Sep + "TACUpdater.exe", File.ReadAllText(quickLaunch));
                string log = Path.Combine(tribes2, "Tribes2.log");
                // Polls up to 100 times at 100 ms, about ten seconds, because the game runs as a
                // separate process and writes its log on its own schedule.
                for (int i = 0; i < 100 && !File.Exists(log); i++) Thread.Sleep(100);
                // The log must record the -online -mod tac arguments along with the Tribes 2
                // folder.
                Assert.Contains("-online -mod tac in: " + tribes2, File.ReadAllText(log));
            }
            finally {
                // File.Delete does nothing for a missing file, so cleanup is harmless when a
                // shortcut was never made.
                File.Delete(desktop);
                File.Delete(quickLaunch);
            }
        }
    }
}
