/*
 * Keeps a copy of configuration.xml and a JSON version file up to date in a roaming
 * application-data folder. On construction it first seeds that folder from the copies next to the
 * executable, when those are newer or the roaming ones are missing. It then downloads the server's
 * version file and, if that version is higher, the configuration itself. Each download is started
 * by a BackgroundWorker as an asynchronous WebClient download into a ".tmp" file, while the
 * calling thread blocks on a ManualResetEvent, up to a timeout, until the WebClient completion
 * handler sets it. Version comparisons also record the winning version string in
 * Version.ConfigurationVersion.
 */
namespace BI.Controller
{
    using System;
    using System.ComponentModel;
    using System.IO;
    using System.Net;
    using System.Threading;
    using Newtonsoft.Json.Linq;
    using NLog;

    public sealed class DownloadController : IDisposable
    {
        /// <summary>
        /// Points at the dev or the Downloads folder on the server, chosen by developmentMode in
        /// the constructor.
        /// </summary>
        public string ConfigurationXmlUrl { get; }

        /// <summary>
        /// The roaming folder that holds the current configuration.xml and its version file.
        /// </summary>
        public static string AppDataIMPath => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "PRIVIVEX", "BIMcollabInstaller");

        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Not readonly because DownloadFile replaces it with a fresh worker when the previous one
        /// is still busy.
        /// </summary>
        private BackgroundWorker downloadBackgroundWorker;

        private readonly WebClient webClient;

        /// <summary>
        /// Shared handshake: DownloadFile resets it and waits on it, and
        /// WebClient_DownloadFileCompleted sets it.
        /// </summary>
        private readonly ManualResetEvent downloadResetEvent;

        private readonly string updateUrl;

        private readonly string updateFileName;

        private readonly string configurationFileName;

        private readonly string applicationPath;

        private readonly string applicationDataPath;
        private readonly string appDataIMPath;

        /// <summary>
        /// Key read from both the local and the downloaded version file; its value is a dotted
        /// version string.
        /// </summary>
        private readonly string jsonConfigurationKey = "configurationFileVersion";

        /// <summary>
        /// The order matters: the worker and the completion handler must exist before any download,
        /// and the local seeding runs before CheckForUpdates so the bundled version becomes the
        /// baseline. The constructor blocks for up to 10 s plus 3 s of downloads.
        /// </summary>
        public DownloadController(string assemblyProductVersion, bool developmentMode)
        {
            if (developmentMode)
            {
                this.updateUrl = "https://updates.example/dev/configuration_xml_update.txt";
                ConfigurationXmlUrl = "https://updates.example/dev/configuration.xml";
            }
            else
            {
                this.updateUrl = "https://updates.example/Downloads/configuration_xml_update.txt";
                ConfigurationXmlUrl = "https://updates.example/Downloads/configuration.xml";
            }
            this.updateFileName = "configuration_xml_update.txt";
            this.configurationFileName = "configuration.xml";
            this.applicationPath = AppDomain.CurrentDomain.BaseDirectory;
            this.applicationDataPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            this.appDataIMPath = AppDataIMPath;

            this.downloadResetEvent = new ManualResetEvent(false);

            this.InitializeBackgroundWorker();

            this.webClient = new WebClient();
            // Without this subscription the reset event is never set, so every download would wait
            // out its full timeout and report failure.
            this.webClient.DownloadFileCompleted += this.WebClient_DownloadFileCompleted;

            LocalConfigurationFilesCompare();

            this.CheckForUpdates();
        }

