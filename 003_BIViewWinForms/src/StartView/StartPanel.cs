/*
 * Implements the start screen as a user control behind IStartView: it builds one
 * ProductFamilyPanel per family in a table, each holding ProductGroupPanels, and turns control
 * events into the view events a listener handles. That listener pushes data back through the
 * public methods: install status, checked states, the details form contents and translated texts.
 * A DetailsForm, created once and shown modally from the Customize link, holds the per-product
 * choices that decide whether the install button is enabled. UpdateProductGroupPanelsCheckedStates
 * and ChangeLanguage pair panels with model items by position, so they expect the list order used
 * in CreateProductFamilyPanels. SettingsForm must be assigned before ChangeLanguage, SetScaledSize
 * or a settings button click, since each of them dereferences it.
 */
using BI.Controller;
using BI.Controller.Interfaces;
using BI.Model;
using BI.View.WinForms.Properties;

using System.ComponentModel;
using System.Drawing.Drawing2D;

namespace BI.View.WinForms.StartView
{
    public partial class StartPanel : UserControl, IStartView
    {
        #region Constructors

        public StartPanel()
        {
            // Must run first, because every following line uses controls that the designer code
            // creates.
            InitializeComponent();
            tableLayoutPanelProductFamilies.HorizontalScroll.Visible = false;

            // One DetailsForm serves every Customize click, so its check states persist between
            // dialog openings; its CheckedChanged is forwarded as ProductCheckedChanged.
            detailsForm = new DetailsForm();
            detailsForm.InstallationDetailsPanel.CheckedChanged += InstallationDetailsPanel_CheckedChanged;

            lineColor = Color.FromArgb(204, 204, 204);
            // The pen is built once and reused by every CellPaint call instead of being created
            // per paint.
            linePen = new Pen(lineColor);
        }

        #endregion

        #region Events

        internal delegate void OnInstallButtonClickedDelegate(EventArgs args);

        /// <summary>
        /// Raised only from ButtonInstall_Click, with empty arguments.
        /// </summary>
        internal event OnInstallButtonClickedDelegate InstallButtonClicked;

        public event EventHandler ViewLoaded;

        public event EventHandler ViewUpdate;

        public event EventHandler ViewUpdateCheckedState;

        public event EventHandler LanguageChanged;

        /// <summary>
        /// Readonly and assigned only in the constructor.
        /// </summary>
        private readonly DetailsForm detailsForm;

        public event EventHandler<CheckedChangedEventArgs> ProductGroupCheckedChanged;

        public event EventHandler<CheckedChangedEventArgs> ProductCheckedChanged;

        #endregion

        #region Properties

        /// <summary>
        /// Assigned from outside and null until then; no member here checks it for null before use.
        /// </summary>
        public SettingsForm SettingsForm { get; set; }
        private readonly Color lineColor;
        private readonly Pen linePen;

        #endregion

        #region Public Methods

        /// <summary>
        /// Adds each family panel at column 0, row i, then appends a 1-pixel-high panel as wide as
        /// the table without a cell position, so the table places it after the family rows. For 3
        /// families, rows 0–2 hold the panels and the filler goes in the next free cell. Existing
        /// controls are not removed first.
        /// </summary>
        public void CreateProductFamilyPanels(List<ProductFamily> productFamilies)
        {
            int productFamilyAmount = productFamilies.Count;

            tableLayoutPanelProductFamilies.RowCount = productFamilyAmount;
            for (int i = 0; i < productFamilyAmount; i++)
            {
                tableLayoutPanelProductFamilies.Controls.Add(CreateProductFamilyPanel(productFamilies[i]), 0, i);
            }

            var finalPanel = new Panel();
            finalPanel.Size = new Size(tableLayoutPanelProductFamilies.Size.Width, 1);
            tableLayoutPanelProductFamilies.Controls.Add(finalPanel);
        }

