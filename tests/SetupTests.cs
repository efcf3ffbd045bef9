/*
 * Checks that Setup.Program.Main starts the x64 CP210x driver installer under the given folder,
 * not the x86 one, and returns quietly without a folder.
 */
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

public class SetupTests
{
    [Fact]
    public void StartsTheX64DriverInstallerUnderTardir()
    {
        var dir = Path.Combine(Path.GetTempPath(), "Target" + Path.GetRandomFileName()) + "/";
        Directory.CreateDirectory(dir + "CP210x_Drivers");
        foreach (var bits in new[] { "x64", "x86" })
        {
            var exe = dir + "CP210x_Drivers/CP210xVCPInstaller_" + bits + ".exe";
            // Each fake installer is a shell script that touches a marker file named after its
            // bitness.
            File.WriteAllText(exe, "#!/bin/sh\ntouch '" + dir + bits + "'\n");
            Process.Start("chmod", "+x " + exe).WaitForExit();
        }

        Setup.Program.Main(new[] { dir });

        // Polls for the x64 marker up to 50 times, 100 ms apart.
        for (int i = 0; i < 50 && !File.Exists(dir + "x64"); i++)
            Thread.Sleep(100);
        Assert.True(File.Exists(dir + "x64"));
        Assert.False(File.Exists(dir + "x86"));
    }

    [Fact]
    public void EndsQuietlyWithoutTardir()
    {
        Setup.Program.Main(new string[0]);
    }
}
