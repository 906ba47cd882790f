/*
 * Starts the WPF application. When another process with the same name is running, it reports this
 * and kills every matching process. Otherwise it compares the version from Apps.client with the
 * LocalVersion setting: if they differ it starts the updater executable and exits, and if they
 * match it shows the login window. Helper methods download a zip from the UpdateUrl setting into
 * the base directory and extract its entries. A completion handler counts down DownloadFileCount
 * and, at zero, saves the exe configuration and starts the updater.
 */
using System;
using System.Configuration;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows;
using System.IO;
using System.IO.Compression;
using System.Net;
using Telerik.Windows.Controls;
using MiriDor.Properties;

namespace MiriDor
{
    /// <summary>
    /// App.xaml 的交互逻辑
    /// </summary>
    public partial class App : Application
    {
        Thread thread;
        int DownloadFileCount = 0;
        public App()
        {
            this.InitializeComponent();

            // The Telerik theme is set once here, before any window is created, so every Telerik
            // control picks it up.
            Telerik.Windows.Controls.StyleManager.ApplicationTheme = new Telerik.Windows.Controls.VisualStudio2019Theme();
        }

        protected override void OnStartup(StartupEventArgs e)
        {
            string name = Process.GetCurrentProcess().ProcessName;
            string lastVer = ConfigurationManager.AppSettings["LocalVersion"];
            // The count includes the current process, so more than one means another copy is
            // already running.
            if (Process.GetProcessesByName(name).Length > 1)
            {
                MessageBox.Show("5G-LINK智能激光头远程服务系统已经运行，已结束该进程，请重新运行本程序！", "提醒消息");
                // The list is sorted oldest first and includes this process too, so older copies
                // are killed first and this one ends up terminated as well.
                Process[] ps = Process.GetProcessesByName(name).OrderBy(c => c.StartTime).ToArray<Process>();
                for (int i = 0; i < ps.Length; i++)
                {
                    ps[i].Kill();
                }
            }
            else
            {
                string version = Apps.client.GetLastVersion();
                // Any difference triggers an update, not only a newer server version; a missing
                // LocalVersion setting reads as null and also counts as different.
                if (version != lastVer)
                {
                    WindowLoading windowLoading = new WindowLoading();
                    windowLoading.Show();
                    // If the updater starts, Environment.Exit ends the process inside this call.
                    // Control comes back only when an updater process is already running, and then
                    // the login window is never shown.
                    RunOBTARAUpdateExe();
                    windowLoading.Hide();
                    return;
                }
                WindowLoading windowLoading1 = new WindowLoading();
                windowLoading1.Show();
                WinLogin login = new WinLogin();
                login.Show();
                windowLoading1.Hide();
                base.OnStartup(e);
            }
        }

        private void WebClient_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            // The updater runs only when the count reaches exactly zero.
            DownloadFileCount -= 1;
            if (DownloadFileCount == 0)
            {
                Configuration configuration = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                configuration.Save(ConfigurationSaveMode.Modified);

                // Invoke runs the updater start on the application's dispatcher thread, where the
                // loading window it creates belongs.
                this.Dispatcher.Invoke(new Action(() =>
                {
                    RunOBTARAUpdateExe();
                }));
            }
        }

        /// <summary>
        ///运行升级程序
        /// </summary>
        private void RunOBTARAUpdateExe()
        {
            string fileName = ConfigurationManager.AppSettings["OBTARAUpdateExe"];
            string str = AppDomain.CurrentDomain.BaseDirectory + fileName;
            // The process name drops the extension, so a setting of "Updater.exe" is matched
            // against processes named "Updater".
            Process[] prs = Process.GetProcessesByName(Path.GetFileNameWithoutExtension(str));
            if (prs.Length == 0)
            {
                WindowLoading windowLoading = new WindowLoading();
                windowLoading.Show();
                // The configured file name is passed as the updater's command-line argument.
                Process.Start(str, fileName);
                Environment.Exit(0);
            }
        }
        private void DownloadFileZIP()
        {
            // UpdateUrl needs a trailing slash, because the zip name is appended to it directly.
            string updateUrl = ConfigurationManager.AppSettings["UpdateUrl"].Length > 0 ? ConfigurationManager.AppSettings["UpdateUrl"] : "http://127.0.0.1:1111/LC300/";

            using WebClient client = new WebClient();
            string dowZipName = "MiriDor.zip";
            string uri = updateUrl + dowZipName;
            string basedir = AppDomain.CurrentDomain.BaseDirectory;
            string zippath = AppDomain.CurrentDomain.BaseDirectory + dowZipName;
            client.DownloadFile(new Uri(uri), zippath);
            string baseFullPath = Path.GetFullPath(basedir);
            // The trailing separator keeps the prefix check exact: base "C:\App\" no longer
            // matches "C:\AppOld\x.dll".
            if (!baseFullPath.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                baseFullPath += Path.DirectorySeparatorChar;
            }
            // 解压缩
            using (FileStream zipToOpen = new FileStream(zippath, FileMode.Open))
            {
                using (ZipArchive archive = new ZipArchive(zipToOpen, ZipArchiveMode.Read))
                {
                    foreach (ZipArchiveEntry entry in archive.Entries)
                    {
                        try
                        {
                            // These two entries are left untouched here; the updater config is
                            // extracted by DownloadFileUpdateConfig.
                            if (entry.FullName == "OBTARAUpdate.exe.config" || entry.FullName == "MiriDor.exe")
                            {

                            }
                            else
                            {
                                string destinationPath = Path.GetFullPath(Path.Combine(basedir, entry.FullName));
                                // Entries that resolve outside the base directory, such as
                                // "..\x.dll", are skipped without error.
                                if (!destinationPath.StartsWith(baseFullPath, StringComparison.OrdinalIgnoreCase))
                                {
                                    continue;
                                }
                                entry.ExtractToFile(destinationPath, true);
                            }

                        }
                        catch (Exception ex)
                        {
                            // The first failure stops the loop, so entries extracted before it
                            // stay overwritten.
                            throw new IOException("解压更新文件失败：" + entry.FullName, ex);
                        }
                    }
                }
            }
        }

        private void DownloadFileUpdateConfig()
        {
            string updateUrl = ConfigurationManager.AppSettings["UpdateUrl"].Length > 0 ? ConfigurationManager.AppSettings["UpdateUrl"] : "http://127.0.0.1:1111/LC300/";

            using WebClient client = new WebClient();
            string dowZipName = "MiriDor.zip";
            string uri = updateUrl + dowZipName;
            string basedir = AppDomain.CurrentDomain.BaseDirectory;
            string zippath = AppDomain.CurrentDomain.BaseDirectory + dowZipName;
            client.DownloadFile(new Uri(uri), zippath);
            // 解压缩
            using (FileStream zipToOpen = new FileStream(zippath, FileMode.Open))
            {
                using (ZipArchive archive = new ZipArchive(zipToOpen, ZipArchiveMode.Read))
                {
                    foreach (ZipArchiveEntry entry in archive.Entries)
                    {
                        try
                        {
                            // Only this single entry is extracted; its fixed name keeps it inside
                            // the base directory.
                            if (entry.FullName == "OBTARAUpdate.exe.config")
                            {
                                entry.ExtractToFile(Path.Combine(basedir, entry.FullName), true);
                            }
                        }
                        catch (Exception ex)
                        {
                            throw new IOException("解压更新文件失败：" + entry.FullName, ex);
                        }
                    }
                }
            }
            // The downloaded zip is removed only after the extraction loop finishes without
            // throwing.
            File.Delete(zippath);
        }
    }

}