        /// <summary>
        /// Unlike the positional update methods, this one matches panels to model objects by their
        /// displayed names in the current language. A family or group whose name is not found
        /// leaves its panel unchanged. Suspend/ResumeLayout batch the property changes into one
        /// layout pass.
        /// </summary>
        public void UpdateProductGroupPanels(List<ProductFamily> productFamilies)
        {
            tableLayoutPanelProductFamilies.SuspendLayout();

            foreach (var control in tableLayoutPanelProductFamilies.Controls)
            {
                if (control is ProductFamilyPanel productFamilyPanel)
                {
                    foreach (var productGroupPanel in productFamilyPanel.GetProductGroupPanels())
                    {
                        LanguageType currentLanguage = LanguageController.CurrentLanguage;

                        // If no family name matches, the ?. yields null for the whole chain, so
                        // the group is skipped rather than throwing.
                        var correspondingProductGroup = productFamilies
                            .FirstOrDefault(pf => pf.Name[currentLanguage].Equals(productFamilyPanel.Text))
                            ?.ProductGroups
                            .FirstOrDefault(pg => pg.Name[currentLanguage].Equals(productGroupPanel.ProductGroupName));

                        if (correspondingProductGroup != null)
                        {
                            // The status is computed once and used for the colour, the stored
                            // status and, through the translation call, the label text.
                            InstallationStatusType installationStatus = correspondingProductGroup.GetInstallationStatusType();
                            productGroupPanel.StatusLabelColor = ToStatusLabelColor(installationStatus);
                            productGroupPanel.StatusLabelText = LanguageController.InstallationStatusTranslations(correspondingProductGroup);
                            productGroupPanel.InstallationStatusType = installationStatus;
                        }
                    }
                }
            }

            tableLayoutPanelProductFamilies.ResumeLayout();
        }

        /// <summary>
        /// Pairs the i-th ProductFamilyPanel with productFamilies[i] and its j-th group panel with
        /// ProductGroups[j]. OfType skips the filler panel. A list shorter than the panels throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public void UpdateProductGroupPanelsCheckedStates(List<ProductFamily> productFamilies)
        {
            var productFamilyPanels = tableLayoutPanelProductFamilies.Controls.OfType<ProductFamilyPanel>();

            int i = 0;
            foreach (ProductFamilyPanel productFamilyPanel in productFamilyPanels)
            {
                var productGroupPanels = productFamilyPanel.GetProductGroupPanels();
                int j = 0;
                foreach (ProductGroupPanel productGroupPanel in productGroupPanels)
                {
                    productGroupPanel.UpdateCheckedState(productFamilies[i].ProductGroups[j]);
                    j++;
                }
                i++;
            }
        }

        /// <summary>
        /// The install button and Customize link follow the details panel: if nothing is checked
        /// after SetPanel, the button is disabled and the link hidden.
        /// </summary>
        public void SetInstallationDetailsPanel(List<ProductFamily> productFamilies)
        {
            detailsForm.InstallationDetailsPanel.SetPanel(productFamilies);

            var anyChecked = detailsForm.InstallationDetailsPanel.IsAnyChecked();

            buttonInstall.Enabled = anyChecked;
            linkLabelCustomize.Visible = anyChecked;
        }

        /// <summary>
        /// Uses the same positional pairing as UpdateProductGroupPanelsCheckedStates, then takes
        /// the button and link texts from dictionaries keyed by the current language.
        /// </summary>
        public void ChangeLanguage(List<ProductFamily> productFamilies)
        {
            detailsForm.InstallationDetailsPanel.ChangeLanguage(productFamilies);

            var productFamilyPanels = tableLayoutPanelProductFamilies.Controls.OfType<ProductFamilyPanel>();

            int i = 0;
            foreach (ProductFamilyPanel productFamilyPanel in productFamilyPanels)
            {
                productFamilyPanel.ChangeLanguage(productFamilies[i]);

                var productGroupPanels = productFamilyPanel.GetProductGroupPanels();
                int j = 0;
                foreach (ProductGroupPanel productGroupPanel in productGroupPanels)
                {
                    productGroupPanel.ChangeLanguage(productFamilies[i].ProductGroups[j]);
                    j++;
                }

                i++;
            }

            var languageType = LanguageController.CurrentLanguage;

            buttonInstall.Text = LanguageController.DownloadButtonTranslations[languageType];
            linkLabelCustomize.Text = LanguageController.LabelCustomizeTranslations[languageType];

            SettingsForm.ChangeLanguage();
        }

        #endregion

        #region Control Events

