/*
 * Starts the desktop application by refusing to run beside another instance, then running an
 * external Updater.exe and waiting for it. The controllers, product store and main form are built
 * and the message loop run only when the updater exits non-zero, cannot be started, or throws. If
 * the updater succeeds, Main returns without showing any window. The controllers live in static
 * fields so the form's Disposed handler can reach them after the loop ends.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BI.Controller;
using BI.Controller.Interfaces;
using BI.View.WinForms.Properties;
using NLog;
using NLog.Config;
using Version = BI.Controller.Version;

namespace BI.View.WinForms
{
    internal static class Program
    {
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        private static ProductFamilyStore productFamilyStore;
        private static StartViewController startViewController;
        private static ProgressViewController progressViewController;
        private static DownloadController downloadController;

        [STAThread]
        private static void Main(string[] args)
        {
            if (AlreadyRunning())
            {
                MessageBox.Show("Application already running");
                return;
            }

            var showUpdateInformation = false;
            var updaterFailed = false;

            try
            {
                var developmentArguments = new[] { "d", "dev", "development", "-d", "-dev", "-development" };

                var productionUrlUpdate = Resources.UpdatesConfigurationFileUrl;
                var developmentUrlUpdate = Resources.UpdatesConfigurationFileUrlDevelopment;

                // Only the first argument is checked, case-insensitively, so "-DEV" selects
                // development mode but a development flag in second position is ignored.
                if (args.Length > 0 && developmentArguments.Contains(args[0].ToLower()))
                {
                    showUpdateInformation = true;
                }

                var baseDirectory = AppDomain.CurrentDomain.BaseDirectory;

                // This launch is not waited for. The `using` disposes the Process handle when the
                // try block ends and does not stop the child.
                using var setLogLevelProcess = Process.Start(new ProcessStartInfo($"\"{baseDirectory}Updater.exe\"", $"/set loglevel Error|Debug")
                {
                    CreateNoWindow = true,
                });

                // Development mode swaps only the update URL. The switches passed to the updater
                // are the same in both modes.
                var processUpdater = Process.Start(new ProcessStartInfo($"\"{baseDirectory}Updater.exe\"", showUpdateInformation
                    ? $"/silentall -reducedgui -nofreqcheck -url {developmentUrlUpdate}"
                    : $"/silentall -reducedgui -nofreqcheck -url {productionUrlUpdate}")
                {
                    CreateNoWindow = true,
                });

                // Process.Start can return null. ExitCode is then null, which is not equal to 0,
                // so the else branch records a failure.
                processUpdater?.WaitForExit();

                if (processUpdater?.ExitCode == 0)
                {
                    processUpdater.Close();
                }
                else
                {
                    updaterFailed = true;
                }
            }
            catch (Exception e)
            {
                // A launch exception, such as a missing Updater.exe, is shown to the user and then
                // handled like a failed update, so the application still starts.
                MessageBox.Show(e.Message + Environment.NewLine + e.StackTrace);
                updaterFailed = true;
            }

            if (updaterFailed)
            {
                // This may be null when there is no entry assembly or it has no informational
                // version attribute.
                Version.ApplicationVersion = GetProductVersion();
                Logger.Info($"BI: {Version.ApplicationVersion}");

                downloadController = new DownloadController(Version.ApplicationVersion, showUpdateInformation);
                productFamilyStore = new ProductFamilyStore("configuration.xml");
                startViewController = new StartViewController(productFamilyStore);
                progressViewController = new ProgressViewController(productFamilyStore, showUpdateInformation);

                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                var settingsForm = new SettingsForm();
                var mainForm = new MainForm();
                mainForm.Disposed += MainForm_Disposed;
                mainForm.StartPanel.SettingsForm = settingsForm;
                // The path comes only from the first product of the first group of the first
                // family. An empty list at any of these levels yields an empty string, and the
                // settings form is then left unchanged.
                var zoomInstallationPath =
                    productFamilyStore.ProductFamilies.Count > 0
                    && productFamilyStore.ProductFamilies[0].ProductGroups.Count > 0
                    && productFamilyStore.ProductFamilies[0].ProductGroups[0].Products.Count > 0
                        ? productFamilyStore.ProductFamilies[0].ProductGroups[0].Products[0].InstallLocation
                        : string.Empty;
                if (!string.IsNullOrEmpty(zoomInstallationPath))
                {
                    mainForm.StartPanel.SettingsForm.SetZoomInstallationPath(zoomInstallationPath);
                }
                startViewController.SetView(mainForm.StartPanel);
                progressViewController.SetView(mainForm.ProgressPanel);

                if (showUpdateInformation)
                {
                    mainForm.Text += $" DEVELOPMENT MODE {downloadController.ConfigurationXmlUrl}";
                }

                var startDescription = showUpdateInformation
                    ? "DEVELOPMENT MODE"
                    : "PRODUCTION MODE";
                Logger.Info(startDescription);

                Application.Run(mainForm);
            }
        }

        /// <summary>
        /// Only the progress and download controllers are disposed here.
        /// </summary>
        private static void MainForm_Disposed(object sender, EventArgs e)
        {
            progressViewController.Dispose();
            downloadController.Dispose();
        }

        /// <summary>
        /// Other processes are matched by process name only. The current process is always one of
        /// the matches, so a count of two means one other instance exists. The loop returns as soon
        /// as the second match is found.
        /// </summary>
        private static bool AlreadyRunning()
        {
            var me = Process.GetCurrentProcess().ProcessName;
            var processes = Process.GetProcesses();
            var numOccurences = 0;
            foreach (var p in processes)
            {
                if (string.CompareOrdinal(p.ProcessName, me) == 0)
                {
                    numOccurences++;
                }

                if (numOccurences > 1)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The informational version is read from the entry assembly, and null is returned when
        /// either the assembly or the attribute is absent.
        /// </summary>
        private static string GetProductVersion()
        {
            var entry = Assembly.GetEntryAssembly();
            if (entry is null)
            {
                return null;
            }
            return entry.GetCustomAttribute<AssemblyInformationalVersionAttribute>()?.InformationalVersion;
        }
    }
}
