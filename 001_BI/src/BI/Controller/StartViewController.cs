/*
 * Connects the product selection view to the ProductFamilyStore model. SetView stores the view and
 * subscribes handlers to its events. Each handler updates the store where needed and then passes
 * the store's ProductFamilies list back to the view. No event is handled until SetView is called,
 * and until then the view field is null.
 */
using BI.Controller.Interfaces;
using BI.Model;

namespace BI.Controller
{
    public class StartViewController
    {
        private IStartView view;
        private readonly ProductFamilyStore productFamilyStore;

        public StartViewController(ProductFamilyStore productFamilyStore)
        {
            this.productFamilyStore = productFamilyStore;
        }

        private void View_ViewLoaded(object? sender, EventArgs e)
        {
            view.CreateProductFamilyPanels(productFamilyStore.ProductFamilies);
        }

        private void View_ViewUpdate(object? sender, EventArgs e)
        {
            // Installation statuses are re-read in the store before the panels redraw, so the view
            // shows current results.
            productFamilyStore.UpdateProductsInstallationStatusType();
            view.UpdateProductGroupPanels(productFamilyStore.ProductFamilies);
        }

        private void View_ViewUpdateCheckedState(object? sender, EventArgs e)
        {
            productFamilyStore.UpdateProductGroupPanelsCheckedStates(productFamilyStore.ProductFamilies);
            view.UpdateProductGroupPanelsCheckedStates(productFamilyStore.ProductFamilies);
        }

        private void View_ProductGroupCheckedChanged(object? sender, CheckedChangedEventArgs e)
        {
            // Group check changes are keyed by name, and the details panel is then rebuilt from
            // the updated store.
            productFamilyStore.SetProductGroupCheckState(e.Name, e.Checked);
            view.SetInstallationDetailsPanel(productFamilyStore.ProductFamilies);
        }

        private void View_ProductCheckedChanged(object? sender, CheckedChangedEventArgs e)
        {
            // Only the store changes here; the view is not asked to redraw.
            productFamilyStore.SetProductCheckState(e.Name, e.Checked);
        }

        private void View_LanguageChanged(object? sender, EventArgs e)
        {
            view.ChangeLanguage(productFamilyStore.ProductFamilies);
        }

        public void SetView(IStartView startView)
        {
            view = startView;
            view.ViewLoaded += View_ViewLoaded;
            view.ViewUpdate += View_ViewUpdate;
            view.ViewUpdateCheckedState += View_ViewUpdateCheckedState;
            view.ProductGroupCheckedChanged += View_ProductGroupCheckedChanged;
            view.ProductCheckedChanged += View_ProductCheckedChanged;
            view.LanguageChanged += View_LanguageChanged;
        }
    }
}
