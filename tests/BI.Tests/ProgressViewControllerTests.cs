/*
 * Runs ProgressViewController end to end against a local HTTP server that sends the bytes of
 * installer.exe from the output folder; when run, that program logs its own name and arguments to
 * installs.log beside itself. A recording view takes the window's place. Each test builds a store
 * of one checked group and starts the run through the view's event. It then waits for the view's
 * final or cancelled call and compares the recorded calls, and the log in the roaming folder's
 * Downloads folder, with what it expects.
 */
using System.Net;
using System.Net.Sockets;
using BI.Controller;
using BI.Controller.Interfaces;
using BI.Model;
using static BI.Tests.TestFolders;

namespace BI.Tests
{
    /// <summary>
    /// Serves the stand-in installer from 127.0.0.1: "/missing…" answers 404, "/slow…" sends it
    /// slowly, any other path sends it at once.
    /// </summary>
    public sealed class ProgressViewControllerTests : IDisposable
    {
        /// <summary>
        /// Read once and served for every path except those starting with /missing.
        /// </summary>
        private static readonly byte[] Installer = File.ReadAllBytes(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "installer.exe"));
        private readonly HttpListener listener = new();
        private readonly string prefix;

        public ProgressViewControllerTests()
        {
            // Binding port 0 lets the system pick a free port. The port is read and released, and
            // then the HTTP listener takes it.
            var freePort = new TcpListener(IPAddress.Loopback, 0);
            freePort.Start();
            prefix = $"http://127.0.0.1:{((IPEndPoint)freePort.LocalEndpoint).Port}/";
            freePort.Stop();
            listener.Prefixes.Add(prefix);
            listener.Start();
            // Serve runs in the background for the life of the test instance; Dispose closes the
            // listener to end it.
            Task.Run(Serve);
        }

