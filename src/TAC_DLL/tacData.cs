/*
 * Holds the installer's shared state in static fields, along with the helpers that read and write
 * it: folder paths, download locations, the optional-pack list, both update dates and both XML
 * documents. The online date comes from a manifest fetched from the downloads location. The local
 * date comes from a prefs file, with an older registry key as fallback. Both dates are parsed from
 * month/day/year hour:minute:second text. UpdateLocalVersion writes that same layout and moves a
 * registry-based install over to the XML file. Logging appends to a fixed file and never throws.
 */
using System;
using Microsoft.Win32;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Collections;
using System.Diagnostics;
using System.Globalization;

namespace TACInstaller {
    class tacData {
        // Class Variables
        private static string prefsFile = "TACInstall.frf";
        private static string logPath = @"c:\tacInstaller.log";
        /// <summary>
        /// When no folder has been assigned, the getter returns the executable's folder with a
        /// trailing separator. It does not store that value, so each read recomputes it until a
        /// folder is set.
        /// </summary>
        public static string TACFolder {
            get {
                if (_TACFolder == null || _TACFolder.Length == 0) {
                    string path = Path.GetDirectoryName(Application.ExecutablePath);
                    if (!path.EndsWith(Path.DirectorySeparatorChar.ToString())) { path += Path.DirectorySeparatorChar; }
                    return path;
                }
                else return _TACFolder;
            }
            set {
                // Appending the separator here lets callers join file names such as prefsFile
                // directly onto the path.
                if (!value.EndsWith(Path.DirectorySeparatorChar.ToString())) value += Path.DirectorySeparatorChar;
                _TACFolder = value;
            }
        }
        private static string _TACFolder;
        /// <summary>
        /// This starts empty rather than null, so Length checks such as the installer form's work
        /// before any assignment. StartGame reads this field directly.
        /// </summary>
        private static string _Tribes2Folder = "";
        public static string Tribes2Folder {
            get { 
                return _Tribes2Folder; 
            }
            set { 
                if (!value.EndsWith(Path.DirectorySeparatorChar.ToString())) value += Path.DirectorySeparatorChar;
                _Tribes2Folder = value;
            }
        }
        /// <summary>
        /// The TAC_DOWNLOADS_URL environment variable can override the downloads location. The base
        /// URLs below are built once, when the class is first used, so changing the variable
        /// afterwards has no effect.
        /// </summary>
        private static string downloadsURL = Environment.GetEnvironmentVariable("TAC_DOWNLOADS_URL") ?? "http://www.downloads.example";
        public static string modFilesBaseURL = downloadsURL + "/modFiles";
        public static string optionalFilesBaseURL = downloadsURL + "/optionalFiles";
        /// <summary>
        /// GetTempPath already ends with a separator, so this gives a "tac" subfolder of the temp
        /// directory.
        /// </summary>
        public static string tempFolder = Path.GetTempPath() + "tac\\";
        /// <summary>
        /// The installer form adds "FinalMapPack", "Skins" and "Sounds" here for the packs the user
        /// ticked.
        /// </summary>
        public static ArrayList installIncludes = new ArrayList();
        public static DateTime OnlineVersion;
        /// <summary>
        /// LocalVersion also serves as the cache for CheckLocalTACVersion: any non-default value is
        /// returned without reading again.
        /// </summary>
        public static DateTime LocalVersion;
        public static XmlDocument TACXML;
        public static XmlDocument TACLocalXML;
        /// <summary>
        /// Main or the installer form switches this to Updater when an existing install is being
        /// updated.
        /// </summary>
        public static InstallType ProgramType = InstallType.Installer;
        // End Class Variables
        
        // Static methods
        
        #region Check Installed Version of TAC in Registry
        /// <summary>
        /// Check where Tribes 2 is installed by the registry.  If it is there, the routine assumes
        /// that it is installed there, but overrides all other values.
        /// </summary>
        public static void CheckForInstallFolder() {
            // The per-user key is read only if it exists. When the key is there, its
            // Tribes2FilePath value, or the default game path if that value is missing, overrides
            // Tribes2Folder. A non-string value fails the cast, and the error is logged.
            RegistryKey regTACValues = Registry.CurrentUser.OpenSubKey(@"Software\TeamAerialCombat");
            if (regTACValues != null) {
                try {
                    tacData.Tribes2Folder = (string)regTACValues.GetValue("Tribes2FilePath", @"C:\Dynamix\Tribes2\GameData");
                }
                catch (Exception eFailedTACReg) {
                    WriteLog("Error: Checking TAC Path - failed registry for " + eFailedTACReg.Message);
                }
                regTACValues.Close();
            }
        }
        #endregion

