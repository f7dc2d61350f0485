using BI.Controller;
using BI.Model;
using BI.View.WinForms.ProgressView;
using BI.View.WinForms.StartView;
using System.Diagnostics;
using static BI.Controller.ScalingController;

namespace BI.View.WinForms;

/// <summary>
/// Main form for the HighScale application installer.
/// Manages the display and interaction between the start and progress panels,
/// handles language changes, and provides dynamic UI scaling for different display resolutions.
/// </summary>
public partial class MainForm : Form
{
    /// <summary>
    /// Initial size of the start view. MainForm_Shown overwrites it with the scaled size, and the
    /// Back button restores whatever value it holds then.
    /// </summary>
    private Size startDialogSize;
    private Size progressDialogSize;

    /// <summary>
    /// Initializes a new instance of the MainForm class.
    /// Sets up the form configuration, DPI scaling, and initializes the primary dialog sizes.
    /// </summary>
    public MainForm()
    {
        // Determine the DPI scale of the screen
        GetFormScale(Handle);

        // Initialize the UI components
        InitializeComponent();

        // This matches the designer's MinimumSize and MaximumSize. It only applies until
        // MainForm_Shown rescales the form.
        startDialogSize = new(500, 780);
        progressDialogSize = new(436, 439);

        // Minimum and maximum are set to the same value, which fixes the start view at exactly
        // this size.
        SetFormSize(startDialogSize);
    }

    protected override CreateParams CreateParams
    {
        get
        {
            // Enable double-buffering for smoother UI rendering
            CreateParams createParams = base.CreateParams;
            // WS_EX_COMPOSITED makes Windows paint the form and all its child controls together in
            // one buffered pass. This reduces flicker when the two full-size panels are swapped.
            createParams.ExStyle |= 0x02000000; // WS_EX_COMPOSITED
            return createParams;
        }
    }

    /// <summary>
    /// Gets the start panel component of the form.
    /// </summary>
    public StartPanel StartPanel
    {
        get
        {
            return startPanel;
        }
    }

    /// <summary>
    /// Gets the progress panel component of the form.
    /// </summary>
    public ProgressPanel ProgressPanel
    {
        get
        {
            return progressPanel;
        }
    }

    /// <summary>
    /// Event handler for the form's Load event.
    /// Sets up event delegates between panels and initializes language settings from the registry.
    /// </summary>
    /// <param name="sender">The object that raised the event.</param>
    /// <param name="e">The event data.</param>
    private void MainForm_Load(object sender, EventArgs e)
    {
        // Set up event handlers between panels
        startPanel.InstallButtonClicked += StartPanel_InstallButtonClicked;
        progressPanel.BackButtonClicked += ProgressPanel_BackButtonClicked;

        // Connect language change event and initialize with saved language
        StartPanel.SettingsForm.ComboBoxLanguage.SelectedIndexChanged += comboBoxLanguage_SelectedIndexChanged;
        // The handler is subscribed before this assignment. The combobox starts at index -1, so
        // setting a stored index fires the handler, which applies the language and writes it back
        // to the registry. The value must be a valid item index or -1; otherwise the ComboBox
        // throws.
        StartPanel.SettingsForm.ComboBoxLanguage.SelectedIndex = RegistryController.GetLanguage();
    }

    /// <summary>
    /// Event handler for the Start Panel's Install button click event.
    /// Switches from the start panel to the progress panel and initiates the installation process.
    /// </summary>
    /// <param name="args">Event arguments containing information about the click event.</param>
    private void StartPanel_InstallButtonClicked(EventArgs args)
    {
        // Layout is suspended so that the resize and both visibility changes are laid out once,
        // together.
        SuspendLayout();

        // Start the installation with the selected installation path
        progressPanel.InvokeInstallationStarted(startPanel.SettingsForm.GetZoomInstallationPath());

        // Adjust the form size for the progress view
        SetFormSize(progressDialogSize);

        // Hide the start panel and help link
        linkLabelNeedHelp.Visible = false;
        // Both panels use Dock.Fill and fill the same area, so exactly one of them may be visible
        // at a time.
        startPanel.Visible = false;

        // Show the progress panel
        progressPanel.Visible = true;

        ResumeLayout();
    }

