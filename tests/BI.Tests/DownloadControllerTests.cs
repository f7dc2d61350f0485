using System.Net;
using System.Net.Sockets;
using BI.Controller;
using static BI.Tests.TestFolders;
using Version = BI.Controller.Version;

namespace BI.Tests
{
    /// <summary>
    /// Runs offline: the update server's address does not answer here, so only the bundled files
    /// of the output folder reach the roaming folder, but where a test serves its own.
    /// </summary>
    public class DownloadControllerTests
    {
        private static readonly string BundledConfiguration = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "configuration.xml"));

        [Fact]
        public void FirstStartCopiesTheBundledFilesIntoTheRoamingFolder()
        {
            string roaming = NewRoamingFolder();

            new DownloadController("1.0", false).Dispose();

            Assert.Equal(BundledConfiguration, File.ReadAllText(Path.Combine(roaming, "configuration.xml")));
            Assert.Contains("\"1.0.0\"", File.ReadAllText(Path.Combine(roaming, "configuration_xml_update.txt")));
        }

        [Theory]
        [InlineData("0.9.9", true, "1.0.0")]
        [InlineData("1,0", false, "1,0")]
        [InlineData("1.0.x", false, "1.0.x")]
        [InlineData("1.0.0.1", false, "1.0.0.1")]
        public void OnlyANewerBundledVersionReplacesTheRoamingConfiguration(string roamingVersion, bool replaced, string configurationVersion)
        {
            string roaming = NewRoamingFolder();
            File.WriteAllText(Path.Combine(roaming, "configuration.xml"), "<configuration />");
            File.WriteAllText(Path.Combine(roaming, "configuration_xml_update.txt"), $"{{\"configurationFileVersion\": \"{roamingVersion}\"}}");

            new DownloadController("1.0", false).Dispose();

            Assert.Equal(replaced, File.ReadAllText(Path.Combine(roaming, "configuration.xml")) == BundledConfiguration);
            Assert.Equal(configurationVersion, Version.ConfigurationVersion);
        }

        /// <summary>
        /// Once registered, https://updates.example answers from the folder "server" of the
        /// roaming folder, and sends configuration.xml from a local port that never answers. A test
        /// without that folder still finds no server.
        /// </summary>
        private sealed class SilentConfigurationServer : IWebRequestCreate
        {
            private readonly TcpListener silentPort = new(IPAddress.Loopback, 0);

            public SilentConfigurationServer() => silentPort.Start();

            public WebRequest Create(Uri uri) => uri.Segments.Last() == "configuration.xml"
                ? WebRequest.Create($"http://127.0.0.1:{((IPEndPoint)silentPort.LocalEndpoint).Port}/")
                : WebRequest.Create(new Uri(Path.Combine(DownloadController.AppDataIMPath, "server", uri.Segments.Last())));
        }

        [Fact]
        public void ANewerConfigurationThatIsNotFetchedInTimeLeavesTheStoredOneAndItsVersion()
        {
            string roaming = NewRoamingFolder();
            Directory.CreateDirectory(Path.Combine(roaming, "server"));
            File.WriteAllText(Path.Combine(roaming, "server", "configuration_xml_update.txt"), "{\"configurationFileVersion\": \"1.1.0\"}");
            WebRequest.RegisterPrefix("https://updates.example/", new SilentConfigurationServer());

            new DownloadController("1.0", false).Dispose();

            Assert.Equal(BundledConfiguration, File.ReadAllText(Path.Combine(roaming, "configuration.xml")));
            // The stored version stays older, so the next start fetches the configuration again.
            Assert.Contains("\"1.0.0\"", File.ReadAllText(Path.Combine(roaming, "configuration_xml_update.txt")));
        }
    }
}