        #region Get TAC Update information
        /// <summary>
        /// Get the list of files in the online update from the modFiles.xml file
        /// </summary>
        /// <returns>XmlDocument</returns>
        public static XmlDocument GetTACFileManifest() {
            // Unlike CheckCurrentTACVersion, this has no exception handling, so a network or XML
            // failure reaches the caller. It also replaces the shared TACXML.
            TACXML = new XmlDocument();
            TACXML.Load(modFilesBaseURL + "/modFiles.xml");
            return TACXML;
        }
        public static DateTime CheckCurrentTACVersion() {
            XmlNode LastUpdate;
            string[] TACDate;

            // Any network, XML or number-format failure is logged and results in the default date.
            try {
                TACXML = new XmlDocument();
                TACXML.Load(modFilesBaseURL + "/modFiles.xml");
                LastUpdate = TACXML.SelectSingleNode("TACData/LastUpdate");
                if (LastUpdate != null) {
                    // Splitting on slash, space and colon turns the text into month, day, year,
                    // hour, minute, second and the AM/PM marker, so indices 2, 0 and 1 give the
                    // year, month and day.
                    TACDate = LastUpdate.InnerText.Split(new char[] { '/', ' ', ':' });
                    // Format of last update time 5/23/2008 4:13:25 PM
                    OnlineVersion = new DateTime(
                        Convert.ToInt32(TACDate[2]),
                        Convert.ToInt32(TACDate[0]),
                        Convert.ToInt32(TACDate[1]),
                        Convert.ToInt32(TACDate[3]),
                        Convert.ToInt32(TACDate[4]),
                        Convert.ToInt32(TACDate[5]),
                        DateTimeKind.Unspecified);
                    WriteLog(String.Format("Checking TAC Version (online) - {0}/{1}/{2}", TACDate[0], TACDate[1], TACDate[2]));
                    return OnlineVersion;
                }
            }
            catch (Exception eFailedManifest) {
                WriteLog("Error: Checking TAC Version (online) - failed for " + eFailedManifest.Message);
            }
            // This is reached both after an exception and when the manifest has no LastUpdate
            // node.
            OnlineVersion = new DateTime();
            return OnlineVersion;
        }

        public static DateTime CheckLocalTACVersion() {
            XmlNode LastUpdate;
            string[] TACDate;
            // LocalVersion is set for short circutting
            if (LocalVersion == default(DateTime)) {
                if (File.Exists(tacData.TACFolder + prefsFile)) {
                    TACLocalXML = new XmlDocument();
                    // Load is not wrapped in a try, so a malformed prefs file throws to the
                    // caller.
                    TACLocalXML.Load(tacData.TACFolder + prefsFile);
                    LastUpdate = TACLocalXML.SelectSingleNode("TACData/LastUpdate");
                    if (LastUpdate != null) {
                        WriteLog("Checking TAC Version (local) xml - " + LastUpdate.InnerText);
                        TACDate = LastUpdate.InnerText.Split(new char[] { '/', ' ', ':' });
                        LocalVersion = new DateTime(
                            Convert.ToInt32(TACDate[2]),
                            Convert.ToInt32(TACDate[0]),
                            Convert.ToInt32(TACDate[1]),
                            Convert.ToInt32(TACDate[3]),
                            Convert.ToInt32(TACDate[4]),
                            Convert.ToInt32(TACDate[5]),
                            DateTimeKind.Unspecified);
                        WriteLog(String.Format("Checking TAC Version (Local) - {0}/{1}/{2}", TACDate[0], TACDate[1], TACDate[2]));
                        return LocalVersion;
                    }
                    else { WriteLog("Error: Checking TAC Version (local) xml - no last update node"); }
                }
                else {
                    // The registry is consulted only when the prefs file is absent, covering
                    // installs recorded before the XML file existed.
                    RegistryKey regTACValues = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\TeamAerialCombat");
                    if (regTACValues != null) {
                        try {
                            TACDate = ((string)regTACValues.GetValue("LastUpdate", @"1/1/0001 12:00:00 AM")).Split(new char[] { '/', ' ', ':' });
                            LocalVersion = new DateTime(
                                Convert.ToInt32(TACDate[2]),
                                Convert.ToInt32(TACDate[0]),
                                Convert.ToInt32(TACDate[1]),
                                Convert.ToInt32(TACDate[3]),
                                Convert.ToInt32(TACDate[4]),
                                Convert.ToInt32(TACDate[5]),
                                DateTimeKind.Unspecified);
                            return LocalVersion;
                        }
                        catch (Exception eFailedTACReg) {
                            WriteLog("Error: Checking TAC Version (local) - failed registry for " + eFailedTACReg.Message);
                        }
                        regTACValues.Close();
                    }
                }
                // Every path that found no date resets to the default, which Main and the
                // installer form treat as "not installed".
                LocalVersion = new DateTime();
            }
            return LocalVersion;
        }
        #endregion

