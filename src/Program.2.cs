/*
 * Upgrades an existing ProVision install by copying files, rewriting the application's config,
 * patching the SQLite database and updating HKLM registry values. CopyPV3ToProVisionFolder copies
 * a PV3 tree into a sibling "BRIRAVAN ProVision" folder and sets the shared _installDIR, which the
 * shortcut, config and delete helpers all build paths from. Config edits work on the raw XML text
 * by locating fixed character offsets after a key name, not by parsing XML. Several helpers unpack
 * embedded manifest resources to disk in 256-byte chunks. Most steps catch and print their own
 * exceptions, and some set the shared _errorFound flag, which later steps read to decide whether
 * to go on.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Security.Principal;
using System.Security.AccessControl;
using Microsoft.Win32;
using System.Reflection;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;
using System.Security.Cryptography;
using ProVisionUpgrade;

namespace ProVisionUpgrade
{
    partial class Program
    {
        /// <summary>
        /// Any exception that escapes the inner steps is caught at the bottom, printed, and sets
        /// _errorFound.
        /// </summary>
        private static void CopyPV3ToProVisionFolder()
        {
            try
            {
                // PV3 files exist, copy PV3 files to ProVision folder and rename database file, also perform a registry update
                string commonProgFilesFolder = _installDIRPV3Florida.Replace("BRIRAVAN ProVision3\\", string.Empty);
                // Removing the PV3 folder name from the PV3 path gives its parent, e.g.
                // "C:\X\BRIRAVAN ProVision3\" becomes "C:\X\" and the target becomes
                // "C:\X\BRIRAVAN ProVision\". The PV3 path must end with that exact folder name
                // and a backslash, or nothing is removed.
                string installDIRv1 = commonProgFilesFolder + "BRIRAVAN ProVision\\";
                string dbFilename = installDIRv1 + "NESPV3.s3db";
                string dbFilename4 = installDIRv1 + "NESPV.s3db";
                // _installDIR is shared state: CreateDesktopShortcut, UpdateConfigFile, DeleteFile
                // and the registry write below all read it, so it must be set before any of them
                // run.
                _installDIR = installDIRv1;

                System.IO.Directory.CreateDirectory(installDIRv1);
                Console.WriteLine("Copying files to: " + _installDIR + "please wait...\r\n");

                // Copy from the Source Tree
                DirectoryInfo diSource = new DirectoryInfo(_installDIRPV3Florida);
                // Copy to the Destination
                DirectoryInfo diDestination = new DirectoryInfo(installDIRv1);
                // CopyAll catches IOException on its own, so a partial copy does not stop the rest
                // of this method; it marks the run as an error, so the registry is not pointed at
                // the incomplete folder below.
                CopyAll(diSource, diDestination);

                // The rename happens only when the PV3 database was copied and no NESPV.s3db
                // exists yet. If NESPV.s3db already exists, this also falls to the error branch,
                // so an existing database is never overwritten.
                if (System.IO.File.Exists(dbFilename) &&
                    !System.IO.File.Exists(dbFilename4))
                {
                    System.IO.File.Move(dbFilename, installDIRv1 + "NESPV.s3db");
                    // The existence check confirms the move worked before the PV3 executables are
                    // deleted.
                    if (System.IO.File.Exists(installDIRv1 + "NESPV.s3db"))
                    {
                        // Deleting the old executables is best effort: a failure here is ignored
                        // and does not set _errorFound.
                        try
                        {
                            // renamed so now lets delete PV3 executables
                            if (System.IO.File.Exists(installDIRv1 + "BRIRAVAN ProVision3.exe"))
                            {
                                System.IO.File.Delete(installDIRv1 + "BRIRAVAN ProVision3.exe");
                            }
                            if (System.IO.File.Exists(installDIRv1 + "BRIRAVAN ProVision3.exe.config"))
                            {
                                System.IO.File.Delete(installDIRv1 + "BRIRAVAN ProVision3.exe.config");
                            }
                        }
                        catch
                        {
                        }
                        // update BRIRAVAN ProVision V1.0.exe.Config with new file paths
                        try
                        {
                            // The config file is rewritten in full from the embedded resource, so
                            // any settings in an older copy are replaced before the path values
                            // are patched.
                            UpdateFile(installDIRv1, Resource1.BRIRAVAN_ProVision_v1_0_exe, "BRIRAVAN ProVision v1.0.exe.Config");
                            if (System.IO.File.Exists(installDIRv1 + "BRIRAVAN ProVision v1.0.exe.Config"))
                            {
                                // UpdateConfigFile reads _configFilePath, so it must be set before
                                // the call.
                                _configFilePath = _installDIR + "BRIRAVAN ProVision v1.0.exe.Config";
                                UpdateConfigFile();
                            }
                            else
                            {
                                Console.WriteLine("ERROR: BRIRAVAN ProVision v1.0.exe.Config doesn't exist");
                            }
                        }
                        catch
                        {
                        }
                        // Create a shortcut on the desktop
                        CreateDesktopShortcut();
                    }
                    else
                    {
                        Console.WriteLine("ERROR: Unable to rename database file");
                        _errorFound = true;
                    }
                }
                else
                {
                    Console.WriteLine("ERROR: Unable to find database file: " + dbFilename);
                    _errorFound = true;
                }
                // _errorFound may also have been set inside CopyAll, so an incomplete copy blocks
                // the registry update too.
                if (!_errorFound)
                {
                    CreatePV2RegValue(_installDIR);
                }
            }
            catch (System.Exception ex)
            {
                Console.WriteLine("ERROR: " + ex.ToString());
                _errorFound = true;
            }
        }

        /// <summary>
        /// Builds a .lnk on the current user's desktop through the Windows Script Host COM interop.
        /// It points at the exe and icon in _installDIR, and any failure is ignored silently.
        /// </summary>
        static void CreateDesktopShortcut()
        {
            try
            {
                string shortcutLocation = System.Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + @"\" + "BRIRAVAN ProVision" + ".lnk";
                IWshRuntimeLibrary.WshShell shell = new IWshRuntimeLibrary.WshShellClass();
                IWshRuntimeLibrary.IWshShortcut shortcut = (IWshRuntimeLibrary.IWshShortcut)shell.CreateShortcut(shortcutLocation);

                shortcut.TargetPath = _installDIR + "BRIRAVAN ProVision v1.0.exe";
                shortcut.IconLocation = _installDIR +  "provision32x32.ico";
                shortcut.Save();
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Reads the config into the shared _configFileText, lets each UpdateConfigFileValue call
        /// edit that text in turn, then writes the file once at the end. If any single edit fails,
        /// the other edits still run and the file is still written.
        /// </summary>
        static void UpdateConfigFile()
        {
            try
            {
                if (File.Exists(_configFilePath))
                {
                    _configFileText = File.ReadAllText(_configFilePath);

                    UpdateConfigFileValue("helpFiles", _installDIR + "Help\\");
                    UpdateConfigFileValue("languageResourceFiles", _installDIR + "Language\\");
                    UpdateConfigFileValue("flashDirectory", _installDIR + "Flash\\");
                    // databaseConnection is set to the bare database file path, in the same way as
                    // the folder values.
                    UpdateConfigFileValue("databaseConnection",  _installDIR + "NESPV.s3db");
                    UpdateConfigFileValue("screenShotsDirectory", _installDIR + "screenshots\\");

                    File.WriteAllText(_configFilePath, _configFileText);
                }
                else
                {
                    Console.WriteLine("\r\n\r\nUnable to access ProVision configuration file, please try running upgrade again then contact your distributor");
                }
            }
            catch (System.Exception ex)
            {
                Console.WriteLine("ERROR: " + ex.ToString());
            }
        }

        /// <summary>
        /// Finds the current value after a key in _configFileText and replaces it with newValue.
        /// The value is assumed to start nine characters after the key, which covers the `"
        /// value="` text between them.
        /// </summary>
        static void UpdateConfigFileValue(string  key, string newValue)
        {
            try
            {
                string value = string.Empty;

                // IndexOf finds the first occurrence of the key text anywhere in the file, even
                // inside another key or value.
                int startOfKey = _configFileText.IndexOf(key);
                // For `<add key="helpFiles" value="C:\A\"/>`, with the key found at index 10, the
                // value starts at 10 + 9 + 9 = 28, and the next quote marks its end.
                int startOfValue = startOfKey + key.Length + 9;
                int endOfValue = _configFileText.IndexOf(@"""", startOfValue);
                value = _configFileText.Substring(startOfValue, endOfValue - startOfValue);

                if (_debug)
                {
                    Console.WriteLine("startOfKey: " + startOfKey);
                    Console.WriteLine("startOfValue: " + startOfValue);
                    Console.WriteLine("endOfValue: " + endOfValue);
                    Console.WriteLine("value: " + value);
                }

                // Replace swaps every occurrence of the old value text in the whole file, not only
                // the one after this key.
                _configFileText = _configFileText.Replace(value, newValue);
            }
            catch (System.Exception ex)
            {
                Console.WriteLine("ERROR: " + ex.ToString());
            }
        }

        /// <summary>
        /// Adds startup and runtime elements after &lt;/appSettings&gt; in the install's config.
        /// The Contains check makes a second run leave the file as it is.
        /// </summary>
        private static void AddLegacyConfigValue()
        {
            try
            {
                string configFilePath = _installDIR + "BRIRAVAN ProVision v1.0.exe.Config";
                if (System.IO.File.Exists(configFilePath))
                {
                    string configFileText = System.IO.File.ReadAllText(configFilePath);
                    if (!configFileText.Contains("useLegacyV2RuntimeActivationPolicy"))
                    {
                        int startOfAppSettings = configFileText.IndexOf("</appSettings>");
                        // Replace inserts the block after each "</appSettings>". If the tag is
                        // missing, the text is unchanged but is still written back.
                        configFileText = configFileText.Replace("</appSettings>", "</appSettings>\r\n <startup useLegacyV2RuntimeActivationPolicy=\"true\"><supportedRuntime version=\"v4.0\" sku=\".NETFramework,Version=v4.5.2\"/></startup>\r\n  <runtime>\r\n    <NetFx40_LegacySecurityPolicy enabled=\"true\"/>\r\n  </runtime>");

                        System.IO.File.WriteAllText(configFilePath, configFileText);
                    }
                }
                else
                {
                    Console.WriteLine("\r\n\r\nERROR: unable to find config file: " + configFilePath);
                }
            }
            catch (System.Exception er)
            {
                Console.WriteLine("ERROR: " + er.ToString());
            }
        }

        /// <summary>
        /// Recursively copies the source tree into the target and overwrites files that already
        /// exist. A dot is printed for each subdirectory as progress.
        /// </summary>
        static void CopyAll(DirectoryInfo source, DirectoryInfo target)
        {
            try
            {
                // CreateDirectory is only called when the target is missing. Subdirectories
                // reached by recursion already exist, because CreateSubdirectory made them.
                if (Directory.Exists(target.FullName) == false)
                {
                    Directory.CreateDirectory(target.FullName);
                }

                // Copy each file into it’s new directory.
                foreach (FileInfo fi in source.GetFiles())
                {
                    fi.CopyTo(Path.Combine(target.ToString(), fi.Name), true);
                }

                // Copy each subdirectory using recursion.
                foreach (DirectoryInfo diSourceSubDir in source.GetDirectories())
                {
                    Console.Write(".");
                    DirectoryInfo nextTargetSubDir = target.CreateSubdirectory(diSourceSubDir.Name);
                    // An IOException in a nested call is caught there, so the parent goes on with
                    // its remaining siblings. One at this level abandons the rest of this level.
                    // UnauthorizedAccessException is not an IOException, so it passes up to the
                    // caller.
                    CopyAll(diSourceSubDir, nextTargetSubDir);
                }
            }
            catch (System.IO.IOException e)
            {
                Console.WriteLine("ERROR: " + e.ToString());
                _errorFound = true;
            }
        }

        /// <summary>
        /// Removes a fixed list of library and skin files from _installDIR. Each file is handled on
        /// its own, so a missing or locked file does not stop the others.
        /// </summary>
        static void DeleteUnusedFiles()
        {
            DeleteFile("CommsLib.dll");
            DeleteFile("HIDLibrary.dll");
            DeleteFile("MACTrackBarLib.dll");
            DeleteFile("BRIRAVANClassLibrary.dll");
            DeleteFile("BRIRAVANClassLibrary.XmlSerializers.dll");
            DeleteFile("BRIRAVANDevice.dll");
            DeleteFile("SmoothProgressBar.dll");
            DeleteFile("SkinOverPlayStopSeekMuteVol.swf");
            DeleteFile("SkinUnderPlayStopSeekMuteVol.swf");
        }

        /// <summary>
        /// Builds the path from _installDIR plus the name. A missing file is skipped, and a delete
        /// failure is only printed.
        /// </summary>
        static void DeleteFile(string filename)
        {
            try
            {
                string fullPathAndFilename = _installDIR + filename;
                if (_debug)
                {
                    Console.WriteLine(fullPathAndFilename);
                }
                if (System.IO.File.Exists(fullPathAndFilename))
                {
                    System.IO.File.Delete(fullPathAndFilename);
                }
            }
            catch(System.Exception e)
            {
                Console.WriteLine(e.ToString());
            }
        }

        /// <summary>
        /// Reads the networkInstall setting from config text and returns true only for "true",
        /// "True" or "TRUE". Any other value, or any failure, gives false.
        /// </summary>
        private static bool NetworkInstall(string configFileText)
        {
            try
            {
                bool result = false;

                int startOfNetworkInstall = configFileText.IndexOf("networkInstall");
                // Index 0 is treated the same as not found, because of the > 0 check.
                if (startOfNetworkInstall > 0)
                {
                    // For `networkInstall" value="true"` found at index k, the value's opening
                    // quote is at k + 22. Searching from k + 20 skips the quote that closes the
                    // key at k + 14.
                    startOfNetworkInstall = configFileText.IndexOf(@"""", startOfNetworkInstall + 20);
                    // Starting three characters past the opening quote finds the closing quote.
                    // For "true", opening at k + 22 and closing at k + 27, the substring below is
                    // k + 23 with length 4.
                    int endOfNetworkInstall = configFileText.IndexOf(@"""", startOfNetworkInstall + 3);
                    string networkInstallValue = configFileText.Substring(startOfNetworkInstall + 1, endOfNetworkInstall - startOfNetworkInstall - 1);
                    if (networkInstallValue == "true" ||
                        networkInstallValue == "True" ||
                        networkInstallValue == "TRUE")
                    {
                        result = true;
                    }
                }

                return result;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Pulls the databaseConnection value out of config text by the same offset method as
        /// NetworkInstall. Any failure returns an empty string.
        /// </summary>
        private static string GetNetworkInstallDatabaseConnection(string configFileText)
        {
            try
            {
                string s = string.Empty;
                int startOfDatabaseConnection = configFileText.IndexOf("databaseConnection");
                // The key is 18 characters long, so its value's opening quote sits at offset 26.
                // Starting the search at offset 23 skips the quote that closes the key at offset
                // 18.
                startOfDatabaseConnection = configFileText.IndexOf(@"""", startOfDatabaseConnection + 23);
                int endOfDatabaseConnection = configFileText.IndexOf(@"""", startOfDatabaseConnection + 3);
                s = configFileText.Substring(startOfDatabaseConnection + 1, endOfDatabaseConnection - startOfDatabaseConnection - 1);
                return s;
            }
            catch (System.Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Gathers the license number and three module expiry dates from the database and passes
        /// them with _softwareVersion to the Activate proxy. Any failure, such as no network, is
        /// printed and does not set _errorFound.
        /// </summary>
        private static void UpdateToServer()
        {
            try
            {
                Console.WriteLine("\r\nNotifying server of upgrade (no personal information is transmitted), please accept any firewall/anti-virus warnings");

                ProVisionUpgrade.BRIRAVANActivate.Activate briravanActivate = new ProVisionUpgrade.BRIRAVANActivate.Activate();
                briravanActivate.UpdateLicensePV(
                    GetLicenseNumber(),
                    GetModuleExpiryDate(1),
                    GetModuleExpiryDate(2),
                    GetModuleExpiryDate(3),
                    _softwareVersion);
            }
            catch (System.Exception e)
            {
                Console.WriteLine(e.ToString());
            }
        }

        // Added for upgrade rewrite
        public static DateTime GetModuleExpiryDate(int moduleNumber)
        {
            // DateTime.Now is the fallback when the query returns nothing or the text does not
            // parse.
            DateTime result = DateTime.Now;
            try
            {
                // The column name is built from the number, e.g. 2 gives "SELECT Module2ExpDate
                // FROM Modules LIMIT 1".
                string strResult = GetDateFromDbAsString("SELECT Module" + moduleNumber + "ExpDate FROM Modules LIMIT 1");
                if (strResult != string.Empty)
                {
                    result = DateTime.Parse(strResult);
                }
                return result;
            }
            catch (System.Exception)
            {
                return result;
            }
        }

        /// <summary>
        /// Runs a query against the databaseConnection string and returns the first ten characters
        /// of the first column of the last row read. It returns an empty string on no rows or any
        /// failure.
        /// </summary>
        public static string GetDateFromDbAsString(string sqlScalar)
        {
            try
            {
                string result = string.Empty;
                SQLiteConnection SQLconn = new SQLiteConnection(databaseConnection);
                using (SQLiteCommand cmd = new SQLiteCommand(sqlScalar, SQLconn))
                {
                    SQLconn.Open();
                    using (SQLiteDataReader rdr = cmd.ExecuteReader())
                    {
                        while (rdr.Read())
                        {
                            // GetString throws on a NULL or non-text column, and the catch then
                            // turns that into an empty string.
                            result = rdr.GetString(0);
                        }
                    }
                    SQLconn.Close();
                }
                if (result != string.Empty)
                {
                    // A value shorter than ten characters throws here and also yields an empty
                    // string.
                    result = result.Substring(0, 10); // chop off the time
                }
                return result;
            }
            catch (System.Exception)
            {
                return string.Empty;
            }
        }

        private static string GetLicenseNumber()
        {
            try
            {
                // The CASE turns a NULL license number into an empty string in SQL. Any exception
                // from the call or from ToString also gives "".
                string sqlCommand = "SELECT (CASE WHEN licenseNumber ISNULL THEN '' ELSE licenseNumber END) AS licenseNumber FROM SystemInfo LIMIT 1";
                return ExecuteScalar(sqlCommand).ToString();
            }
            catch (System.Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// Writes every embedded resource whose name starts with resourceFolder into directory. The
        /// file name is the resource name with that prefix removed, e.g. "P.Help.a.htm" with folder
        /// "P.Help." becomes "a.htm".
        /// </summary>
        private static void UpdateHelpFiles(string directory, string resourceFolder)
        {
            Assembly assembly = Assembly.GetEntryAssembly();
            string[] resNames = assembly.GetManifestResourceNames();
            System.IO.Stream stream = null;

            foreach (string s in resNames)
            {
                if (s.StartsWith(resourceFolder))
                {
                    stream = assembly.GetManifestResourceStream(s);
                    string filename = s;
                    filename = filename.Replace(resourceFolder, string.Empty);
                    try
                    {
                        int BUFFER_SIZE = 0x100;
                        int count = 0;
                        byte[] buffer = new byte[BUFFER_SIZE];
                        // FileMode.Create overwrites an existing file. The loop stops after the
                        // first read that returns fewer than 256 bytes, so a 600-byte resource is
                        // written as 256, 256 and 88 bytes.
                        using (FileStream file = new FileStream(directory + filename, FileMode.Create))
                        {
                            do
                            {
                                count = stream.Read(buffer, 0, BUFFER_SIZE);
                                file.Write(buffer, 0, count);
                            } while (count == BUFFER_SIZE);
                        }
                        // A failure on one resource is printed and the loop goes on with the next.
                        stream.Dispose();
                    }
                    catch (System.Exception e)
                    {
                        Console.WriteLine("ERROR: " + e.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Copies resources under resourceFolder into directory in the same way as UpdateHelpFiles,
        /// with the same 256-byte chunk rule.
        /// </summary>
        private static void UpdateFolderFiles(string directory, string resourceFolder)
        {
            Assembly assembly = Assembly.GetEntryAssembly();
            string[] resNames = assembly.GetManifestResourceNames();
            System.IO.Stream stream = null;

            foreach (string s in resNames)
            {
                if (s.StartsWith(resourceFolder))
                {
                    stream = assembly.GetManifestResourceStream(s);
                    string filename = s;
                    filename = filename.Replace(resourceFolder, string.Empty);
                    try
                    {
                        int BUFFER_SIZE = 0x100;
                        int count = 0;
                        byte[] buffer = new byte[BUFFER_SIZE];
                        using (FileStream file = new FileStream(directory + filename, FileMode.Create))
                        {
                            do
                            {
                                count = stream.Read(buffer, 0, BUFFER_SIZE);
                                file.Write(buffer, 0, count);
                            } while (count == BUFFER_SIZE);
                        }
                        stream.Dispose();
                    }
                    catch (System.Exception e)
                    {
                        Console.WriteLine("ERROR: " + e.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Writes one named embedded resource to outputDirectory under a name the caller gives.
        /// Because no name is derived from the resource, dots in the resource path do not matter.
        /// </summary>
        private static void UpdateFromResourceFileWithDot(string outputDirectory, string resourceFilePath, string outputFilename)
        {
            Assembly assembly = Assembly.GetEntryAssembly();
            System.IO.Stream stream = null;
            try
            {
                stream = assembly.GetManifestResourceStream(resourceFilePath);

                int BUFFER_SIZE = 0x100;
                int count = 0;
                byte[] buffer = new byte[BUFFER_SIZE];
                // Any error, including a missing resource, is printed and leaves nothing else
                // changed. The output file is replaced whenever it can be opened.
                using (FileStream file = new FileStream(outputDirectory + outputFilename, FileMode.Create))
                {
                    do
                    {
                        count = stream.Read(buffer, 0, BUFFER_SIZE);
                        file.Write(buffer, 0, count);
                    } while (count == BUFFER_SIZE);
                }
                stream.Dispose();
            }
            catch (System.Exception ex)
            {
                Console.WriteLine("ERROR: " + ex.ToString());
            }
        }

        /// <summary>
        /// Copies resources under resourceFolder into directory, the same way as UpdateFolderFiles.
        /// </summary>
        private static void UpdateFolderFilesWithDots(string directory, string resourceFolder)
        {
            Assembly assembly = Assembly.GetEntryAssembly();
            string[] resNames = assembly.GetManifestResourceNames();
            System.IO.Stream stream = null;

            foreach (string s in resNames)
            {
                if (s.StartsWith(resourceFolder))
                {
                    stream = assembly.GetManifestResourceStream(s);
                    string filename = s;
                    filename = filename.Replace(resourceFolder, string.Empty);
                    try
                    {
                        int BUFFER_SIZE = 0x100;
                        int count = 0;
                        byte[] buffer = new byte[BUFFER_SIZE];
                        using (FileStream file = new FileStream(directory + filename, FileMode.Create))
                        {
                            do
                            {
                                count = stream.Read(buffer, 0, BUFFER_SIZE);
                                file.Write(buffer, 0, count);
                            } while (count == BUFFER_SIZE);
                        }
                        stream.Dispose();
                    }
                    catch (System.Exception e)
                    {
                        Console.WriteLine("ERROR: " + e.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Unpacks resources like UpdateFolderFiles, and also prints diagnostics and writes every
        /// resource name in the assembly to log.txt.
        /// </summary>
        private static void UpdateFolderFilesLANGUAGE(string directory, string resourceFolder)
        {
            if (resourceFolder == "ProVisionUpgrade.Animal.Language.")
            {
                Console.WriteLine("in language folder");
            }

            Assembly assembly = Assembly.GetEntryAssembly();
            string[] resNames = assembly.GetManifestResourceNames();

            
            // This diagnostic reads the first element, so it needs at least one embedded resource.
            Console.WriteLine("resNames[0]: " + resNames[0].ToString());
            Console.WriteLine("resNames length: " + resNames.Length);
            StringBuilder sb = new StringBuilder();
            System.IO.Stream stream = null;
            foreach (string s in resNames)
            {
                // Every resource name is recorded for the log, whether or not it matches the
                // folder.
                sb.AppendLine(s);

                // Names outside the two help prefixes are printed, which shows which non-help
                // resources the assembly holds.
                if (!s.StartsWith("ProVisionUpgrade.Animal.Help") && !s.StartsWith("ProVisionUpgrade.HelpFiles"))
                {
                    Console.WriteLine("s outside: " + s);
                }

                if (s.StartsWith(resourceFolder))
                {
                    Console.WriteLine("s: " + s);
                    stream = assembly.GetManifestResourceStream(s);
                    string filename = s;
                    filename = filename.Replace(resourceFolder, string.Empty);
                    try
                    {
                        int BUFFER_SIZE = 0x100;
                        int count = 0;
                        byte[] buffer = new byte[BUFFER_SIZE];
                        using (FileStream file = new FileStream(directory + filename, FileMode.Create))
                        {
                            do
                            {
                                count = stream.Read(buffer, 0, BUFFER_SIZE);
                                file.Write(buffer, 0, count);
                            } while (count == BUFFER_SIZE);
                        }
                        stream.Dispose();
                    }
                    catch (System.Exception e)
                    {
                        Console.WriteLine("ERROR: " + e.ToString());
                    }
                    if (resourceFolder == "ProVisionUpgrade.Animal.Language.")
                    {
                        Console.WriteLine("File Updated: " + filename);
                    }
                    
                }
            }

            // The log goes beside the upgrader itself, a folder that exists on every machine.
            StreamWriter sw = System.IO.File.CreateText(AppDomain.CurrentDomain.BaseDirectory + "log.txt");
            // log.txt is created anew on each call, so it only holds the resource list from the
            // latest run.
            sw.Write(sb.ToString());
            sw.Flush();
            sw.Close();

        }

        /// <summary>
        /// Returns InstallDIR from the HKLM key in _regKey, or an empty string if the key is
        /// missing. A missing value also gives an empty string, because GetValue returns null and
        /// ToString then throws into the catch.
        /// </summary>
        private static string GetInstallDIRFromRegistry()
        {
            RegistryKey regKey = null;
            try
            {
                string value = string.Empty;
                regKey = Registry.LocalMachine.OpenSubKey(_regKey, false);
                if (regKey != null)
                {
                    value = regKey.GetValue("InstallDIR").ToString();
                }
                return value;
            }
            catch (System.Exception)
            {
                return string.Empty;
            }
            finally
            {
                // close the key that you created or opened
                if (regKey != null)
                {
                    // The key is closed in finally, so it is released on both the success path and
                    // the error path.
                    regKey.Close();
                }
            }
        }

        /// <summary>
        /// Same lookup as GetInstallDIRFromRegistry, but under _regKeyANIMAL. A missing key or
        /// value yields an empty string.
        /// </summary>
        private static string GetANIMALInstallDIRFromRegistry()
        {
            RegistryKey regKey = null;
            try
            {
                string value = string.Empty;
                regKey = Registry.LocalMachine.OpenSubKey(_regKeyANIMAL, false);
                if (regKey != null)
                {
                    value = regKey.GetValue("InstallDIR").ToString();
                }
                return value;
            }
            catch (System.Exception)
            {
                return string.Empty;
            }
            finally
            {
                // close the key that you created or opened
                if (regKey != null)
                {
                    regKey.Close();
                }
            }
        }

        /// <summary>
        /// Same lookup under _regKeyPV3. Its result feeds the PV3 path that
        /// CopyPV3ToProVisionFolder copies from.
        /// </summary>
        private static string GetInstallDIRPV3FloridaFromRegistry()
        {
            RegistryKey regKey = null;
            try
            {
                string value = string.Empty;
                regKey = Registry.LocalMachine.OpenSubKey(_regKeyPV3, false);
                if (regKey != null)
                {
                    value = regKey.GetValue("InstallDIR").ToString();
                }
                return value;
            }
            catch (System.Exception)
            {
                return string.Empty;
            }
            finally
            {
                // close the key that you created or opened
                if (regKey != null)
                {
                    regKey.Close();
                }
            }
        }

        /// <summary>
        /// Writes a named string value under the HKLM _regKey and creates the key if it is missing.
        /// Any failure, such as access denied to HKLM, is dropped silently.
        /// </summary>
        private static void SetRegValue(string key, string newValue)
        {
            RegistryKey existing = null;
            try
            {
                existing = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(_regKey, true);
                if (existing == null)
                {
                    // The key is opened again after creation, because only the writable handle
                    // from OpenSubKey is used and closed below.
                    Microsoft.Win32.Registry.LocalMachine.CreateSubKey(_regKey);
                    existing = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(_regKey, true);
                }
                existing.SetValue(key, newValue);
            }
            catch (System.Exception)
            {
            }
            finally
            {
                // close the key you created
                if (existing != null)
                {
                    existing.Close();
                }
            }
        }

        /// <summary>
        /// Writes InstallDIR under _regKey in the same way as SetRegValue. Failures are reported
        /// only when _debug is on.
        /// </summary>
        private static void CreatePV2RegValue(string newValue)
        {
            RegistryKey existing = null;
            try
            {
                string key = "InstallDIR";
                existing = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(_regKey, true);
                if (existing == null)
                {
                    Microsoft.Win32.Registry.LocalMachine.CreateSubKey(_regKey);
                    existing = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(_regKey, true);
                }
                existing.SetValue(key, newValue);
            }
            catch (System.Exception ex)
            {
                if (_debug)
                {
                    Console.WriteLine("ERROR: unable to create PV2 InstallDIR registry value: " + ex.ToString());
                }
            }
            finally
            {
                // close the key you created
                if (existing != null)
                {
                    existing.Close();
                }
            }
        }

        /// <summary>
        /// Writes a byte array to directory + filename, replacing any existing file, and prints a
        /// dot as progress. Errors are printed except for comic.ttf.
        /// </summary>
        private static void UpdateFile(string directory, byte[] byteArray, string filename)
        {
            try
            {
                using (System.IO.BinaryWriter writer = new System.IO.BinaryWriter(System.IO.File.Open(directory + filename, System.IO.FileMode.Create)))
                {
                    writer.Write(byteArray);
                    writer.Close();
                }
                System.Console.Write(".");
            }
            catch (System.Exception e)
            {
                if (filename != "comic.ttf") // This will always fail if bold version already exists in folder
                {
                    System.Console.WriteLine("ERROR - Unable to update file: " + directory + filename);
                    System.Console.WriteLine(e.ToString());
                }
            }
        }

        /// <summary>
        /// Writes a string to a file and replaces any existing one. StreamWriter encodes the text
        /// as UTF-8 by default.
        /// </summary>
        private static void UpdateFile(string directory, string file, string filename)
        {
            try
            {
                using (System.IO.StreamWriter writer = new System.IO.StreamWriter(System.IO.File.Open(directory + filename, System.IO.FileMode.Create)))
                {
                    writer.Write(file);
                    writer.Close();
                }
                System.Console.Write(".");
            }
            catch (System.Exception e)
            {
                System.Console.WriteLine("ERROR - Unable to update file: " + directory + filename);
                System.Console.WriteLine(e.ToString());
            }
        }

        /// <summary>
        /// Saves an Icon as an .ico file through IconToBytes. Unlike the other UpdateFile
        /// overloads, it prints no progress dot.
        /// </summary>
        private static void UpdateFileIcon(string directory, System.Drawing.Icon ico, string filename)
        {
            try
            {
                
                byte[] byteArray = IconToBytes(ico);
                using (System.IO.BinaryWriter writer = new System.IO.BinaryWriter(System.IO.File.Open(directory + filename, System.IO.FileMode.Create)))
                {
                    writer.Write(byteArray);
                    writer.Close();
                }
            }
            catch (System.Exception e)
            {
                if (filename != "comic.ttf") // This will always fail if bold version already exists in folder
                {
                    System.Console.WriteLine("ERROR - Unable to update file: " + directory + filename);
                    System.Console.WriteLine(e.ToString());
                }
            }
        }

        private static byte[] IconToBytes(System.Drawing.Icon icon)
        {
            using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
            {
                // Icon.Save writes the ICO format, so the .ico file written is a real icon.
                icon.Save(ms);
                // ToArray returns a copy of the stream's bytes, so the array stays usable after
                // the using block disposes the stream.
                return ms.ToArray();
            }
        }

        /// <summary>
        /// Runs the database upgrade steps in a fixed order. The first exception that reaches this
        /// method skips every later step and sets _errorFound.
        /// </summary>
        private static void RunDatabaseUpdatesHUMAN()
        {
            try
            {
                CreateTable_InfoceuticalFastTrackIssued();

                System.Console.Write("\r\nUpdating database");
                CreateIndex_InfoceuticalFastTrackIssued();
                AddLanguage_Dutch();
                AddScanItem_LungsGullet();

                // SoftwareVersion is written to the registry partway through, so it is already
                // updated even if a later step throws.
                SetRegValue("SoftwareVersion", _softwareVersion);

                #region Added 4.0 upgrade

                AddLanguage_Japanese();
                AddLanguage_Russian();
                AddLanguage_Swedish();
                AddLanguage_French();
                AddLanguage_Italian();
                AddLanguage_Spanish();
                AddLanguage_Hungarian();
                AddLanguage_Chinese();
                AddLanguage_Finnish();
                AddMusculoskeletalHelpFilesToDB();
                AddMusculoskeletalScanItems();
                UpdateMatrixRegulators();
                AddLanguage_Slovak();
                AddEmotionItems();
                UpdateMindScanItemNames();
                AddMindHelpFilesToDB();
                DeletemiHealthTestScanItems();
                UpdateLicenceExpiry();
                UpdateScanNumbers();
                LinkHelpFilesWithScanItems();
                // Help-file links are rebuilt from table data before the old help rows are
                // deleted, which is why LinkHelpFilesWithScanItems runs first.
                DeleteHelpFiles(); // It's more reliable to update tables to get links correct rather than rely on id matches for help files before. Requires more time for user to update
                #endregion

                #region PV 3.0 changes
                ProVision3DbChanges();
                #endregion

                // update percents of all non akso items from wave to new percents
                AddPercentsToPV2ScanResults();

                #region PV 4.0 changes
                    // The PV3 percent backfill runs before the PV 4.0 and 4.2 changes, so those
                    // steps see scan results that already have percents.
                    ProVision4DbChanges();
                #endregion

                #region PV 4.2 changes
                ProVision42DbChanges();
                #endregion
            }
            catch (System.Exception e)
            {
                System.Console.WriteLine("ERROR: " + e.ToString());
                _errorFound = true;
            }
        }

        /// <summary>
        /// Fills SR_Percent for every ScanResults row where it is NULL, by mapping SR_Level through
        /// GetPercentFromLevel. All updates are made in one transaction.
        /// </summary>
        private static void AddPercentsToPV2ScanResults()
        {
            try
            {
                // get table with records that need upgrade from waveLevel to percents
                System.Data.DataTable dt = new DataTable();
                string sqlCMD = "SELECT SR_ID, SR_ScanItemId, SR_Level FROM ScanResults WHERE SR_Percent IS NULL";
                // Only NULL rows are selected, so a second run touches just the rows a previous
                // run could not convert.
                dt = ExecuteDataTable(sqlCMD);

                // foreach record get % from SR_ScanItemId
                if (dt != null && dt.Rows.Count > 0)
                { 
                    int newPercent = 0;
                    int scanResultID = 0;
                    int scanItemId = 0;

                    SQLiteConnection SQLconn = new SQLiteConnection(databaseConnection);
                    SQLconn.Open();
                    using (SQLconn)
                    using (DbTransaction dbTrans = SQLconn.BeginTransaction())
                    {
                        using (SQLiteCommand cmd = SQLconn.CreateCommand())
                        {
                            // The parameters are positional, so the first one added binds the
                            // percent and the second binds SR_ID. Swapping the Add calls would
                            // swap them.
                            cmd.CommandText = "UPDATE ScanResults SET SR_Percent = ? WHERE SR_ID = ?";

                            DbParameter sParameter = cmd.CreateParameter();
                            cmd.Parameters.Add(sParameter);

                            DbParameter sParameter2 = cmd.CreateParameter();
                            cmd.Parameters.Add(sParameter2);

                            for (int t = 0; t < dt.Rows.Count; t++)
                            {
                                try
                                {
                                    scanResultID = int.Parse(dt.Rows[t]["SR_ID"].ToString());
                                    scanItemId = int.Parse(dt.Rows[t]["SR_ScanItemId"].ToString());
                                    newPercent = int.Parse(dt.Rows[t]["SR_Level"].ToString());
                                    sParameter2.Value = scanResultID.ToString();

                                    // e.g. SR_ScanItemId 680 with SR_Level 2 gives "64". Item 10
                                    // at level 2 gives "61".
                                    sParameter.Value = GetPercentFromLevel(scanItemId, newPercent).ToString();

                                    // A row that fails to parse or update is skipped and keeps its
                                    // NULL percent, while the other rows still commit.
                                    cmd.ExecuteNonQuery();
                                }
                                catch
                                {
                                    /* continue anyway */
                                }
                            }
                        }
                        // Committing once at the end writes all successful updates together. An
                        // exception before this point leaves none of them applied.
                        dbTrans.Commit();
                    }

                    System.Console.Write(".");
                }
            }
            catch (System.Exception e)
            {
                System.Console.WriteLine("ERROR: " + e.ToString());
            }
        }

        // get % value for scan from item's range
        private static int GetPercentFromLevel(int id, int level)
        {
            try
            {
                // DUration ones 660-705
                //if level is 1, percent is 60
                //if level is 2 percent is 64
                //if level is 3 percent is 68
                //if level is 4 percent is 75

                int percent = 0;
                // Items 660 to 705 inclusive use the duration table. Every other id uses the
                // second table, and any level outside 1 to 4 gives 50 in both.
                if (id >= 660 && id <= 705)
                {
                    if (level == 1)
                    {
                        percent = 60;
                    }
                    else if (level == 2)
                    {
                        percent = 64;
                    }
                    else if (level == 3)
                    {
                        percent = 68;
                    }
                    else if (level == 4)
                    {
                        percent = 75;
                    }
                    else
                    {
                        percent = 50; // shouldn't happen
                    }
                    
                }
                else //not duration use old numbers
                {
                    if (level == 1)
                    {
                        percent = 55;
                    }
                    else if (level == 2)
                    {
                        percent = 61;
                    }
                    else if (level == 3)
                    {
                        percent = 63;
                    }
                    else if (level == 4)
                    {
                        percent = 69;
                    }
                    else
                    {
                        percent = 50; // shouldn't happen
                    }
                }

                return percent;
            }
            catch
            {
                return 0;
            }
        }
       
    }
}
