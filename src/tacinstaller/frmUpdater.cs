/*
 * Downloads and installs game files for an installer or updater form, and all of the work runs
 * inside the constructor. StartProcess asks DownloadFiles to pick the manifest entries newer than
 * a cutoff date and fetch them one at a time into a temp folder, then InstallFiles copies that
 * folder into the game folder and records the new version. Each async WebClient download becomes a
 * blocking wait: the loop pumps Application.DoEvents until the completion handler clears
 * fileDownloading. The cancelDownload and downloadFailed flags are shared between the handlers and
 * the loops. On close, shortcuts are created if the download succeeded, and the game is started if
 * the box is ticked.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Net;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using System.Drawing;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security.AccessControl;

namespace TACInstaller
{
	public partial class frmUpdater : Form
	{
		/// <summary>
		/// InitializeComponent never assigns this, so Dispose's null check skips it.
		/// </summary>
		private IContainer components = null;
		/// <summary>
		/// One client serves every download, so each loop waits for the current file to finish
		/// before starting the next, because a busy WebClient cannot start a second async download.
		/// </summary>
		private System.Net.WebClient tacWeb = new System.Net.WebClient();
		/// <summary>
		/// The path ends with a separator so relative paths can be appended directly. It is wiped
		/// at the start of each download run and deleted after a successful install.
		/// </summary>
		private string tempFolder = System.IO.Path.GetTempPath()+"tac"+Path.DirectorySeparatorChar;
		/// <summary>
		/// Holds DownloadFiles' result; FormClosing reads it to decide whether to create shortcuts.
		/// </summary>
		private bool downloadComplete = false;
		/// <summary>
		/// Set by the Cancel button, or by the completion handler when a transfer reports
		/// Cancelled; the download loops check it before each file.
		/// </summary>
		private bool cancelDownload = false;
		/// <summary>
		/// Set by the completion handler when a transfer reports an error; it stops the remaining
		/// downloads.
		/// </summary>
		private bool downloadFailed = false;
		/// <summary>
		/// True while one async transfer is in flight; every wait loop spins until the completion
		/// handler sets it false.
		/// </summary>
		private bool fileDownloading = false;
		
		public frmUpdater()
		{
			// The form is shown and painted first because StartProcess runs synchronously in this
			// constructor; the window would otherwise stay unpainted until the whole install
			// returns.
			InitializeComponent();
			this.Show();
			this.Update();
			
			lblMessage.Text = "Starting Update";
			lblMessage.Update();
			tacData.WriteLog("Updater started");
			
			// Stays disabled until InstallComplete enables it.
			btnExit.Enabled = false;
			
			StartProcess();
		}
		
		
		// Closes the whole program
		void btnExit_Click(object sender, EventArgs e)
		{
			object b = tacData.installIncludes;
			Close(); //  voodoo to make visual studio ignore and not remove tacData.installIncludes on save and compile
		}
		
		
		#region(Updating)
		// Starts the updating procedure, for when files need to be updated (not installed)
		void StartProcess()
		{
			pnlUpdater.Update();

			
			// Add a progress event handler for all files downloaded
	    	tacWeb.DownloadProgressChanged += new DownloadProgressChangedEventHandler(tacWeb_DownloadProgressChanged);
	    	// The completed handler is what ends each wait loop in DownloadFiles, so it must be
	    	// attached before the first download starts.
	    	tacWeb.DownloadFileCompleted += new AsyncCompletedEventHandler(tacWeb_DownloadFileCompleted);
	    	
	    	tacData.WriteLog("Updater: Loading XML");
			tacData.WriteLog("Updater: Loading XML - Completed");
	    
			tacData.WriteLog("Updater: Start Downloads");
			// The updater passes the stored local version, so only files with a newer LastUpdate
			// are fetched. The installer passes new DateTime() (year 1), so every dated entry
			// qualifies.
			if (tacData.ProgramType == InstallType.Updater) {
				// Start downloading the files to be updated TACInstallDir
	    		
		    	tacData.WriteLog("Starting update from - " + tacData.LocalVersion.ToString("MM/dd/yyyy hh:mm:ss tt"));
		    		
		    	downloadComplete = DownloadFiles(tacData.LocalVersion);
			} else {
				// Start downloading all files to destination folder
				tacData.WriteLog("Starting install");
				downloadComplete = DownloadFiles(new DateTime());
			}
			
			// On failure the cancel reason replaces the generic one when cancelDownload is set.
			if (downloadComplete) {
				tacData.WriteLog("Updater: Downloads Completed");
				InstallFiles(); // Continue to install files
			} else {
				tacData.WriteLog("Updater: Download Failed");
				string strReasonMessage = "Installation Failed!" + Environment.NewLine + "Failed to Download Files";
				if (cancelDownload) { strReasonMessage = "Installation stopped" + Environment.NewLine + "Reason: Cancelled by user"; }
				InstallComplete(false, strReasonMessage);
			}
		}
	    
	    
	    /// <summary>
	    /// Returns true only if the manifest was read, every chosen file and optional pack
	    /// finished, and no cancel or error flag was raised. Any early return leaves it false.
	    /// </summary>
	    bool DownloadFiles(DateTime fromDate)
	    {
	    	bool result = false;
	    	
	    	ArrayList fileList = new ArrayList();
	    	pbLoading.Visible = true; lblMessage.Text = "Please wait: Gathering TAC Data...";lblMessage.Update();
	    	tacData.WriteLog("(Downloading) Getting File List");
	    	try {
				XmlDocument xmlDoc = tacData.GetTACFileManifest();
			    XmlNode tacNode = xmlDoc.SelectSingleNode("TACData");
			    XmlNodeList files = tacNode.SelectNodes("File");
				// Counts entries whose date fails to parse. Those entries are skipped, and the
				// fourth failure aborts: err is 0, 1, 2 before the first three failures, and 3 > 2
				// on the fourth.
				int err = 0;
				tacData.WriteLog("Update From Date: " + fromDate.ToString("MM/dd/yyyy hh:mm:ss tt"));
	    		if (files.Count > 0)
				{
	    			lblMessage.Text = "Getting File List"; lblMessage.Update();
	    			pbLoading.Image = Properties.Resources.tac_loading;
					foreach(XmlNode file in files)
					{
						// Pumping messages here keeps the animation moving and lets a Cancel click
						// be handled.
						Application.DoEvents();
						pbLoading.Refresh();
					    // Entries with no attributes are skipped without logging.
					    if (file.Attributes.Count > 0) {
					    	try {
							    // Splits month/day/year hour:minute:second, e.g. "03/15/2011
							    // 14:05:09" gives ["03","15","2011","14","05","09"] and
							    // DateTime(2011,3,15,14,5,9); the hour is used as a 24-hour value.
							    string[] datetime = file.Attributes["LastUpdate"].Value.Split(new char[] {'/' ,' ' ,':'});
							    DateTime lastUpdate = new DateTime(int.Parse(datetime[2]), int.Parse(datetime[0]), int.Parse(datetime[1]), int.Parse(datetime[3]), int.Parse(datetime[4]), int.Parse(datetime[5]));
							    tacData.WriteLog("File Last Update: " + lastUpdate.ToString("MM/dd/yyyy hh:mm:ss tt"));
						    	// Only strictly newer files are taken, so a file stamped exactly
						    	// at fromDate is not downloaded again.
						    	if (lastUpdate > fromDate) {
						    		tacData.WriteLog("Include: " + file.InnerText);
						    		// InnerText is the server path, later appended to
						    		// modFilesBaseURL and mapped under tempFolder.
						    		fileList.Add(file.InnerText);
						    	}
					    	} catch(Exception ex) {
					    		string strErrMsg = ex.Message;
					    		if (file["path"] != null) { strErrMsg = string.Format("{0} ({1}): {2}",file.InnerText, file.Attributes["LastUpdate"].Value, strErrMsg); }
					    		tacData.WriteLog("Error: Getting File List - " + strErrMsg);
					    		if (err > 2) { return result; }
					    		err++;
					    	}
					    }
					}
				}
			} catch(Exception ex) {
				// Any failure fetching or walking the manifest ends here with false, before the
				// temp folder is touched.
				tacData.WriteLog("Error: (Downloading) Getting File List - " + ex.Message);
				return result;
			}
	    	pbLoading.Visible = false;
			pnlDownload.Visible = true;
			TotalDownloadProgress.Value = 0;
			// Only manifest files advance this bar; optional packs do not.
			TotalDownloadProgress.Maximum = fileList.Count;
	    	
			// Creating dest folder in temp folder
			tacData.WriteLog("(Downloading) Getting Files - Create Temp Folder");
	    	try {
		    	// Leftovers from an earlier run are removed because InstallFiles copies everything
		    	// found under tempFolder.
		    	if (Directory.Exists(tempFolder)) Directory.Delete(tempFolder, true);
		    	Directory.CreateDirectory(tempFolder);
		    	tacData.WriteLog("(Downloading) Getting Files - Temp Folder Created");
		    	
		    	lblMessage.Text = "Downloading Files"; lblMessage.Update();
		    	
		    	// downloading files
		    	Stopwatch stopWatch = new Stopwatch();
		    	foreach(string file in fileList) {
		    		if (cancelDownload || downloadFailed) { break; }
		    		
		    		Application.DoEvents();
		    		// Drops the first character and converts slashes, e.g. "/base/x.vl2" becomes
		    		// tempFolder + "base\x.vl2" on Windows.
		    		string destFile = tempFolder+file.Remove(0, 1).Replace('/', Path.DirectorySeparatorChar);
		    		
		    		// Show progress filename download
		    		lblUpdateStatus.Text = destFile.Replace(tempFolder, "");
		    		lblUpdateStatus.Update();

		    		// Check if target folder exists
		    		if (!Directory.Exists(Path.GetDirectoryName(destFile))) Directory.CreateDirectory(Path.GetDirectoryName(destFile));
		    		
		    		// Actually download file, give up when it takes longer than 5 minutes
		    		tacData.WriteLog("(Downloading) - " + file);
		    		fileDownloading = true;
		    		// The URL keeps the full manifest path, including the character that was
		    		// stripped for the local name.
		    		tacWeb.DownloadFileAsync(new Uri(tacData.modFilesBaseURL + file), destFile);
		    		
		    		stopWatch.Reset();
		    		stopWatch.Start();
		    		// Busy-waits while dispatching messages so WebClient's progress and completion
		    		// events can run on this thread; 300000 ms is five minutes per file.
		    		while(fileDownloading) {
		    			Application.DoEvents();
		    			if (stopWatch.ElapsedMilliseconds > 300000) {
		    				tacData.WriteLog("Error: (Downloading) - Timed Out");
		    				tacWeb.CancelAsync();
		    				return result;
		    			}
		    		}
		    		lblUpdateStatus.Text = ""; lblUpdateStatus.Update();
		    		// Reset so the next file's progress starts from zero.
		    		FileDownloadProgress.Value = 0;
		    		try {
						// Guarded so Value never passes Maximum.
						if (TotalDownloadProgress.Value < TotalDownloadProgress.Maximum) TotalDownloadProgress.Value += 1;
		    		} catch {
		    			// Download completed, issue is the progress being too high. (:
					}
		    	}
		    	
		    	// Optional packs are named in installIncludes; names not matched by the switch are
		    	// ignored.
		    	if (!cancelDownload) {
		    		// Also download extra files as selected by user
			    	foreach(string optFile in tacData.installIncludes) {
			    		if (cancelDownload || downloadFailed) { break; }
			    		switch(optFile) {
			    			case "FinalMapPack":
			    				lblUpdateStatus.Text = "(Downloading) - Dynamix Final Map Pack"; lblUpdateStatus.Update();
			    				tacData.WriteLog("(Downloading) - Dynamix Final Map Pack");
			    				fileDownloading = true;
			    				// Packs are saved at the temp root, so InstallFiles places them at
			    				// the root of TACFolder. Each pack gets 600000 ms, ten minutes.
			    				tacWeb.DownloadFileAsync(new Uri(tacData.optionalFilesBaseURL + "/DynamixFinalPack.vl2"), tempFolder+"DynamixFinalPack.vl2");
			    				stopWatch.Reset(); stopWatch.Start();
			    				while(fileDownloading) {
					    			Application.DoEvents();
					    			if (stopWatch.ElapsedMilliseconds > 600000) {
					    				tacData.WriteLog("Error: (Downloading: DynamixFinalPack) - Timed Out");
					    				tacWeb.CancelAsync();
					    				return result;
					    			}
					    		}
			    				break;
			    			case "Skins":
			    				lblUpdateStatus.Text = "(Downloading) - Skin Pack";	lblUpdateStatus.Update();
			    				tacData.WriteLog("(Downloading) - Skin Pack");
			    				fileDownloading = true;
			    				tacWeb.DownloadFileAsync(new Uri(tacData.optionalFilesBaseURL + "/TAC2_Skins.vl2"), tempFolder+"TAC2_Skins.vl2");
			    				stopWatch.Reset(); stopWatch.Start();
			    				while(fileDownloading) {
					    			Application.DoEvents();
					    			if (stopWatch.ElapsedMilliseconds > 600000) {
					    				tacData.WriteLog("Error: (Downloading: Skin Pack) - Timed Out");
					    				tacWeb.CancelAsync();
					    				return result;
					    			}
					    		}
			    				break;
			    			case "Sounds":
			    				lblUpdateStatus.Text = "(Downloading) - Sound Pack"; lblUpdateStatus.Update();
			    				tacData.WriteLog("(Downloading) - Sound Pack");
			    				// Each sound pack file is fetched in turn, each with its own
			    				// ten-minute limit, and a cancel or failure stops the rest.
			    				foreach(string soundpack in tacData.SoundpackFilenames) {
			    					if (cancelDownload || downloadFailed) { break; }
			    					fileDownloading = true;
			    					tacWeb.DownloadFileAsync(new Uri(tacData.optionalFilesBaseURL + "/" + soundpack), tempFolder + soundpack);
			    					stopWatch.Reset(); stopWatch.Start();
			    					while(fileDownloading) {
						    			Application.DoEvents();
						    			if (stopWatch.ElapsedMilliseconds > 600000) {
						    				tacData.WriteLog("Error: (Downloading: Sound pack) - Timed Out: " + soundpack);
						    				tacWeb.CancelAsync();
						    				return result;
						    			}
						    		}
			    				}
				    			break;
			    		}
			    	}
			    	// Done!
			    	result = !cancelDownload && !downloadFailed;
		    	}

		    } catch(Exception ex) {
		    	// An error creating folders or starting a transfer is logged, and result stays
		    	// false.
		    	tacData.WriteLog("Error: (Downloading) Getting Files - " + ex.Message);
		    }
	    	pnlDownload.Visible = false;
			lblUpdateStatus.Text = "";lblUpdateStatus.Update();
			return result;
	    }
	    #endregion
	    
	    
	    #region(Install)
	    /// <summary>
	    /// Mirrors every file under tempFolder into TACFolder by its relative path, overwriting
	    /// existing files. The installer also copies its own executable as TACUpdater.exe. The
	    /// version is recorded only after the whole copy succeeded.
	    /// </summary>
	    void InstallFiles()
	    {
	    	bool bInstalled = false;
	    	string strFailMessage = "Failed to Install Files";
	    	tacData.WriteLog("(Installing) Installation Started");
	    	// Move files in temp folder to TAC folder
	    	try {
	    		tacData.WriteLog("(Installing) Moving Files");
	    		lblMessage.Text = "Installing Files"; lblMessage.Update();
				string[] files = Directory.GetFiles(tempFolder,"*.*",SearchOption.AllDirectories);
				foreach(string file in files) {
					Application.DoEvents();
	    			pbLoading.Show();
	    			pbLoading.Update();
	    		
					tacData.WriteLog("(Installing) - " + file);
					// Example: tempFolder + "base\x.vl2" maps to TACFolder + "base\x.vl2".
					string targetPath = tacData.TACFolder + file.Replace(tempFolder, "");
					if (!Directory.Exists(Path.GetDirectoryName(targetPath))) Directory.CreateDirectory(Path.GetDirectoryName(targetPath));
					// Resetting attributes clears read-only so the overwriting copy can succeed.
					if (File.Exists(targetPath)) File.SetAttributes(targetPath, FileAttributes.Normal);
					File.Copy(file, targetPath, true);
					// Copy file security settings (permissions)
					try {
						// Copies the source's ACL; platforms without ACL support skip this without
						// failing the install.
						FileSecurity fSecurity = File.GetAccessControl(file);
						File.SetAccessControl(targetPath, fSecurity);
					} catch (PlatformNotSupportedException) { }
				}
				
				if (tacData.ProgramType == InstallType.Installer) {
					// Pass Updater along with Game on Installation
					tacData.WriteLog("(Installing) Create Updater");
					string sTargetFilePath = tacData.TACFolder + "TACUpdater.exe";
					try {
						if (File.Exists(sTargetFilePath)) File.SetAttributes(sTargetFilePath, FileAttributes.Normal);
						// A failed self-copy is only logged and does not mark the install as
						// failed.
						File.Copy(Application.ExecutablePath, sTargetFilePath, true);
						try {
							FileSecurity fSecurity = File.GetAccessControl(Application.ExecutablePath);
							File.SetAccessControl(sTargetFilePath, fSecurity);
						} catch (PlatformNotSupportedException) { }
					} catch {
						tacData.WriteLog("Transfer EXE (failed) - probably running from Updater, so no need to copy over");
					} 
				}
				
				// Delete temp folder
				if (Directory.Exists(tempFolder)) Directory.Delete(tempFolder, true);
				// Installation completed!
				tacData.WriteLog("(Installing) Installation Completed");
				bInstalled = true;
			} catch(Exception ex) {
				strFailMessage += ": " + ex.Message;
				tacData.WriteLog("Error: (Installing) - " + ex.Message);
			}
			
			// Update Version Info
			tacData.WriteLog("Installing: Updating Local Version Info");
			try {
				// The version is stored only when the copy succeeded, so a failed install is
				// attempted again next run.
				if (bInstalled) tacData.UpdateLocalVersion(tacData.OnlineVersion);
			} catch(Exception ex) {
				tacData.WriteLog("Error: (Installing) Local Version Info - " + ex.Message);
			}
			
			// Close and Start Game are revealed whether or not the install succeeded.
			pbLoading.Visible = false;
			chkStartGame.Visible = true;
			btnExit.Visible = true;
			InstallComplete(bInstalled, strFailMessage);
		}
	    
	    /// <summary>
	    /// On success, shows the completion text and, for the installer, the shortcut options. On
	    /// failure, the message label fills the panel in red with the reason.
	    /// </summary>
	    void InstallComplete(bool installSuccess, string ReasonMessage)
	    {
	    	pnlDownload.Visible = false;
	    	btnExit.Enabled = true;
	    	if (installSuccess) {
	    		lblMessage.Text = "Installation complete!";
	    		// Show shortcut options
	    		if (tacData.ProgramType == InstallType.Installer) {
					// Brought to front because it shares pnlUpdater with the download panel and
					// loading image.
					pnlOptions.BringToFront();
					pnlOptions.Visible = true;
	    		}
	    	} else {
	    		pbLoading.Visible = false;
		    	lblMessage.Dock = DockStyle.Fill;
	    		lblMessage.Text = ReasonMessage;
	    		lblMessage.TextAlign = ContentAlignment.MiddleCenter;
	    		lblMessage.ForeColor = Color.Tomato;
	    		lblMessage.Update();
	    	}
	    	lblMessage.Update();
	    }
	    
	    /// <summary>
	    /// Runs only for the installer while the options panel is visible, which happens only after
	    /// a successful install. Each shortcut has its own try, so one failure does not stop the
	    /// others.
	    /// </summary>
	    void CreateShortcuts() {
    		// Create the shortcuts selected by the user
    		if (tacData.ProgramType == InstallType.Installer && pnlOptions.Visible) {
    			tacData.WriteLog("(Finishing) Creating Shortcuts");
    			// Shortcuts point at the copied TACUpdater.exe.
    			string targetPath = tacData.TACFolder+Path.DirectorySeparatorChar+"TACUpdater.exe";
    			// Create shortcuts
    			// LNK: C#-com interface for WScript.Shell
		    	IWshRuntimeLibrary.WshShell shellCreator = new IWshRuntimeLibrary.WshShell();
				if (InstallDesktop.Checked) {
					// Gets the path of the Desktop folder
					tacData.WriteLog("(Finishing) Creating Desktop Shortcut");
					try {
						string sShortcutLocation = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory)+Path.DirectorySeparatorChar+"TAC2.lnk";
						IWshRuntimeLibrary.IWshShortcut shortcut = (IWshRuntimeLibrary.IWshShortcut)shellCreator.CreateShortcut(sShortcutLocation);
						shortcut.TargetPath = targetPath;
						// A WSH window style of 1 opens a normal window.
						shortcut.WindowStyle = 1;
						shortcut.Description = "Team Aerial Combat";
						shortcut.WorkingDirectory = tacData.TACFolder;
						shortcut.Save();
					} catch(Exception ex) {
						tacData.WriteLog("Error: (Finishing) Creating Desktop Shortcut - " + ex.Message);
					}
					
				}
				if (InstallStartMenu.Checked) {
					tacData.WriteLog("(Finishing) Creating Startmenu Shortcut");
					// Gets the path of the Start Menu folder
					try {
						string sShortcutLocation = Environment.GetFolderPath(Environment.SpecialFolder.StartMenu)+Path.DirectorySeparatorChar+"Tribes2"+Path.DirectorySeparatorChar+"TAC2.lnk";
						// Make sure shortcut folder exists!
	    				if (!Directory.Exists(Path.GetDirectoryName(sShortcutLocation))) Directory.CreateDirectory(Path.GetDirectoryName(sShortcutLocation));
						IWshRuntimeLibrary.IWshShortcut shortcut = (IWshRuntimeLibrary.IWshShortcut)shellCreator.CreateShortcut(sShortcutLocation);
						shortcut.TargetPath = targetPath;
						shortcut.WindowStyle = 1;
						// ",0" selects the first icon in the executable.
						shortcut.IconLocation = targetPath + ",0";
						shortcut.Description = "Team Aerial Combat";
						shortcut.WorkingDirectory = tacData.TACFolder;
						shortcut.Save();
					} catch(Exception ex) {
						tacData.WriteLog("Error: (Finishing) Creating Startmenu Shortcut - " + ex.Message);
					}
				}
				
				if (InstallQuickLaunch.Checked) {
					tacData.WriteLog("(Finishing) Creating Quicklaunch Shortcut");
					// Gets the path of the Quick Launch folder
					try {
						// Places the shortcut in the Quick Launch folder under roaming application
						// data.
						string sShortcutLocation = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)+Path.DirectorySeparatorChar+"Microsoft"+Path.DirectorySeparatorChar+"Internet Explorer"+Path.DirectorySeparatorChar+"Quick Launch"+Path.DirectorySeparatorChar+"TAC2.lnk";
						IWshRuntimeLibrary.IWshShortcut shortcut = (IWshRuntimeLibrary.IWshShortcut)shellCreator.CreateShortcut(sShortcutLocation);
						shortcut.TargetPath = targetPath;
						shortcut.WindowStyle = 1;
						shortcut.Description = "Team Aerial Combat";
						shortcut.WorkingDirectory = tacData.TACFolder;
						shortcut.Save();
					} catch(Exception ex) {
						tacData.WriteLog("Error: (Finishing) Creating Quicklaunch Shortcut - " + ex.Message);
					}
				}
	    	}
	    }
	    
	    /// <summary>
	    /// Setting cancelDownload before cancelling makes each loop break once the in-flight wait
	    /// ends. StartProcess later also reports the cancel through InstallComplete.
	    /// </summary>
	    void btnCancel_Click(object sender, EventArgs e)
		{
			cancelDownload = true;
			CancelAsyncDownload();
			tacData.WriteLog("Installation Cancelled by User");
			InstallComplete(false, "Installation Cancelled by User");
			btnExit.Enabled = true;
		}
	    
		#endregion
		
		
		// Handle user-interaction close attempt
		void frmUpdater_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Stops any in-flight transfer before shortcuts are created or the game is launched.
			CancelAsyncDownload();
			
			// Also guarded inside CreateShortcuts by the options panel being visible.
			if (downloadComplete) {
				CreateShortcuts();
			}
			
			if (chkStartGame.Checked) {
				tacData.StartGame();
			}
		}
		
		void CancelAsyncDownload()
		{
			// Make sure download is cancelled
			try {
				// Repeats until the client is no longer busy; any exception from cancelling or
				// disposing is ignored.
				while(tacWeb.IsBusy) {
					tacWeb.CancelAsync();
					tacWeb.Dispose();
				}
			} catch { }
		}
		
		void tacWeb_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
		{
			// Maximum keeps its default of 100, which matches ProgressPercentage; once a file
			// reaches 100 it stops updating until DownloadFiles resets Value to 0.
			if (FileDownloadProgress.Value < FileDownloadProgress.Maximum) {
				try {
					// Invoke runs the update on the UI thread; exceptions from it are ignored.
					this.Invoke((MethodInvoker)delegate {
						    FileDownloadProgress.Value = e.ProgressPercentage;
						    FileDownloadProgress.Update();
						    TotalDownloadProgress.Update();
					});
				} catch { }
			}
		}

		void tacWeb_DownloadFileCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
		{
			Application.DoEvents();
			// Clearing the flag releases the wait loop in DownloadFiles; Cancelled is checked
			// before Error, so a cancelled transfer only sets cancelDownload.
			fileDownloading = false;
			if (e.Cancelled) {
				tacData.WriteLog("Download Cancelled");
				cancelDownload = true;
			} else if (e.Error != null) {
				tacData.WriteLog("Error: Download Failed - " + e.Error.Message);
				downloadFailed = true;
			}
		}
		
	}
}
