/*
 * Upgrades an installed desktop application from a console: it reads command-line switches, waits
 * for a key press as agreement to the shown terms, ends any running copy of the application, and
 * checks the Windows version before calling RunUpdate. RunUpdate finds the install folder (switch,
 * fixed default or registry), writes embedded resources into it, builds a SQLite connection string
 * from the application's config file, runs the database update steps, renames shortcuts and writes
 * help files, then hands over to RunProVisionANIMALUpdate for a second, separately registered
 * install. The steps share static state: _installDIR, _configFilePath, databaseConnection and
 * _errorFound. The folder must be resolved before any file is written, and the connection string
 * must be set before the database steps run.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Data;
using System.Data.SQLite;
using System.Diagnostics;
using System.ComponentModel;

namespace ProVisionUpgrade
{
    partial class Program
    {
        /// <summary>
        /// Declares the Win32 GetVolumeInformation call, which fills the volume-name and
        /// file-system-name buffers up to the sizes passed and writes the serial number, maximum
        /// component length and file-system flags through the ref parameters.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint = "GetVolumeInformation")]
        static extern long GetVolumeInformation(
            string PathName,
            System.Text.StringBuilder VolumeNameBuffer,
            UInt32 VolumeNameSize,
            ref UInt32 VolumeSerialNumber,
            ref UInt32 MaximumComponentLength,
            ref UInt32 FileSystemFlags,
            System.Text.StringBuilder FileSystemNameBuffer,
            UInt32 FileSystemNameSize);

        /// <summary>
        /// Entry point: sets the static flags from the arguments, asks for agreement, closes
        /// running copies, then either runs the upgrade or prints the detected Windows details and
        /// waits for a key.
        /// </summary>
        static void Main(string[] args)
        {
            // One try covers both argument parsing and process closing, so a failure in either is
            // swallowed and the version check below still runs.
            try
            {
                // Check if parameters have been passed and configure accordingly
                foreach (string arg in args)
                {
                    // Every argument is read, so the switches can be combined, for example
                    // /skipwindowsversioncheck with a folder.
                    if(arg == "/debug")
                    {
                        _debug = true;
                    }
                    else if(arg == "/default")
                    {
                        // RunUpdate tests this flag before anything else, so /default wins over
                        // any folder given as another argument.
                        _defaultInstallDIR = true;
                    }
                    else if (arg == "/skipwindowsversioncheck")
                    {
                        // With this set, MinimumWindowsVersionMet returns true before it reads
                        // OSVersionInfo, so the version and service pack are never inspected.
                        _skipWindowsVersionCheck = true;
                    }
                    // Assume custom directory provided if parameter provided that is not recognised
                    else
                    {
                        // The trailing backslash lets later code build paths by plain
                        // concatenation, such as _installDIR + "NESPV.s3db". RunUpdate reads the
                        // registry only when no folder was given here.
                        _installDIR = arg + @"\";
                    }
                }

                // Any key is accepted as agreement; there is no way to decline other than closing
                // the window. ReadKey(true) keeps the pressed key from being echoed.
                Console.WriteLine("Pressing any key to continue means you agree to the terms and conditions at: \r\n" + _termsURL);
                Console.ReadKey(true);

                Console.WriteLine("\r\n");

                // Close BRIRAVAN if it is open
                Process[] processList = Process.GetProcesses();

                // Every running process is inspected, and its name is lowercased so the exact
                // comparisons below match regardless of the case Windows reports. Process names
                // carry no ".exe" extension, so the literals have none either.
                foreach (Process theprocess in processList)
                {
                    string processname = theprocess.ProcessName;
                    processname = processname.ToLower();

                    if (processname.CompareTo("briravan provision3") == 0)
                    {
                        Console.WriteLine("BRIRAVAN ProVision 3 Closed \r\n");
                        // Killing a process that belongs to another user, or doing so without
                        // enough rights, can throw; the outer catch then ends the whole loop
                        // silently.
                        theprocess.Kill();
                    }

                    if (processname.CompareTo("briravan provision v1.0") == 0)
                    {
                        Console.WriteLine("BRIRAVAN ProVision Closed \r\n");
                        theprocess.Kill();
                        // Only the v1.0 match stops the scan; a ProVision 3 match does not. A
                        // ProVision 3 process listed after a v1.0 process is therefore left
                        // running.
                        break; // don't work on additional processes
                    }
                }
            }
            catch
            {
                // exception caught but not reported, users without admin rights may be unable to close processes
            }

            // The upgrade runs only when the version check passes; otherwise the user sees the
            // requirement and the detected details, which helps when reporting an unsupported
            // system.
            if (MinimumWindowsVersionMet())
            {
                RunUpdate();
            }
            else
            {
                Console.WriteLine("ProVision " + _softwareVersion + " requires Windows Vista SP2, 7 SP1, 8, 8.1 or 10 and will NOT work on XP. " +
                    "Please backup your clients, upgrade Windows then run the ProVision upgrade again.");
                Console.WriteLine("Windows Version: " + OSVersionInfo.Name + "\r\n" + OSVersionInfo.Edition + "\r\n" + OSVersionInfo.ServicePack +
                    "\r\nMajor version: " + OSVersionInfo.MajorVersion + "\r\nMinor version: " + OSVersionInfo.MinorVersion +
                    "\r\n" + OSVersionInfo.Version + "\r\n" + OSVersionInfo.OSBits);
                Console.ReadKey(true);
            }
        }


        /// <summary>
        /// Decides by substring tests on the OS name in a fixed order, and returns at the first
        /// test that matches. Example: a name containing "7" with a service pack string containing
        /// "1" returns true, while the same name with an empty service pack prints the Windows 7
        /// message and returns false.
        /// </summary>
        private static bool MinimumWindowsVersionMet()
        {
            try
            {
                if (_skipWindowsVersionCheck) return true;
                // XP is tested first, so an XP name is rejected before any of the number tests
                // below can match it.
                if (OSVersionInfo.Name.Contains("XP")) return false;
                // Each of these tests returns true on any occurrence of the digits in the name,
                // with no check of the service pack.
                if (OSVersionInfo.Name.Contains("10")) return true;
                if (OSVersionInfo.Name.Contains("8.1")) return true;
                if (OSVersionInfo.Name.Contains("8")) return true;
                // Only the Windows 7 and Vista branches look at the service pack, and only for the
                // digit "1" or "2" anywhere in that string.
                if (OSVersionInfo.Name.Contains("7"))
                {
                    if (OSVersionInfo.ServicePack.Contains("1")) return true;
                    else
                    {
                        Console.WriteLine("Windows 7 Service Pack 1 is required, please install the service pack then run the ProVision upgrade again.");
                        return false;
                    }
                }
                // Any name that matched none of the earlier tests and is not Vista falls to the
                // final else and is rejected without a message.
                if (OSVersionInfo.Name.Contains("Vista"))
                {
                    if (OSVersionInfo.ServicePack.Contains("2")) return true;
                    else
                    {
                        Console.WriteLine("Windows Vista Service Pack 2 is required, please install the service pack then run the ProVision upgrade again.");
                        return false;
                    }
                }

                else
                    return false;
            }

            catch (Exception ex)
            {
                // Any exception, such as a null Name or ServicePack making Contains throw, is
                // printed and counts as an unmet requirement, so the upgrade does not start.
                Console.WriteLine("ERROR: " + ex.ToString());

                return false;
            }
        }


        /// <summary>
        /// Runs the main upgrade: resolves the install folder, prepares it, sets the database
        /// connection, then runs the database, file, shortcut and help steps in that order before
        /// the second install's upgrade. Every exception not caught by an inner block is printed
        /// and skips the remaining steps, including that second upgrade.
        /// </summary>
        private static void RunUpdate()
        {
            try
            {
                // Folder priority: /default, then a folder argument, then the registry. A folder
                // from an argument already ends in a backslash, as Main appends one.
                if (_defaultInstallDIR == true)
                {
                    _installDIR = @"C:\Program Files (x86)\NES Health\BRIRAVAN ProVision\";
                }
                else if (_installDIR == string.Empty)
                {
                    // An empty result here is not an error yet; the test after the PV3 lookup
                    // decides what to do when both folders are empty.
                    _installDIR = GetInstallDIRFromRegistry();
                }

                // Windows 7 bug caused registry to indicate wrong install folder
                if (_installDIR.Contains("Animal")) 
                {
                    // Only " Animal" with its leading space is removed, e.g. "C:\Apps\X Animal\"
                    // becomes "C:\Apps\X\". The corrected folder is then passed to SetRegValue
                    // under "InstallDIR".
                    _installDIR = _installDIR.Replace(" Animal", string.Empty);
                    SetRegValue("InstallDIR", _installDIR);
                }

                AppDomain currentDomain = AppDomain.CurrentDomain;
                // The resolve handler is attached before the file and database steps, so any
                // assembly load that fails after this point is routed to
                // currentDomain_AssemblyResolve.
                currentDomain.AssemblyResolve += new System.ResolveEventHandler(currentDomain_AssemblyResolve);

                // The PV3 folder is used for the empty-folder test below and for the extra
                // shortcut message after a successful upgrade.
                _installDIRPV3Florida = GetInstallDIRPV3FloridaFromRegistry();

                // With neither folder registered, the other install is looked up. When that is
                // registered too, only its upgrade runs; otherwise only the error is printed.
                if (_installDIR == string.Empty && _installDIRPV3Florida == string.Empty)
                {
                    // check if animal version installed
                    string installDIRAnimal = GetANIMALInstallDIRFromRegistry();

                    if (installDIRAnimal == string.Empty)
                    {
                        Console.WriteLine("ERROR - please ensure that a previous version of ProVision is installed before upgrading, contact your distributor to obtain this.");
                    }
                    else
                    {
                        RunProVisionANIMALUpdate();
                    }
                }
                else
                {
                    // Reached when either folder is registered, including when _installDIR is
                    // still empty and the PV3 copy step below runs.
                    Console.WriteLine("Starting BRIRAVAN ProVision upgrade, this may take a few minutes, please wait... \r\n");

                    // Only the ProVision 3 folder is registered: copy it into a ProVision folder.
                    if (_installDIR == string.Empty)
                    {
                        // Runs before any path is built from _installDIR, since the file steps
                        // below depend on that folder.
                        CopyPV3ToProVisionFolder();
                    }

                    // The shortcut interop libraries and the icon are written into the install
                    // folder first, ahead of the shortcut code later that may need them.
                    UpdateFile(_installDIR, Resource1.Interop_IWshRuntimeLibrary, "Interop.IWshRuntimeLibrary.dll");
                    // Both interop libraries and the icon are written before the shortcut steps
                    // that follow later in this method.
                    UpdateFile(_installDIR, Resource1.Interop_Shell32, "Interop.Shell32.dll");
                    // The icon goes through its own UpdateFileIcon call rather than UpdateFile.
                    UpdateFileIcon(_installDIR, Resource1.provision32x32, "provision32x32.ico");

                    // Prints the resolved folder so it can be checked when an upgrade fails.
                    Console.WriteLine("BRIRAVAN ProVision Installation Directory: \r\n" + _installDIR + "\r\n");

                    // reset read only file attribute
                    DirectoryInfo dirInfo = new DirectoryInfo(_installDIR);
                    // Clears the read-only bit on every file in the folder tree, so that
                    // overwriting them later does not fail with an access error. Example:
                    // ReadOnly|Archive becomes Archive. A file whose attributes cannot be set is
                    // skipped, so one locked file does not stop the rest.
                    foreach (FileInfo f in dirInfo.GetFiles("*", SearchOption.AllDirectories))
                    {
                        try { f.Attributes = f.Attributes & ~FileAttributes.ReadOnly; }
                        catch { }
                    }

                    // The config file sits next to the main executable, and its contents decide
                    // between a local and a network database.
                    _configFilePath = _installDIR + @"BRIRAVAN ProVision v1.0.exe.Config";

                    // A missing config leaves databaseConnection unset, which skips every step
                    // guarded by the connection test below.
                    if (File.Exists(_configFilePath))
                    {
                        string configContents = File.ReadAllText(_configFilePath);

                        // For a network install the database path comes from the config text, and
                        // the file must exist at that path before it is used.
                        if (NetworkInstall(configContents))
                        {
                            string networkDatabaseLocation = GetNetworkInstallDatabaseConnection(configContents);

                            if (networkDatabaseLocation != string.Empty)
                            {
                                if (File.Exists(networkDatabaseLocation))
                                {
                                    // databaseConnection is set only here and in the local branch;
                                    // every failure branch leaves it as it was.
                                    databaseConnection = @"Data Source=" + networkDatabaseLocation;
                                    Console.WriteLine("Network installation, database connection string: \r\n" + databaseConnection + "\r\n");
                                }
                                else
                                {
                                    Console.WriteLine("\r\n\r\nUnable to access network database file, please check the following file exists and run upgrade again: " + networkDatabaseLocation);
                                }
                            }
                            else
                            {
                                Console.WriteLine("\r\n\r\nUnable to read database location from config file, please try running upgrade again then contact your distributor");
                            }

                        }
                        else
                        {
                            // A local install keeps its SQLite file in the install folder itself,
                            // for example "Data Source=C:\...\BRIRAVAN ProVision\NESPV.s3db".
                            databaseConnection = @"Data Source=" + _installDIR + "NESPV.s3db";
                            // Printed so the connection the database steps will use can be checked
                            // afterwards.
                            Console.WriteLine("Database connection string: \r\n" + databaseConnection + "\r\n");
                        }
                    }
                    else
                    {
                        Console.WriteLine("\r\n\r\nUnable to access ProVision configuration file, please try running upgrade again then contact your distributor");
                    }

                    // Database updates, file copies, shortcut renames and help files run only with
                    // a connection string; without one, the flow goes straight to the second
                    // install's upgrade.
                    if (databaseConnection != string.Empty)
                    {
                        // ProVision 4 Upgrade
                        RunDatabaseUpdatesHUMAN();
                        // The database steps run before any software file is replaced, so a
                        // failure here leaves the old executable in place.
                        UpdateToServer();

                        Console.WriteLine("\r\n");
                        Console.Write("Updating software files");
                        // The main executable is written before the supporting assemblies and data
                        // folders.
                        UpdateFile(_installDIR, Resource1.BRIRAVAN_ProVision_v1_0, "BRIRAVAN ProVision v1.0.exe");
                        // DeleteUnusedFiles runs after the main executable is written and before
                        // the folder resources are copied.
                        DeleteUnusedFiles();
                        // UpdateFolderFiles takes a resource-name prefix rather than a single
                        // resource, so one call covers a whole group of embedded files.
                        UpdateFolderFiles(_installDIR, "ProVisionUpgrade.SmartAssembly.");
                        UpdateFolderFiles(_installDIR, "ProVisionUpgrade.CefSharp.");

                        // Each target folder is created before it is used, so a first-time upgrade
                        // does not fail on a missing folder.
                        string locales = _installDIR + @"locales\";
                        if (!System.IO.Directory.Exists(locales))
                        {
                            System.IO.Directory.CreateDirectory(locales);
                        }
                        UpdateFolderFiles(locales, "ProVisionUpgrade.locales.");

                        // Called after the software files are written and before the language and
                        // data folders are filled.
                        AddLegacyConfigValue();

                        string language = _installDIR + @"Language\";

                        if (!System.IO.Directory.Exists(language))
                        {
                            System.IO.Directory.CreateDirectory(language);
                        }
                        // One compiled resource file per UI language goes into the Language folder
                        // under its culture name.
                        UpdateFile(language, Resource1.resource_en_GB, "resource.en-GB.resources");
                        UpdateFile(language, Resource1.resource_nl, "resource.nl.resources");
                        UpdateFile(language, Resource1.resource_de, "resource.de.resources");
                        UpdateFile(language, Resource1.resource_ja, "resource.ja.resources");
                        UpdateFile(language, Resource1.resource_ru, "resource.ru.resources");
                        UpdateFile(language, Resource1.resource_fr, "resource.fr.resources");
                        UpdateFile(language, Resource1.resource_sv, "resource.sv.resources");
                        UpdateFile(language, Resource1.resource_it, "resource.it.resources");
                        UpdateFile(language, Resource1.resource_es, "resource.es.resources");
                        UpdateFile(language, Resource1.resource_hu, "resource.hu.resources");
                        UpdateFile(language, Resource1.resource_zh_cn, "resource.zh-cn.resources");
                        UpdateFile(language, Resource1.resource_sk, "resource.sk.resources");
                        UpdateFile(language, Resource1.resource_fi, "resource.fi.resources");
                        // The Asian-font library and the font file are written into the Language
                        // folder, not the main folder.
                        UpdateFile(language, Resource1.iTextAsian, "iTextAsian.dll");

                        UpdateFile(language, Resource1.comic, "comic.ttf");

                        // Each Flash resource is written under its fixed file name, so existing
                        // files of the same name are replaced in place.
                        string flash = _installDIR + @"Flash\";

                        if (!System.IO.Directory.Exists(flash))
                        {
                            System.IO.Directory.CreateDirectory(flash);
                        }
                        UpdateFile(flash, Resource1.BFA, "BFA.swf");
                        UpdateFile(flash, Resource1.ClientAdd, "ClientAdd.swf");
                        UpdateFile(flash, Resource1.ClientEdit, "ClientEdit.swf");
                        UpdateFile(flash, Resource1.ClientSelectionNavigation, "ClientSelectionNavigation.swf");
                        UpdateFile(flash, Resource1.Drivers, "Drivers.swf");
                        UpdateFile(flash, Resource1.Environmental, "Environmental.swf");
                        UpdateFile(flash, Resource1.miHealth, "miHealth.swf");
                        UpdateFile(flash, Resource1.Integrators, "Integrators.swf");
                        UpdateFile(flash, Resource1.Musculoskeletal, "Musculoskeletal.swf");
                        UpdateFile(flash, Resource1.Nutrition, "Nutrition.swf");
                        UpdateFile(flash, Resource1.ScanScreenNavigation, "ScanScreenNavigation.swf");
                        UpdateFile(flash, Resource1.Stars, "Stars.swf");
                        UpdateFile(flash, Resource1.Terrains, "Terrains.swf");
                        UpdateFile(flash, Resource1.TopNavigation, "TopNavigation.swf");
                        UpdateFile(flash, Resource1.Scanning, "Scanning.swf");
                        UpdateFile(flash, Resource1.MRs, "MRs.swf");
                        UpdateFile(flash, Resource1.SkinOverPlaySeekFullscreen, "SkinOverPlaySeekFullscreen.swf");
                        UpdateFile(flash, Resource1.Energy, "Energy.swf");
                        UpdateFile(flash, Resource1.CreativeCycle, "CreativeCycle.swf");
                        UpdateFile(flash, Resource1.BrainHologram, "BrainHologram.swf");
                        UpdateFile(flash, Resource1.Mind, "Mind.swf");

                        // The video files are read from Resource2 and Resource3 rather than
                        // Resource1, and go into the Videos subfolder of Flash.
                        UpdateFile(flash + @"Videos\", Resource2.enquirer, "enquirer.flv");
                        UpdateFile(flash + @"Videos\", Resource3.BRIRAVANOverview, "BRIRAVANOverview.flv");
                        UpdateFile(flash + @"Videos\", Resource3.TLM, "TLM.flv");


                        UpdateFile(flash, Resource1.PortalScreenVideoPlayer, "PortalScreenVideoPlayer.swf");

                        UpdateFile(flash, Resource1.scan_male, "scan_male.flv");
                        UpdateFile(flash, Resource1.scan_female, "scan_female.flv");

                        // Removes iHealth.swf, while miHealth.swf is written above. A locked or
                        // undeletable file is ignored and does not affect the result message.
                        try
                        {
                            string iHealth = flash + "iHealth.swf";

                            if (File.Exists(iHealth))
                            {
                                File.Delete(iHealth);
                            }
                        }
                        catch (Exception)
                        {
                            // do not show file in use warning
                        }

                        // The music player has its own subfolder inside Flash, created here if it
                        // is absent.
                        string musicPlayer = _installDIR + @"Flash\Music Player\";

                        if (!System.IO.Directory.Exists(musicPlayer))
                        {
                            System.IO.Directory.CreateDirectory(musicPlayer);
                        }
                        UpdateFile(musicPlayer, Resource1.MusicPlayer, "MusicPlayer.swf");



                        // All desktop shortcut steps share one try, so the first failure silently
                        // skips every shortcut step after it, including the updater shortcut
                        // deletion.
                        try
                        {
                            string desktop = System.Environment.GetFolderPath(Environment.SpecialFolder.Desktop);

                            string shortcutv1PathOriginal = desktop + @"\NES ProVision v1.0.lnk";
                            string shortcutv2PathOriginal = desktop + @"\NES ProVision v2.lnk";
                            string shortcutv31PathOriginal = desktop + @"\NES ProVision 3.1.lnk";
                            string shortcutv32PathOriginal = desktop + @"\NES ProVision 3.2.lnk";
                            string shortcutv33PathOriginal = desktop + @"\NES ProVision 3.3.lnk";
                            string shortcutPathUpdated = desktop + @"\NES ProVision.lnk";
                            string shortcutupdater4to42PathOriginal = desktop + @"\NES 4.1 to ProVision Updater.lnk";

                            // Each older desktop shortcut is renamed to the one common name while
                            // that name is free. Any further older shortcut stays as it is, so no
                            // move throws and the remaining shortcut steps, including deleting
                            // the updater shortcut, still run.
                            if (File.Exists(shortcutv1PathOriginal) && !File.Exists(shortcutPathUpdated))
                            {
                                File.Move(shortcutv1PathOriginal, shortcutPathUpdated);
                                Console.WriteLine("\r\n\r\nRenamed desktop shortcut to ProVision ");
                            }

                            if (File.Exists(shortcutv2PathOriginal) && !File.Exists(shortcutPathUpdated))
                            {
                                File.Move(shortcutv2PathOriginal, shortcutPathUpdated);
                                Console.WriteLine("\r\n\r\nRenamed desktop shortcut to ProVision ");
                            }

                            if (File.Exists(shortcutv31PathOriginal) && !File.Exists(shortcutPathUpdated))
                            {
                                File.Move(shortcutv31PathOriginal, shortcutPathUpdated);
                                Console.WriteLine("\r\n\r\nRenamed desktop shortcut to ProVision ");
                            }

                            if (File.Exists(shortcutv32PathOriginal) && !File.Exists(shortcutPathUpdated))
                            {
                                File.Move(shortcutv32PathOriginal, shortcutPathUpdated);
                                Console.WriteLine("\r\n\r\nRenamed desktop shortcut to ProVision ");
                            }

                            if (File.Exists(shortcutv33PathOriginal) && !File.Exists(shortcutPathUpdated))
                            {
                                File.Move(shortcutv33PathOriginal, shortcutPathUpdated);
                                Console.WriteLine("\r\n\r\nRenamed desktop shortcut to ProVision ");
                            }


                            // CreateDesktopShortcut is called only when the common-named shortcut
                            // exists after the renames, so a desktop without any of these
                            // shortcuts gets none added.
                            if (File.Exists(shortcutPathUpdated))
                            {
                                CreateDesktopShortcut();
                            }

                            // The updater shortcut is removed whether or not any rename took
                            // place.
                            if (File.Exists(shortcutupdater4to42PathOriginal))
                            {
                                File.Delete(shortcutupdater4to42PathOriginal);

                            }
                        }
                        catch (Exception)
                        {
                        }

                        // try to update the start menu shortcut
                        try
                        {
                            // Programs is the current user's Start Menu programs folder, so
                            // shortcuts installed for all users are not touched here.
                            string startMenu = System.Environment.GetFolderPath(Environment.SpecialFolder.Programs);

                            string programFilesx86v1ShortcutOriginal = startMenu + @"\NES Health\BRIRAVAN ProVision v1.0.lnk";
                            string programFilesx86v2ShortcutOriginal = startMenu + @"\NES Health\BRIRAVAN ProVision v2.lnk";
                            string programFilesx86V31ShortcutOriginal = startMenu + @"\NES Health\BRIRAVAN ProVision 3.1.lnk";
                            // The 3.2 and 3.3 shortcuts sit directly under Programs, while the
                            // older ones sit in a "BRIRAVAN Health" subfolder.
                            string programFilesx86V32ShortcutOriginal = startMenu + @"\NES ProVision 3.2.lnk";
                            string programFilesx86V33ShortcutOriginal = startMenu + @"\NES ProVision 3.3.lnk";
                            string programFilesx86ShortcutPathUpdated = startMenu + @"\NES ProVision.lnk";
                            string programFilesx86ShortcutPathUpdater = startMenu + @"\NES Health\BRIRAVAN 4.1 to ProVision Updater.lnk";

                            // The renamed target sits directly under Programs, so the three oldest
                            // shortcuts also move out of their subfolder. As on the desktop, only
                            // the first match is renamed while the new name is free.
                            if (File.Exists(programFilesx86v1ShortcutOriginal) && !File.Exists(programFilesx86ShortcutPathUpdated))
                            {
                                File.Move(programFilesx86v1ShortcutOriginal, programFilesx86ShortcutPathUpdated);
                                Console.WriteLine("Renamed start menu shortcut to ProVision");

                            }

                            if (File.Exists(programFilesx86v2ShortcutOriginal) && !File.Exists(programFilesx86ShortcutPathUpdated))
                            {
                                File.Move(programFilesx86v2ShortcutOriginal, programFilesx86ShortcutPathUpdated);
                                Console.WriteLine("Renamed start menu shortcut to ProVision");

                            }

                            if (File.Exists(programFilesx86V31ShortcutOriginal) && !File.Exists(programFilesx86ShortcutPathUpdated))
                            {
                                File.Move(programFilesx86V31ShortcutOriginal, programFilesx86ShortcutPathUpdated);
                                Console.WriteLine("Renamed start menu shortcut to ProVision");

                            }

                            if (File.Exists(programFilesx86V32ShortcutOriginal) && !File.Exists(programFilesx86ShortcutPathUpdated))
                            {
                                File.Move(programFilesx86V32ShortcutOriginal, programFilesx86ShortcutPathUpdated);
                                Console.WriteLine("Renamed start menu shortcut to ProVision");

                            }

                            if (File.Exists(programFilesx86V33ShortcutOriginal) && !File.Exists(programFilesx86ShortcutPathUpdated))
                            {
                                File.Move(programFilesx86V33ShortcutOriginal, programFilesx86ShortcutPathUpdated);
                                Console.WriteLine("Renamed start menu shortcut to ProVision");

                            }

                            if (File.Exists(programFilesx86ShortcutPathUpdater))
                            {
                                // The updater shortcut is deleted from the same subfolder that
                                // holds the oldest shortcuts.
                                File.Delete(programFilesx86ShortcutPathUpdater);

                            }


                        }
                        catch
                        {
                        }

                        // One dot is printed before each language's help files as a simple
                        // progress indicator.
                        Console.Write("\r\n\r\nUpdating help files");

                        // The en-GB folder is filled from the English help resources.
                        string helpFilesDutch = _installDIR + @"Help\en-GB\";

                        if (!System.IO.Directory.Exists(helpFilesDutch))
                        {
                            System.IO.Directory.CreateDirectory(helpFilesDutch);
                        }
                        Console.Write(@".");
                        // Each help language uses the same pattern: create Help\<culture>\, print
                        // a dot, then copy the resources whose names start with that language's
                        // prefix.
                        UpdateHelpFiles(helpFilesDutch, "ProVisionUpgrade.HelpFiles.English.");

                        string helpFilesDutch1 = _installDIR + @"Help\nl\";

                        if (!System.IO.Directory.Exists(helpFilesDutch1))
                        {
                            System.IO.Directory.CreateDirectory(helpFilesDutch1);
                        }
                        Console.Write(@".");
                        // The nl folder receives the Dutch prefix.
                        UpdateHelpFiles(helpFilesDutch1, "ProVisionUpgrade.HelpFiles.Dutch.");


                        string helpFilesGerman = _installDIR + @"Help\de\";

                        if (!System.IO.Directory.Exists(helpFilesGerman))
                        {
                            System.IO.Directory.CreateDirectory(helpFilesGerman);
                        }
                        Console.Write(@".");
                        // Each later language pairs its culture folder with the matching resource
                        // prefix.
                        UpdateHelpFiles(helpFilesGerman, "ProVisionUpgrade.HelpFiles.German.");

                        string helpFilesJapanese = _installDIR + @"Help\ja\";

                        if (!System.IO.Directory.Exists(helpFilesJapanese))
                        {
                            System.IO.Directory.CreateDirectory(helpFilesJapanese);
                        }
                        Console.Write(@".");
                        UpdateHelpFiles(helpFilesJapanese, "ProVisionUpgrade.HelpFiles.Japanese.");

                        string helpFilesRussian = _installDIR + @"Help\ru\";

                        if (!System.IO.Directory.Exists(helpFilesRussian))
                        {
                            System.IO.Directory.CreateDirectory(helpFilesRussian);
                        }
                        Console.Write(@".");
                        UpdateHelpFiles(helpFilesRussian, "ProVisionUpgrade.HelpFiles.Russian.");

                        string helpFilesFrench = _installDIR + @"Help\fr\";

                        if (!System.IO.Directory.Exists(helpFilesFrench))
                        {
                            System.IO.Directory.CreateDirectory(helpFilesFrench);
                        }
                        Console.Write(@".");
                        UpdateHelpFiles(helpFilesFrench, "ProVisionUpgrade.HelpFiles.French.");

                        string helpFilesSwedish = _installDIR + @"Help\sv\";

                        if (!System.IO.Directory.Exists(helpFilesSwedish))
                        {
                            System.IO.Directory.CreateDirectory(helpFilesSwedish);
                        }
                        Console.Write(@".");
                        UpdateHelpFiles(helpFilesSwedish, "ProVisionUpgrade.HelpFiles.Swedish.");

                        string helpFilesItalian = _installDIR + @"Help\it\";

                        if (!System.IO.Directory.Exists(helpFilesItalian))
                        {
                            System.IO.Directory.CreateDirectory(helpFilesItalian);
                        }
                        Console.Write(@".");
                        UpdateHelpFiles(helpFilesItalian, "ProVisionUpgrade.HelpFiles.Italian.");

                        string helpFilesSpanish = _installDIR + @"Help\es\";

                        if (!System.IO.Directory.Exists(helpFilesSpanish))
                        {
                            System.IO.Directory.CreateDirectory(helpFilesSpanish);
                        }
                        Console.Write(@".");
                        UpdateHelpFiles(helpFilesSpanish, "ProVisionUpgrade.HelpFiles.Spanish.");

                        string helpFilesHungarian = _installDIR + @"Help\hu\";

                        if (!System.IO.Directory.Exists(helpFilesHungarian))
                        {
                            System.IO.Directory.CreateDirectory(helpFilesHungarian);
                        }
                        Console.Write(@".");
                        UpdateHelpFiles(helpFilesHungarian, "ProVisionUpgrade.HelpFiles.Hungarian.");

                        string helpFilesChinese = _installDIR + @"Help\zh-cn\";

                        if (!System.IO.Directory.Exists(helpFilesChinese))
                        {
                            System.IO.Directory.CreateDirectory(helpFilesChinese);
                        }
                        Console.Write(@".");
                        // The Chinese resources go to the lowercase "zh-cn" folder, matching the
                        // file name used in the Language folder.
                        UpdateHelpFiles(helpFilesChinese, "ProVisionUpgrade.HelpFiles.Chinese.");

                        string helpFilesSlovak = _installDIR + @"Help\sk\";

                        if (!System.IO.Directory.Exists(helpFilesSlovak))
                        {
                            System.IO.Directory.CreateDirectory(helpFilesSlovak);
                        }
                        Console.Write(@".");
                        UpdateHelpFiles(helpFilesSlovak, "ProVisionUpgrade.HelpFiles.Slovak.");

                        string helpFilesFinnish = _installDIR + @"Help\fi\";

                        if (!System.IO.Directory.Exists(helpFilesFinnish))
                        {
                            System.IO.Directory.CreateDirectory(helpFilesFinnish);
                        }
                        Console.Write(@".");
                        UpdateHelpFiles(helpFilesFinnish, "ProVisionUpgrade.HelpFiles.Finnish.");

                        // The success message depends only on _errorFound; failures swallowed by
                        // the empty catch blocks above do not set it.
                        if (_errorFound == false)
                        {
                            Console.WriteLine("\r\n\r\nBRIRAVAN ProVision upgraded to version " + _softwareVersion);

                            // The shortcut notice is shown only when a PV3 folder was registered,
                            // the case in which a new ProVision folder may have been created.
                            if (_installDIRPV3Florida != string.Empty)
                            {
                                Console.WriteLine("\r\n\r\nA new desktop shortcut has been created named BRIRAVAN ProVision, please use this to access the latest version.");
                            }
                        }
                        else
                        {
                            Console.WriteLine("\r\n\r\nERROR! - there was an error found during the upgrade, please try to run the upgrade again or contact your distributor");
                        }
                    }

                    // Reached after the human upgrade whether or not a connection string was
                    // found.
                    Console.WriteLine("\r\n");

                        // The second install's upgrade follows in the same run. It replaces
                        // _installDIR, so nothing after this call may rely on the earlier folder.
                        RunProVisionANIMALUpdate();
                
                }

                // Both the success and error paths wait for a key so the console output stays
                // readable before the window closes.
                Console.WriteLine("\r\nPress any key to exit");
                Console.ReadKey(true);
            }
            catch (Exception ex)
            {
                // Printing the full exception text, including the stack trace, gives the user
                // something concrete to report.
                Console.WriteLine("ERROR: " + ex.ToString());
                Console.WriteLine("\r\nPress any key to exit");
                Console.ReadKey(true);
            }
        }

        /// <summary>
        /// Upgrades the separately registered second install. It does nothing when no folder is
        /// registered. The order is: files, then language, Flash and help resources, then the
        /// config-based connection, then the two database change sets.
        /// </summary>
        private static void RunProVisionANIMALUpdate()
        {
            try
            {
                // The registry is read again here, because this method is also called directly
                // when the main folder is empty.
                string installAnimalDIR = GetANIMALInstallDIRFromRegistry();

                if (installAnimalDIR != string.Empty)
                {
                    Console.WriteLine("Starting BRIRAVAN ProVision Animal upgrade, this may take a few minutes, please wait... \r\n");
                    // _installDIR is overwritten, so every path below and any shared code reading
                    // it target this folder, and it stays changed after the method returns.
                    _installDIR = installAnimalDIR;

                    string installDIRAnimal = installAnimalDIR;

                    Console.Write("Updating software files");

                    // Unlike RunUpdate, this method does not clear read-only attributes and does
                    // not wait for a database connection before writing files.
                    UpdateFile(installDIRAnimal, Resource1.BRIRAVAN_ProVision_v1_0, "BRIRAVAN ProVision v1.0.exe");
                    UpdateFolderFiles(installDIRAnimal, "ProVisionUpgrade.SmartAssembly.");
                    UpdateFolderFiles(installDIRAnimal, "ProVisionUpgrade.CefSharp.");

                    string locales = _installDIR + @"locales\";
                    if (!System.IO.Directory.Exists(locales))
                    {
                        System.IO.Directory.CreateDirectory(locales);
                    }
                    // The same locales resources as the main install are copied into this
                    // install's own locales folder.
                    UpdateFolderFiles(locales, "ProVisionUpgrade.locales.");

                    // Called after _installDIR was replaced, as in the main upgrade after the
                    // software files are written.
                    AddLegacyConfigValue();

                    // language needs subfolder Animal
                    string languageAnimal = _installDIR + @"Language\Animal\";

                    if (!System.IO.Directory.Exists(languageAnimal))
                    {
                        System.IO.Directory.CreateDirectory(languageAnimal);
                    }

                    // difference in filename as we are writing to a subfolder not the main folder

                    UpdateFromResourceFileWithDot(languageAnimal, "ProVisionUpgrade.Animal.Language.resourceen-GB.resources", "resource.en-GB.resources");
                    // The first argument names the embedded resource without a dot before the
                    // culture, and the third is the file name on disk. For example,
                    // "...resourcefr.resources" is written as "resource.fr.resources".
                    UpdateFromResourceFileWithDot(languageAnimal, "ProVisionUpgrade.Animal.Language.resourcefr.resources", "resource.fr.resources");
                    UpdateFromResourceFileWithDot(languageAnimal, "ProVisionUpgrade.Animal.Language.resourcede.resources", "resource.de.resources");
                    UpdateFromResourceFileWithDot(languageAnimal, "ProVisionUpgrade.Animal.Language.resourcenl.resources", "resource.nl.resources");
                    UpdateFromResourceFileWithDot(languageAnimal, "ProVisionUpgrade.Animal.Language.resourceja.resources", "resource.ja.resources");

                    // The shared video player goes into the main Flash folder; only the files
                    // specific to this install use the Animal subfolder below.
                    string flashAnimal = _installDIR + @"Flash\";

                    if (!System.IO.Directory.Exists(flashAnimal))
                    {
                        System.IO.Directory.CreateDirectory(flashAnimal);
                    }
                    // The same player resource used by the main upgrade is written here.
                    UpdateFile(flashAnimal, Resource1.PortalScreenVideoPlayer, "PortalScreenVideoPlayer.swf");

                    // update mp3 player
                    string musicPlayer = _installDIR + @"Flash\Music Player\";

                    if (!System.IO.Directory.Exists(musicPlayer))
                    {
                        System.IO.Directory.CreateDirectory(musicPlayer);
                    }
                    UpdateFile(musicPlayer, Resource1.MusicPlayer, "MusicPlayer.swf");

                    // animal flash files need an Animal subfolder to prevent overwrite
                    flashAnimal = _installDIR + @"Flash\Animal\";

                    // This Animal subfolder is created separately from Flash, because the shared
                    // files above already use the parent folder.
                    if (!System.IO.Directory.Exists(flashAnimal))
                    {
                        System.IO.Directory.CreateDirectory(flashAnimal);
                    }

                    // Every resource under the Animal.Flash prefix is copied into the subfolder in
                    // a single call.
                    UpdateFolderFiles(flashAnimal, "ProVisionUpgrade.Animal.Flash.");


                    // Help files for this install are nested under Help\Animal\<culture>\, keeping
                    // them apart from the main install's help.
                    Console.Write("\r\n\r\nUpdating help files");

                    // The en-GB folder takes the English resources despite the variable's name.
                    string helpFilesAnimalDutch = _installDIR + @"Help\Animal\en-GB\";

                    if (!System.IO.Directory.Exists(helpFilesAnimalDutch))
                    {
                        System.IO.Directory.CreateDirectory(helpFilesAnimalDutch);
                    }

                    // Here the dot is printed after the copy, while RunUpdate prints it before.
                    UpdateFolderFiles(helpFilesAnimalDutch, "ProVisionUpgrade.Animal.Help.English.");
                    Console.Write(@".");

                    string helpFilesAnimalDutch1 = _installDIR + @"Help\Animal\nl\";

                    if (!System.IO.Directory.Exists(helpFilesAnimalDutch1))
                    {
                        System.IO.Directory.CreateDirectory(helpFilesAnimalDutch1);
                    }

                    UpdateFolderFiles(helpFilesAnimalDutch1, "ProVisionUpgrade.Animal.Help.Dutch.");
                    Console.Write(@".");

                    string helpFilesAnimalGerman = _installDIR + @"Help\Animal\de\";

                    if (!System.IO.Directory.Exists(helpFilesAnimalGerman))
                    {
                        System.IO.Directory.CreateDirectory(helpFilesAnimalGerman);
                    }

                    UpdateFolderFiles(helpFilesAnimalGerman, "ProVisionUpgrade.Animal.Help.German.");
                    Console.Write(@".");

                    string helpFilesAnimalFrench = _installDIR + @"Help\Animal\fr\";

                    if (!System.IO.Directory.Exists(helpFilesAnimalFrench))
                    {
                        System.IO.Directory.CreateDirectory(helpFilesAnimalFrench);
                    }

                    UpdateFolderFiles(helpFilesAnimalFrench, "ProVisionUpgrade.Animal.Help.French.");
                    Console.Write(@".");

                    string helpFilesAnimalJapanese = _installDIR + @"Help\Animal\ja\";

                    if (!System.IO.Directory.Exists(helpFilesAnimalJapanese))
                    {
                        System.IO.Directory.CreateDirectory(helpFilesAnimalJapanese);
                    }

                    UpdateFolderFiles(helpFilesAnimalJapanese, "ProVisionUpgrade.Animal.Help.Japanese.");
                    Console.Write(@".");
                    Console.WriteLine("");

                    // SQLITE UPDATES

                    databaseConnection = string.Empty;

                    // The connection string was cleared just above, so a connection left over from
                    // the main upgrade can never point the database steps at the wrong file.
                    _configFilePath = _installDIR + @"BRIRAVAN ProVision v1.0.exe.Config";

                    if (File.Exists(_configFilePath))
                    {
                        string configContents = File.ReadAllText(_configFilePath);

                        // Same network and local logic as RunUpdate, applied to this install's own
                        // config file.
                        if (NetworkInstall(configContents))
                        {
                            string networkDatabaseLocation = GetNetworkInstallDatabaseConnection(configContents);

                            if (networkDatabaseLocation != string.Empty)
                            {
                                if (File.Exists(networkDatabaseLocation))
                                {
                                    databaseConnection = @"Data Source=" + networkDatabaseLocation;
                                    Console.WriteLine("\r\nNetwork installation, database connection string: \r\n" + databaseConnection + "\r\n");
                                }
                                else
                                {
                                    Console.WriteLine("\r\n\r\nUnable to access network database file, please check the following file exists and run upgrade again: " + networkDatabaseLocation);
                                }
                            }
                            else
                            {
                                Console.WriteLine("\r\n\r\nUnable to read database location from config file, please try running upgrade again then contact your distributor");
                            }

                        }
                        else
                        {
                            // A local install uses the SQLite file in this install's folder.
                            databaseConnection = @"Data Source=" + _installDIR + "NESPV.s3db";
                            Console.WriteLine("\r\nDatabase connection string: \r\n" + databaseConnection + "\r\n");
                        }
                    }
                    else
                    {
                        Console.WriteLine("\r\n\r\nUnable to access ProVision configuration file, please try running upgrade again then contact your distributor");
                    }

                    // Without a connection both database change sets are skipped, but the result
                    // message below is still printed.
                    if (databaseConnection != string.Empty)
                    {
                        Console.Write("Updating database");

                        // The version 4 changes run first and the 4.2 changes second.
                        ProVision4DbChanges();

                        // update version 4.2 changes - required if a client upgraded mid channel i.e. 4.0  to 4.0.1
                        ProVision42DbChanges();
                    }



                        // _errorFound is not reset at the start of this method, so an error
                        // flagged during the main upgrade also makes this message report an error.
                        if (_errorFound == false)
                        {
                            Console.WriteLine("\r\n\r\nBRIRAVAN ProVision Animal upgraded to version " + _softwareVersion);
                        }
                        else
                        {
                            Console.WriteLine("\r\n\r\nERROR! - there was an error found during the upgrade, please try to run the upgrade again or contact your distributor");
                        }
                }
            }
            catch (Exception ex)
            {
                // Errors are printed without a key wait here; the key wait comes from RunUpdate
                // after this method returns.
                Console.WriteLine("ERROR: " + ex.ToString());
            }
        }
    }
}