    /// <summary>
    /// Event handler for the Progress Panel's Back button click event.
    /// Switches from the progress panel back to the start panel.
    /// </summary>
    /// <param name="args">Event arguments containing information about the click event.</param>
    private void ProgressPanel_BackButtonClicked(EventArgs args)
    {
        // startDialogSize holds the DPI-scaled size by now, not the 500x780 from the constructor.
        SuspendLayout();

        // Restore the original form size for the start view
        SetFormSize(startDialogSize);

        // Hide the progress panel and show the start panel elements
        progressPanel.Visible = false;
        linkLabelNeedHelp.Visible = true;
        startPanel.Visible = true;

        // Refresh the start panel UI
        startPanel.InvokeViewUpdate();

        ResumeLayout();
    }

    /// <summary>
    /// Event handler for language selection changes in the combobox.
    /// Updates the application language and refreshes all UI components with the new language.
    /// </summary>
    /// <param name="sender">The object that raised the event (the language combobox).</param>
    /// <param name="e">Event arguments containing information about the selection change event.</param>
    private void comboBoxLanguage_SelectedIndexChanged(object? sender, EventArgs e)
    {
        // Get the selected language from the combobox
        if (sender is not ComboBox comboBox)
        {
            // This returns before SuspendLayout, so an early exit never leaves layout suspended.
            return;
        }

        SuspendLayout();

        // Update the current language based on selection
        LanguageController.CurrentLanguage = comboBox.SelectedItem.ToString()!.StringToLangugeType();

        // Store the current language in the registry for persistent settings
        RegistryController.SetLanguage(LanguageController.CurrentLanguage);

        // Update all UI elements with the new language
        startPanel.InvokeLanguageChanged();
        progressPanel.InvokeLanguageChanged();
        // The help link belongs to the form rather than to either panel, so its text is refreshed
        // here.
        linkLabelNeedHelp.Text = LanguageController.NeedHelp[LanguageController.CurrentLanguage];

        ResumeLayout();
    }

    /// <summary>
    /// Event handler for the form's Shown event, which occurs after the form is fully displayed.
    /// Scales the form size based on the screen DPI and updates all panels accordingly.
    /// </summary>
    /// <param name="sender">The object that raised the event.</param>
    /// <param name="e">The event data.</param>
    private void MainForm_Shown(object sender, EventArgs e)
    {
        // Apply DPI scaling to the form based on the screen resolution
        SetScaledSize(0);

        // Scale all child panels to match
        startPanel.SetScaledSize();
        // The order matters. The first call sizes the form and moves the help link before the
        // panels scale. The second call uses the height the start panel reports as needed. It
        // passes a difference, so the link offsets are skipped on that call.
        progressPanel.SetScaledSize();

        // Adjust form size to accommodate the buttons in the start panel
        SetScaledSize(startPanel.GetSizeDifference());
    }

    /// <summary>
    /// Event handler for the Need Help link click.
    /// Opens the appropriate help website based on the currently selected language.
    /// </summary>
    /// <param name="sender">The object that raised the event.</param>
    /// <param name="e">The event data containing the link clicked.</param>
    private void linkLabelNeedHelp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        // Select the appropriate help URL based on current language
        string needHelpUrl = LanguageController.CurrentLanguage switch
        {
            LanguageType.German => Properties.Resources.NeedHelpDe,
            LanguageType.English => Properties.Resources.NeedHelpEn,
            LanguageType.Spanish => Properties.Resources.NeedHelpEs,
            LanguageType.French => Properties.Resources.NeedHelpFr,
            LanguageType.Dutch => Properties.Resources.NeedHelpNl,
            LanguageType.Portugese => Properties.Resources.NeedHelpPt,
            LanguageType.Japanese => Properties.Resources.NeedHelpJa,
            _ => Properties.Resources.NeedHelpEn
        };

