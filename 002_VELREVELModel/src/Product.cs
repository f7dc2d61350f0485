/*
 * Holds one installable product: its localized names, download addresses, prerequisite
 * applications, and the registry and process names used to detect it. The main constructor derives
 * InstallerName from the URL and PrerequisitesName from ProcessName. The copy constructor takes
 * both over unchanged instead of deriving them again. Only IsChecked and InstallationStatusType
 * can be changed after construction.
 */
namespace BI.Model
{
    public class Product
    {
        public Product(Dictionary<LanguageType, string> name,
            bool isChecked,
            string url,
            string developmentUrl,
            string developmentInstallerName,
            List<string> prerequisites,
            bool prerequisitesFullfilled,
            string installLocation,
            string processName,
            string registryName,
            string registryVersion,
            InstallationStatusType installationStatusType)
        {
            Name = name;
            IsChecked = isChecked;
            Url = url;
            DevelopmentUrl = developmentUrl;
            DevelopmentInstallerName = developmentInstallerName;
            // Throws NullReferenceException if url is null, because Replace is called on it
            // directly.
            InstallerName = CreateInstallerName(url);
            Prerequisites = prerequisites;
            PrerequisitesFullfilled = prerequisitesFullfilled;
            InstallLocation = installLocation;
            ProcessName = processName;
            RegistryName = registryName;
            RegistryVersion = registryVersion;
            InstallationStatusType = installationStatusType;
            // Must stay after the ProcessName assignment, since CreatePrerequisitesName reads that
            // property; run earlier it would see null and return an empty string.
            PrerequisitesName = CreatePrerequisitesName();
        }

        /// <summary>
        /// Copies references, so the copy shares the same Name dictionary and Prerequisites list
        /// with the source, and a change made to either through one product shows through the
        /// other.
        /// </summary>
        public Product(Product product)
        {
            Name = product.Name;
            IsChecked = product.IsChecked;
            Url = product.Url;
            DevelopmentUrl = product.DevelopmentUrl;
            DevelopmentInstallerName = product.DevelopmentInstallerName;
            InstallerName = product.InstallerName;
            Prerequisites = product.Prerequisites;
            PrerequisitesFullfilled = product.PrerequisitesFullfilled;
            InstallLocation = product.InstallLocation;
            ProcessName = product.ProcessName;
            RegistryName = product.RegistryName;
            RegistryVersion = product.RegistryVersion;
            InstallationStatusType = product.InstallationStatusType;
            PrerequisitesName = product.PrerequisitesName;
        }

        public Dictionary<LanguageType, string> Name { get; private set; }
        public bool IsChecked { get; set; }
        public string Url { get; private set; }

        public string DevelopmentUrl { get; private set; }

        public string DevelopmentInstallerName { get; private set; }

        public string InstallerName { get; private set; }
        public string PrerequisitesName { get; private set; }
        public List<string> Prerequisites { get; private set; }
        public bool PrerequisitesFullfilled { get; private set; }
        public string InstallLocation { get; private set; }
        public string ProcessName { get; private set; }
        public string RegistryName { get; private set; }
        public string RegistryVersion { get; private set; }
        public InstallationStatusType InstallationStatusType { get; set; }

        private static string CreateInstallerName(string url) { return $"{url.Replace("%20", " ").Split('/').Last().Split('?').First()}.exe"; }

        /// <summary>
        /// Maps the process name to a display name, so "Roamer" becomes "Navisworks" and "acad"
        /// becomes "AutoCAD". Matching is case-sensitive, and any other name gives an empty string.
        /// </summary>
        private string CreatePrerequisitesName() 
        {
            return ProcessName switch
            {
                "Revit" => "Revit",
                "Roamer" => "Navisworks",
                "ARCHICAD" => "Archicad",
                "TeklaStructures" => "Tekla Structures",
                "acad" => "AutoCAD",
                _ => string.Empty
            };
        }
    }
}
