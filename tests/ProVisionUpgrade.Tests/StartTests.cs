using Xunit;

namespace ProVisionUpgrade.Tests
{
    public class StartTests
    {
        [Fact]
        public void WithoutPreviousVersionAsksForOne()
        {
            using (var upgrader = new Upgrader())
            {
                string output = upgrader.Run("/skipwindowsversioncheck");

                Assert.Contains("www.vendor.example/pv-terms", output);
                Assert.Contains("please ensure that a previous version of ProVision is installed", output);
            }
        }

        [Fact]
        public void UnsupportedOsGetsRequirementsWithDetails()
        {
            using (var upgrader = new Upgrader("human"))
            {
                string output = upgrader.Run();

                Assert.Contains("requires Windows Vista SP2, 7 SP1, 8, 8.1 or 10", output);
                Assert.Contains("Windows Version: " + System.Environment.OSVersion.Platform, output);
                Assert.Contains("Major version: " + System.Environment.OSVersion.Version.Major, output);
                Assert.DoesNotContain("Starting BRIRAVAN ProVision upgrade", output);
                Assert.Equal("", upgrader.Sql("SELECT name FROM sqlite_master WHERE name = 'Species'"));
            }
        }
    }
}
