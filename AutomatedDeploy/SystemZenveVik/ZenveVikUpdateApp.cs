/*
 * Updates the installed application from a remote server and reports each stage to the splash
 * screen. UpdateApp runs the stages in order: pick the first of two configured servers that
 * answers HTTP 200, empty the local Update folder, fetch the remote manifest, compare its version
 * with the local one, download Release.zip, extract it and move the extracted files over the
 * application folder. Each stage runs only if the one before succeeded. Helpers signal failure by
 * returning false or an empty string, so a failed stage ends the run after its last progress
 * message.
 */
using System;
using System.Configuration;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Windows;
using System.Xml.Linq;
using System.Diagnostics;
using AutomatedDeploy.SystemZenveVik;
using ProgressChangedEventArgs = Business.Commom.ProgressChangedEventArgs;

namespace AutomatedDeploy.SystemZenveVik
{

    public class ZenveVikUpdateApp
    {
        private string GetURIInternet = string.Empty;
        private string GetURIIntranet = string.Empty;
        private string UpdateDirectory = string.Empty;
        private string DownloadDirectory = string.Empty;

        private WebClient _webclient;
        /// <summary>
        /// Public so listeners of DownloadProgress can read the elapsed time during the
        /// asynchronous download; a new one is made for each such download and reset to zero when
        /// it ends.
        /// </summary>
        public Stopwatch _sw;
        private const string AppFile = "Release.zip";
        private const string AppFolder = @"\ZenveVik\";

        private LoadSplashScreen _splash;

        /// <summary>
        /// The splash argument must be a LoadSplashScreen, since it is cast before the first
        /// notice; etapa goes from 0 to 6, one value per stage, matching the "de 6" the splash
        /// shows.
        /// </summary>
        public void UpdateApp(string ManifestFile, object splash, bool async = false)
        {
            try
            {
                _splash = (LoadSplashScreen)splash;
          
                int etapa = 0;
                OnProgressChanged(etapa, "Conectando com o Servidor...");
                etapa++;
                // Empty when neither configured server answered 200 in time, which is the one case
                // that leads to the "server not found" message at the end.
                DownloadDirectory = GetServerUpdate();

                var remotefile = DownloadDirectory;

                if (RemoteFileExists(remotefile + ManifestFile))
                {
                    DownloadDirectory = remotefile;
                }

                if (!string.IsNullOrEmpty(DownloadDirectory))
                {
                    OnProgressChanged(etapa, "Verificando diretórios para atualizar...");
                    etapa++;
                    // UpdateDirectory must be set before ClearDirectory runs, because
                    // ClearDirectory compares each path with this field to keep the Update folder
                    // itself while deleting its contents.
                    UpdateDirectory = AppDomain.CurrentDomain.BaseDirectory + "Update\\";
                    Directory.CreateDirectory(UpdateDirectory);
                    if (ClearDirectory(UpdateDirectory))
                    {
                        OnProgressChanged(etapa, "Verificando se existe uma nova versão do sistema...");
                        etapa++;
                        if (DownloadFile(DownloadDirectory + ManifestFile, UpdateDirectory + ManifestFile))
                        {
                            if (NeedUpdate(AppDomain.CurrentDomain.BaseDirectory + ManifestFile, UpdateDirectory + ManifestFile))
                            {
                                OnProgressChanged(etapa, "Fazendo download das atualizações...");
                                etapa++;
                                // Only the package download uses the async flag; the manifest
                                // above is always fetched synchronously and raises no
                                // DownloadProgress.
                                if (DownloadFile(DownloadDirectory + AppFile, UpdateDirectory + AppFile, async))
                                {

                                    OnProgressChanged(etapa, "Descompactando dados...");
                                    etapa++;
                                    // The archive is extracted into the folder it sits in;
                                    // extraction does not overwrite existing files, which is why
                                    // the folder is emptied first.
                                    if (Decompress(UpdateDirectory + AppFile, UpdateDirectory))
                                    {
                                        OnProgressChanged(etapa, "Atualizando o sistema...");
                                        etapa++;
                                        // Files from the Update folder replace those in the base
                                        // directory, each replaced file being kept with an "_old"
                                        // suffix.
                                        if (MoveFiles(UpdateDirectory, AppDomain.CurrentDomain.BaseDirectory))
                                        {
                                            OnProgressChanged(etapa, "Atualização Concluída!");
                                        }
                                    }
                                }
                            }
                            else
                            {
                                ClearDirectory(UpdateDirectory);
                            }
                        }
                    }
                    else
                    {
                        OnProgressChanged(etapa, "Erro ao verificar diretórios! O sistema não será atualizado neste momento.");
                    }
                }
                else
                {
                    OnProgressChanged(etapa, "Servidor não encontrado, verifique sua conexão... ");
                }
            }
            catch (Exception ex)
            {
                (Application.Current as App)._Log.SetException(ex, true, true);
            }
        }

