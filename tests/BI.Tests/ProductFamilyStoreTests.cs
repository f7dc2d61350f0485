/*
 * Loads configurations into ProductFamilyStore from a fresh roaming folder. The first test reads
 * the bundled file that DownloadController copies there and checks its fields, host detection and
 * full set of translations. The second test uses a small generated group to drive the group and
 * product check rules, including lookups by names in the current language.
 */
using BI.Controller;
using BI.Model;
using static BI.Tests.TestFolders;

namespace BI.Tests
{
    public class ProductFamilyStoreTests
    {
        [Fact]
        public void ReadsTheBundledConfigurationThatDownloadControllerCopiedToTheRoamingFolder()
        {
            // The store reads only the roaming folder, so the controller must copy the bundled
            // file there first.
            NewRoamingFolder();
            new DownloadController("1.0", false).Dispose();

            var store = new ProductFamilyStore("configuration.xml");

            Product zoom = store.ProductFamilies[0].ProductGroups[0].Products[0];
            Assert.Equal("JaltaTra Zoom", zoom.RegistryName);
            Assert.Equal("JaltaTraZoomSetup.exe", zoom.InstallerName);
            Assert.True(zoom.PrerequisitesFullfilled);
            // The second family's first product names one prerequisite and a short host name that
            // the status text uses.
            Product revitAddOn = store.ProductFamilies[1].ProductGroups[0].Products[0];
            Assert.Equal("Autodesk Revit 2022", Assert.Single(revitAddOn.Prerequisites));
            Assert.Equal("Revit", revitAddOn.PrerequisitesName);
            // Off Windows no host is found in the registry.
            Assert.False(revitAddOn.PrerequisitesFullfilled);
            Assert.Equal(InstallationStatusType.PrerequisitesNotInstalled, revitAddOn.InstallationStatusType);
            Assert.Equal("BCF Manager für Revit", store.ProductFamilies[1].ProductGroups[0].Name[LanguageType.German]);
            var products = store.ProductFamilies.SelectMany(f => f.ProductGroups).SelectMany(g => g.Products).ToList();
            Assert.InRange(products.Count, 2, 27);
            // Every family name, group name, group description and product name carries seven
            // translations, one for each language in the settings list.
            Assert.All(store.ProductFamilies.Select(f => f.Name)
                    .Concat(store.ProductFamilies.SelectMany(f => f.ProductGroups).SelectMany(g => new[] { g.Name, g.Description }))
                    .Concat(products.Select(p => p.Name)),
                texts => Assert.Equal(7, texts.Count));
        }

        [Fact]
        public void GroupAndProductChecksFollowTheDetailsPanelRule()
        {
            // A has no host requirement, and B requires a host that is not found. C has none but
            // is marked up to date just below.
            ProductFamilyStore store = StoreOf(Configuration(Group("Tools", false,
                Product("A", "http://localhost/a"), Product("B", "http://localhost/b", "Host 2024"), Product("C", "http://localhost/c"))));
            ProductGroup group = store.ProductFamilies[0].ProductGroups[0];
            Product[] products = group.Products.ToArray();
            products[2].InstallationStatusType = InstallationStatusType.UpToDate;

            // Checking the group by its English name ticks only A, because B lacks its host and C
            // needs nothing.
            store.SetProductGroupCheckState("Tools", true);

            Assert.True(group.IsChecked);
            Assert.Equal(new[] { true, false, false }, products.Select(p => p.IsChecked));

            store.SetProductCheckState("A", false);
            // A ticked product whose host is missing does not keep its group checked.
            store.SetProductCheckState("B", true);
            // Recomputes the group from its products: with A cleared and B lacking its host, no
            // product counts.
            store.UpdateProductGroupPanelsCheckedStates(store.ProductFamilies);
            Assert.False(group.IsChecked);

            try
            {
                // Names are matched in the current language, so German needs the DE names. The
                // language is static, so finally resets it even when an assertion fails.
                LanguageController.CurrentLanguage = LanguageType.German;
                store.SetProductCheckState("A DE", true);
                store.SetProductGroupCheckState("Tools DE", false);
                Assert.False(products[0].IsChecked);
            }
            finally
            {
                LanguageController.CurrentLanguage = LanguageType.English;
            }
        }
    }
}
