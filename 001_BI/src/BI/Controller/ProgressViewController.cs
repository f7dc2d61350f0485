/*
 * Downloads the installer of each selected product into a Downloads folder under the roaming data
 * path, then runs each downloaded installer silently in the same order. Both phases share the
 * current and total counters, which the WebClient progress handler also reads. One WebClient,
 * optionally behind the stored proxy, serves every download. Its completion handler sets flags
 * that WaitFor polls while pumping the view's messages. A cancel request sets a flag that stops
 * both loops and aborts the pending download. SetView must be called before the view raises
 * InstallationStarted, since every step reports through the view.
 */
using System.ComponentModel;
using System.Diagnostics;
using System.Net;
using BI.Controller.Interfaces;
using BI.Model;

namespace BI.Controller
{
    /// <summary>
    /// Downloads the installers of the checked products one after the other, then runs them, and
    /// reports both phases to the progress view. The work runs on the UI thread, so every wait
    /// pumps the view's messages.
    /// </summary>
    public sealed class ProgressViewController : IDisposable
    {
        /// <summary>
        /// Compared with product.RegistryName in Install; only the product with this registry name
        /// gets an APPDIR argument.
        /// </summary>
        private const string JALTATRA_ZOOM = "JaltaTra Zoom";

        private readonly ProductFamilyStore productFamilyStore;
        private readonly bool developmentMode;
        private readonly string downloadPath;
        /// <summary>
        /// A single client serves every download, so downloads run strictly one at a time, and its
        /// two handlers write the fields below.
        /// </summary>
        private readonly WebClient webClient;
        private IProgressView view;
        /// <summary>
        /// Both flags are set from event handlers and polled by the WaitFor loops and the for
        /// loops.
        /// </summary>
        private volatile bool canceled;
        private volatile bool downloadCompleted;
        private Exception? downloadError;
        private string productName;
        /// <summary>
        /// current is 1-based and shared by both loops and the progress handler, so every progress
        /// report names the product being worked on. total is the number of selected products.
        /// </summary>
        private int current;
        private int total;

        public ProgressViewController(ProductFamilyStore productFamilyStore, bool developmentMode)
        {
            this.productFamilyStore = productFamilyStore;
            this.developmentMode = developmentMode;
            downloadPath = Path.Combine(DownloadController.AppDataIMPath, "Downloads");

            webClient = new WebClient();
            ProxyData proxyData = RegistryController.GetProxyData();
            // A proxy is set only when the stored data has it enabled; its credentials are always
            // taken from the stored user name and password.
            if (proxyData.Enabled)
            {
                webClient.Proxy = new WebProxy(proxyData.Server, proxyData.Port) { Credentials = new NetworkCredential(proxyData.UserName, proxyData.Password) };
            }

            webClient.DownloadProgressChanged += WebClient_DownloadProgressChanged;
            webClient.DownloadFileCompleted += WebClient_DownloadFileCompleted;
        }

        public void SetView(IProgressView progressView)
        {
            view = progressView;
            view.InstallationStarted += View_InstallationStarted;
            view.ProgressCanceled += View_ProgressCanceled;
            view.LanguageChanged += View_LanguageChanged;
        }

        public void Dispose()
        {
            webClient.Dispose();
        }

        private void View_LanguageChanged(object? sender, EventArgs e)
        {
            view.ChangeLanguage();
        }

        private void View_ProgressCanceled(object? sender, EventArgs e)
        {
            // The view switches to its cancelling state before the flag is set, so it is already
            // showing that state when the loops stop.
            view.CancellingInProgress();
            canceled = true;
            // CancelAsync ends the pending download early, and that raises DownloadFileCompleted,
            // so the WaitFor in Download returns.
            webClient.CancelAsync();
        }

