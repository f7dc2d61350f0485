/*
 * A user control that pairs a checkbox with a coloured status label and passes its properties
 * straight through to those two child controls. Any change to the checkbox, from the user or from
 * code, is raised again as CheckedChanged, carrying the checkbox text and checked state. Moving
 * the mouse onto or off the checkbox toggles Highlighted, which recolours the checkbox text and
 * repaints it at once.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BI.Controller;

namespace BI.View.WinForms.StartView
{
    public partial class InstallationDetailsItem : UserControl
    {
        #region | Events |

        internal event OnCheckedChangedDelegate? CheckedChanged;
        internal delegate void OnCheckedChangedDelegate(CheckedChangedEventArgs args);

        #endregion

        #region | Fields |

        /// <summary>
        /// Backs Highlighted. It changes only through that setter, so the text colour always
        /// matches it.
        /// </summary>
        private bool highlighted = false;

        #endregion

        #region | Constructors |

        public InstallationDetailsItem()
        {
            InitializeComponent();
        }

        #endregion

        #region | Properties |

        /// <summary>
        /// This property and the four after it store nothing themselves. They read and write the
        /// child checkbox and status label directly.
        /// </summary>
        [Category("Appearance")]
        [Description("Enable items checkbox.")]
        [DefaultValue(true)]
        [Browsable(true)]
        public bool ItemCheckboxEnabled
        {
            get { return checkBox.Enabled; }
            set
            {
                checkBox.Enabled = value;
            }
        }

        [Category("Appearance")]
        [Description("Check items checkbox.")]
        [DefaultValue(true)]
        [Browsable(true)]
        public bool ItemCheckboxChecked
        {
            get { return checkBox.Checked; }
            set
            {
                // Setting this from code raises the checkbox's CheckedChanged, and through it this
                // control's CheckedChanged, whenever the value actually changes.
                checkBox.Checked = value;
            }
        }

        [Category("Appearance")]
        [Description("Set items checkbox text.")]
        [DefaultValue(true)]
        [Browsable(true)]
        public string ItemCheckboxText
        {
            get { return checkBox.Text; }
            set
            {
                checkBox.Text = value;
            }
        }

        [Category("Appearance")]
        [Description("Status label text.")]
        [DefaultValue(true)]
        [Browsable(true)]
        public string ItemStatusText
        {
            get { return statusLabel.Text; }
            set
            {
                statusLabel.Text = value;
            }
        }

        [Category("Appearance")]
        [Description("Status label color.")]
        [DefaultValue(true)]
        [Browsable(true)]
        public StatusLabelColor ItemStatusColor
        {
            get { return statusLabel.LabelColor; }
            set
            {
                statusLabel.LabelColor = value;
            }
        }

        [Description("Item highlighted state.")]
        [Category("Appearance")]
        [DefaultValue(false)]
        [Browsable(true)]
        public bool Highlighted
        {
            get { return highlighted; }
            set
            {
                // Repeated enter or leave events with the same value are ignored, which avoids
                // needless restyling and repaints.
                if (value == highlighted)
                {
                    return;
                }

                highlighted = value;
                SetHighlightedStyle();
                // Update paints the invalidated area now instead of waiting for the message queue,
                // so the hover colour shows at once.
                this.Update();
            }
        }

        #endregion

        #region | Events |

        private void CheckBox_CheckedChanged(object? sender, EventArgs e)
        {
            CheckBox? box = sender as CheckBox;
            if (box is null) { return; }

            // The arguments identify the item only by its checkbox text, which is the localized
            // product name set by the panel.
            CheckedChanged?.Invoke(new CheckedChangedEventArgs(box.Text, box.Checked));
        }

        private void CheckBox_MouseEnter(object? sender, EventArgs e)
        {
            Highlighted = true;
        }

        private void CheckBox_MouseLeave(object? sender, EventArgs e)
        {
            Highlighted = false;
        }

        #endregion

        #region | Private Methods |

        private void SetHighlightedStyle()
        {
            // Blue while the mouse is over the checkbox, black otherwise.
            checkBox.ForeColor = highlighted ? Color.FromArgb(0, 120, 215) : Color.Black;
        }

        #endregion

    }
}