        public void Dispose() => listener.Close();

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                // GetContext throws once Dispose has closed the listener, and that ends the loop.
                try { context = listener.GetContext(); }
                catch (Exception) { return; }
                string path = context.Request.Url.AbsolutePath;
                // A failing write, for example when the client drops the connection, ends only
                // that request, and the loop goes on serving.
                try
                {
                    if (path.StartsWith("/missing"))
                    {
                        context.Response.StatusCode = 404;
                    }
                    else
                    {
                        // The length is sent first so the client knows the total for its
                        // percentages. The body goes out in flushed 512-byte chunks, and /slow
                        // paths sleep 100 ms after each chunk, so a 51200-byte file takes about 10
                        // seconds.
                        context.Response.ContentLength64 = Installer.Length;
                        for (int offset = 0; offset < Installer.Length; offset += 512)
                        {
                            context.Response.OutputStream.Write(Installer, offset, Math.Min(512, Installer.Length - offset));
                            context.Response.OutputStream.Flush();
                            if (path.StartsWith("/slow")) Thread.Sleep(100);
                        }
                    }

                    context.Response.Close();
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// Implements the progress view without a window: it records each call as a string and
        /// raises the view's events when a test asks for them.
        /// </summary>
        private sealed class RecordingProgressView : IProgressView
        {
            /// <summary>
            /// The controller's threads add calls while the test reads them, so Record and the
            /// Calls copy share one lock.
            /// </summary>
            private readonly List<string> calls = new();
            /// <summary>
            /// Set by FinalState or CancellingFinished, the two calls that end a run.
            /// </summary>
            public readonly ManualResetEventSlim Finished = new();
            /// <summary>
            /// Names the product whose first report with a percentage above zero raises
            /// ProgressCanceled. It is cleared at once, so the cancel fires only once.
            /// </summary>
            public string? CancelWhileDownloading;

            public event EventHandler<InstallationStartedEventsArgs>? InstallationStarted;
            public event EventHandler? ProgressCanceled;
            public event EventHandler? LanguageChanged;

            public List<string> Calls { get { lock (calls) return calls.ToList(); } }

            private void Record(string call) { lock (calls) calls.Add(call); }

            /// <summary>
            /// Raises InstallationStarted with the given zoom folder, as the window's start would.
            /// </summary>
            public void Start(string zoomInstallationPath) => InstallationStarted?.Invoke(this, new InstallationStartedEventsArgs(zoomInstallationPath));

            public void SetDownloadProgressChanged(int progressPercentage, string productName, int current, int total)
            {
                Record($"Download {productName} {current}/{total}");
                if (progressPercentage > 0 && productName == CancelWhileDownloading)
                {
                    CancelWhileDownloading = null;
                    ProgressCanceled?.Invoke(this, EventArgs.Empty);
                }
            }

            /// <summary>
            /// Install entries also carry the percentage, so a test can find the 0 and the 100 of
            /// each product.
            /// </summary>
            public void SetInstallationProgressChanged(int progressPercentage, string productName, int current, int total) => Record($"Install {productName} {current}/{total} {progressPercentage}");
            public void InitialState() => Record("InitialState");
            public void CancellingInProgress() => Record("CancellingInProgress");
            public void CancellingFinished() { Record("CancellingFinished"); Finished.Set(); }
            public void FinalState() { Record("FinalState"); Finished.Set(); }
            public void ChangeLanguage() => Record("ChangeLanguage");
            public void HandleException(string exception) => Record("Exception " + exception);
            /// <summary>
            /// Answers no to every warning.
            /// </summary>
            public bool ShowWarningMessageBox(string text) => false;
            public void ApplicationDoEvents() { }
        }

        /// <summary>
        /// Builds a store of one checked group of the given products, starts the run and waits up
        /// to 60 seconds for it to end. The controller is disposed when Run returns.
        /// </summary>
        private static RecordingProgressView Run(RecordingProgressView view, bool developmentMode, string zoomInstallationPath, params string[] products)
        {
            ProductFamilyStore store = StoreOf(Configuration(Group("Tools", true, products)));
            using var controller = new ProgressViewController(store, developmentMode);
            controller.SetView(view);
            view.Start(zoomInstallationPath);
            Assert.True(view.Finished.Wait(TimeSpan.FromSeconds(60)));
            return view;
        }

        /// <summary>
        /// Each installer is downloaded into Downloads under the roaming folder and logs beside
        /// itself, so each one launched adds a line here.
        /// </summary>
        private static string[] InstallLog() =>
            File.ReadAllLines(Path.Combine(DownloadController.AppDataIMPath, "Downloads", "installs.log"));

        [Fact]
        public void DownloadsThenInstallsTheCheckedProductsInOrderWithTheLanguageAndZoomFolder()
        {
            // An absolute folder: the installer joins it to its own folder with Path.Combine,
            // which keeps a rooted path as it is, so installed.txt lands here.
            string zoomFolder = Path.Combine(Path.GetTempPath(), "bi-tests", Guid.NewGuid().ToString("N"), "Zoom");
            LanguageController.CurrentLanguage = LanguageType.German;
            try
            {
                // The folder is passed with a trailing backslash but is expected in the log
                // without it. Only the second product, the one given a registryName, receives
                // APPDIR, and the German setting yields /exelang 1031 for both products.
                RecordingProgressView view = Run(new RecordingProgressView(), false, zoomFolder + "\\", Product("A", prefix + "a"), Product("Zoom", prefix + "zoom", registryName: "JaltaTra Zoom"));

                Assert.Equal(new[] { "a.exe /exenoui /qn /exelang 1031", $"zoom.exe /exenoui /qn /exelang 1031 APPDIR={zoomFolder}" }, InstallLog());
                Assert.True(File.Exists(Path.Combine(zoomFolder, "installed.txt")));
                List<string> calls = view.Calls;
                Assert.Equal("InitialState", calls.First());
                Assert.Equal("FinalState", calls.Last());
                // Every download ends before the first install starts, and A's install reaches 100
                // before the next one starts at 0.
                Assert.True(calls.IndexOf("Download Zoom DE 2/2") < calls.IndexOf("Install A DE 1/2 0"));
                Assert.True(calls.IndexOf("Install A DE 1/2 100") < calls.IndexOf("Install Zoom DE 2/2 0"));
            }
            finally
            {
                LanguageController.CurrentLanguage = LanguageType.English;
            }
        }

        [Fact]
        public void AFailedDownloadIsReportedAndTheNextProductStillInstalls()
        {
            // Development mode appends -dev to each URL. "/missing-dev" still starts with /missing
            // and gets a 404, while "/b-dev" is served.
            RecordingProgressView view = Run(new RecordingProgressView(), true, "", Product("Missing", prefix + "missing"), Product("B", prefix + "b"));

            Assert.Contains(view.Calls, c => c.StartsWith("Exception Missing: "));
            // Development mode downloads the development URL under the development installer name.
            Assert.Equal(new[] { "B-dev.exe /exenoui /qn /exelang 1033" }, InstallLog());
            Assert.Equal("FinalState", view.Calls.Last());
        }

        [Fact]
        public void CancellingDuringADownloadInstallsNothingFurther()
        {
            RecordingProgressView view = Run(new RecordingProgressView { CancelWhileDownloading = "Slow" }, false, "", Product("Slow", prefix + "slow"), Product("B", prefix + "b"));

            // FinalState is in the filter too, so this exact sequence shows that a cancelled run
            // ends with CancellingFinished and never reaches FinalState.
            Assert.Equal(new[] { "CancellingInProgress", "CancellingFinished" }, view.Calls.Where(c => c.StartsWith("Cancel") || c == "FinalState"));
            Assert.DoesNotContain(view.Calls, c => c.StartsWith("Download B") || c.StartsWith("Install"));
            // No installer ran, so no log was written.
            Assert.False(File.Exists(Path.Combine(DownloadController.AppDataIMPath, "Downloads", "installs.log")));
        }
    }
}
