/*
 * Collects the user's choice of install or update, the Tribes 2 folder and any optional packs. It
 * stores them in tacData's static fields for the updater that Main runs next. The form's
 * DialogResult is the signal back to Main: it stays No unless Next is pressed with a non-empty
 * path. Browsing for a folder re-reads the local version there, so the Update option is enabled
 * only where an existing TAC install is found.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using System.IO;
using System.Collections;
using System.Diagnostics;

namespace TACInstaller {
    public partial class frmInstallerMain : Form {
        public frmInstallerMain() {
            InitializeComponent();
            this.DialogResult = DialogResult.No;
            // TACFolder must be set before CheckLocalTACVersion, because that method looks for the
            // prefs file inside it. If a date was already stored by an earlier call, that stored
            // date is returned instead.
            tacData.TACFolder = @"C:\Dynamix\Tribes2\GameData\tac\";
            // With no local version there is nothing to update, so Update is disabled and Install
            // is preselected.
            if (tacData.CheckLocalTACVersion() == default(DateTime)) {
                rdoUpdate.Enabled = false;
                rdoInstall.Checked = true;
            }
            // Tribes2Folder may already hold a path, for example one read from the registry by
            // CheckForInstallFolder in Main.
            if (tacData.Tribes2Folder.Length > 0) {
                txtTribes2FilePath.Text = tacData.Tribes2Folder;
            }
            else {
                txtTribes2FilePath.Text = @"C:\Dynamix\Tribes2\GameData";
            }
            tacData.WriteLog("Installer started");
        }

        #region Interface Control
        private void btnNext_Click(object sender, EventArgs e) {
            if (!rdoUpdate.Checked && !rdoInstall.Checked) {
                MessageBox.Show(this, "Please select 'Update' or 'Install' before proceding");
                return;
            }
            if (txtTribes2FilePath.Text.Length > 0) {
                tacData.Tribes2Folder = txtTribes2FilePath.Text;
                // The TAC folder is always the "tac" subfolder of the chosen path. The
                // Tribes2Folder setter has already added a trailing separator, so "D:\Games\T2"
                // becomes "D:\Games\T2\tac\".
                tacData.TACFolder = tacData.Tribes2Folder + "tac" + Path.DirectorySeparatorChar;
                // includes refers to the shared static list, so these pack names are added to
                // tacData.installIncludes itself and are visible to the updater.
                ArrayList includes = tacData.installIncludes;
                if (chkFinalMapPack.Checked) includes.Add("FinalMapPack");
                if (chkExtraSkins.Checked) includes.Add("Skins");
                if (chkSoundPack.Checked) includes.Add("Sounds");
                
                // When Install is chosen, ProgramType keeps its default value of Installer.
                if (rdoUpdate.Checked) {
                    tacData.ProgramType = InstallType.Updater;
                }
                this.DialogResult = DialogResult.Yes;
                this.Close();
            }
            else MessageBox.Show("Invalid install path");
        }
        private void btnBrowse_Click(object sender, EventArgs e) {
            // If the typed path does not exist, browsing starts at the root of the drive that
            // holds the .NET runtime.
            if (Directory.Exists(txtTribes2FilePath.Text)) TribesFileBrowser.InitialDirectory = txtTribes2FilePath.Text;
            else TribesFileBrowser.InitialDirectory = Path.GetPathRoot(System.Runtime.InteropServices.RuntimeEnvironment.GetRuntimeDirectory());
            if(TribesFileBrowser.ShowDialog(this) == DialogResult.OK) {
                // Only the folder of the picked file is kept; the file itself just points the user
                // at that folder.
                string temppath = Path.GetDirectoryName(TribesFileBrowser.FileName);
                if (File.Exists(temppath + Path.DirectorySeparatorChar + "Tribes2.exe")) txtTribes2FilePath.Text = temppath; 
                else if (MessageBox.Show(this, "The Tribes 2 executable was not located in the provided path\r\nContinue with the provided path?","Tribes 2 Path", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    txtTribes2FilePath.Text = temppath;
                // This runs whatever the answer above was, so answering No re-applies the path
                // already in the text box.
                tacData.Tribes2Folder = txtTribes2FilePath.Text;
                tacData.TACFolder = tacData.Tribes2Folder + "tac" + Path.DirectorySeparatorChar;
                // Re-checking here decides whether Update can be offered for the newly chosen
                // folder.
                if (tacData.CheckLocalTACVersion() != default(DateTime)) rdoUpdate.Enabled = true;
                else {
                    rdoUpdate.Enabled = false;
                    rdoInstall.Checked = true;
                }
            }
        }
        private void tribesLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            Process.Start(tribesLink.Text);
        }
        #endregion
    }
}
