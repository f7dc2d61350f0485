/*
 * Builds the main window and wires it to a store, a start view controller, a progress view
 * controller and a settings form. The store reads the bundled configuration. The tests then check
 * what the panels show: family and group texts and their status, the install button following the
 * group check, language switching through the settings combobox, and the details list. Each test
 * gets a fresh roaming folder and window from the constructor, and Dispose releases them and sets
 * the shared current language back to English.
 */
using System.Windows.Forms;
using BI.Controller;
using BI.Model;
using BI.View.WinForms;
using BI.View.WinForms.StartView;
using static BI.Tests.TestFolders;

namespace BI.Tests
{
    /// <summary>
    /// The window joined to the real store and controllers as Program.Main joins them; needs a
    /// display (Xvfb).
    /// </summary>
    public sealed class MainFormTests : IDisposable
    {
        private readonly DownloadController downloadController;
        private readonly ProgressViewController progressViewController;
        private readonly SettingsForm settingsForm;
        private readonly MainForm mainForm;

        public MainFormTests()
        {
            // The download controller has to run after the new roaming folder is set and before
            // the store is built, because the store reads the configuration.xml that the
            // controller copies into that folder.
            NewRoamingFolder();
            downloadController = new DownloadController("1.0", false);
            var productFamilyStore = new ProductFamilyStore("configuration.xml");
            var startViewController = new StartViewController(productFamilyStore);
            progressViewController = new ProgressViewController(productFamilyStore, false);
            settingsForm = new SettingsForm();
            mainForm = new MainForm();
            // The start panel opens this settings form; keeping the reference lets the language
            // test drive its combobox and lets Dispose free it.
            mainForm.StartPanel.SettingsForm = settingsForm;
            startViewController.SetView(mainForm.StartPanel);
            progressViewController.SetView(mainForm.ProgressPanel);
            // Show starts the form's loading, and DoEvents then runs the queued window messages,
            // so the panels exist before a test reads them.
            mainForm.Show();
            Application.DoEvents();
        }

        public void Dispose()
        {
            // The form is freed before the controllers that drive its panels. The language is
            // static and one test switches it to German, so it is set back here for the next test.
            mainForm.Dispose();
            settingsForm.Dispose();
            progressViewController.Dispose();
            downloadController.Dispose();
            LanguageController.CurrentLanguage = LanguageType.English;
        }

        /// <summary>
        /// Walks the control tree depth first and yields each control before its own children, so
        /// GroupPanels lists the groups in the order they appear.
        /// </summary>
        private static IEnumerable<Control> All(Control control) =>
            control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));

        /// <summary>
        /// Searches all nested controls by name; Single throws when no control, or more than one,
        /// carries that name.
        /// </summary>
        private T Find<T>(string name) where T : Control => (T)mainForm.Controls.Find(name, true).Single();

        /// <summary>
        /// Built anew from the current control tree on every access.
        /// </summary>
        private List<ProductGroupPanel> GroupPanels => All(mainForm).OfType<ProductGroupPanel>().ToList();

        [Fact]
        public void TheFamiliesAppearWithTheirStatusTexts()
        {
            // The bundled configuration gives two families with six groups in all. The first group
            // is offered as an update, and the second is greyed because its host is missing.
            Assert.Equal(new[] { "JaltaTra", "BCF Manager add-ons" }, All(mainForm).OfType<ProductFamilyPanel>().Select(p => p.Text));
            Assert.Equal(6, GroupPanels.Count);
            Assert.Equal(("JaltaTra Zoom", "Update available"), (GroupPanels[0].ProductGroupName, GroupPanels[0].StatusLabelText));
            Assert.Equal(("BCF Manager for Revit", "Revit not installed", StatusLabelColor.Grey), (GroupPanels[1].ProductGroupName, GroupPanels[1].StatusLabelText, GroupPanels[1].StatusLabelColor));
            // A group whose host is not installed cannot be checked.
            Assert.False(All(GroupPanels[1]).OfType<CheckBox>().Single().Enabled);
        }

        [Fact]
        public void CheckingAGroupEnablesDownloadAndInstall()
        {
            var buttonInstall = Find<Button>("buttonInstall");
            ProductGroupPanel zoom = GroupPanels[0];

            // The install button follows the group check: clearing the first group disables the
            // button, and checking it again enables it.
            zoom.Checked = false;
            Assert.False(buttonInstall.Enabled);

            zoom.Checked = true;
            Assert.True(buttonInstall.Enabled);
        }

        [Fact]
        public void ChoosingAnotherLanguageChangesTheTextsOfBothPanels()
        {
            // The combobox items are in enum order, so German's value is also its index. This one
            // change is enough for the buttons, the link and the group texts to change.
            settingsForm.ComboBoxLanguage.SelectedIndex = (int)LanguageType.German;

            Assert.Equal("Herunterladen und installieren", Find<Button>("buttonInstall").Text);
            Assert.Equal("Abbrechen", Find<Button>("buttonCancel").Text);
            Assert.Equal("Brauchen Sie Hilfe?", Find<LinkLabel>("linkLabelNeedHelp").Text);
            Assert.Equal("BCF Manager Add-ons", All(mainForm).OfType<ProductFamilyPanel>().Last().Text);
            Assert.Equal(("BCF Manager für Revit", "Revit nicht installiert"), (GroupPanels[1].ProductGroupName, GroupPanels[1].StatusLabelText));
        }

        [Fact]
        public void CustomizeListsEveryProductOfTheCheckedGroupsOnce()
        {
            // One checked group of 28 products in a fresh roaming folder, apart from the window
            // the constructor built.
            ProductFamilyStore store = StoreOf(Configuration(Group("Tools", true,
                Enumerable.Range(1, 28).Select(i => Product($"P{i}", "http://localhost/p")).ToArray())));
            using var panel = new InstallationDetailsPanel();

            panel.SetPanel(store.ProductFamilies);
            // ChangeLanguage after SetPanel has to relabel the existing items rather than add
            // another set, so the count stays 28, not 56.
            panel.ChangeLanguage(store.ProductFamilies);

            Assert.Equal(28, All(panel).OfType<InstallationDetailsItem>().Count());
        }
    }
}
