/*
 * Holds a localized group of products and answers questions about them as a whole: whether any
 * product is enabled (its prerequisites fulfilled) or checked, and which InstallationStatusType
 * the group shows. GetInstallationStatusType builds on AnyPrerequisitesFullfilled and on the
 * per-product statuses.
 */
namespace BI.Model
{
    public class ProductGroup
    {
        public ProductGroup(Dictionary<LanguageType, string> name, Dictionary<LanguageType, string> description, bool isChecked)
        {
            Name = name;
            Description = description;
            IsChecked = isChecked;

            Products = new List<Product>();
        }

        public Dictionary<LanguageType, string> Name { get; private set; }
        public Dictionary<LanguageType, string> Description { get; private set; }
        public bool IsChecked { get; set; }
        public List<Product> Products { get; set; }

        public void AddProduct(Product product) { Products.Add(product); }

        /// <summary>
        /// True when no product is both enabled and checked. A disabled product counts as unchecked
        /// even if IsChecked is set, and an empty group returns true.
        /// </summary>
        public bool AllEnabledUnchecked() => Products.All(product => !product.PrerequisitesFullfilled || !product.IsChecked);

        /// <summary>
        /// Returns true if group has any enabled products to install.
        /// </summary>
        /// <returns>True if group has any products with their prerequisites installed.</returns>
        public bool AnyPrerequisitesFullfilled()
        {
            foreach (Product product in Products)
            {
                if (product.PrerequisitesFullfilled) { return true; }
            }
            return false;
        }

        public bool AnyProductIsChecked()
        {
            foreach (Product product in Products)
            {
                if (product.IsChecked) { return true; }
            }
            return false;
        }

        public InstallationStatusType GetInstallationStatusType()
        {
            // An empty group, or one with only disabled products, reports
            // PrerequisitesNotInstalled.
            if (!AnyPrerequisitesFullfilled()) { return InstallationStatusType.PrerequisitesNotInstalled; }

            List<Product> installedProducts = Products.Where(p => p.PrerequisitesFullfilled).ToList();

            // Among enabled products, one still marked PrerequisitesNotInstalled makes the group
            // UpdateAvailable, as an outdated one does. For example, statuses UpToDate and
            // PrerequisitesNotInstalled on two enabled products give UpdateAvailable, while
            // disabled products are ignored.
            if (installedProducts.Any(p => p.InstallationStatusType == InstallationStatusType.PrerequisitesNotInstalled))
            {
                return InstallationStatusType.UpdateAvailable;
            }

            if (installedProducts.Any(p => p.InstallationStatusType == InstallationStatusType.UpdateAvailable))
            {
                return InstallationStatusType.UpdateAvailable;
            }

            return InstallationStatusType.UpToDate;
        }
    }
}
