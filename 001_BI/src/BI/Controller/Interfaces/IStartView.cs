/*
 * Declares the contract for the product selection screen. Its events report loading, refresh
 * requests, language change and checkbox changes on groups or products, and its methods rebuild or
 * refresh panels from a list of ProductFamily objects; StartViewController subscribes to these
 * events in SetView.
 */
using BI.Model;

namespace BI.Controller.Interfaces
{
    public interface IStartView
    {
        event EventHandler? ViewLoaded;
        event EventHandler? ViewUpdate;
        event EventHandler? LanguageChanged;
        event EventHandler? ViewUpdateCheckedState;
        event EventHandler<CheckedChangedEventArgs>? ProductGroupCheckedChanged;
        event EventHandler<CheckedChangedEventArgs>? ProductCheckedChanged;

        void CreateProductFamilyPanels(List<ProductFamily> productFamilies);
        void UpdateProductGroupPanels(List<ProductFamily> productFamilies);
        void UpdateProductGroupPanelsCheckedStates(List<ProductFamily> productFamilies);
        void SetInstallationDetailsPanel(List<ProductFamily> productFamilies);
        void ChangeLanguage(List<ProductFamily> productFamilies);
    }
}