        private void StartPanel_Load(object sender, EventArgs e)
        {
            // Loading the control is the signal for the listener to start filling the view.
            ViewLoaded?.Invoke(this, EventArgs.Empty);
        }

        private void ProductGroupPanel_CheckedChanged(CheckedChangedEventArgs args)
        {
            ProductGroupCheckedChanged?.Invoke(this, args);
        }

        private void ButtonInstall_Click(object sender, EventArgs e)
        {
            // Only a Button sender raises the event; a call with any other sender does nothing.
            if (sender is not Button)
                return;

            InstallButtonClicked?.Invoke(EventArgs.Empty);
        }

        private void InstallationDetailsPanel_CheckedChanged(CheckedChangedEventArgs args)
        {
            ProductCheckedChanged?.Invoke(this, args);
        }

        /// <summary>
        /// ShowDialog blocks until the details form closes. The empty-name, false event then asks
        /// listeners to resynchronise group check states, and the install button is recomputed.
        /// Link visibility is left as SetInstallationDetailsPanel last set it.
        /// </summary>
        private void linkLabelCustomize_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            detailsForm.ShowDialog();

            var checkedChanged = new CheckedChangedEventArgs("", false);
            ViewUpdateCheckedState?.Invoke(this, checkedChanged);

            buttonInstall.Enabled = detailsForm.InstallationDetailsPanel.IsAnyChecked();
        }

        private void buttonInstall_EnabledChanged(object sender, EventArgs e)
        {
            // Runs on every change of Enabled, so the border colour tracks both
            // SetInstallationDetailsPanel and the Customize handler.
            buttonInstall.FlatAppearance.BorderColor = buttonInstall.Enabled
                ? SystemColors.ControlText
                : SystemColors.ControlLight;
        }

        private void buttonSettings_Click(object sender, EventArgs e)
        {
            SettingsForm.ShowDialog();
        }

