/*
 * Runs an updater that starts from a splash screen. The splash's background worker runs Start
 * while the UI thread waits in a loop until the splash reports completion. On the first run, when
 * no compatibility-layer value name under the current user contains "ZenveVik", Start writes a
 * RUNASADMIN flag for DeployZenveVik.exe, starts DeployZenveVik.exe and exits. Later runs stop
 * ZenveVik, give the current user full control of the base and Update folders, update from the
 * manifest, then start ZenveVik.exe. Errors are written to the shared _Log and are not rethrown.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Security;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Threading;
using System.Windows;
using AutomatedDeploy.SystemZenveVik;
using System.ComponentModel;
using Microsoft.Win32;
using System.Diagnostics;
using System.IO.Compression;

namespace AutomatedDeploy
{
    public partial class App : Application
    {
        #region constList

        private const String AppFolder = @"\ZenveVik\";
        #endregion

        public ZenveVikLog _Log { get; set; }
        public SystemZenveVik.SystemZenveVik _SysZenveVik { get; set; }
        #region loadForm

        /// <summary>
        /// The log is created first because every catch block in this class writes to it through
        /// Current.
        /// </summary>
        protected override void OnStartup(StartupEventArgs e)
        {
            (Current as App)._Log = new ZenveVikLog();
            try
            {
                Initialize();       
            }
            catch (Exception exc)
            {
                (Current as App)._Log.SetException(exc, true, true);
            }
        }

        /// <summary>
        /// Also passed to UpdateApp from Start, which runs on this splash's worker.
        /// </summary>
        private LoadSplashScreen splash;

        private void Initialize()
        {
            splash = new SystemZenveVik.LoadSplashScreen();

            // Start is attached to the worker before splash.Initialize is called.
            splash.bw.DoWork += Bw_DoWork;
            splash.Initialize();

            // The loop has no sleep or timeout, so OnStartup does not return until splash.complete
            // becomes true.
            do
            {
               
            } while (!splash.complete);

        }

        private void Bw_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            Start();
        }

        #endregion

        TimeSpan _iniciodownload = TimeSpan.Zero;

        private void Start()
        {
            try
            {
                (Current as App)._SysZenveVik = new SystemZenveVik.SystemZenveVik();
                (Current as App)._SysZenveVik.DoEvents();

                // A missing flag means first run: the flag is written, the deploy executable is
                // started, and this instance ends.
                if (!PermissionExists("ZenveVik"))
                {
                    try
                    {
                        PermissionWrite();

                        Process processo = new Process { StartInfo = { FileName = AppDomain.CurrentDomain.BaseDirectory + "DeployZenveVik.exe" } };
                        processo.Start();

                    }
                    catch (Exception ex)
                    {
                        (Current as App)._Log.SetException(ex, true, true);
                    }
                    finally
                    {
                        // Runs whether the write and the start succeeded or threw, so this
                        // instance does not go on to the update steps.
                        Environment.Exit(-1);
                    }
                }

                // Stops a running ZenveVik before its files are updated, and only the first
                // process with that name.
                FindAndKillProcess("ZenveVik");

                var updateApp = new ZenveVikUpdateApp();

                var filePath = AppDomain.CurrentDomain.BaseDirectory;
                AddDirectorySecurity(filePath);
                AddDirectorySecurity(filePath + "Update" + @"\");

                updateApp.UpdateApp("ZenveVik.exe.manifest", splash, false);
                    return; 
                }                    
            catch (Exception exc)
            {
                (Current as App)._Log.SetException(exc, true, true);
            }
            finally
            {
                // Runs whether the update finished or threw.
                CallApplication();
            }
        }        

        private void CallApplication()
        {
            try
            {
                try
                {
                    // The "runas" verb asks the shell to start ZenveVik.exe elevated.
                    Process processo = new Process { StartInfo = { FileName = AppDomain.CurrentDomain.BaseDirectory + "ZenveVik.exe", Verb = "runas" } };
                    processo.Start();
                }
                catch (Exception ex)
                {
                    (Current as App)._Log.SetException(ex, true, true);
                }
                finally
                {
                    // Runs even when starting ZenveVik.exe failed.
                    FindAndKillProcess("DeployZenveVik");
                }

            }
            catch (Exception exc)
            {
                (Current as App)._Log.SetException(exc, true, true);
            }
        }

        public bool FindAndKillProcess(string name)
        {
            var foundAndKilled = false;

            // ProcessName carries no ".exe". Only the first match is killed, and WaitForExit
            // blocks until it has ended.
            Process process = Process.GetProcesses().Where(x => x.ProcessName == name).FirstOrDefault();
            if (process != null)
            {
                process.Kill();
                process.WaitForExit();
                foundAndKilled = true;
            }

            return foundAndKilled;
        }

        public String GetProgramFilesPath()
        {
            return Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + AppFolder;
        }

        /// <summary>
        /// Creates the Layers key if it is missing, so the next OpenSubKey does not return null.
        /// Value names are full paths, so the Program Files path ending in
        /// \ZenveVik\DeployZenveVik.exe contains "ZenveVik" and yields true.
        /// </summary>
        bool PermissionExists(string substring)
        {
            if (Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows NT\CurrentVersion\AppCompatFlags\Layers") == null)
                Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Windows NT\CurrentVersion\AppCompatFlags\Layers");

            string[] valueNames = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows NT\CurrentVersion\AppCompatFlags\Layers").GetValueNames();

            bool ret = false;
            if (valueNames != null)
            {
                foreach (var valueName in valueNames)
                {
                    ret = (valueName).Contains(substring);
                    if (ret)
                        break;
                }
            }
            return ret;
        }


        /// <summary>
        /// The value name is the Program Files path plus DeployZenveVik.exe. The data "~
        /// RUNASADMIN" tells Windows to start that executable elevated.
        /// </summary>
        void PermissionWrite()
        {
            Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows NT\CurrentVersion\AppCompatFlags\Layers", true).SetValue(
                (Current as App).GetProgramFilesPath() + "DeployZenveVik.exe", "~ RUNASADMIN");
        }


        /// <summary>
        /// Adds a full-control allow rule for the current user's DOMAIN\name that files and
        /// subfolders inherit. Existing rules stay in place, and failures are logged.
        /// </summary>
        public static void AddDirectorySecurity(string FileName)
        {
            try
            {
                DirectoryInfo sd = new DirectoryInfo(FileName);

                // Only the user who runs the update, not everyone, may change the program's files.
                var usuario = WindowsIdentity.GetCurrent().User;
                var usuarioAccount = usuario.Translate(typeof(NTAccount)) as NTAccount;
                var usuarioStr = usuarioAccount.ToString();

                DirectorySecurity ds = sd.GetAccessControl();
                ds.AddAccessRule(new FileSystemAccessRule(usuarioStr, FileSystemRights.FullControl, InheritanceFlags.ObjectInherit | InheritanceFlags.ContainerInherit, PropagationFlags.None, AccessControlType.Allow));
                
                sd.SetAccessControl(ds);
            }
            catch (Exception ex)
            {
                (Current as App)._Log.SetException(ex, true, true);
            }
        }

        void DoEvents()
        {
            (Current as App)._SysZenveVik.DoEvents();
        }
    }
}
