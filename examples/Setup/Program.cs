// Stands in for the setup host (Windows Installer's custom action, or InstallUtil), which can't be had here:
// it hands the installer the parameter "tardir" and raises BeforeInstall the way Mono's installutil raises it.
using System.Collections;
using System.Configuration.Install;
using System.Reflection;
using ClassLibrary;

namespace Setup
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            var installer = new InstallerDaldezo { Context = new InstallContext() };
            if (args.Length > 0)
                installer.Context.Parameters["tardir"] = args[0]; // the target folder, ending in '/'
            typeof(Installer).GetMethod("OnBeforeInstall", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(installer, new object[] { new Hashtable() });
        }
    }
}