        private void tableLayoutPanel_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
            // Draws a line along the top edge of each cell. The main table has one column and two
            // rows, so lines appear above the family area and above the bottom bar.
            e.Graphics.DrawLine(linePen, e.CellBounds.Location, new Point(e.CellBounds.Right, e.CellBounds.Top));
        }

        /// <summary>
        /// Public so code outside the control can raise LanguageChanged.
        /// </summary>
        public void InvokeLanguageChanged()
        {
            LanguageChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Public so code outside the control can raise ViewUpdate.
        /// </summary>
        public void InvokeViewUpdate()
        {
            ViewUpdate?.Invoke(this, EventArgs.Empty);
        }

        #endregion

        #region Scaling

        /// <summary>
        /// Scales the settings form first, picks per-scale values in the switch and applies them
        /// together afterwards, then descends into every family and group panel. An unlisted scale
        /// uses the designer's margins and install button size and leaves the settings button size
        /// and position unchanged. Settings button offsets are relative to its location at call
        /// time. For example, at Scale150 a 24-pixel button becomes 21×21 and moves from (546, 0)
        /// to (554, 1).
        /// </summary>
        public void SetScaledSize()
        {
            SettingsForm.SetScaledSize();

            // Primary settings
            Padding marginCustomize = new();
            Size buttonInstallSize = new();
            Padding marginButtonInstall = new();
            Padding marginProductFamily = new();

            // Pre-settings
            Padding marginFlowPanelBottom = flowLayoutPanelBottom.Margin;
            // Captured before the switch because the cases derive the settings button's new size
            // and position from these values.
            int buttonSettingsWidth = buttonSettings.Size.Width;
            var buttonSettingsLocation = buttonSettings.Location;

            switch (ScalingController.ScaleDpiEnum)
            {
                case ScalingController.Scales.Scale100:
                    marginCustomize = new Padding(3, 0, 3, 6);
                    buttonInstallSize = new Size(130, 25);
                    marginButtonInstall = new Padding(3, 0, 4, 0);
                    marginProductFamily = new Padding(4, 1, 5, 0);
                    marginFlowPanelBottom = new Padding(3, 5, 10, 3);
                    buttonSettings.Location = new Point(buttonSettingsLocation.X, buttonSettingsLocation.Y + 1);
                    break;
                case ScalingController.Scales.Scale125:
                    marginCustomize = new Padding(3, 0, 3, 6);
                    buttonInstallSize = new Size(200, 27);
                    marginButtonInstall = new Padding(3, 7, 3, 0);
                    marginProductFamily = new Padding(4, 1, 5, 0);
                    buttonSettings.Size = new Size(buttonSettingsWidth, buttonSettingsWidth);
                    buttonSettings.Location = new Point(buttonSettingsLocation.X + 2, buttonSettingsLocation.Y + 1);
                    break;
                case ScalingController.Scales.Scale150:
                    marginCustomize = new Padding(3, 0, 3, 5);
                    buttonInstallSize = new Size(230, 35);
                    marginButtonInstall = new Padding(3, 16, 0, 0);
                    marginProductFamily = new Padding(4, 1, 5, 0);
                    buttonSettings.Size = new Size(buttonSettingsWidth - 3, buttonSettingsWidth - 3);
                    buttonSettings.Location = new Point(buttonSettingsLocation.X + 8, buttonSettingsLocation.Y + 1);
                    break;
                case ScalingController.Scales.Scale200:
                    marginCustomize = new Padding(3, 0, 3, 4);
                    buttonInstallSize = new Size(280, 40);
                    marginButtonInstall = new Padding(3, 16, 0, 0);
                    marginProductFamily = new Padding(6, 1, 8, 0);
                    buttonSettings.Size = new Size(buttonSettingsWidth - 6, buttonSettingsWidth - 6);
                    buttonSettings.Location = new Point(buttonSettingsLocation.X + 14, buttonSettingsLocation.Y + 1);
                    break;

                case ScalingController.Scales.Scale250:
                    marginCustomize = new Padding(3, 0, 3, 7);
                    buttonInstallSize = new Size(300, 40);
                    marginButtonInstall = new Padding(3, 20, 0, 0);
                    marginProductFamily = new Padding(9, 1, 10, 0);
                    buttonSettings.Size = new Size(buttonSettingsWidth - 9, buttonSettingsWidth - 9);
                    buttonSettings.Location = new Point(buttonSettingsLocation.X + 20, buttonSettingsLocation.Y + 1);
                    break;

                default:
                    marginCustomize = new Padding(3, 0, 3, 7);
                    buttonInstallSize = new Size(130, 25);
                    marginButtonInstall = new Padding(3, 0, 5, 0);
                    marginProductFamily = new Padding(0, 0, 7, 0);
                    break;
            }

            // Replaced at every scale, including the default one.
            buttonSettings.Image = GetImageSettingsButton();
            linkLabelCustomize.Margin = marginCustomize;
            buttonInstall.Size = buttonInstallSize;
            buttonInstall.Margin = marginButtonInstall;
            tableLayoutPanelProductFamilies.Margin = marginProductFamily;
            flowLayoutPanelBottom.Margin = marginFlowPanelBottom;

            // The type check skips the filler panel added by CreateProductFamilyPanels.
            for (int i = 0; i < tableLayoutPanelProductFamilies.Controls.Count; i++)
            {
                if (tableLayoutPanelProductFamilies.Controls[i] is ProductFamilyPanel productFamilyPanel)
                {
                    productFamilyPanel.SetScaledSize();

                    foreach (var productGroupPanel in productFamilyPanel.GetProductGroupPanels())
                    {
                        productGroupPanel.SetScaledSize();
                    }
                }
            }
        }
        /// <summary>
        /// Sums vertical space that hidden group panels would have taken: the table's top margin
        /// and padding, each family's top padding, and for each hidden group its height, top
        /// padding and usually its bottom margin. A family with every group hidden also adds its
        /// label height. Example: one family with padding 0, table margin top 1, and one hidden
        /// group 60 high with bottom margin 3 gives 1 + 60 + 3 = 64 at Scale125, but 61 at
        /// Scale100.
        /// </summary>
        public int GetSizeDifference()
        {
            int size = 0;

            size += tableLayoutPanelProductFamilies.Margin.Top;
            size += tableLayoutPanelProductFamilies.Padding.Top;

            for (int i = 0; i < tableLayoutPanelProductFamilies.Controls.Count; i++)
            {
                if (tableLayoutPanelProductFamilies.Controls[i] is ProductFamilyPanel productFamilyPanel)
                {
                    size += productFamilyPanel.Padding.Top;

                    var productGroupPanels = productFamilyPanel.GetProductGroupPanels();

                    bool allHidden = productGroupPanels.All(p => !p.Visible);

                    if (allHidden) size += productFamilyPanel.GetLabelGroupNameHeight();

                    foreach (var productGroupPanel in productGroupPanels)
                    {
                        if (!productGroupPanel.Visible)
                        {
                            size += productGroupPanel.Height;
                            // At Scale100 the bottom margin is counted only when the whole family
                            // is hidden.
                            size += ScalingController.ScaleDpiEnum == ScalingController.Scales.Scale100 && !allHidden ? 0 : productGroupPanel.Margin.Bottom;
                            size += productGroupPanel.Padding.Top;
                        }
                    }
                }
            }

            return size;
        }

        /// <summary>
        /// Builds a resource name such as "settings_32" from the scale. The as cast yields null if
        /// that resource is missing or is not an Image. The default "_24" is the same image the
        /// designer assigns.
        /// </summary>
        private Image GetImageSettingsButton()
        {
            string scaleString;
            switch (ScalingController.ScaleDpiEnum)
            {
                case ScalingController.Scales.Scale100:
                    scaleString = "_20";
                    break;
                case ScalingController.Scales.Scale125:
                    scaleString = "_24";
                    break;
                case ScalingController.Scales.Scale150:
                    scaleString = "_24";
                    break;
                case ScalingController.Scales.Scale200:
                    scaleString = "_32";
                    break;
                case ScalingController.Scales.Scale250:
                    scaleString = "_32";
                    break;
                default:
                    scaleString = "_24";
                    break;
            }
            return Properties.Resources.ResourceManager.GetObject("settings" + scaleString) as Image;
        }

        #endregion

        #region Helper Methods

        /// <summary>
        /// The panel's Text is the family name in the current language, and this is the key
        /// UpdateProductGroupPanels matches against.
        /// </summary>
        private ProductFamilyPanel CreateProductFamilyPanel(ProductFamily productFamily)
        {
            var productFamilyPanel = new ProductFamilyPanel
            {
                Text = productFamily.Name[LanguageController.CurrentLanguage],
                Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right
            };

            foreach (var productGroup in productFamily.ProductGroups)
            {
                productFamilyPanel.AddProduct(CreateProductGroupPanel(productGroup));
            }

            return productFamilyPanel;
        }

        private ProductGroupPanel CreateProductGroupPanel(ProductGroup productGroup)
        {
            // ProductGroupName is likewise the group-level match key for UpdateProductGroupPanels.
            var productGroupPanel = new ProductGroupPanel
            {
                ProductGroupName = productGroup.Name[LanguageController.CurrentLanguage],
                ProductGroupDescription = productGroup.Description[LanguageController.CurrentLanguage],
                Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right,
                StatusLabelColor = ToStatusLabelColor(productGroup.GetInstallationStatusType()),
                StatusLabelText = LanguageController.InstallationStatusTranslations(productGroup),
                InstallationStatusType = productGroup.GetInstallationStatusType()
            };

            // Subscribing before Checked is assigned means any CheckedChanged raised by that
            // assignment is already forwarded as ProductGroupCheckedChanged.
            productGroupPanel.CheckedChanged += ProductGroupPanel_CheckedChanged;
            var allEnabledUnchecked = productGroup.AllEnabledUnchecked();
            // The group shows as checked unless every enabled product in it is unchecked.
            productGroupPanel.Checked = !allEnabledUnchecked;

            return productGroupPanel;
        }

        /// <summary>
        /// Up to date maps to green, update available to orange and missing prerequisites to grey;
        /// every other status falls through to black.
        /// </summary>
        private static StatusLabelColor ToStatusLabelColor(InstallationStatusType installationStatusType) => installationStatusType switch
        {
            InstallationStatusType.UpToDate => StatusLabelColor.Green,
            InstallationStatusType.UpdateAvailable => StatusLabelColor.Orange,
            InstallationStatusType.PrerequisitesNotInstalled => StatusLabelColor.Grey,
            _ => StatusLabelColor.Black
        };

        #endregion
    }
}
