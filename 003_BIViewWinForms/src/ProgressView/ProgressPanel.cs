/*
 * Shows a banner image above two progress bars, one for downloading and one for installing
 * products, with Cancel, Back and Finish buttons. Callers drive it through the IProgressView
 * methods: InitialState resets it and shows only Cancel, the two progress setters update bars and
 * labels, and then either CancellingInProgress followed by CancellingFinished, or FinalState
 * alone, swaps Cancel for Back and Finish. User actions go back out as events: Cancel raises
 * ProgressCanceled, Back raises BackButtonClicked, and Finish closes the hosting form.
 * ChangeLanguage sets the button texts, the banner image and the banner's link. SetScaledSize
 * resizes and repositions the buttons for the current DPI scale.
 */
namespace BI.View.WinForms.ProgressView;

using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Controller;
using Controller.Interfaces;
using Model;
using Properties;

/// <summary>
/// Progress Panel GUI
/// </summary>
public class ProgressPanel : UserControl, IProgressView
{
    /// <summary>
    /// Target passed to the shell when the banner is clicked; only ChangeLanguage assigns it, so it
    /// stays null until that method has run once.
    /// </summary>
    private string url;

    private IContainer components;

    private ProgressBar progressBarDownload;

    private ProgressBar progressBarInstallation;

    private Label labelDownloadStatus;

    private Label labelDownloadProgress;

    private Label labelInstallationProgress;

    private Label labelInstallationStatus;

    private Label labelProductName;

    private Button buttonCancel;

    private Button buttonFinish;

    private Button buttonBack;

    private Panel panelBottom;

    private PictureBox pictureBoxBanner;

    /// <summary>
    /// Initializes a new instance of the <see cref="ProgressPanel"/> class.
    /// </summary>
    public ProgressPanel() => this.InitializeComponent();

    /// <summary>
    /// Internal, so only code in this assembly can subscribe; it is raised with EventArgs.Empty
    /// from the Back button.
    /// </summary>
    internal event OnBackButtonClickedDelegate BackButtonClicked;

    internal delegate void OnBackButtonClickedDelegate(EventArgs args);

    /// <inheritdoc/>
    public event EventHandler<InstallationStartedEventsArgs> InstallationStarted;

    /// <inheritdoc/>
    public event EventHandler ProgressCanceled;

    /// <inheritdoc/>
    public event EventHandler LanguageChanged;

    /// <inheritdoc/>
    public void SetDownloadProgressChanged(int progressPercentage, string productName, int current, int total)
    {
        // ProgressBar.Value throws ArgumentOutOfRangeException outside Minimum..Maximum, which
        // here keep the default 0 to 100, so the percentage must lie in that range.
        this.progressBarDownload.Value = progressPercentage;
        // For example, 42 gives "42 %" with a space, while InitialState writes "0%" without one.
        this.labelDownloadProgress.Text = progressPercentage + " %";
        // The download row shows only the counts, such as current 3 and total 12 passed as "3" and
        // "12"; the product name is shown only by the installation row.
        this.labelDownloadStatus.Text = LanguageController.DownloadingProductTranslations(
            current.ToString(),
            total.ToString());
    }

    /// <inheritdoc/>
    public void SetInstallationProgressChanged(int progressPercentage, string productName, int current, int total)
    {
        this.progressBarInstallation.Value = progressPercentage;
        this.labelInstallationProgress.Text = progressPercentage + " %";
        // The cancel methods later reuse this label for their status messages.
        this.labelProductName.Text = productName;
        this.labelInstallationStatus.Text = LanguageController.InstallingProductTranslations(
            current.ToString(),
            total.ToString());
    }

    /// <inheritdoc/>
    public void InitialState()
    {
        this.labelDownloadProgress.Text = "0%";
        this.labelInstallationProgress.Text = "0%";
        this.labelInstallationStatus.Text = string.Empty;
        this.labelProductName.Text = string.Empty;
        this.progressBarDownload.Value = 0;
        this.progressBarInstallation.Value = 0;

        // Cancel is re-enabled here because CancellingInProgress disables it; without this step a
        // new run would start with Cancel greyed out.
        this.buttonCancel.Enabled = true;
        this.buttonCancel.Visible = true;

        this.buttonBack.Visible = false;
        this.buttonFinish.Visible = false;
    }

