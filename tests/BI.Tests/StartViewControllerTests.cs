/*
 * Checks that StartViewController forwards each event of the start view to the matching view
 * method and passes the store's families. The recording view raises all six events in a fixed
 * order. At each call it notes whether the first group is checked, which shows how the check
 * events changed the store in between.
 */
using BI.Controller;
using BI.Controller.Interfaces;
using BI.Model;
using static BI.Tests.TestFolders;

namespace BI.Tests
{
    public class StartViewControllerTests
    {
        /// <summary>
        /// Raises its events on demand and records each view call as the call's name, a colon and
        /// the first group's IsChecked.
        /// </summary>
        private class RecordingStartView : IStartView
        {
            public readonly List<string> Calls = new();
            public event EventHandler? ViewLoaded;
            public event EventHandler? ViewUpdate;
            public event EventHandler? LanguageChanged;
            public event EventHandler? ViewUpdateCheckedState;
            public event EventHandler<CheckedChangedEventArgs>? ProductGroupCheckedChanged;
            public event EventHandler<CheckedChangedEventArgs>? ProductCheckedChanged;

            /// <summary>
            /// The expected list in the test depends on this order of events.
            /// </summary>
            public void Raise()
            {
                ViewLoaded?.Invoke(this, EventArgs.Empty);
                ProductGroupCheckedChanged?.Invoke(this, new CheckedChangedEventArgs("Tools", true));
                ProductCheckedChanged?.Invoke(this, new CheckedChangedEventArgs("A", false));
                ViewUpdateCheckedState?.Invoke(this, EventArgs.Empty);
                ViewUpdate?.Invoke(this, EventArgs.Empty);
                LanguageChanged?.Invoke(this, EventArgs.Empty);
            }

            private void Record(string call, List<ProductFamily> productFamilies) =>
                Calls.Add($"{call}:{productFamilies[0].ProductGroups[0].IsChecked}");

            public void CreateProductFamilyPanels(List<ProductFamily> productFamilies) => Record("Create", productFamilies);
            public void UpdateProductGroupPanels(List<ProductFamily> productFamilies) => Record("Update", productFamilies);
            public void UpdateProductGroupPanelsCheckedStates(List<ProductFamily> productFamilies) => Record("CheckedStates", productFamilies);
            public void SetInstallationDetailsPanel(List<ProductFamily> productFamilies) => Record("Details", productFamilies);
            public void ChangeLanguage(List<ProductFamily> productFamilies) => Record("Language", productFamilies);
        }

        [Fact]
        public void EachViewEventLeadsToTheViewCallWithTheStoresFamilies()
        {
            // One unchecked group holding a single product, A.
            ProductFamilyStore store = StoreOf(Configuration(Group("Tools", false, Product("A", "http://localhost/a"))));
            var view = new RecordingStartView();
            new StartViewController(store).SetView(view);

            // Six events give five view calls, so one of the two check events calls nothing on the
            // view.
            view.Raise();

            // The group is checked by its event, and unchecked again once its only product is.
            Assert.Equal(new[] { "Create:False", "Details:True", "CheckedStates:False", "Update:False", "Language:False" }, view.Calls);
        }
    }
}
