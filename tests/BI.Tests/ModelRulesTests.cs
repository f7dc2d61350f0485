/*
 * Checks model and language rules without a window or configuration file. It covers the mapping
 * between languages, their two-letter codes and the settings list, the fallbacks to
 * ProgramDefault, and how a group derives its status and check state from products that may lack
 * their host. Products come from one helper that fixes every constructor value except host
 * presence, status, check and process name.
 */
using BI.Controller;
using BI.Model;

namespace BI.Tests
{
    public class ModelRulesTests
    {
        /// <summary>
        /// prerequisitesFullfilled says whether the product's host is present; the other strings
        /// and the empty prerequisites list are the same for every product.
        /// </summary>
        private static Product Product(bool prerequisitesFullfilled, InstallationStatusType status, bool isChecked = false, string processName = "Revit") =>
            new(new() { { LanguageType.English, "P" } }, isChecked, "http://localhost/p", "", "", new List<string>(), prerequisitesFullfilled, "", processName, "P", "1.0", status);

        private static ProductGroup Group(params Product[] products)
        {
            // An unchecked group with empty name and description dictionaries; products join it
            // only through AddProduct.
            var group = new ProductGroup(new(), new(), false);
            products.ToList().ForEach(group.AddProduct);
            return group;
        }

        [Fact]
        public void LanguageCodesAndTheSettingsListMapToTheEnum()
        {
            // Item i must map to (LanguageType)i, so the list has to keep the enum order; for
            // example, item 1, English, gives enum value 1.
            string[] settingsItems = { "Deutsch", "English", "Español", "Français", "Nederlands", "Português", "日本語" };
            // Count bounds the real languages, and each one must survive a round trip through its
            // two-letter code.
            for (int i = 0; i < (int)LanguageType.Count; i++)
            {
                var language = (LanguageType)i;
                Assert.Equal(language, LanguageTypeExtensions.ISOTwoLetterStringToLanguageType(language.LanguageTypeToISOTwoLetterString()));
                // MainForm selects the combobox item by the enum value.
                Assert.Equal(language, settingsItems[i].StringToLangugeType());
            }

            // The code "DE" and null both map to ProgramDefault.
            Assert.Equal(LanguageType.ProgramDefault, LanguageTypeExtensions.ISOTwoLetterStringToLanguageType("DE"));
            Assert.Equal(LanguageType.ProgramDefault, LanguageTypeExtensions.ISOTwoLetterStringToLanguageType(null));
            // In this test environment the stored language reads as ProgramDefault's value.
            Assert.Equal((int)LanguageType.ProgramDefault, RegistryController.GetLanguage());
            // IndexToLanguageType has an order of its own: index 1 is French here, while enum
            // value 1 is English.
            Assert.Equal(LanguageType.French, LanguageTypeExtensions.IndexToLanguageType(1));
            Assert.Equal("1036", LanguageTypeExtensions.LangugeTypeToAdvancedInstallerLanguageCode(LanguageType.French));
            // Dutch gets the same code, 1033, that the English runs in the progress tests pass
            // with /exelang.
            Assert.Equal("1033", LanguageTypeExtensions.LangugeTypeToAdvancedInstallerLanguageCode(LanguageType.Dutch));
        }

        [Fact]
        public void GroupStatusIgnoresProductsWithoutTheirHostAndNamesAMissingHost()
        {
            Product withoutHost = Product(false, InstallationStatusType.PrerequisitesNotInstalled);
            ProductGroup noHost = Group(withoutHost);
            // A group holding only a hostless product reports the missing host, and its text names
            // that host.
            Assert.Equal(InstallationStatusType.PrerequisitesNotInstalled, noHost.GetInstallationStatusType());
            Assert.Equal("Revit not installed", LanguageController.InstallationStatusTranslations(noHost));

            // A hostless product is left out of the status, so next to an up-to-date product whose
            // host is present the group is UpToDate.
            Assert.Equal(InstallationStatusType.UpToDate, Group(withoutHost, Product(true, InstallationStatusType.UpToDate)).GetInstallationStatusType());
            // A product whose host is present but whose status is PrerequisitesNotInstalled still
            // counts as needing an update, so the group shows UpdateAvailable.
            Assert.Equal(InstallationStatusType.UpdateAvailable, Group(Product(true, InstallationStatusType.UpToDate), Product(true, InstallationStatusType.PrerequisitesNotInstalled)).GetInstallationStatusType());
            Assert.Equal(InstallationStatusType.UpdateAvailable, Group(Product(true, InstallationStatusType.UpdateAvailable)).GetInstallationStatusType());
        }

        [Fact]
        public void GroupCheckRulesCountOnlyProductsWhoseHostIsInstalled()
        {
            ProductGroup group = Group(Product(false, InstallationStatusType.PrerequisitesNotInstalled, isChecked: true));

            // AllEnabledUnchecked skips the hostless product and holds even though that product is
            // checked, while AnyProductIsChecked counts it. An empty group has no checked product.
            Assert.True(group.AllEnabledUnchecked());
            Assert.True(group.AnyProductIsChecked());
            Assert.False(Group().AnyProductIsChecked());
            // A checked product whose host is present makes AllEnabledUnchecked false.
            group.AddProduct(Product(true, InstallationStatusType.PrerequisitesNotInstalled, isChecked: true));
            Assert.False(group.AllEnabledUnchecked());
        }
    }
}