        private string GetServerUpdate()
        {
            try
            {
                // AppSettings.Get gives null for an absent key; ServerOnline then fails to create
                // a request and returns false, so a missing key just skips that server.
                GetURIInternet = ConfigurationSettings.AppSettings.Get("serverDeployInternet");
                GetURIIntranet = ConfigurationSettings.AppSettings.Get("serverDeployIntranet");
                if (ServerOnline(GetURIInternet)) { return GetURIInternet; }
                if (ServerOnline(GetURIIntranet)) { return GetURIIntranet; }

                return string.Empty;
            }
            catch
            {
                return string.Empty;
            }
        }
        /// <summary>
        /// Only a direct 200 counts: with redirects disabled a 3xx answer returns false, error
        /// statuses surface as exceptions that return false, and a server slower than 2000 ms times
        /// out the same way.
        /// </summary>
        private bool ServerOnline(string url)
        {
            try
            {
                var request = (HttpWebRequest)WebRequest.Create(url);
                request.AllowAutoRedirect = false;
                request.Timeout = 2000;
                var response = (HttpWebResponse)request.GetResponse();
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    response.Close();
                    return true;
                }

                response.Close();
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }
        private bool RemoteFileExists(string remotefile)
        {
            using (_webclient = new WebClient())
            {
                try
                {
                    Uri target = new Uri(remotefile);
                    _webclient.OpenRead(target).Close();
                    return true;
                }
                catch
                {
                    return false;
                }
            }
        }
        /// <summary>
        /// Clears attributes so read-only files can be deleted, recurses into each subfolder, and
        /// deletes every folder it is given except the one stored in UpdateDirectory.
        /// </summary>
        private bool ClearDirectory(string path)
        {
            try
            {
                var files = Directory.GetFiles(path);
                var directories = Directory.GetDirectories(path);

                foreach (var fi in files)
                {
                    File.SetAttributes(fi, FileAttributes.Normal);
                    File.Delete(fi);
                }

                foreach (var di in directories)
                {
                    ClearDirectory(di);
                }

                if (path != UpdateDirectory)
                {
                    Directory.Delete(path);
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        public event EventHandler<DownloadProgressChangedEventArgs> DownloadProgress;
        /// <summary>
        /// Re-raises the WebClient event with this object as sender; the local copy keeps the null
        /// check and the call on the same delegate.
        /// </summary>
        private void DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            // raise the progress changed event
            EventHandler<DownloadProgressChangedEventArgs> handler = DownloadProgress;
            if (handler != null)
                handler(this, e);
        }

        private bool DownloadFile(string remotefile, String localfile, bool async = false)
        {
            using (_webclient = new WebClient())
            {
                try
                {
                    Uri source = new Uri(remotefile);
                    // The async path still blocks: Wait holds this thread until the download ends
                    // while progress events fire along the way, and a failed task throws an
                    // AggregateException that the catch turns into false.
                    if (async)
                    {
                        _sw = new Stopwatch();
                        _webclient.DownloadProgressChanged += DownloadProgressChanged;
                        _sw.Start();
                        _webclient.DownloadFileTaskAsync(source, localfile).Wait();
                        _sw.Reset();
                    }
                    else
                    {
                        _webclient.DownloadFile(source, localfile);
                    }
                    return true;

                }
                catch
                {
                    return false;
                }
            }
        }
        private bool NeedUpdate(string localfile, string remotefile)
        {
            try
            {
                var localVersion = new Version(((XElement)XDocument.Load(localfile).Root.FirstNode).Attributes().Where(x => x.Name == "version").First().Value);
                var remoteVersion = new Version(((XElement)XDocument.Load(remotefile).Root.FirstNode).Attributes().Where(x => x.Name == "version").First().Value);
                return localVersion.CompareTo(remoteVersion) < 0;
            }
            catch (Exception ex)
            {
                (Application.Current as App)._Log.SetException(ex, true, true);
                return false;
            }
        }
        private bool Decompress(string sourcefile, string destpath)
        {
            try
            {
                // The trailing separator stops the prefix test below from accepting a sibling
                // folder: with base "C:\App\Update\" an entry resolving to "C:\App\Update2\x.dll"
                // fails it.
                string basePath = Path.GetFullPath(destpath);
                if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
                {
                    basePath += Path.DirectorySeparatorChar;
                }

                using (ZipArchive archive = ZipFile.OpenRead(sourcefile))
                {
                    foreach (ZipArchiveEntry entry in archive.Entries)
                    {
                        string targetPath = Path.GetFullPath(Path.Combine(basePath, entry.FullName));
                        // An entry such as "..\x.dll" resolves outside the base path and ends the
                        // extraction with false through the catch; entries extracted before it
                        // stay on disk.
                        if (!targetPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase))
                        {
                            throw new IOException("Entrada fora do diretório de destino: " + entry.FullName);
                        }
                        // A folder entry has no name; the folders of a file are made before it.
                        Directory.CreateDirectory(Path.GetDirectoryName(targetPath));
                        if (entry.Name.Length > 0)
                        {
                            // ExtractToFile without an overwrite flag throws when the file already
                            // exists, which also ends the extraction with false.
                            entry.ExtractToFile(targetPath);
                        }
                    }
                }

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        private bool MoveFiles(string updatefiles, string programfiles)
        {
            try
            {
                // The downloaded archive is deleted first so it is not moved with the extracted
                // files; FileInfo.Delete does nothing when the file is absent, as in nested calls.
                new FileInfo(updatefiles + AppFile).Delete();
                var files = Directory.GetFiles(updatefiles);
                var directories = Directory.GetDirectories(updatefiles);

                foreach (var fi in files)
                {
                    var userFileInfo = new FileInfo(fi);
                    File.SetAttributes(fi, FileAttributes.Normal);
                    // For app.dll the loop deletes any leftover app.dll_old, renames the installed
                    // app.dll to app.dll_old and then moves the new app.dll in, so one previous
                    // copy is kept per file.
                    File.Delete(programfiles + userFileInfo.Name + "_old");
                    if (File.Exists(programfiles + userFileInfo.Name))
                    {
                        File.Move(programfiles + userFileInfo.Name, programfiles + userFileInfo.Name + "_old");
                    }
                    File.Move(updatefiles + userFileInfo.Name, programfiles + userFileInfo.Name);
                }

                foreach (var di in directories)
                {
                    var pasta = new DirectoryInfo(di).Name + "\\";
                    Directory.CreateDirectory(programfiles + pasta);
                    // Each subfolder is created in the target before recursing, and the first
                    // nested failure stops the move, leaving files already moved where they are.
                    if (!MoveFiles(updatefiles + pasta, programfiles + pasta))
                    {
                        return false;
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                (Application.Current as App)._Log.SetException(ex, true, true);
                return false;
            }
        }

        private string GetProgramFilesPath()
        {
            return Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + AppFolder;
        }

        /// <summary>
        /// ProgressNotice runs synchronously and sleeps one second, so each stage reported here
        /// adds about a second; the step index is passed as the percentage and the maximum as 0.
        /// </summary>
        protected virtual void OnProgressChanged(int percent, string text)
        {
            var e = new ProgressChangedEventArgs(percent, text, 0);
            _splash.ProgressNotice(this, e);
        }
    }
}
