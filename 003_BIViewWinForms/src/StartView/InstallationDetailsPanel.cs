/*
 * Lists the products of every checked product group as InstallationDetailsItem rows in a top-down
 * scrolling panel. Each row's checked, enabled and colour state is derived from the product's
 * flags at the moment the panel is built. Checkbox changes from all rows are funnelled into this
 * panel's single CheckedChanged event, and IsAnyChecked scans the rows on demand.
 */
using BI.Controller;
using BI.Model;
using System.Windows.Forms;
using System.Collections.Generic;

namespace BI.View.WinForms.StartView
{
    public partial class InstallationDetailsPanel : UserControl
    {
        #region | Events |

        internal event OnCheckedChangedDelegate? CheckedChanged;
        internal delegate void OnCheckedChangedDelegate(CheckedChangedEventArgs args);

        #endregion

        #region | Constructors |

        public InstallationDetailsPanel()
        {
            InitializeComponent();
        }

        #endregion

        #region | Public Methods |

        private void Item_CheckedChanged(CheckedChangedEventArgs args)
        {
            // Re-raises an item's event unchanged, so listeners subscribe once to the panel rather
            // than to each row.
            CheckedChanged?.Invoke(args);
        }

        public void ChangeLanguage(List<ProductFamily> productFamilies)
        {
            // A language change rebuilds every row so the names are read again in the new
            // language. Rows the user toggled go back to the values derived from the model.
            SetPanel(productFamilies);
        }

        public void SetPanel(List<ProductFamily> productFamilies)
        {
            // The old items are disposed as well as removed, so their handles are released.
            foreach (Control item in flowLayoutPanel.Controls.Cast<Control>().ToList()) { item.Dispose(); }
            if (flowLayoutPanel.Controls.Count > 0) { flowLayoutPanel.Controls.Clear(); }

            List<Control> controls = new List<Control>();
            LanguageType lang = LanguageController.CurrentLanguage;
            foreach (var productFamily in productFamilies)
            {
                foreach (var product in productFamily.ProductGroups)
                {
                    // Products are listed only when their group is checked, so an unchecked group
                    // contributes no rows.
                    if (product.IsChecked)
                    {
                        foreach (var sp in product.Products)
                        {
                            // A row starts checked only if all three conditions hold. For example,
                            // a checked product whose prerequisites are fulfilled and whose status
                            // is PrerequisitesNotInstalled starts checked; the same product with
                            // any other status starts unchecked.
                            bool isChecked = sp.IsChecked && sp.PrerequisitesFullfilled && sp.InstallationStatusType == InstallationStatusType.PrerequisitesNotInstalled;
                            InstallationDetailsItem newItem = new InstallationDetailsItem
                            {
                                ItemCheckboxText = sp.Name[lang],
                                ItemCheckboxChecked = isChecked,
                                ItemCheckboxEnabled = sp.PrerequisitesFullfilled,
                                ItemStatusText = string.Empty,
                                ItemStatusColor = sp.PrerequisitesFullfilled ? StatusLabelColor.Green : StatusLabelColor.Red,
                            };

                            // The handler is attached after the initializer has set
                            // ItemCheckboxChecked, so building the rows raises no CheckedChanged.
                            newItem.CheckedChanged += Item_CheckedChanged;

                            controls.Add(newItem);
                        }
                    }
                }
            }

            // Adding all rows in one AddRange inside a suspended layout lays out the panel once
            // instead of once per row.
            flowLayoutPanel.SuspendLayout();
            flowLayoutPanel.Controls.AddRange(controls.ToArray());
            flowLayoutPanel.ResumeLayout();
            labelInstallationDetails.Text = LanguageController.LabelInstallationDetailsTranslations[lang];

        }

        public bool IsAnyChecked()
        {
            // Controls other than items are skipped. An empty panel returns false.
            int n = flowLayoutPanel.Controls.Count;
            for (int i = 0; i < n; i++)
            {
                if (flowLayoutPanel.Controls[i] is InstallationDetailsItem item && item.ItemCheckboxChecked)
                {
                    return true;
                }
            }
            return false;
        }

        #endregion
    }
}
