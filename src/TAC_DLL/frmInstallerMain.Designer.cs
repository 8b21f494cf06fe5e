namespace TACInstaller {
    partial class frmInstallerMain {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel headerBar;
        private System.Windows.Forms.PictureBox logoTop;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmInstallerMain));
            this.headerBar = new System.Windows.Forms.Panel();
            this.logoTop = new System.Windows.Forms.PictureBox();
            this.logoBottom = new System.Windows.Forms.PictureBox();
            this.introPanel = new System.Windows.Forms.Panel();
            this.FileLabel = new System.Windows.Forms.Label();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.txtTribes2FilePath = new System.Windows.Forms.TextBox();
            this.grpOptionalDLs = new System.Windows.Forms.GroupBox();
            this.chkExtraSkins = new System.Windows.Forms.CheckBox();
            this.chkSoundPack = new System.Windows.Forms.CheckBox();
            this.chkFinalMapPack = new System.Windows.Forms.CheckBox();
            this.tribesLink = new System.Windows.Forms.LinkLabel();
            this.lblIntroduction = new System.Windows.Forms.Label();
            this.lblTribes2 = new System.Windows.Forms.Label();
            this.panelInstallChoice = new System.Windows.Forms.Panel();
            this.rdoUpdate = new System.Windows.Forms.RadioButton();
            this.rdoInstall = new System.Windows.Forms.RadioButton();
            this.TribesFileBrowser = new System.Windows.Forms.OpenFileDialog();
            this.btnNext = new System.Windows.Forms.Button();
            this.headerBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.logoTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.logoBottom)).BeginInit();
            this.introPanel.SuspendLayout();
            this.grpOptionalDLs.SuspendLayout();
            this.panelInstallChoice.SuspendLayout();
            this.SuspendLayout();
            // 
            // headerBar
            // 
            this.headerBar.BackColor = System.Drawing.Color.White;
            this.headerBar.Controls.Add(this.logoTop);
            this.headerBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.headerBar.Location = new System.Drawing.Point(0, 0);
            this.headerBar.Name = "headerBar";
            this.headerBar.Size = new System.Drawing.Size(566, 25);
            this.headerBar.TabIndex = 0;
            // 
            // logoTop
            // 
            this.logoTop.BackColor = System.Drawing.Color.Transparent;
            this.logoTop.Image = global::TACInstaller.Properties.Resources.tac;
            this.logoTop.InitialImage = global::TACInstaller.Properties.Resources.tac;
            this.logoTop.Location = new System.Drawing.Point(233, 4);
            this.logoTop.Name = "logoTop";
            this.logoTop.Size = new System.Drawing.Size(100, 50);
            this.logoTop.TabIndex = 2;
            this.logoTop.TabStop = false;
            // 
            // logoBottom
            // 
            this.logoBottom.BackColor = System.Drawing.Color.Transparent;
            this.logoBottom.Image = global::TACInstaller.Properties.Resources.tac;
            this.logoBottom.InitialImage = global::TACInstaller.Properties.Resources.tac;
            this.logoBottom.Location = new System.Drawing.Point(233, 4);
            this.logoBottom.Name = "logoBottom";
            this.logoBottom.Size = new System.Drawing.Size(100, 50);
            this.logoBottom.TabIndex = 3;
            this.logoBottom.TabStop = false;
            // 
            // introPanel
            // 
            this.introPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.introPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.introPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.introPanel.Controls.Add(this.FileLabel);
            this.introPanel.Controls.Add(this.btnBrowse);
            this.introPanel.Controls.Add(this.txtTribes2FilePath);
            this.introPanel.Controls.Add(this.grpOptionalDLs);
            this.introPanel.Controls.Add(this.tribesLink);
            this.introPanel.Controls.Add(this.lblIntroduction);
            this.introPanel.Controls.Add(this.lblTribes2);
            this.introPanel.Controls.Add(this.panelInstallChoice);
            this.introPanel.Location = new System.Drawing.Point(12, 60);
            this.introPanel.Name = "introPanel";
            this.introPanel.Size = new System.Drawing.Size(542, 424);
            this.introPanel.TabIndex = 4;
            // 
            // FileLabel
            // 
            this.FileLabel.AutoSize = true;
            this.FileLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FileLabel.ForeColor = System.Drawing.Color.DodgerBlue;
            this.FileLabel.Location = new System.Drawing.Point(3, 293);
            this.FileLabel.Name = "FileLabel";
            this.FileLabel.Size = new System.Drawing.Size(156, 15);
            this.FileLabel.TabIndex = 17;
            this.FileLabel.Text = "Tribes 2 installation folder:";
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(462, 310);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(75, 23);
            this.btnBrowse.TabIndex = 16;
            this.btnBrowse.Text = "&Browse...";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // txtTribes2FilePath
            // 
            this.txtTribes2FilePath.Location = new System.Drawing.Point(6, 310);
            this.txtTribes2FilePath.Name = "txtTribes2FilePath";
            this.txtTribes2FilePath.ReadOnly = true;
            this.txtTribes2FilePath.Size = new System.Drawing.Size(450, 20);
            this.txtTribes2FilePath.TabIndex = 15;
            this.txtTribes2FilePath.Text = "C:\\Dynamix\\Tribes2\\GameData";
            // 
            // grpOptionalDLs
            // 
            this.grpOptionalDLs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.grpOptionalDLs.Controls.Add(this.chkExtraSkins);
            this.grpOptionalDLs.Controls.Add(this.chkSoundPack);
            this.grpOptionalDLs.Controls.Add(this.chkFinalMapPack);
            this.grpOptionalDLs.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpOptionalDLs.ForeColor = System.Drawing.Color.White;
            this.grpOptionalDLs.Location = new System.Drawing.Point(3, 342);
            this.grpOptionalDLs.Name = "grpOptionalDLs";
            this.grpOptionalDLs.Size = new System.Drawing.Size(534, 77);
            this.grpOptionalDLs.TabIndex = 14;
            this.grpOptionalDLs.TabStop = false;
            this.grpOptionalDLs.Text = "Optional Downloads";
            // 
            // chkExtraSkins
            // 
            this.chkExtraSkins.AutoSize = true;
            this.chkExtraSkins.Location = new System.Drawing.Point(29, 48);
            this.chkExtraSkins.Name = "chkExtraSkins";
            this.chkExtraSkins.Size = new System.Drawing.Size(141, 20);
            this.chkExtraSkins.TabIndex = 2;
            this.chkExtraSkins.Text = "Extra Player Skins";
            this.chkExtraSkins.UseVisualStyleBackColor = true;
            // 
            // chkSoundPack
            // 
            this.chkSoundPack.AutoSize = true;
            this.chkSoundPack.Location = new System.Drawing.Point(293, 48);
            this.chkSoundPack.Name = "chkSoundPack";
            this.chkSoundPack.Size = new System.Drawing.Size(150, 20);
            this.chkSoundPack.TabIndex = 1;
            this.chkSoundPack.Text = "Osiris Sound Packs";
            this.chkSoundPack.UseVisualStyleBackColor = true;
            // 
            // chkFinalMapPack
            // 
            this.chkFinalMapPack.AutoSize = true;
            this.chkFinalMapPack.Checked = true;
            this.chkFinalMapPack.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkFinalMapPack.Location = new System.Drawing.Point(29, 22);
            this.chkFinalMapPack.Name = "chkFinalMapPack";
            this.chkFinalMapPack.Size = new System.Drawing.Size(476, 20);
            this.chkFinalMapPack.TabIndex = 0;
            this.chkFinalMapPack.Text = "Dynamix Final Map Pack (Required for mod, but you may already have)";
            this.chkFinalMapPack.UseVisualStyleBackColor = true;
            // 
            // tribesLink
            // 
            this.tribesLink.ActiveLinkColor = System.Drawing.Color.DodgerBlue;
            this.tribesLink.AutoSize = true;
            this.tribesLink.BackColor = System.Drawing.Color.Transparent;
            this.tribesLink.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tribesLink.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.tribesLink.LinkColor = System.Drawing.Color.DodgerBlue;
            this.tribesLink.Location = new System.Drawing.Point(62, 83);
            this.tribesLink.Name = "tribesLink";
            this.tribesLink.Size = new System.Drawing.Size(182, 14);
            this.tribesLink.TabIndex = 10;
            this.tribesLink.TabStop = true;
            this.tribesLink.Text = "http://www.tribesnext.com";
            this.tribesLink.VisitedLinkColor = System.Drawing.Color.DodgerBlue;
            this.tribesLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.tribesLink_LinkClicked);
            // 
            // lblIntroduction
            // 
            this.lblIntroduction.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblIntroduction.AutoSize = true;
            this.lblIntroduction.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIntroduction.ForeColor = System.Drawing.Color.AliceBlue;
            this.lblIntroduction.Location = new System.Drawing.Point(77, 13);
            this.lblIntroduction.Name = "lblIntroduction";
            this.lblIntroduction.Size = new System.Drawing.Size(387, 19);
            this.lblIntroduction.TabIndex = 9;
            this.lblIntroduction.Text = "Welcome to the Team Aerial Combat installer!";
            // 
            // lblTribes2
            // 
            this.lblTribes2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTribes2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTribes2.ForeColor = System.Drawing.Color.AliceBlue;
            this.lblTribes2.Location = new System.Drawing.Point(3, 55);
            this.lblTribes2.Name = "lblTribes2";
            this.lblTribes2.Size = new System.Drawing.Size(534, 53);
            this.lblTribes2.TabIndex = 8;
            this.lblTribes2.Text = resources.GetString("lblTribes2.Text");
            // 
            // panelInstallChoice
            // 
            this.panelInstallChoice.Controls.Add(this.rdoUpdate);
            this.panelInstallChoice.Controls.Add(this.rdoInstall);
            this.panelInstallChoice.Location = new System.Drawing.Point(92, 111);
            this.panelInstallChoice.Name = "panelInstallChoice";
            this.panelInstallChoice.Size = new System.Drawing.Size(357, 172);
            this.panelInstallChoice.TabIndex = 13;
            // 
            // rdoUpdate
            // 
            this.rdoUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rdoUpdate.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdoUpdate.BackColor = System.Drawing.Color.White;
            this.rdoUpdate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rdoUpdate.FlatAppearance.CheckedBackColor = System.Drawing.Color.LightSkyBlue;
            this.rdoUpdate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rdoUpdate.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdoUpdate.ForeColor = System.Drawing.Color.DodgerBlue;
            this.rdoUpdate.Image = global::TACInstaller.Properties.Resources.Update;
            this.rdoUpdate.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.rdoUpdate.Location = new System.Drawing.Point(204, 11);
            this.rdoUpdate.Name = "rdoUpdate";
            this.rdoUpdate.Size = new System.Drawing.Size(150, 150);
            this.rdoUpdate.TabIndex = 12;
            this.rdoUpdate.Text = "UPDATE ONLY";
            this.rdoUpdate.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.rdoUpdate.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.rdoUpdate.UseVisualStyleBackColor = false;
            // 
            // rdoInstall
            // 
            this.rdoInstall.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdoInstall.BackColor = System.Drawing.Color.White;
            this.rdoInstall.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rdoInstall.FlatAppearance.CheckedBackColor = System.Drawing.Color.LightSkyBlue;
            this.rdoInstall.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rdoInstall.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdoInstall.ForeColor = System.Drawing.Color.DodgerBlue;
            this.rdoInstall.Image = global::TACInstaller.Properties.Resources.Install;
            this.rdoInstall.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.rdoInstall.Location = new System.Drawing.Point(3, 11);
            this.rdoInstall.Name = "rdoInstall";
            this.rdoInstall.Size = new System.Drawing.Size(150, 150);
            this.rdoInstall.TabIndex = 11;
            this.rdoInstall.Text = "FULL INSTALL";
            this.rdoInstall.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.rdoInstall.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.rdoInstall.UseVisualStyleBackColor = false;
            // 
            // TribesFileBrowser
            // 
            this.TribesFileBrowser.DefaultExt = "exe";
            this.TribesFileBrowser.FileName = "Tribes2.exe";
            this.TribesFileBrowser.Filter = "Tribes 2 Executable|*.exe";
            this.TribesFileBrowser.InitialDirectory = "c:\\Dynamix\\Tribes2\\GameData";
            this.TribesFileBrowser.Title = "Tribes 2 Location";
            // 
            // btnNext
            // 
            this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNext.Location = new System.Drawing.Point(479, 502);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(75, 23);
            this.btnNext.TabIndex = 6;
            this.btnNext.Text = "&Next";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // frmInstallerMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DodgerBlue;
            this.BackgroundImage = global::TACInstaller.Properties.Resources.Hex;
            this.ClientSize = new System.Drawing.Size(566, 537);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.introPanel);
            this.Controls.Add(this.headerBar);
            this.Controls.Add(this.logoBottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmInstallerMain";
            this.Text = "TAC Installer";
            this.headerBar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.logoTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.logoBottom)).EndInit();
            this.introPanel.ResumeLayout(false);
            this.introPanel.PerformLayout();
            this.grpOptionalDLs.ResumeLayout(false);
            this.grpOptionalDLs.PerformLayout();
            this.panelInstallChoice.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.PictureBox logoBottom;
        private System.Windows.Forms.Panel introPanel;
        private System.Windows.Forms.LinkLabel tribesLink;
        private System.Windows.Forms.Label lblIntroduction;
        private System.Windows.Forms.Label lblTribes2;
        private System.Windows.Forms.Panel panelInstallChoice;
        private System.Windows.Forms.RadioButton rdoUpdate;
        private System.Windows.Forms.RadioButton rdoInstall;
        private System.Windows.Forms.OpenFileDialog TribesFileBrowser;
        private System.Windows.Forms.GroupBox grpOptionalDLs;
        private System.Windows.Forms.CheckBox chkExtraSkins;
        private System.Windows.Forms.CheckBox chkSoundPack;
        private System.Windows.Forms.CheckBox chkFinalMapPack;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Label FileLabel;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.TextBox txtTribes2FilePath;
    }
}