        // Launch the help URL using the default web browser
        // This opens the system's default web browser to the help page
        Process.Start(
            new ProcessStartInfo(Properties.Resources.Cmd, "/c start " + needHelpUrl)
            {
                CreateNoWindow = true      // Don't show a command window while redirecting to URL
            });
    }

    /// <summary>
    /// Sets the form size and UI element positioning based on DPI scaling factors.
    /// Different scaling parameters are applied for various display resolutions.
    /// </summary>
    /// <param name="difference">
    /// Optional height difference to account for additional UI elements.
    /// Typically used when the start panel has buttons that affect the total height.
    /// </param>
    private void SetScaledSize(int difference)
    {
        // Initialize offset values for UI element positioning
        int linkLabelRightOffset = 0;
        int linkLabelBottomOffset = 0;

        // Apply dimension adjustments based on different screen DPI scales
        switch (ScaleDpiEnum)
        {
            // For example, at 150% with a difference of 40, the start view becomes 657 wide by 854
            // - 40 + 110 = 924 high.
            case Scales.Scale125:
                startDialogSize = new(550, 715 - difference + 100);
                progressDialogSize = new(600, 439);
                linkLabelRightOffset = 0;
                linkLabelBottomOffset = 3;
                break;
            case Scales.Scale150:
                startDialogSize = new(657, 854 - difference + 110);
                progressDialogSize = new(700, 548);
                linkLabelRightOffset = -3;
                linkLabelBottomOffset = -5;
                break;
            case Scales.Scale175:
                startDialogSize = new(770, 1002 - difference + 105);
                progressDialogSize = new(850, 658);
                linkLabelRightOffset = -7;
                linkLabelBottomOffset = -14;
                break;
            case Scales.Scale200:
                startDialogSize = new(857, 1115 - difference + 100);
                progressDialogSize = new(975, 768);
                linkLabelRightOffset = -10;
                linkLabelBottomOffset = -20;
                break;
            case Scales.Scale225:
                startDialogSize = new(973, 1265 - difference + 100);
                progressDialogSize = new(1100, 878);
                linkLabelRightOffset = -9;
                linkLabelBottomOffset = -24;
                break;
            // This covers 100% and any scale not listed above, which all get the 100% sizes. Even
            // here the width is 550, not the constructor's 500.
            default: // Default 100%
                startDialogSize = new(550, 715 - difference);
                progressDialogSize = new(600, 439);
                linkLabelRightOffset = 0;
                linkLabelBottomOffset = 0;
                break;
        }

        // Apply the position offsets to the help link when size difference is zero
        // This happens when initializing the form before panel sizes are determined
        if (difference == 0)
        {
            // Adjust the Need Help link position based on DPI scale
            Point p = linkLabelNeedHelp.Location;
            // Offsets are added to the current position rather than set absolutely. Each call with
            // a zero difference therefore shifts the link again.
            linkLabelNeedHelp.Location = new Point(p.X + linkLabelRightOffset, p.Y + linkLabelBottomOffset);
        }

        // Apply the calculated form size
        SetFormSize(startDialogSize);
    }

    /// <summary>
    /// Sets the minimum and maximum size constraints for the form.
    /// </summary>
    /// <param name="value">The size to set as both minimum and maximum.</param>
    private void SetFormSize(Size value)
    {
        // Equal bounds lock the size. If the new minimum exceeds the old maximum, WinForms raises
        // the maximum to match, so growing and shrinking both end with min == max. The form is
        // resized to fit within the new bounds.
        MinimumSize = value;
        MaximumSize = value;
    }
}
