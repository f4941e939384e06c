/*
 * Hooks the uninstall step so that, before removal, it deletes the png, pdf and opp folders under
 * the folder given by the "dir" install parameter.
 */
using System.Configuration.Install;
using System.ComponentModel;
using System.IO;
namespace InstallAction
{
    [RunInstaller(true)]
    public class InstallActionClass : Installer
    {
        public InstallActionClass()
        {
            BeforeUninstall += new InstallEventHandler(InstallActionClass_BeforeUninstall);
        }
        void InstallActionClass_BeforeUninstall(object sender, InstallEventArgs e)
        {
            string dir = Context.Parameters["dir"];
            // With no "dir" value, nothing is deleted.
            if (!string.IsNullOrEmpty(dir))
            {
                // The names are appended with no separator, so dir must end in one: "C:\App\"
                // gives "C:\App\png".
                string png = dir + "png";//delete these directory if exist
                string pdf = dir + "pdf";
                string opp = dir + "opp";
                // Each delete has its own empty catch, so a missing or locked folder is skipped
                // and the next is still tried.
                try
                {
                    Directory.Delete(png, true);
                }
                catch
                {
                }

                try
                {
                    Directory.Delete(pdf, true);
                }
                catch
                {
                }

                try
                {
                    Directory.Delete(opp, true);
                }
                catch
                {
                }

            }
        }
    }
}
