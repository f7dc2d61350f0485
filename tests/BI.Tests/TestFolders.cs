using BI.Controller;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BI.Tests
{
    /// <summary>
    /// Points the roaming folder (ApplicationData, XDG_CONFIG_HOME under Mono) at a new empty
    /// folder, so each test starts without a stored configuration.
    /// </summary>
    internal static class TestFolders
    {
        public static string NewRoamingFolder()
        {
            string root = Path.Combine(Path.GetTempPath(), "bi-tests", Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", root);
            Directory.CreateDirectory(DownloadController.AppDataIMPath);
            return DownloadController.AppDataIMPath;
        }

        /// <summary>
        /// A configuration of one family with the given groups, each a list of products without
        /// prerequisites unless one is named.
        /// </summary>
        public static string Configuration(params string[] groups) =>
            $"<configuration><family><name en=\"Family\" de=\"Familie\" />{string.Concat(groups)}</family></configuration>";

        public static string Group(string name, bool isChecked, params string[] products) =>
            $"<group isChecked=\"{isChecked.ToString().ToLower()}\"><name en=\"{name}\" de=\"{name} DE\" /><description en=\"\" de=\"\" />{string.Concat(products)}</group>";

        public static string Product(string name, string url, string prerequisite = null, string registryName = "Test", string processName = "") =>
            $"<product isChecked=\"true\" url=\"{url}\" developmentUrl=\"{url}-dev\" developmentInstallerName=\"{name}-dev.exe\" processName=\"{processName}\" registryName=\"{registryName}\" registryVersion=\"1.0\">" +
            $"<name en=\"{name}\" de=\"{name} DE\" />{(prerequisite == null ? "" : $"<prerequisite>{prerequisite}</prerequisite>")}</product>";

        public static ProductFamilyStore StoreOf(string configuration)
        {
            File.WriteAllText(Path.Combine(NewRoamingFolder(), "configuration.xml"), configuration);
            return new ProductFamilyStore("configuration.xml");
        }
    }
}
