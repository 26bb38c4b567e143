/*
 * Upgrades the human edition of a previous install, in various states, and checks the resulting
 * files, database, config, registry and desktop shortcuts. Most tests change the install before
 * Upgrader.Run, either on disk or by SQL, and then query the local NESPV.s3db through
 * Upgrader.Sql. The Modules helper does the same for one value, on a fresh install each call.
 * Every run passes /skipwindowsversioncheck so that the test host's OS does not stop the upgrade.
 * The activation stub always throws, so every run also takes the refused-activation path.
 */
using System.IO;
using Xunit;

namespace ProVisionUpgrade.Tests
{
    public class HumanUpgradeTests
    {
        const string Config = "BRIRAVAN ProVision v1.0.exe.Config";

        [Fact]
        public void UpgradesLocalInstall()
        {
            using (var upgrader = new Upgrader("human"))
            {
                // An empty CommsLib.dll is planted so the test can check that the upgrade deletes
                // it.
                File.WriteAllText(Path.Combine(upgrader.Folder, "CommsLib.dll"), "");

                string output = upgrader.Run("/skipwindowsversioncheck");

                Assert.Contains("BRIRAVAN ProVision upgraded to version 4.2", output);
                // The activation stub's message must appear while the upgrade still reports
                // success, so a refused activation does not abort the upgrade.
                Assert.Contains("The activation server refused the request.", output);
                Assert.Equal("4.2", upgrader.RegistryValue("BRIRAVAN ProVision", "SoftwareVersion"));
                Assert.Equal("4", upgrader.Sql("SELECT COUNT(*) FROM sqlite_master WHERE name IN ('Species', 'BodySystem', 'Screen', 'Updated')"));
                Assert.Equal("", upgrader.Sql("SELECT Id FROM HelpFileNames WHERE Id IN (97, 98, 106)"));
                // 58 distinct values from 2000 to 2057 means the resources fill that range with no
                // gap, since 2057 - 2000 + 1 = 58.
                Assert.Equal("58|2000|2057", upgrader.Sql("SELECT COUNT(DISTINCT LanguageResource), MIN(LanguageResource), MAX(LanguageResource) FROM miHealthFunctions"));
                Assert.Equal("1", upgrader.Sql("SELECT COUNT(*) FROM SystemInfo WHERE length(Modules) > 0"));
                Assert.Equal("60", upgrader.Sql("SELECT SR_Percent FROM ScanResults WHERE SR_ID = 1"));
                foreach (string file in new[] { "BRIRAVAN ProVision v1.0.exe", "Language/resource.en-GB.resources", "Flash/BFA.swf", "Flash/Videos/TLM.flv", "Flash/Music Player/MusicPlayer.swf", "locales/en-GB.pak", "SmartAssembly.dll", "Help/en-GB/Grounding.txt", "Help/fi/Grounding.txt" })
                {
                    Assert.True(File.Exists(Path.Combine(upgrader.Folder, file)), file);
                }
                Assert.False(File.Exists(Path.Combine(upgrader.Folder, "CommsLib.dll")));
                Assert.Contains("useLegacyV2RuntimeActivationPolicy", File.ReadAllText(Path.Combine(upgrader.Folder, Config)));
            }
        }

        [Fact]
        public void UpgradesNetworkDatabaseNamedInConfig()
        {
            using (var upgrader = new Upgrader("human"))
            {
                // The database is copied to a share folder under Dir. The local copy stays in
                // place and is checked afterwards to have no Species table.
                string network = Path.Combine(upgrader.Dir, "share/NESPV.s3db");
                Directory.CreateDirectory(Path.GetDirectoryName(network));
                File.Copy(Path.Combine(upgrader.Folder, "NESPV.s3db"), network);
                string config = Path.Combine(upgrader.Folder, Config);
                // Turns every false setting in the config to true, so that the install reads as a
                // network one, and points the database path at the copy.
                File.WriteAllText(config, File.ReadAllText(config).Replace("value=\"false\"", "value=\"true\"").Replace(upgrader.Folder + "\\NESPV.s3db", network));

                string output = upgrader.Run("/skipwindowsversioncheck");

                Assert.Contains("Network installation, database connection string: \r\nData Source=" + network, output);
                // Passing a full path to Sql works because Path.Combine returns a rooted second
                // argument as it is, ignoring Folder.
                Assert.Equal("5", upgrader.Sql("SELECT COUNT(*) FROM Species", network));
                Assert.Equal("", upgrader.Sql("SELECT name FROM sqlite_master WHERE name = 'Species'"));
            }
        }

        /// <summary>
        /// The three cases are a missing config file, XML whose databaseConnection value lacks its
        /// closing quote and so cannot be parsed, and well-formed XML that names a database file
        /// that does not exist.
        /// </summary>
        [Theory]
        [InlineData(null, "Unable to access ProVision configuration file")]
        [InlineData("<configuration><appSettings><add key=\"networkInstall\" value=\"true\" /><add key=\"databaseConnection\" value=\"/nowhere/NESPV.s3db /></appSettings></configuration>",
            "Unable to read database location from config file")]
        [InlineData("<configuration><appSettings><add key=\"networkInstall\" value=\"true\" /><add key=\"databaseConnection\" value=\"/nowhere/NESPV.s3db\" /></appSettings></configuration>",
            "Unable to access network database file, please check the following file exists and run upgrade again: /nowhere/NESPV.s3db")]
        public void BadConfigIsReportedAndNothingIsUpgraded(string config, string message)
        {
            using (var upgrader = new Upgrader("human"))
            {
                string path = Path.Combine(upgrader.Folder, Config);
                if (config == null) File.Delete(path); else File.WriteAllText(path, config);

                string output = upgrader.Run("/skipwindowsversioncheck");

                Assert.Contains(message, output);
                Assert.DoesNotContain("upgraded to version", output);
                // Once the config check fails, neither the schema change nor the file copy may
                // happen, so both are probed.
                Assert.Equal("", upgrader.Sql("SELECT name FROM sqlite_master WHERE name = 'Species'"));
                Assert.False(File.Exists(Path.Combine(upgrader.Folder, "Flash/BFA.swf")));
            }
        }