    /// <inheritdoc/>
    public void CancellingInProgress()
    {
        var language = LanguageController.CurrentLanguage;

        // The translation tables are indexed by the current language and overwrite whatever
        // product name was showing.
        this.labelProductName.Text =
            LanguageController.LabelCancellingInstallationTranslations[language];
        // Disabling Cancel stops further ProgressCanceled events while cancelling, and
        // ButtonCancel_EnabledChanged greys its border.
        this.buttonCancel.Enabled = false;
    }

    /// <inheritdoc/>
    public void CancellingFinished()
    {
        var language = LanguageController.CurrentLanguage;

        this.labelProductName.Text =
            LanguageController.LabelInstallationCanceledTranslations[language];
        // Ends in the same button state as FinalState, with the cancel message kept in the product
        // name label.
        this.buttonBack.Visible = true;
        this.buttonFinish.Visible = true;
        this.buttonCancel.Visible = false;
    }

    /// <inheritdoc/>
    public void FinalState()
    {
        this.buttonCancel.Visible = false;
        this.buttonBack.Visible = true;
        this.buttonFinish.Visible = true;
    }

    /// <inheritdoc/>
    public void ChangeLanguage()
    {
        var language = LanguageController.CurrentLanguage;

        this.buttonCancel.Text = LanguageController.CancelButtonTranslations[language];
        this.buttonBack.Text =
            LanguageController.BackButtonTranslations[language];
        this.buttonFinish.Text =
            LanguageController.FinishButtonTranslations[language];

        // Any language without its own case falls back to the English banner.
        Image bannerImage = LanguageController.CurrentLanguage switch
        {
            LanguageType.German => Resources.BannerDe,
            LanguageType.English => Resources.BannerEn,
            LanguageType.Spanish => Resources.BannerEs,
            LanguageType.French => Resources.BannerFr,
            LanguageType.Dutch => Resources.BannerNl,
            LanguageType.Portugese => Resources.BannerPt,
            LanguageType.Japanese => Resources.BannerJa,
            _ => Resources.BannerEn,
        };

        this.pictureBoxBanner.Image = bannerImage;

        // The link is chosen per language in the same way, with English as the fallback.
        this.url = LanguageController.CurrentLanguage switch
        {
            LanguageType.German => Resources.JaltaTraInstallerDe,
            LanguageType.English => Resources.JaltaTraInstallerEn,
            LanguageType.Spanish => Resources.JaltaTraInstallerEs,
            LanguageType.French => Resources.JaltaTraInstallerFr,
            LanguageType.Dutch => Resources.JaltaTraInstallerNl,
            LanguageType.Portugese => Resources.JaltaTraInstallerPt,
            LanguageType.Japanese => Resources.JaltaTraInstallerJa,
            _ => Resources.JaltaTraInstallerEn,
        };
    }

    /// <inheritdoc/>
    public void HandleException(string exception)
    {
        MessageBox.Show(
            exception,
            "Error",
            MessageBoxButtons.OK,
            MessageBoxIcon.Error);
    }

