/*
 * The About dialog: after construction, ChangeLanguage fills every visible text from
 * LanguageController tables keyed by the current language and recenters each label horizontally,
 * SetScaledSize swaps the logo bitmap for the current DPI scale, and clicking the terms link opens
 * the terms page for the current language. Both public methods read static controller state at the
 * moment they are called.
 */
namespace BI.View.WinForms
{
    using BI.Controller;
    using BI.Model;
    using Properties;
    using System.Diagnostics;

    /// <summary>
    /// About form.
    /// </summary>
    public partial class AboutForm : Form
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AboutForm"/> class.
        /// </summary>
        public AboutForm()
        {
            InitializeComponent();
        }

        #region Event handlers.
        /// <summary>
        /// Terms and conditions label click event handler.
        /// </summary>
        /// <param name="sender">Sender control.</param>
        /// <param name="e">Event arguments.</param>
        private void linkLabelTerms_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Any language without its own entry, including ones added later, falls back to the
            // English terms page.
            var link = LanguageController.CurrentLanguage switch
            {
                LanguageType.German => Resources.JaltaTraTermsConditionsDe,
                LanguageType.English => Resources.JaltaTraTermsConditionsEn,
                LanguageType.Spanish => Resources.JaltaTraTermsConditionsEs,
                LanguageType.French => Resources.JaltaTraTermsConditionsFr,
                LanguageType.Dutch => Resources.JaltaTraTermsConditionsNl,
                LanguageType.Portugese => Resources.JaltaTraTermsConditionsPt,
                LanguageType.Japanese => Resources.JaltaTraTermsConditionsJa,
                _ => Resources.JaltaTraTermsConditionsEn,
            };

            // The program named by Resources.Cmd is started with "/c start" followed by the link,
            // and CreateNoWindow suppresses its console window.
            Process.Start(new ProcessStartInfo(Resources.Cmd, $"/c start {link}") { CreateNoWindow = true });
        }
        #endregion

        /// <summary>
        /// Sets the scaled size according to the multiplier.
        /// </summary>
        public void SetScaledSize()
        {
            // Scale100 and Scale125 share the 64x64 bitmap, and any unmatched scale also falls
            // back to it.
            pictureBox.Image = ScalingController.ScaleDpiEnum switch
            {
                ScalingController.Scales.Scale100 => Resources.JaltaTra_64x64,
                ScalingController.Scales.Scale125 => Resources.JaltaTra_64x64,
                ScalingController.Scales.Scale150 => Resources.JaltaTra_86x86,
                ScalingController.Scales.Scale175 => Resources.JaltaTra_100x100,
                ScalingController.Scales.Scale200 => Resources.JaltaTra_128x128,
                _ => Resources.JaltaTra_64x64,
            };
        }

        /// <summary>
        /// Changes the texts to the current language.
        /// </summary>
        public void ChangeLanguage()
        {
            var language = LanguageController.CurrentLanguage;

            Text = LanguageController.LabelAbout[language];
            // Version numbers are appended directly after the localized prefix, so any separator
            // must come from the lookup table.
            labelVersion.Text = LanguageController.LabelVersion[language] + Version.ApplicationVersion;
            labelConfigurationVersion.Text = LanguageController.LabelConfigurationVersion[language] + Version.ConfigurationVersion;
            labelCopyright.Text = LanguageController.LabelCopyright[language];
            linkLabelTerms.Text = LanguageController.LabelTerms[language];

            // Recentering must follow the text assignments, because the AutoSize labels take their
            // new widths from the new texts.
            labelVersion.Location = GetLocation(labelVersion.Location, labelVersion.Size);
            labelConfigurationVersion.Location = GetLocation(labelConfigurationVersion.Location, labelConfigurationVersion.Size);
            labelCopyright.Location = GetLocation(labelCopyright.Location, labelCopyright.Size);
            linkLabelTerms.Location = GetLocation(linkLabelTerms.Location, linkLabelTerms.Size);
        }

        /// <summary>
        /// Gets location according to the text.
        /// </summary>
        /// <param name="location">Given location.</param>
        /// <param name="size">Given size.</param>
        /// <returns>New location.</returns>
        private Point GetLocation(Point location, Size size)
        {
            // Only X changes. With a form Width of 340 and a label width of 122, integer division
            // gives 170 - 61 - 10 = 99.
            return new Point((Width / 2) - (size.Width / 2) - 10, location.Y);
        }
    }
}