        [Fact]
        public void DamagedDatabaseIsReportedAsError()
        {
            using (var upgrader = new Upgrader("human"))
            {
                // 4096 bytes of 'x' are not a SQLite file, so the run must report an error instead
                // of success.
                File.WriteAllText(Path.Combine(upgrader.Folder, "NESPV.s3db"), new string('x', 4096));

                string output = upgrader.Run("/skipwindowsversioncheck");

                Assert.Contains("ERROR! - there was an error found during the upgrade", output);
                Assert.DoesNotContain("upgraded to version", output);
            }
        }

        [Fact]
        public void RenamesOldShortcutsAndCreatesTheNewOne()
        {
            using (var upgrader = new Upgrader("human"))
            {
                // The old program shortcut must be renamed with its content kept, while the
                // updater shortcut is removed. The new shortcut is the text file that the shortcut
                // stub writes.
                File.WriteAllText(Path.Combine(upgrader.Desktop, "NES ProVision v2.lnk"), "old");
                File.WriteAllText(Path.Combine(upgrader.Desktop, "NES 4.1 to ProVision Updater.lnk"), "updater");

                upgrader.Run("/skipwindowsversioncheck");

                Assert.Equal("old", File.ReadAllText(Path.Combine(upgrader.Desktop, "NES ProVision.lnk")));
                Assert.False(File.Exists(Path.Combine(upgrader.Desktop, "NES ProVision v2.lnk")));
                Assert.False(File.Exists(Path.Combine(upgrader.Desktop, "NES 4.1 to ProVision Updater.lnk")));
                Assert.Contains("TargetPath=" + upgrader.Folder + "\\BRIRAVAN ProVision v1.0.exe", File.ReadAllText(Path.Combine(upgrader.Desktop, "BRIRAVAN ProVision.lnk")));
            }
        }

        [Fact]
        public void PercentComesFromLevelAndItemRange()
        {
            using (var upgrader = new Upgrader("human"))
            {
                // Row 1 gets an SR_Percent before the run. The expected 99 shows that the upgrade
                // keeps a value already there, while the other rows get computed ones.
                upgrader.Sql("ALTER TABLE ScanResults ADD COLUMN SR_Percent INT; UPDATE ScanResults SET SR_Percent = 99 WHERE SR_ID = 1");

                upgrader.Run("/skipwindowsversioncheck");

                // Item 663 (in 660-705) has levels 1, 2, 3, 4 and 9; item 10 has levels 1, 2, 3, 4 and 0.
                Assert.Equal("99,64,68,75,50,55,61,63,69,50", upgrader.Sql("SELECT group_concat(SR_Percent) FROM (SELECT SR_Percent FROM ScanResults WHERE SR_ID <= 10 ORDER BY SR_ID)"));
            }
        }

        [Fact]
        public void LicenceModulesComeFromModulesTableElseFromExpiryDate()
        {
            // Each call builds a new install, so the four results below come from independent
            // upgrades.
            string fromTable = Modules("");
            string fromExpiry = Modules("DROP TABLE Modules");
            string fromTableWithExpiryDates = Modules("UPDATE Modules SET Module1ExpDate = '2027-06-30', Module2ExpDate = '2027-06-30', Module3ExpDate = '2027-06-30'");

            Assert.NotEqual("", fromTable);
            // With no Modules table the result must differ from the table's result, and it must
            // match what the table gives once the table's three expiry dates are set.
            Assert.NotEqual(fromTable, fromExpiry);
            Assert.Equal(fromTableWithExpiryDates, fromExpiry);
            // A Modules column that already holds a value is left as it is.
            Assert.Equal("kept", Modules("ALTER TABLE SystemInfo ADD COLUMN Modules NVARCHAR(200); UPDATE SystemInfo SET Modules = 'kept'"));
        }

        [Fact]
        public void SecondRunKeepsUpgradedDatabaseWorking()
        {
            using (var upgrader = new Upgrader("human"))
            {
                upgrader.Run("/skipwindowsversioncheck");

                // The second run works on an already upgraded install and must not fail or add
                // rows: the counts and the percent match those of a single run.
                string output = upgrader.Run("/skipwindowsversioncheck");

                Assert.Contains("BRIRAVAN ProVision upgraded to version 4.2", output);
                Assert.Equal("5|58|60", upgrader.Sql("SELECT (SELECT COUNT(*) FROM Species), (SELECT COUNT(*) FROM miHealthFunctions), (SELECT SR_Percent FROM ScanResults WHERE SR_ID = 1)"));
            }
        }

        /// <summary>
        /// Runs the given SQL, if any, on a fresh install before upgrading, and returns
        /// SystemInfo.Modules. An empty string means no SQL is run.
        /// </summary>
        static string Modules(string before)
        {
            using (var upgrader = new Upgrader("human"))
            {
                if (before != "") upgrader.Sql(before);
                upgrader.Run("/skipwindowsversioncheck");
                return upgrader.Sql("SELECT Modules FROM SystemInfo");
            }
        }
    }
}