        /// <summary>
        /// Yields first, so the caller can show the progress view before the work starts.
        /// </summary>
        private async void View_InstallationStarted(object? sender, InstallationStartedEventsArgs e)
        {
            await Task.Yield();

            canceled = false;
            view.InitialState();

            // Only products that are checked, belong to a checked group and have their
            // prerequisites met are processed. With none selected, total is 0, both loops are
            // skipped and FinalState is shown.
            List<Product> products = productFamilyStore.ProductFamilies
                .SelectMany(f => f.ProductGroups).Where(g => g.IsChecked)
                .SelectMany(g => g.Products).Where(p => p.IsChecked && p.PrerequisitesFullfilled).ToList();
            total = products.Count;

            FileHandling.TryCreateDirectory(downloadPath);
            // A null entry marks a download that failed or was cancelled; the install loop skips
            // it.
            var installerPaths = new string?[total];
            for (current = 1; current <= total && !canceled; current++)
            {
                installerPaths[current - 1] = Download(products[current - 1]);
            }

            // Installing starts only after every download has finished. A cancel during
            // downloading therefore skips all installs.
            for (current = 1; current <= total && !canceled; current++)
            {
                // A product is skipped when its download gave no path or the user declines to
                // close its host application.
                if (installerPaths[current - 1] is string installerPath && HostApplicationClosed(products[current - 1]))
                {
                    Install(products[current - 1], installerPath, e.ZoomInstallationPath);
                }
            }

            if (canceled)
            {
                view.CancellingFinished();
            }
            else
            {
                view.FinalState();
            }
        }

        /// <summary>
        /// Returns the installer's path, or null when the download failed or was cancelled.
        /// </summary>
        private string? Download(Product product)
        {
            productName = product.Name[LanguageController.CurrentLanguage];
            // Development mode switches both the source URL and the file name of the installer.
            string filePath = Path.Combine(downloadPath, developmentMode ? product.DevelopmentInstallerName : product.InstallerName);
            view.SetDownloadProgressChanged(0, productName, current, total);

            // The flag is reset before the download starts, so WaitFor waits for this download's
            // completion event and not for an earlier one.
            downloadCompleted = false;
            webClient.DownloadFileAsync(new Uri(developmentMode ? product.DevelopmentUrl : product.Url), filePath);
            WaitFor(() => downloadCompleted);

            // On cancel the partial file is deleted silently. On error it is deleted and the
            // message is reported with the product name.
            if (canceled || downloadError != null)
            {
                FileHandling.TryDeleteFile(filePath);
                if (!canceled)
                {
                    view.HandleException($"{productName}: {downloadError!.Message}");
                }

                return null;
            }

            return filePath;
        }

        /// <summary>
        /// Asks to close the running host application; No skips the product.
        /// </summary>
        private bool HostApplicationClosed(Product product)
        {
            // Each Yes checks the process list again, so the prompt repeats until no process with
            // ProcessName is running.
            while (Process.GetProcessesByName(product.ProcessName).Length > 0)
            {
                if (!view.ShowWarningMessageBox(LanguageController.CloseApplicationTranslations(product.PrerequisitesName)))
                {
                    return false;
                }
            }

            return true;
        }

        private void Install(Product product, string installerPath, string zoomInstallationPath)
        {
            string name = product.Name[LanguageController.CurrentLanguage];
            view.SetInstallationProgressChanged(0, name, current, total);

            // The arguments run the installer without UI and pass the current UI language as its
            // language code.
            string arguments = $"/exenoui /qn /exelang {LanguageTypeExtensions.LangugeTypeToAdvancedInstallerLanguageCode(LanguageController.CurrentLanguage)}";
            if (product.RegistryName == JALTATRA_ZOOM)
            {
                // A trailing backslash would escape the closing quote.
                arguments += $" APPDIR=\"{zoomInstallationPath.TrimEnd('\\')}\"";
            }

            try
            {
                using Process process = Process.Start(new ProcessStartInfo(installerPath, arguments) { UseShellExecute = false });
                WaitFor(() => process.HasExited);
                // A nonzero exit code is reported, and the product's progress is never set to 100.
                if (process.ExitCode != 0)
                {
                    view.HandleException($"{name}: exit code {process.ExitCode}");
                    return;
                }
            }
            catch (Exception exception)
            {
                view.HandleException($"{name}: {exception.Message}");
                return;
            }

            view.SetInstallationProgressChanged(100, name, current, total);
        }

        private void WaitFor(Func<bool> done)
        {
            // Pumping messages lets cancel clicks and WebClient events be handled while this
            // thread waits. The sleep limits polling to about once every 10 ms.
            while (!done())
            {
                view.ApplicationDoEvents();
                Thread.Sleep(10);
            }
        }

        private void WebClient_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            view.SetDownloadProgressChanged(e.ProgressPercentage, productName, current, total);
        }

        private void WebClient_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            // The error is stored before the flag is set, because Download reads downloadError as
            // soon as it sees downloadCompleted turn true.
            downloadError = e.Error;
            downloadCompleted = true;
        }
    }
}
