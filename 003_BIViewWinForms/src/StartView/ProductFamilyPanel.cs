/*
 * Wraps a one-column table whose first row holds the family label and whose later rows hold group
 * panels appended in order. Callers read the group panels back, relabel the family when the
 * language changes, and adjust the label spacing to the screen scale.
 */
using System.ComponentModel;
using BI.Controller;
using BI.Model;

namespace BI.View.WinForms.StartView
{
    /// <summary>
    /// Shows a product family's name above the panels of its groups.
    /// </summary>
    public partial class ProductFamilyPanel : UserControl
    {
        #region | Constructors |

        public ProductFamilyPanel()
        {
            InitializeComponent();
        }

        #endregion

        #region | Properties |

        /// <summary>
        /// The family name shown, which StartPanel matches against the family's name.
        /// </summary>
        [Category("Appearance")]
        [Description("Product family name.")]
        [Browsable(true)]
        public override string Text
        {
            get { return labelGroupName.Text; }
            set { labelGroupName.Text = value; }
        }

        #endregion

        #region | Public Methods |

        public void AddProduct(ProductGroupPanel productGroupPanel)
        {
            // The label holds row 0, so Controls.Count is the next free row. The first group panel
            // goes to row 1, the second to row 2.
            tableLayoutPanel.Controls.Add(productGroupPanel, 0, tableLayoutPanel.Controls.Count);
        }

        /// <summary>
        /// OfType drops the family label, leaving the group panels in the order they were added.
        /// </summary>
        public List<ProductGroupPanel> GetProductGroupPanels() => tableLayoutPanel.Controls.OfType<ProductGroupPanel>().ToList();

        public void ChangeLanguage(ProductFamily productFamily)
        {
            Text = productFamily.Name[LanguageController.CurrentLanguage];
        }

        public void SetScaledSize()
        {
            // The bottom margin is 4 at 100% scale and 8 at every other scale.
            labelGroupName.Margin = new Padding(3, 0, 3, ScalingController.ScaleDpiEnum == ScalingController.Scales.Scale100 ? 4 : 8);
        }

        public int GetLabelGroupNameHeight() => labelGroupName.Height;

        #endregion
    }
}
