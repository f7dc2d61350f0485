/*
 * Runs the settings dialog: a language drop-down that it paints itself, a label holding the chosen
 * installation folder, a link that opens a folder browser, and a button that opens an about
 * dialog. The label text is the stored path, so GetZoomInstallationPath and
 * SetZoomInstallationPath read and write that text directly. Callers drive the rest:
 * ChangeLanguage loads the strings for LanguageController.CurrentLanguage, and SetScaledSize
 * rescales the dividers, the about form and the about icon. One AboutForm instance is created in
 * the constructor, and these methods and every button click reuse it.
 */
using BI.Controller;
using BI.Model;
using BI.View.WinForms.Properties;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace BI.View.WinForms
{
    public partial class SettingsForm : Form
    {
        #region | Properties |

        /// <summary>
        /// The form has no selection handler of its own, so outside code reads and handles the
        /// chosen language through this property.
        /// </summary>
        public ComboBox ComboBoxLanguage => comboBoxLanguage;

        #endregion

        #region | Constructors |

        public SettingsForm()
        {
            InitializeComponent();
            // Must run after InitializeComponent, because it uses the child controls created there
            // and overrides the designer's label text.
            InitializeComponentsInternal();
        }

        #endregion

        #region | Events |

        private void buttonAbout_Click(object sender, EventArgs e)
        {
            // Opens the same AboutForm instance every time, so its language and scaling reflect
            // the last ChangeLanguage and SetScaledSize calls.
            aboutForm.ShowDialog();
        }

        private void comboBoxLanguage_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();

            // The edit box of the drop-down always gets a white fill. In the open list, only the
            // item under selection gets light gray.
            if ((e.State & DrawItemState.ComboBoxEdit) == DrawItemState.ComboBoxEdit)
            {
                e.Graphics.FillRectangle(Brushes.White, e.Bounds);
            }
            else
            {
                e.Graphics.FillRectangle((e.State & DrawItemState.Selected) == DrawItemState.Selected ?
                                        Brushes.LightGray : Brushes.White, e.Bounds);
            }

            // With no font, only the background is painted.
            if (e.Font is null) return;

            // When nothing is selected, e.Index is -1, so the edit box shows the text of item 0.
            e.Graphics.DrawString(comboBoxLanguage.Items[e.Index >= 0 ? e.Index : 0].ToString(), e.Font, Brushes.Black, e.Bounds, StringFormat.GenericDefault);
        }

        private void linkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The label, which is the stored path, becomes whatever GetFolderPath returns,
            // including the default path when the dialog is cancelled.
            zoomInstallationPathLabel.Text = GetFolderPath();
        }

        #endregion

        #region | Methods |

        public void ChangeLanguage()
        {
            aboutForm.ChangeLanguage();

            LanguageType lang = LanguageController.CurrentLanguage;
            linkLabel.Text = LanguageController.LabelChange[lang];
            noteLabel.Text = LanguageController.LabelNote[lang];
            Text = LanguageController.SettingsTitle[lang];

            horizontalDividerLanguage.DividerText = LanguageController.LanguageGroupTitle[lang];
            horizontalDividerZoom.DividerText = LanguageController.InstallLocationGroupTitle[lang];
        }

        public void SetScaledSize()
        {
            horizontalDividerLanguage.SetScaledSize();
            horizontalDividerZoom.SetScaledSize();
            aboutForm.SetScaledSize();
            // Picks the icon size for the current DPI scale instead of keeping the designer's
            // 20-pixel image.
            buttonAbout.Image = GetImageAboutButton();
        }

        public string GetZoomInstallationPath() => zoomInstallationPathLabel.Text;

        public void SetZoomInstallationPath(string path)
        {
            zoomInstallationPathLabel.Text = path;
        }

        #endregion

        #region | Private Methods |

        private void InitializeComponentsInternal()
        {
            zoomInstallationPathLabel.Text = Resources.JaltaTraZOOMDefaultInstallationPath;

            // The width is measured once, from the designer sizes: 437 − 53 − 20 = 364. Together
            // with AutoEllipsis, this shortens long paths so the link stays on the same row.
            int linkLabelWidth = flowLayoutPanelAdditionalGroupDescription.Width - linkLabel.Width - 20;
            zoomInstallationPathLabel.MaximumSize = new Size(linkLabelWidth, zoomInstallationPathLabel.Size.Height);

            aboutForm = new AboutForm();
        }

        private string GetFolderPath()
        {
            using (var dialog = new FolderBrowserDialog())
            {
                // Starts the browser at the current path only if that folder still exists.
                if (Directory.Exists(zoomInstallationPathLabel.Text))
                {
                    dialog.SelectedPath = zoomInstallationPathLabel.Text;
                }

                // Cancelling, or an empty or whitespace-only selection, falls through to the
                // resource default path rather than keeping the label's previous text.
                if (dialog.ShowDialog() == DialogResult.OK &&
                    !string.IsNullOrWhiteSpace(dialog.SelectedPath))
                {
                    return dialog.SelectedPath;
                }

                return Resources.JaltaTraZOOMDefaultInstallationPath;
            }
        }

        private Image GetImageAboutButton()
        {
            // Maps the DPI scale to a resource name suffix. For example, Scale150 gives "_24", so
            // the resource "info_24" is loaded. Any scale not listed uses "_20".
            string imageSizeString = ScalingController.ScaleDpiEnum switch
            {
                ScalingController.Scales.Scale100 => "_20",
                ScalingController.Scales.Scale125 => "_24",
                ScalingController.Scales.Scale150 => "_24",
                ScalingController.Scales.Scale200 => "_32",
                ScalingController.Scales.Scale225 => "_32",
                _ => "_20",
            };
            Image? res = Resources.ResourceManager.GetObject($"info{imageSizeString}") as Image;
            return res!;
        }

        #endregion
    }
}
