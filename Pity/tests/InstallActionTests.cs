/*
 * Checks that the uninstall step of InstallActionClass deletes the png, pdf and opp folders under
 * the folder given in the "dir" context parameter and leaves any other folder in place. The test
 * builds those folders plus Data in the temp folder, each holding one file, so that deleting a
 * non-empty folder is part of the check. The step is reached through reflection on Installer, and
 * the finally block removes everything the test created.
 */
using System.Configuration.Install;
using System.IO;
using System.Reflection;
using InstallAction;
using Xunit;

namespace Pity.Tests
{
    public class InstallActionTests
    {
        [Fact]
        public void UninstallRemovesThePngPdfAndOppFoldersAndLeavesTheRest()
        {
            // The path ends with a separator so that dir + sub forms a full path.
            string dir = Path.Combine(Path.GetTempPath(), "pity-uninstall-test") + Path.DirectorySeparatorChar;
            foreach (string sub in new string[] { "png", "pdf", "opp", "Data" })
                File.WriteAllText(Path.Combine(Directory.CreateDirectory(dir + sub).FullName, "x.txt"), "x");
            try
            {
                InstallActionClass installer = new InstallActionClass();
                installer.Context = new InstallContext();
                // The installer finds its target folder only through this parameter.
                installer.Context.Parameters["dir"] = dir;
                // Uninstall starts with OnBeforeUninstall, which raises BeforeUninstall. Mono's
                // Installer.Uninstall is an empty body, so the step is called as Mono's installutil
                // calls it.
                typeof(Installer).GetMethod("OnBeforeUninstall", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(installer, new object[] { null });

                Assert.False(Directory.Exists(dir + "png"));
                Assert.False(Directory.Exists(dir + "pdf"));
                Assert.False(Directory.Exists(dir + "opp"));
                // The folder that is not on the list keeps its file.
                Assert.True(File.Exists(dir + "Data" + Path.DirectorySeparatorChar + "x.txt"));
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
    }
}
