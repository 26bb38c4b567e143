/*
 * Runs the upgrader over the pv3 and animal previous installs that stubs/previous-install.sh lays
 * out, and checks what each edition's upgrade leaves behind. Each test builds its own Upgrader,
 * whose Dispose deletes the temporary folder, so no state passes from one test to the next.
 */
using System.IO;
using Xunit;

namespace ProVisionUpgrade.Tests
{
    public class EditionTests
    {
        [Fact]
        public void ProVision3FolderIsCopiedRegisteredAndUpgraded()
        {
            using (var upgrader = new Upgrader("pv3"))
            {
                // The upgraded install is expected in this folder under Dir, not at
                // upgrader.Folder, where the script laid out the pv3 install.
                string folder = Path.Combine(upgrader.Dir, "BRIRAVAN ProVision");

                string output = upgrader.Run("/skipwindowsversioncheck");

                Assert.Contains("BRIRAVAN ProVision upgraded to version 4.2", output);
                Assert.Contains("A new desktop shortcut has been created", output);
                Assert.True(Directory.Exists(Path.Combine(folder, "Flash/Videos")));
                // The pv3 database and program must be gone from the new folder, and the
                // NESPV.s3db there must hold the 5 Species rows. Sql gets a full path here, and
                // Path.Combine returns a rooted second argument unchanged.
                Assert.False(File.Exists(Path.Combine(folder, "NESPV3.s3db")));
                Assert.False(File.Exists(Path.Combine(folder, "BRIRAVAN ProVision3.exe")));
                Assert.Equal("5", upgrader.Sql("SELECT COUNT(*) FROM Species", Path.Combine(folder, "NESPV.s3db")));
                string config = File.ReadAllText(Path.Combine(folder, "BRIRAVAN ProVision v1.0.exe.Config"));
                // Config paths are written Windows-style with backslashes, and the help folder's
                // path keeps a trailing one.
                Assert.Contains("key=\"databaseConnection\" value=\"" + folder + "\\NESPV.s3db\"", config);
                Assert.Contains("key=\"helpFiles\" value=\"" + folder + "\\Help\\\"", config);
                Assert.Equal(folder + "\\", upgrader.RegistryValue("BRIRAVAN ProVision", "InstallDIR"));
                Assert.Contains("TargetPath=" + folder + "\\BRIRAVAN ProVision v1.0.exe", File.ReadAllText(Path.Combine(upgrader.Desktop, "BRIRAVAN ProVision.lnk")));
                // The interop DLLs and the icon must end up inside the install folder and must not
                // be left in Dir, which is the upgrader's working folder.
                foreach (string file in new[] { "Interop.IWshRuntimeLibrary.dll", "Interop.Shell32.dll", "provision32x32.ico" })
                {
                    Assert.True(File.Exists(Path.Combine(folder, file)), file);
                    Assert.False(File.Exists(Path.Combine(upgrader.Dir, file)), file);
                }
            }
        }

        [Fact]
        public void AnimalEditionGetsItsSubfoldersAndDatabaseChanges()
        {
            using (var upgrader = new Upgrader("animal"))
            {
                string output = upgrader.Run("/skipwindowsversioncheck");

                Assert.Contains("BRIRAVAN ProVision Animal upgraded to version 4.2", output);
                // The animal edition gets its own Language, Flash and Help subfolders. The checks
                // cover two languages each for Language and Help.
                foreach (string file in new[] { "Language/Animal/resource.en-GB.resources", "Language/Animal/resource.ja.resources", "Flash/Animal/Animal.swf", "Help/Animal/en-GB/Grounding.txt", "Help/Animal/fr/Grounding.txt" })
                {
                    Assert.True(File.Exists(Path.Combine(upgrader.Folder, file)), file);
                }
                // 4.0: Species and the animal report flag; 4.2: Screen and the portal columns.
                Assert.Equal("5|1|9|1", upgrader.Sql("SELECT (SELECT COUNT(*) FROM Species), (SELECT IncludeInAnimalReport FROM ScanItems WHERE SI_ID = 663), (SELECT COUNT(*) FROM Screen), (SELECT COUNT(*) FROM pragma_table_info('Clients') WHERE name = 'PortalUserId')"));
            }
        }
    }
}
