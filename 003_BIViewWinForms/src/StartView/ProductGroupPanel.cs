/*
 * Shows one product group as a checkbox whose text is the group name, next to a status label and
 * above a description, and passes checkbox changes on through CheckedChanged. ChangeLanguage fills
 * all three texts from a ProductGroup in the current language. UpdateCheckedState copies the
 * group's IsChecked into the checkbox. The status setter enables or disables the checkbox.
 * SetScaledSize keeps the description aligned under the checkbox text at the current screen scale.
 */
using System.ComponentModel;
using BI.Controller;
using BI.Model;

namespace BI.View.WinForms.StartView
{
    /// <summary>
    /// Shows a product group with its checkbox, status and description.
    /// </summary>
    public partial class ProductGroupPanel : UserControl
    {
        #region | Events |

        /// <summary>
        /// Raised with the group name and its new state on every change of Checked.
        /// </summary>
        internal event OnCheckedChangedDelegate? CheckedChanged;
        /// <summary>
        /// Listeners get the checkbox text as the group name. It matches the group's Name in the
        /// current language only after ChangeLanguage has run.
        /// </summary>
        internal delegate void OnCheckedChangedDelegate(CheckedChangedEventArgs args);

        #endregion

        #region | Fields |

        private InstallationStatusType installationStatusType;

        #endregion

        #region | Constructors |

        public ProductGroupPanel()
        {
            InitializeComponent();
        }

        #endregion

        #region | Properties |

        [Category("Appearance")]
        [Browsable(true)]
        public string ProductGroupName
        {
            get { return checkBox.Text; }
            set { checkBox.Text = value; }
        }

        [Category("Appearance")]
        [Browsable(true)]
        public string ProductGroupDescription
        {
            get { return labelDescription.Text; }
            set { labelDescription.Text = value; }
        }

        [Category("Appearance")]
        [Browsable(true)]
        public StatusLabelColor StatusLabelColor
        {
            get { return statusLabel.LabelColor; }
            set { statusLabel.LabelColor = value; }
        }

        [Category("Appearance")]
        [Browsable(true)]
        public string StatusLabelText
        {
            get { return statusLabel.Text; }
            set { statusLabel.Text = value; }
        }

        /// <summary>
        /// A group with no product whose prerequisites are met cannot be checked.
        /// </summary>
        [Browsable(false)]
        public InstallationStatusType InstallationStatusType
        {
            get { return installationStatusType; }
            set
            {
                installationStatusType = value;
                // Any other status leaves the checkbox enabled. Disabling it does not clear a tick
                // that is already set.
                checkBox.Enabled = value != InstallationStatusType.PrerequisitesNotInstalled;
            }
        }

        [Category("Appearance")]
        [Browsable(true)]
        public bool Checked
        {
            get { return checkBox.Checked; }
            // Setting Checked to a different value raises CheckedChanged just as a click does.
            set { checkBox.Checked = value; }
        }

        #endregion

        #region | Public Methods |

        public void UpdateCheckedState(ProductGroup productGroup)
        {
            // Copying IsChecked notifies listeners through CheckedChanged whenever it differs from
            // the current tick.
            Checked = productGroup.IsChecked;
        }

        public void ChangeLanguage(ProductGroup productGroup)
        {
            LanguageType lang = LanguageController.CurrentLanguage;
            ProductGroupName = productGroup.Name[lang];
            ProductGroupDescription = productGroup.Description[lang];
            // The status text comes from the group's computed status, with a missing host named by
            // the first product's prerequisite name.
            StatusLabelText = LanguageController.InstallationStatusTranslations(productGroup);
        }

        public void SetScaledSize()
        {
            // The description is indented under the checkbox text, past its box.
            int indent = ScalingController.ScaleDpiEnum switch
            {
                ScalingController.Scales.Scale125 => 21,
                ScalingController.Scales.Scale150 => 25,
                ScalingController.Scales.Scale175 => 29,
                ScalingController.Scales.Scale200 => 34,
                _ => 17,
            };
            // The indent grows with scale, from 17 at 100% (and at any scale not listed) to 34 at
            // 200%. The top margin of 0 and bottom margin of 6 stay fixed.
            labelDescription.Margin = new Padding(indent, 0, 3, 6);
        }

        #endregion

        #region | Events |

        private void CheckBox_CheckedChanged(object? sender, EventArgs e)
        {
            // Raised for programmatic changes too, such as those made by UpdateCheckedState, not
            // only for user clicks.
            CheckedChanged?.Invoke(new CheckedChangedEventArgs(ProductGroupName, Checked));
        }

        #endregion
    }
}
