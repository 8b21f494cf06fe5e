using System.Windows.Forms;

namespace TACInstaller
{
	public partial class frmUpdater : Form
	{
		private Panel HeaderPanel;
		private PictureBox logoTop;
		private PictureBox logoBottom;
		private CheckBox chkStartGame;
		private Button btnExit;
		private Panel pnlUpdater;
		private Label lblUpdateStatus;
		private Panel pnlDownload;
		private Label lblMessage;
		private Panel pnlOptions;
		private Label lblOptions;
		private CheckBox InstallQuickLaunch;
		private CheckBox InstallStartMenu;
		private CheckBox InstallDesktop;
		private Button btnCancel;
		private ProgressBar TotalDownloadProgress;
		private ProgressBar FileDownloadProgress;
		private PictureBox pbLoading;
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}

			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmUpdater));
			this.HeaderPanel = new System.Windows.Forms.Panel();
			this.logoTop = new System.Windows.Forms.PictureBox();
			this.logoBottom = new System.Windows.Forms.PictureBox();
			this.chkStartGame = new System.Windows.Forms.CheckBox();
			this.btnExit = new System.Windows.Forms.Button();
			this.pnlUpdater = new System.Windows.Forms.Panel();
			this.pbLoading = new System.Windows.Forms.PictureBox();
			this.pnlDownload = new System.Windows.Forms.Panel();
			this.btnCancel = new System.Windows.Forms.Button();
			this.TotalDownloadProgress = new System.Windows.Forms.ProgressBar();
			this.FileDownloadProgress = new System.Windows.Forms.ProgressBar();
			this.pnlOptions = new System.Windows.Forms.Panel();
			this.lblOptions = new System.Windows.Forms.Label();
			this.InstallQuickLaunch = new System.Windows.Forms.CheckBox();
			this.InstallStartMenu = new System.Windows.Forms.CheckBox();
			this.InstallDesktop = new System.Windows.Forms.CheckBox();
			this.lblUpdateStatus = new System.Windows.Forms.Label();
			this.lblMessage = new System.Windows.Forms.Label();
			this.HeaderPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.logoTop)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.logoBottom)).BeginInit();
			this.pnlUpdater.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbLoading)).BeginInit();
			this.pnlDownload.SuspendLayout();
			this.pnlOptions.SuspendLayout();
			this.SuspendLayout();
			// 
			// HeaderPanel
			// 
			this.HeaderPanel.BackColor = System.Drawing.Color.White;
			this.HeaderPanel.Controls.Add(this.logoTop);
			this.HeaderPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.HeaderPanel.Location = new System.Drawing.Point(0, 0);
			this.HeaderPanel.Name = "HeaderPanel";
			this.HeaderPanel.Size = new System.Drawing.Size(509, 25);
			this.HeaderPanel.TabIndex = 5;
			// 
			// logoTop
			// 
			this.logoTop.BackColor = System.Drawing.Color.Transparent;
			this.logoTop.Image = global::TACInstaller.Properties.Resources.tac;
			this.logoTop.Location = new System.Drawing.Point(204, 3);
			this.logoTop.Name = "logoTop";
			this.logoTop.Size = new System.Drawing.Size(100, 50);
			this.logoTop.TabIndex = 1;
			this.logoTop.TabStop = false;
			// 
			// logoBottom
			// 
			this.logoBottom.BackColor = System.Drawing.Color.Transparent;
			this.logoBottom.Image = global::TACInstaller.Properties.Resources.tac;
			this.logoBottom.Location = new System.Drawing.Point(204, 3);
			this.logoBottom.Name = "logoBottom";
			this.logoBottom.Size = new System.Drawing.Size(100, 50);
			this.logoBottom.TabIndex = 6;
			this.logoBottom.TabStop = false;
			// 
			// chkStartGame
			// 
			this.chkStartGame.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
			this.chkStartGame.AutoSize = true;
			this.chkStartGame.Checked = true;
			this.chkStartGame.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkStartGame.Location = new System.Drawing.Point(309, 241);
			this.chkStartGame.Name = "chkStartGame";
			this.chkStartGame.Size = new System.Drawing.Size(107, 17);
			this.chkStartGame.TabIndex = 10;
			this.chkStartGame.Text = "Start TAC on Exit";
			this.chkStartGame.UseVisualStyleBackColor = true;
			this.chkStartGame.Visible = false;
			// 
			// btnExit
			// 
			this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
			this.btnExit.ForeColor = System.Drawing.Color.Black;
			this.btnExit.Location = new System.Drawing.Point(422, 237);
			this.btnExit.Name = "btnExit";
			this.btnExit.Size = new System.Drawing.Size(75, 23);
			this.btnExit.TabIndex = 9;
			this.btnExit.Text = "&Close";
			this.btnExit.UseVisualStyleBackColor = true;
			this.btnExit.Visible = false;
			this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
			// 
			// pnlUpdater
			// 
			this.pnlUpdater.Anchor = ((System.Windows.Forms.AnchorStyles)(((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			            | System.Windows.Forms.AnchorStyles.Left) 
			            | System.Windows.Forms.AnchorStyles.Right))));
			this.pnlUpdater.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.pnlUpdater.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlUpdater.Controls.Add(this.pbLoading);
			this.pnlUpdater.Controls.Add(this.pnlDownload);
			this.pnlUpdater.Controls.Add(this.pnlOptions);
			this.pnlUpdater.Controls.Add(this.lblUpdateStatus);
			this.pnlUpdater.Controls.Add(this.lblMessage);
			this.pnlUpdater.Location = new System.Drawing.Point(12, 56);
			this.pnlUpdater.Name = "pnlUpdater";
			this.pnlUpdater.Size = new System.Drawing.Size(485, 175);
			this.pnlUpdater.TabIndex = 11;
			// 
			// pbLoading
			// 
			this.pbLoading.Image = global::TACInstaller.Properties.Resources.tac;
			this.pbLoading.Location = new System.Drawing.Point(166, 46);
			this.pbLoading.Name = "pbLoading";
			this.pbLoading.Size = new System.Drawing.Size(150, 80);
			this.pbLoading.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pbLoading.TabIndex = 18;
			this.pbLoading.TabStop = false;
			// 
			// pnlDownload
			// 
			this.pnlDownload.Controls.Add(this.btnCancel);
			this.pnlDownload.Controls.Add(this.TotalDownloadProgress);
			this.pnlDownload.Controls.Add(this.FileDownloadProgress);
			this.pnlDownload.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlDownload.Location = new System.Drawing.Point(0, 59);
			this.pnlDownload.Name = "pnlDownload";
			this.pnlDownload.Size = new System.Drawing.Size(483, 114);
			this.pnlDownload.TabIndex = 16;
			this.pnlDownload.Visible = false;
			// 
			// btnCancel
			// 
			this.btnCancel.ForeColor = System.Drawing.Color.Black;
			this.btnCancel.Location = new System.Drawing.Point(205, 75);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 20;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// TotalDownloadProgress
			// 
			this.TotalDownloadProgress.Location = new System.Drawing.Point(66, 17);
			this.TotalDownloadProgress.Name = "TotalDownloadProgress";
			this.TotalDownloadProgress.Size = new System.Drawing.Size(352, 23);
			this.TotalDownloadProgress.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
			this.TotalDownloadProgress.TabIndex = 18;
			// 
			// FileDownloadProgress
			// 
			this.FileDownloadProgress.Location = new System.Drawing.Point(66, 46);
			this.FileDownloadProgress.Name = "FileDownloadProgress";
			this.FileDownloadProgress.Size = new System.Drawing.Size(352, 23);
			this.FileDownloadProgress.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
			this.FileDownloadProgress.TabIndex = 19;
			// 
			// pnlOptions
			// 
			this.pnlOptions.Controls.Add(this.lblOptions);
			this.pnlOptions.Controls.Add(this.InstallQuickLaunch);
			this.pnlOptions.Controls.Add(this.InstallStartMenu);
			this.pnlOptions.Controls.Add(this.InstallDesktop);
			this.pnlOptions.Location = new System.Drawing.Point(3, 84);
			this.pnlOptions.Name = "pnlOptions";
			this.pnlOptions.Size = new System.Drawing.Size(484, 89);
			this.pnlOptions.TabIndex = 17;
			this.pnlOptions.Visible = false;
			// 
			// lblOptions
			// 
			this.lblOptions.AutoSize = true;
			this.lblOptions.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblOptions.ForeColor = System.Drawing.Color.DodgerBlue;
			this.lblOptions.Location = new System.Drawing.Point(293, 3);
			this.lblOptions.Name = "lblOptions";
			this.lblOptions.Size = new System.Drawing.Size(113, 16);
			this.lblOptions.TabIndex = 6;
			this.lblOptions.Text = "Create Shortcuts";
			// 
			// InstallQuickLaunch
			// 
			this.InstallQuickLaunch.AutoSize = true;
			this.InstallQuickLaunch.Checked = true;
			this.InstallQuickLaunch.CheckState = System.Windows.Forms.CheckState.Checked;
			this.InstallQuickLaunch.Location = new System.Drawing.Point(296, 68);
			this.InstallQuickLaunch.Name = "InstallQuickLaunch";
			this.InstallQuickLaunch.Size = new System.Drawing.Size(93, 17);
			this.InstallQuickLaunch.TabIndex = 5;
			this.InstallQuickLaunch.Text = "Quick Launch";
			this.InstallQuickLaunch.UseVisualStyleBackColor = true;
			// 
			// InstallStartMenu
			// 
			this.InstallStartMenu.AutoSize = true;
			this.InstallStartMenu.Checked = true;
			this.InstallStartMenu.CheckState = System.Windows.Forms.CheckState.Checked;
			this.InstallStartMenu.Location = new System.Drawing.Point(296, 45);
			this.InstallStartMenu.Name = "InstallStartMenu";
			this.InstallStartMenu.Size = new System.Drawing.Size(78, 17);
			this.InstallStartMenu.TabIndex = 4;
			this.InstallStartMenu.Text = "Start Menu";
			this.InstallStartMenu.UseVisualStyleBackColor = true;
			// 
			// InstallDesktop
			// 
			this.InstallDesktop.AutoSize = true;
			this.InstallDesktop.Checked = true;
			this.InstallDesktop.CheckState = System.Windows.Forms.CheckState.Checked;
			this.InstallDesktop.Location = new System.Drawing.Point(296, 22);
			this.InstallDesktop.Name = "InstallDesktop";
			this.InstallDesktop.Size = new System.Drawing.Size(66, 17);
			this.InstallDesktop.TabIndex = 3;
			this.InstallDesktop.Text = "Desktop";
			this.InstallDesktop.UseVisualStyleBackColor = true;
			// 
			// lblUpdateStatus
			// 
			this.lblUpdateStatus.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblUpdateStatus.Location = new System.Drawing.Point(3, 32);
			this.lblUpdateStatus.Name = "lblUpdateStatus";
			this.lblUpdateStatus.Size = new System.Drawing.Size(477, 28);
			this.lblUpdateStatus.TabIndex = 14;
			this.lblUpdateStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblMessage
			// 
			this.lblMessage.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblMessage.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblMessage.ForeColor = System.Drawing.Color.DodgerBlue;
			this.lblMessage.Location = new System.Drawing.Point(0, 0);
			this.lblMessage.Name = "lblMessage";
			this.lblMessage.Size = new System.Drawing.Size(483, 38);
			this.lblMessage.TabIndex = 17;
			this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// frmUpdater
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.DodgerBlue;
			this.BackgroundImage = global::TACInstaller.Properties.Resources.Hex;
			this.ClientSize = new System.Drawing.Size(509, 272);
			this.Controls.Add(this.pnlUpdater);
			this.Controls.Add(this.chkStartGame);
			this.Controls.Add(this.btnExit);
			this.Controls.Add(this.HeaderPanel);
			this.Controls.Add(this.logoBottom);
			this.ForeColor = System.Drawing.Color.White;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmUpdater";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "TAC Updater";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmUpdater_FormClosing);
			this.HeaderPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.logoTop)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.logoBottom)).EndInit();
			this.pnlUpdater.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pbLoading)).EndInit();
			this.pnlDownload.ResumeLayout(false);
			this.pnlOptions.ResumeLayout(false);
			this.pnlOptions.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