    /// <inheritdoc/>
    public bool ShowWarningMessageBox(string text)
    {
        // Returns true only when the user picks Yes.
        return MessageBox.Show(text, "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes;
    }

    /// <inheritdoc/>
    public void ApplicationDoEvents() => Application.DoEvents();

    /// <summary>
    /// This handler only notifies subscribers; the cancelling itself is done by whoever handles
    /// ProgressCanceled.
    /// </summary>
    private void ButtonCancel_Click(object sender, EventArgs e) =>
        this.ProgressCanceled?.Invoke(this, EventArgs.Empty);

    private void ButtonBack_Click(object sender, EventArgs e)
    {
        if (sender is not Button)
        {
            return;
        }

        this.BackButtonClicked?.Invoke(EventArgs.Empty);
    }

    /// <summary>
    /// Does nothing when the panel is not hosted on a form.
    /// </summary>
    private void ButtonFinish_Click(object sender, EventArgs e) => this.ParentForm?.Close();

    /// <summary>
    /// The flat buttons show a dark border when enabled and a light one when disabled; the Back and
    /// Finish handlers below follow the same rule.
    /// </summary>
    private void ButtonCancel_EnabledChanged(object sender, EventArgs e) =>
        this.buttonCancel.FlatAppearance.BorderColor = this.buttonCancel.Enabled
            ? SystemColors.ControlText
            : SystemColors.ControlLight;

    private void ButtonBack_EnabledChanged(object sender, EventArgs e) =>
        this.buttonBack.FlatAppearance.BorderColor = this.buttonBack.Enabled
            ? SystemColors.ControlText
            : SystemColors.ControlLight;

    private void ButtonFinish_EnabledChanged(object sender, EventArgs e) =>
        this.buttonFinish.FlatAppearance.BorderColor = this.buttonFinish.Enabled
            ? SystemColors.ControlText
            : SystemColors.ControlLight;

    private void PictureBoxBanner_Click(object sender, EventArgs e)
    {
        try
        {
            // Runs the command resource with "/c start " plus the link, so the shell opens it with
            // its default handler; CreateNoWindow hides the console window.
            var startInfo = new ProcessStartInfo(Resources.Cmd, "/c start " + this.url) { CreateNoWindow = true };
            Process.Start(startInfo);
        }
        catch (Exception exception)
        {
            // Errors are reported in a message box, so they do not escape the click handler.
            MessageBox.Show($"{exception.Message} {Environment.NewLine} {exception.StackTrace}");
        }
    }

    /// <summary>
    /// Invocation of the InstallationStarted-event.
    /// </summary>
    /// <param name="zoomInstallationPath">Installationpath of Zoom.</param>
    public void InvokeInstallationStarted(string zoomInstallationPath)
    {
        // Wraps the path in the event arguments for subscribers.
        this.InstallationStarted?.Invoke(this, new InstallationStartedEventsArgs(zoomInstallationPath));
    }

    /// <summary>
    /// Invocation of the LanguageChanged-event.
    /// </summary>
    public void InvokeLanguageChanged()
    {
        this.LanguageChanged?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>
    /// Sets the scaled size of the controls based on DPI settings.
    /// </summary>
    public void SetScaledSize()
    {
        // These defaults apply only when the scale matches no case; they differ from the Scale100
        // case, which uses an offset of 168.
        var btnSize = new Size(75, 23);
        var widthPadOffset = 4;
        var widthPad = 4;
        switch (ScalingController.ScaleDpiEnum)
        {
            case ScalingController.Scales.Scale100:
                btnSize = new Size(75, 23);
                widthPad = 4;
                widthPadOffset = 168;
                break;
            case ScalingController.Scales.Scale125:
                btnSize = new Size(93, 27);
                widthPad = 17;
                widthPadOffset = 173;
                // The banner keeps its width and only its height grows with the scale.
                this.pictureBoxBanner.Size = new Size(this.pictureBoxBanner.Size.Width, 272);
                break;
            case ScalingController.Scales.Scale150:
                btnSize = new Size(112, 35);
                widthPad = 17;
                widthPadOffset = 211;
                this.pictureBoxBanner.Size = new Size(this.pictureBoxBanner.Size.Width, 331);
                break;
            case ScalingController.Scales.Scale175:
                btnSize = new Size(130, 40);
                widthPad = 14;
                widthPadOffset = 229;
                this.pictureBoxBanner.Size = new Size(this.pictureBoxBanner.Size.Width, 380);
                break;
            case ScalingController.Scales.Scale200:
                btnSize = new Size(150, 40);
                widthPad = 24;
                widthPadOffset = 256;
                this.pictureBoxBanner.Size = new Size(this.pictureBoxBanner.Size.Width, 430);
                break;
        }

        this.buttonCancel.Size = btnSize;
        this.buttonBack.Size = btnSize;
        this.buttonFinish.Size = btnSize;
        // The buttons are lined up starting 4 pixels to the right of the product name label.
        var xCord = this.labelProductName.Location.X + 4;

        this.buttonCancel.Location = new Point(xCord, this.buttonCancel.Location.Y);

        // At Scale100 with the label at x 92, xCord is 96, Back goes to 96 + 75 + 168 = 339, and
        // Finish goes to 339 + 75 + 4 = 418.
        this.buttonBack.Location = new Point(
            xCord + this.buttonCancel.Width + widthPadOffset,
            this.buttonBack.Location.Y);
        this.buttonFinish.Location = new Point(xCord + this.buttonCancel.Width + widthPadOffset + this.buttonBack.Width + widthPad, this.buttonFinish.Location.Y);
    }

    /// <inheritdoc/>
    protected override void Dispose(bool disposing)
    {
        // The component container is disposed only on an explicit dispose and only when it was
        // created.
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the layout: a 600 by 240 banner on top and a bottom panel at y 240 holding the bars,
    /// labels and buttons, with layout suspended until every control is added.
    /// </summary>
    private void InitializeComponent()
    {
        this.progressBarDownload = new ProgressBar();
        this.progressBarInstallation = new ProgressBar();
        this.labelDownloadStatus = new Label();
        this.labelDownloadProgress = new Label();
        this.labelInstallationProgress = new Label();
        this.labelInstallationStatus = new Label();
        this.labelProductName = new Label();
        this.buttonCancel = new Button();
        this.buttonFinish = new Button();
        this.buttonBack = new Button();
        this.panelBottom = new Panel();
        this.pictureBoxBanner = new PictureBox();
        this.panelBottom.SuspendLayout();
        ((ISupportInitialize)this.pictureBoxBanner).BeginInit();
        this.SuspendLayout();
        //
        // progressBarDownload
        //
        this.progressBarDownload.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
        this.progressBarDownload.ForeColor = Color.FromArgb(30, 124, 199);
        this.progressBarDownload.Location = new Point(132, 31);
        this.progressBarDownload.Name = "progressBarDownload";
        this.progressBarDownload.Size = new Size(377, 10);
        this.progressBarDownload.TabIndex = 0;
        //
        // progressBarInstallation
        //
        this.progressBarInstallation.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
        this.progressBarInstallation.ForeColor = Color.FromArgb(30, 124, 199);
        this.progressBarInstallation.Location = new Point(132, 72);
        this.progressBarInstallation.Name = "progressBarInstallation";
        this.progressBarInstallation.Size = new Size(377, 10);
        this.progressBarInstallation.TabIndex = 1;
        //
        // labelDownloadStatus
        //
        this.labelDownloadStatus.AutoSize = true;
        this.labelDownloadStatus.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point);
        this.labelDownloadStatus.Location = new Point(92, 10);
        this.labelDownloadStatus.Name = "labelDownloadStatus";
        this.labelDownloadStatus.Size = new Size(185, 13);
        this.labelDownloadStatus.TabIndex = 2;
        this.labelDownloadStatus.Text = "Downloading: product 1 from 12...";
        //
        // labelDownloadProgress
        //
        this.labelDownloadProgress.AutoSize = true;
        this.labelDownloadProgress.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point);
        this.labelDownloadProgress.Location = new Point(92, 28);
        this.labelDownloadProgress.Name = "labelDownloadProgress";
        this.labelDownloadProgress.Size = new Size(34, 13);
        this.labelDownloadProgress.TabIndex = 3;
        this.labelDownloadProgress.Text = "100%";
        //
        // labelInstallationProgress
        //
        this.labelInstallationProgress.AutoSize = true;
        this.labelInstallationProgress.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point);
        this.labelInstallationProgress.Location = new Point(92, 71);
        this.labelInstallationProgress.Name = "labelInstallationProgress";
        this.labelInstallationProgress.Size = new Size(34, 13);
        this.labelInstallationProgress.TabIndex = 5;
        this.labelInstallationProgress.Text = "100%";
        //
        // labelInstallationStatus
        //
        this.labelInstallationStatus.AutoSize = true;
        this.labelInstallationStatus.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point);
        this.labelInstallationStatus.Location = new Point(92, 53);
        this.labelInstallationStatus.Name = "labelInstallationStatus";
        this.labelInstallationStatus.Size = new Size(162, 13);
        this.labelInstallationStatus.TabIndex = 4;
        this.labelInstallationStatus.Text = "Installing: product 1 from 12...";
        //
        // labelProductName
        //
        this.labelProductName.AutoSize = true;
        this.labelProductName.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point);
        this.labelProductName.Location = new Point(92, 94);
        this.labelProductName.Name = "labelProductName";
        this.labelProductName.Size = new Size(78, 13);
        this.labelProductName.TabIndex = 6;
        this.labelProductName.Text = "Product name";

        //
        // buttonCancel
        //
        this.buttonCancel.FlatStyle = FlatStyle.Flat;
        this.buttonCancel.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point);
        this.buttonCancel.Location = new Point(92, 120);
        this.buttonCancel.Name = "buttonCancel";
        this.buttonCancel.Size = new Size(75, 23);
        this.buttonCancel.TabIndex = 7;
        this.buttonCancel.Text = "Cancel";
        this.buttonCancel.UseVisualStyleBackColor = true;
        this.buttonCancel.EnabledChanged += new EventHandler(this.ButtonCancel_EnabledChanged);
        this.buttonCancel.Click += new EventHandler(this.ButtonCancel_Click);
        //
        // buttonFinish
        //
        this.buttonFinish.FlatStyle = FlatStyle.Flat;
        this.buttonFinish.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point);
        this.buttonFinish.Location = new Point(254, 120);
        this.buttonFinish.Name = "buttonFinish";
        this.buttonFinish.Size = new Size(75, 23);
        this.buttonFinish.TabIndex = 8;
        this.buttonFinish.Text = "Finish";
        this.buttonFinish.UseVisualStyleBackColor = true;
        this.buttonFinish.EnabledChanged += new EventHandler(this.ButtonFinish_EnabledChanged);
        this.buttonFinish.Click += new EventHandler(this.ButtonFinish_Click);
        //
        // buttonBack
        //
        this.buttonBack.FlatStyle = FlatStyle.Flat;
        this.buttonBack.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point);
        this.buttonBack.Location = new Point(173, 120);
        this.buttonBack.Name = "buttonBack";
        this.buttonBack.Size = new Size(75, 23);
        this.buttonBack.TabIndex = 9;
        this.buttonBack.Text = "Back";
        this.buttonBack.UseVisualStyleBackColor = true;
        this.buttonBack.EnabledChanged += new EventHandler(this.ButtonBack_EnabledChanged);
        this.buttonBack.Click += new EventHandler(this.ButtonBack_Click);
        //
        // panelBottom
        //
        this.panelBottom.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
        this.panelBottom.BackColor = SystemColors.ControlLightLight;
        this.panelBottom.Controls.Add(this.labelDownloadStatus);
        this.panelBottom.Controls.Add(this.buttonBack);
        this.panelBottom.Controls.Add(this.progressBarDownload);
        this.panelBottom.Controls.Add(this.buttonFinish);
        this.panelBottom.Controls.Add(this.progressBarInstallation);
        this.panelBottom.Controls.Add(this.buttonCancel);
        this.panelBottom.Controls.Add(this.labelDownloadProgress);
        this.panelBottom.Controls.Add(this.labelProductName);
        this.panelBottom.Controls.Add(this.labelInstallationStatus);
        this.panelBottom.Controls.Add(this.labelInstallationProgress);
        this.panelBottom.Location = new Point(0, 240);
        this.panelBottom.Name = "panelBottom";
        this.panelBottom.Size = new Size(600, 157);
        this.panelBottom.TabIndex = 10;
        //
        // pictureBoxBanner
        //
        this.pictureBoxBanner.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
        this.pictureBoxBanner.Cursor = Cursors.Hand;
        this.pictureBoxBanner.Image = Resources.BannerEn;
        this.pictureBoxBanner.Location = new Point(0, 0);
        this.pictureBoxBanner.Margin = new Padding(0);
        this.pictureBoxBanner.Name = "pictureBoxBanner";
        this.pictureBoxBanner.Size = new Size(600, 240);
        this.pictureBoxBanner.SizeMode = PictureBoxSizeMode.StretchImage;
        this.pictureBoxBanner.TabIndex = 11;
        this.pictureBoxBanner.TabStop = false;
        this.pictureBoxBanner.Click += new EventHandler(this.PictureBoxBanner_Click);
        //
        // ProgressPanel
        //
        this.AutoScaleMode = AutoScaleMode.Inherit;
        this.BackColor = SystemColors.ControlLightLight;
        this.Controls.Add(this.pictureBoxBanner);
        this.Controls.Add(this.panelBottom);
        this.DoubleBuffered = true;
        this.Margin = new Padding(0);
        this.Name = "ProgressPanel";
        this.Size = new Size(600, 400);
        this.panelBottom.ResumeLayout(false);
        this.panelBottom.PerformLayout();
        ((ISupportInitialize)this.pictureBoxBanner).EndInit();
        this.ResumeLayout(false);
    }
}
