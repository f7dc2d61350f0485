using System.Xml.Linq;
using BI.Model;

namespace BI.Controller
{
    /// <summary>
    /// Holds the product families of configuration.xml, read from the roaming folder where
    /// DownloadController keeps it current, with each product's installation state taken from the
    /// registry.
    /// </summary>
    public class ProductFamilyStore
    {
        public ProductFamilyStore(string configurationFileName)
        {
            XElement configuration = XElement.Load(Path.Combine(DownloadController.AppDataIMPath, configurationFileName));
            ProductFamilies = configuration.Elements("family").Select(CreateProductFamily).ToList();
        }

        public List<ProductFamily> ProductFamilies { get; }

        public void UpdateProductsInstallationStatusType()
        {
            foreach (Product product in ProductFamilies.SelectMany(f => f.ProductGroups).SelectMany(g => g.Products))
            {
                product.InstallationStatusType = GetInstallationStatusType(product.RegistryName, product.RegistryVersion, product.PrerequisitesFullfilled);
            }
        }

        /// <summary>
        /// A group counts as checked while one of its products whose prerequisites are met is, the
        /// rule StartPanel shows a new group panel by.
        /// </summary>
        public void UpdateProductGroupPanelsCheckedStates(List<ProductFamily> productFamilies)
        {
            foreach (ProductGroup productGroup in productFamilies.SelectMany(f => f.ProductGroups))
            {
                productGroup.IsChecked = !productGroup.AllEnabledUnchecked();
            }
        }

        /// <summary>
        /// A product is ticked with its group only when its prerequisites are met and it is not
        /// installed, the rule the details panel ticks its items by.
        /// </summary>
        public void SetProductGroupCheckState(string name, bool isChecked)
        {
            ProductGroup productGroup = ProductFamilies.SelectMany(f => f.ProductGroups).First(g => g.Name[LanguageController.CurrentLanguage] == name);
            productGroup.IsChecked = isChecked;
            foreach (Product product in productGroup.Products)
            {
                product.IsChecked = isChecked && product.PrerequisitesFullfilled && product.InstallationStatusType == InstallationStatusType.PrerequisitesNotInstalled;
            }
        }

        public void SetProductCheckState(string name, bool isChecked)
        {
            ProductFamilies.SelectMany(f => f.ProductGroups).SelectMany(g => g.Products).First(p => p.Name[LanguageController.CurrentLanguage] == name).IsChecked = isChecked;
        }

        private static ProductFamily CreateProductFamily(XElement element)
        {
            var productFamily = new ProductFamily(ReadTexts(element.Element("name")));
            foreach (XElement groupElement in element.Elements("group"))
            {
                var productGroup = new ProductGroup(ReadTexts(groupElement.Element("name")), ReadTexts(groupElement.Element("description")), (bool)groupElement.Attribute("isChecked"));
                foreach (XElement productElement in groupElement.Elements("product"))
                {
                    productGroup.AddProduct(CreateProduct(productElement));
                }

                productFamily.AddProductGroup(productGroup);
            }

            return productFamily;
        }

        private static Product CreateProduct(XElement element)
        {
            List<string> prerequisites = element.Elements("prerequisite").Select(p => p.Value).ToList();
            bool prerequisitesFullfilled = prerequisites.All(p => RegistryController.FindPrerequisiteInRegistry(p) != string.Empty);
            string registryName = (string)element.Attribute("registryName");
            string registryVersion = (string)element.Attribute("registryVersion");
            return new Product(ReadTexts(element.Element("name")),
                (bool)element.Attribute("isChecked"),
                (string)element.Attribute("url"),
                (string)element.Attribute("developmentUrl"),
                (string)element.Attribute("developmentInstallerName"),
                prerequisites,
                prerequisitesFullfilled,
                RegistryController.FindPrerequisiteInRegistry(registryName),
                (string)element.Attribute("processName"),
                registryName,
                registryVersion,
                GetInstallationStatusType(registryName, registryVersion, prerequisitesFullfilled));
        }

        private static InstallationStatusType GetInstallationStatusType(string registryName, string registryVersion, bool prerequisitesFullfilled) =>
            prerequisitesFullfilled ? RegistryController.IsInstalled(registryName, registryVersion) : InstallationStatusType.PrerequisitesNotInstalled;

        /// <summary>
        /// Each attribute is one language: its name is the two-letter code, its value the text.
        /// </summary>
        private static Dictionary<LanguageType, string> ReadTexts(XElement element) =>
            element.Attributes().ToDictionary(a => LanguageTypeExtensions.ISOTwoLetterStringToLanguageType(a.Name.LocalName), a => a.Value);
    }
}
