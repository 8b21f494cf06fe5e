/*
 * Decides what the launcher does on each run. It clears the log, reads the online and local update
 * dates, and then takes one of three paths. If the executable's domain name contains "Installer"
 * or no local date exists, it runs the installer form, followed by the updater form when that form
 * closes with Yes. If the online date is newer, it offers an update. Otherwise it starts the game.
 * The local check stores its result in tacData.LocalVersion, and later checks reuse that stored
 * date.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace TACInstaller {
    static class Program {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main() {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            tacData.DeleteLog();
            DateTime ServerModDate = tacData.CheckCurrentTACVersion();
            DateTime LocalModDate = tacData.CheckLocalTACVersion();

            // A default date means neither a prefs file nor a registry entry supplied a local
            // update time.
            if (AppDomain.CurrentDomain.FriendlyName.Contains("Installer") || LocalModDate == default(DateTime)) {
                tacData.WriteLog("New install");
                tacData.CheckForInstallFolder();

                frmInstallerMain frmInstaller = new frmInstallerMain();
                Application.Run(frmInstaller);
                int i = 0;
                while (!frmInstaller.IsDisposed) i++;

                // Only btnNext_Click sets Yes. The form's constructor starts the result at No, so
                // closing the form any other way skips the updater.
                if (frmInstaller.DialogResult == DialogResult.Yes) {
                    try {
                        Application.Run(new frmUpdater());
                    }
                    catch { }
                }
            }
            else if (ServerModDate > LocalModDate) {
                tacData.WriteLog("Update Found - local: " + LocalModDate + ", online: " + ServerModDate);
                // StartGame reads this folder, so it is set to the parent of the TAC folder. A TAC
                // folder ending in "tac\" gives "tac\..\", which resolves one level up.
                tacData.Tribes2Folder = tacData.TACFolder + ".." + Path.DirectorySeparatorChar;

                if (MessageBox.Show("TAC has an update!\r\nWould you like to download it now?", "TAC Updater", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
                    tacData.ProgramType = InstallType.Updater;
                    tacData.CheckForInstallFolder();
                    Application.Run(new frmUpdater());
                }
                else {
                    tacData.WriteLog("Update, but user chose to skip it (User, why have you failed me?)");
                    tacData.StartGame();
                }
            }
            else {
                tacData.WriteLog("No Updates, let's rock");
                tacData.Tribes2Folder = tacData.TACFolder + ".." + Path.DirectorySeparatorChar;
                tacData.StartGame();
            }
        }
    }
}
