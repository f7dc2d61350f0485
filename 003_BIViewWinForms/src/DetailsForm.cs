namespace BI.View.WinForms
{
    using BI.View.WinForms.StartView;

    /// <summary>
    /// Details form.
    /// </summary>
    public partial class DetailsForm : Form
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DetailsForm"/> class.
        /// </summary>
        public DetailsForm()
        {
            InitializeComponent();
        }

        /// <inheritdoc/>
        protected override CreateParams CreateParams
        {
            get
            {
                // Windows Forms reads this whenever the window handle is created, so the extra
                // class style also applies to a recreated handle.
                CreateParams handleParams = base.CreateParams;

                // Disables the close button of the form.
                handleParams.ClassStyle |= 0x200;

                return handleParams;
            }
        }

        /// <summary>
        /// Gets the top panel.
        /// </summary>
        public InstallationDetailsPanel InstallationDetailsPanel => installationDetailsPanel;
    }
}
