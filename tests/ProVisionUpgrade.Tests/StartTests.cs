/*
 * Checks how the upgrader starts: the terms it prints, closing a running copy of the program,
 * refusing when nothing is installed or the OS check fails, and choosing the install folder from
 * its arguments. An Upgrader created without a kind leaves Dir empty apart from the desktop
 * folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

// Each test runs the upgrader, which closes every running "BRIRAVAN ProVision v1.0": one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ProVisionUpgrade.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartShowsTermsAndClosesRunningProgram()
        {
            using (var upgrader = new Upgrader())
            {
                string program = Path.Combine(upgrader.Dir, "BRIRAVAN ProVision v1.0");
                // /bin/sleep is copied under the program's name and started for 60 seconds, so a
                // process with that name is running when the upgrader starts.
                File.Copy("/bin/sleep", program);
                using (Process running = Process.Start(program, "60"))
                {
                    string output = upgrader.Run("/skipwindowsversioncheck");

                    Assert.Contains("agree to the terms and conditions at: \r\nwww.vendor.example/pv-terms", output);
                    Assert.Contains("BRIRAVAN ProVision Closed", output);
                    // Waiting at most 10 seconds, far short of the 60 the process would sleep,
                    // shows that the upgrader ended it.
                    Assert.True(running.WaitForExit(10000));
                }
            }
        }

        [Fact]
        public void WithoutPreviousVersionAsksForOne()
        {
            using (var upgrader = new Upgrader())
            {
                string output = upgrader.Run("/skipwindowsversioncheck");

                // With no kind given, no install exists, so the upgrader asks for a previous
                // version.
                Assert.Contains("please ensure that a previous version of ProVision is installed", output);
            }
        }

        [Fact]
        public void UnsupportedOsGetsRequirementsWithDetails()
        {
            using (var upgrader = new Upgrader("human"))
            {
                // Without /skipwindowsversioncheck the version check runs and fails on this host,
                // so the output lists the OS details and the database is left unchanged.
                string output = upgrader.Run();

                Assert.Contains("requires Windows Vista SP2, 7 SP1, 8, 8.1 or 10", output);
                Assert.Contains("Windows Version: " + Environment.OSVersion.Platform, output);
                Assert.Contains("Major version: " + Environment.OSVersion.Version.Major, output);
                Assert.DoesNotContain("Starting BRIRAVAN ProVision upgrade", output);
                Assert.Equal("", upgrader.Sql("SELECT name FROM sqlite_master WHERE name = 'Species'"));
            }
        }

        [Fact]
        public void FolderArgumentUpgradesThatFolderInsteadOfTheRegisteredOne()
        {
            using (var upgrader = new Upgrader("human"))
            {
                // The script lays a second human install out in Dir/other and prints its folder,
                // which is then passed as an argument.
                string other = upgrader.Exec("bash", Upgrader.Script, "human", Path.Combine(upgrader.Dir, "other")).Trim();

                string output = upgrader.Run("/skipwindowsversioncheck", other);

                Assert.Contains("upgraded to version 4.2", output);
                Assert.Equal("5", upgrader.Sql("SELECT COUNT(*) FROM Species", Path.Combine(other, "NESPV.s3db")));
                Assert.Equal("", upgrader.Sql("SELECT name FROM sqlite_master WHERE name = 'Species'"));
            }
        }

        [Fact]
        public void DefaultSwitchUsesTheFixedFolder()
        {
            // On Linux the fixed Windows path is relative to the working folder.
            using (var upgrader = new Upgrader("human", "C:/Program Files (x86)/NES Health"))
            {
                // /default makes the upgrader use the fixed path, which the output shows with
                // backslashes, instead of the registered folder.
                string output = upgrader.Run("/skipwindowsversioncheck", "/default");

                Assert.Contains("Installation Directory: \r\nC:\\Program Files (x86)\\NES Health\\BRIRAVAN ProVision\\", output);
                Assert.True(File.Exists(Path.Combine(upgrader.Folder, "provision32x32.ico")));
            }
        }
    }
}
