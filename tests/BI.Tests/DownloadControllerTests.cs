using BI.Controller;
using static BI.Tests.TestFolders;
using Version = BI.Controller.Version;

namespace BI.Tests
{
    /// <summary>
    /// Runs offline: the update server's address does not answer here, so only the bundled files
    /// of the output folder reach the roaming folder.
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
    }
}