        #region Log / Game Control
        /// <summary>
        /// The timestamp uses a 12-hour clock with AM/PM. Write failures are swallowed, so logging
        /// never interrupts the run.
        /// </summary>
        public static void WriteLog(string newLine) {
            try {
                File.AppendAllText(logPath, "(" + DateTime.Now.ToString("MM/dd/yyyy hh:mm:ss tt") + ") " + newLine + Environment.NewLine);
            }
            catch { }
        }
        public static void StartGame() {
            WriteLog("Starting Game - " + tacData._Tribes2Folder + @"Tribes2.exe -online -mod tac");
            // The game starts from _Tribes2Folder with that folder as its working directory. Start
            // errors such as a missing executable are swallowed, and nothing beyond the log line
            // above reports them.
            ProcessStartInfo pStart = new ProcessStartInfo(tacData._Tribes2Folder + "Tribes2.exe", " -online -mod tac");
            pStart.WorkingDirectory = tacData._Tribes2Folder;
            try {
                Process.Start(pStart);
            }
            catch {}
        }
        /// <summary>
        /// Main calls this first, so each run starts a new log.
        /// </summary>
        public static void DeleteLog() {
            try {
                File.Delete(logPath);
            }
            catch { }
        }
        #endregion

        /// <summary>
        /// Records TACVersion as the installed date in the prefs file inside TACFolder. An existing
        /// file is loaded and only its LastUpdate text is replaced. Otherwise a new document is
        /// built with a declaration, a TACData root and an empty LastUpdate, and the old registry
        /// key is deleted, moving the install record from the registry to the XML file.
        /// </summary>
        public static void UpdateLocalVersion(DateTime TACVersion) {
            TACLocalXML = new XmlDocument();
            XmlNode lastUpdate = null;

            if (File.Exists(tacData.TACFolder + prefsFile)) {
                tacData.TACLocalXML.Load(tacData.TACFolder + prefsFile);
                lastUpdate = tacData.TACLocalXML.SelectSingleNode("TACData/LastUpdate");
            }
            else {
                XmlNode dec = tacData.TACLocalXML.CreateNode(XmlNodeType.XmlDeclaration, "", "");
                TACLocalXML.AppendChild(dec);

                XmlElement root = tacData.TACLocalXML.CreateElement("", "TACData", "");
                lastUpdate = TACLocalXML.CreateElement("LastUpdate");
                root.AppendChild(lastUpdate);
                tacData.TACLocalXML.AppendChild(root);

                // Time to remove the Tribes2 or Tribes2full value from the registry, as we have upgraded to an XML config
                RegistryKey regTACValues = Registry.CurrentUser.OpenSubKey(@"Software\TeamAerialCombat");
                if (regTACValues != null) {
                    RegistryKey regOpenKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software", true);
                    regOpenKey.DeleteSubKey(@"TeamAerialCombat");
                }
            }

            // This format matches the parser's token order, so CheckLocalTACVersion can read it
            // back. The invariant culture keeps the AM/PM marker independent of the user's locale;
            // for example, 4:13:25 PM is written as 04:13:25 PM. If an existing file has no
            // LastUpdate node, the file is saved without it.
            if (lastUpdate != null) lastUpdate.InnerText = TACVersion.ToString("MM/dd/yyyy hh:mm:ss tt", CultureInfo.InvariantCulture);
            TACLocalXML.Save(TACFolder + prefsFile);
            WriteLog(@"Prefs saved: " + tacData.TACFolder + prefsFile);
        }

        /// <summary>
        /// A new list is built on each read, so a caller can change it without affecting others.
        /// </summary>
        public static ArrayList SoundpackFilenames {
            get {
                return new ArrayList { "OSiRiS341VoicePack_v28_ScriptPack.vl2",
                            "OSiRiS341VoicePack_v28a_ScriptPack.vl2",
                            "osiris341_voicepack_v30.vl2",
                            "VoicePack.vl2",
                            "VoicePackDX.vl2",
                            "Reflex2pack.vl2",
                            "D6pack.vl2",
                            "Crack_iSmack_Pack.vl2",
                };
            }
        }
    }
}