        public void Dispose()
        {
            this.Dispose(disposing: true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (disposing)
            {
                webClient?.Dispose();
                downloadBackgroundWorker?.Dispose();
            }
        }

        private void InitializeBackgroundWorker()
        {
            // WorkerSupportsCancellation must be true, or the CancelAsync calls after a timeout or
            // error would throw InvalidOperationException.
            this.downloadBackgroundWorker = new BackgroundWorker { WorkerSupportsCancellation = true };
            this.downloadBackgroundWorker.DoWork += this.DownloadBackgroundWorkerDoWork;
            this.downloadBackgroundWorker.RunWorkerCompleted += this.DownloadBackgroundWorkerRunWorkerCompleted;
        }

        public void CheckForUpdates()
        {
            // The server copy is saved under a "new_" name so the stored version file stays
            // available for the comparison.
            string newUpdateFileName = "new_" + this.updateFileName;

            // Waits up to 10000 ms for the small version file; on failure nothing else is
            // attempted.
            if (DownloadFile(this.updateUrl, this.appDataIMPath, newUpdateFileName, 10000))
            {
                string oldUpdateFilePath = Path.Combine(this.appDataIMPath, this.updateFileName);
                string newUpdateFilePath = Path.Combine(this.appDataIMPath, newUpdateFileName);

                // Only a newer server version fetches configuration.xml, and only a fetched one
                // replaces the stored version file, so a failed fetch is tried again next time.
                if (CompareConfigurationFiles(oldUpdateFilePath, newUpdateFilePath))
                {
                    // download Configuration file from the web
                    if (DownloadFile(this.ConfigurationXmlUrl, this.appDataIMPath, this.configurationFileName, 3000))
                    {
                        // The fetched version file is moved onto the stored name only after
                        // configuration.xml itself arrived.
                        FileHandling.TryMoveFile(newUpdateFilePath, oldUpdateFilePath);
                    }
                }

                // Removes the downloaded version file whether or not it was newer.
                FileHandling.TryDeleteFile(newUpdateFilePath);
            }
        }

        /// <summary>
        /// Creates both folder levels before anything is copied into them.
        /// </summary>
        private void LocalConfigurationFilesCompare()
        {
            FileHandling.TryCreateDirectory(Path.Combine(this.applicationDataPath, "PRIVIVEX"));
            FileHandling.TryCreateDirectory(Path.Combine(this.applicationDataPath, "PRIVIVEX", "BIMcollabInstaller"));

            string roamingAppdataUpdateFilePath = Path.Combine(appDataIMPath, this.updateFileName);
            string applicationUpdateFilePath = Path.Combine(applicationPath, this.updateFileName);

            string roamingAppdataConfigurationFilePath = Path.Combine(appDataIMPath, this.configurationFileName);
            string applicationConfigurationFilePath = Path.Combine(applicationPath, this.configurationFileName);

            // Copies when CompareConfigurationFiles returns true, which also covers either version
            // file being missing, or when the roaming configuration.xml is missing but a bundled
            // one exists. The configuration and its version file are always copied together.
            if (CompareConfigurationFiles(roamingAppdataUpdateFilePath, applicationUpdateFilePath) ||
                (!File.Exists(roamingAppdataUpdateFilePath) && File.Exists(applicationUpdateFilePath)) ||
                (!File.Exists(roamingAppdataConfigurationFilePath) && File.Exists(applicationConfigurationFilePath)))
            {
                FileHandling.TryCopyFile(applicationConfigurationFilePath, roamingAppdataConfigurationFilePath);
                FileHandling.TryCopyFile(applicationUpdateFilePath, roamingAppdataUpdateFilePath);
            }
        }

        /// <summary>
        /// Returns true without reading anything if either file is missing. Otherwise it compares
        /// both versions and records the higher one, keeping the old version on a tie. Example: new
        /// "1.10" against old "1.9" gives 10 &gt; 9, so the result is true and ConfigurationVersion
        /// becomes "1.10". A file that is not a JSON object makes JObject.Parse throw to the
        /// caller.
        /// </summary>
        private bool CompareConfigurationFiles(string oldFilePath, string newFilePath)
        {
            if (!File.Exists(oldFilePath) || !File.Exists(newFilePath))
            {
                return true;
            }

            if (CompareVersions(GetJsonValue(newFilePath, this.jsonConfigurationKey), GetJsonValue(oldFilePath, this.jsonConfigurationKey)) > 0)
            {
                Version.ConfigurationVersion = GetJsonValue(newFilePath, this.jsonConfigurationKey);
                return true;
            }
            else
            {
                Version.ConfigurationVersion = GetJsonValue(oldFilePath, this.jsonConfigurationKey);
                return false;
            }
        }

        /// <summary>
        /// A missing key yields an empty string, which CompareVersions treats as version 0.
        /// </summary>
        private static string GetJsonValue(string filePath, string jsonValue)
        {
            if (JObject.Parse(File.ReadAllText(filePath)).TryGetValue(jsonValue, out JToken value))
            {
                return value.ToString();
            }

            return string.Empty;
        }

        /// <summary>
        /// Compares part by part, left to right. Commas count as dots, and the shorter version is
        /// padded with zeros. A non-numeric part is logged and counts as 0, because int.TryParse
        /// leaves 0 on failure. Example: "2,1" against "2.0.5" compares 2 with 2, then 1 with 0,
        /// and returns 1. "1.2" against "1.2.0" returns 0.
        /// </summary>
        private static int CompareVersions(string newVersion, string oldVersion)
        {
            string[] firstVersionParts = newVersion.Replace(",", ".").Split('.');
            string[] secondVersionParts = oldVersion.Replace(",", ".").Split('.');

            for (int i = 0; i < firstVersionParts.Length || i < secondVersionParts.Length; i++)
            {
                string firstVersionPart = i < firstVersionParts.Length ? firstVersionParts[i] : "0";
                string secondVersionPart = i < secondVersionParts.Length ? secondVersionParts[i] : "0";

                if (!int.TryParse(firstVersionPart, out int firstVersionNumber))
                {
                    Logger.Warn("Not a number in newVersion! newVersion:" + newVersion + " oldVersion:" + oldVersion);
                }

                if (!int.TryParse(secondVersionPart, out int secondVersionNumber))
                {
                    Logger.Warn("Not a number in oldVersion! newVersion:" + newVersion + " oldVersion:" + oldVersion);
                }

                int comparison = firstVersionNumber.CompareTo(secondVersionNumber);

                if (comparison > 0) return 1;
                if (comparison < 0) return -1;
            }

            return 0;
        }

        private bool DownloadFile(string address, string folderPath, string fileName, int timeout)
        {
            // Reset before starting, so a signal left over from an earlier download cannot release
            // this wait.
            this.downloadResetEvent.Reset();
            string filePath = Path.Combine(folderPath, fileName);
            string filePathTemp = filePath + ".tmp";
            var argument = new Tuple<Uri, string>(new Uri(address), filePathTemp);
            // RunWorkerAsync throws on a busy worker, which can happen after an earlier download
            // timed out. In that case the old worker's handlers are detached and a new worker is
            // built.
            if (!this.downloadBackgroundWorker.IsBusy)
            {
                this.downloadBackgroundWorker.RunWorkerAsync(argument);
            }
            else
            {
                this.downloadBackgroundWorker.DoWork -= this.DownloadBackgroundWorkerDoWork;
                this.downloadBackgroundWorker.RunWorkerCompleted -= this.DownloadBackgroundWorkerRunWorkerCompleted;
                this.InitializeBackgroundWorker();
                this.downloadBackgroundWorker.RunWorkerAsync(argument);
            }

            // On timeout the partial temp file is deleted and both the WebClient and the worker
            // are asked to cancel.
            if (!this.downloadResetEvent.WaitOne(timeout))
            {
                FileHandling.TryDeleteFile(filePathTemp);
                this.webClient.CancelAsync();
                this.downloadBackgroundWorker.CancelAsync();
                return false;
            }
            // The event is also set on error or cancellation, so success is judged here from the
            // temp file. Only a non-empty file counts, and a zero-length one is discarded.
            var fileInfo = new FileInfo(filePathTemp);
            if (fileInfo.Exists)
            {
                if (fileInfo.Length == 0)
                {
                    FileHandling.TryDeleteFile(filePathTemp);
                    return false;
                }

                // Renaming from ".tmp" means the final name never holds a half-written download.
                FileHandling.TryMoveFile(filePath + ".tmp", filePath);
                return true;
            }
            return false;
        }

        /// <summary>
        /// DownloadFileAsync only starts the transfer, and the result arrives through
        /// DownloadFileCompleted. Exceptions thrown while starting are only logged, so DownloadFile
        /// learns the outcome solely from the reset event and the temp file.
        /// </summary>
        private void TryDownloadFileAsync(Uri address, string filePath)
        {
            try
            {
                this.webClient.DownloadFileAsync(address, filePath);
            }
            catch (ArgumentNullException ex)
            {
                Logger.Error(ex, $"{ex.Message} {Environment.NewLine} {ex.StackTrace}");
            }
            catch (WebException ex)
            {
                Logger.Error(ex, $"{ex.Message} {Environment.NewLine} {ex.StackTrace}");
            }
            catch (InvalidOperationException ex)
            {
                Logger.Error(ex, $"{ex.Message} {Environment.NewLine} {ex.StackTrace}");
            }
        }

        /// <summary>
        /// The worker thread returns as soon as the WebClient download has started, so the worker
        /// finishes long before the file does.
        /// </summary>
        private void DownloadBackgroundWorkerDoWork(object sender, DoWorkEventArgs e)
        {
            var argument = e.Argument as Tuple<Uri, string>;
            this.TryDownloadFileAsync(argument?.Item1, argument?.Item2);
        }

        private void DownloadBackgroundWorkerRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }

        /// <summary>
        /// Set comes first so that the waiting thread wakes on success, error and cancellation
        /// alike. On failure the error is logged and any pending work is cancelled.
        /// </summary>
        private void WebClient_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            this.downloadResetEvent.Set();

            if (e.Cancelled || e.Error != null)
            {
                Logger.Error(e.Error, $"Canceled: {e.Cancelled}- Error: {e.Error?.Message} {Environment.NewLine} {e.Error?.StackTrace}");
                this.webClient.CancelAsync();
                this.downloadBackgroundWorker.CancelAsync();
            }
        }
    }
}
