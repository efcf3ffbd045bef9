/*
 * Before installation begins, launches the CP210x virtual COM port driver installer that matches
 * the operating system's bitness, taking it from the target directory given in the tardir
 * parameter. Any failure is swallowed so that the main installation still proceeds.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.ComponentModel;
using System.Configuration.Install;
using System.Diagnostics;
using Microsoft.Win32;


namespace ClassLibrary
{
    [RunInstaller(true)]
    public class InstallerDaldezo : Installer
    {
        private System.ComponentModel.IContainer components;

        public InstallerDaldezo()
        {
            InitializeComponent();
            // The handler is attached in the constructor, so it is in place before the install
            // framework raises BeforeInstall.
            this.BeforeInstall += new System.Configuration.Install.InstallEventHandler(InstallerDaldezo_BeforeInstall);
        }
        private void InstallerDaldezo_BeforeInstall(object sender, InstallEventArgs e)
        {
            try
            {
                if (Context.Parameters == null)
                    return;
                Process prc = new System.Diagnostics.Process();
                prc.StartInfo.UseShellExecute = true; //要求的信息有：文件名（可执行文件）、参数

                // tardir must end with a path separator, because the subfolder is appended by
                // plain concatenation; for example, C:\App\ becomes
                // C:\App\CP210x_Drivers\CP210xVCPInstaller_x64.exe on 64-bit Windows. If the key
                // is missing, ToString throws, and the empty catch absorbs it.
                prc.StartInfo.FileName = Context.Parameters["tardir"].ToString();  //取安装目录
                if (System.Environment.Is64BitOperatingSystem)
                    prc.StartInfo.FileName += "CP210x_Drivers\\CP210xVCPInstaller_x64.exe";
                else
                    prc.StartInfo.FileName += "CP210x_Drivers\\CP210xVCPInstaller_x86.exe";
                // If the executable is missing, nothing is launched.
                if (System.IO.File.Exists(prc.StartInfo.FileName))
                {
                    prc.StartInfo.CreateNoWindow = true; // 不显示cmd窗体文件
                    // Start does not wait for the driver setup to exit.
                    prc.Start();
                    prc.Dispose(); // releases the handle only; the driver installer keeps running
                }
            }
            catch
            {
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
