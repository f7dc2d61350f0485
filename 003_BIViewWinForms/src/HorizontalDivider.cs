namespace BI.View.WinForms
{
    using BI.Controller;
    using System.ComponentModel;

    /// <summary>
    /// Horizontal divider.
    /// </summary>
    public partial class HorizontalDivider : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="HorizontalDivider"/> class.
        /// </summary>
        public HorizontalDivider()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Gets or sets the divider text.
        /// </summary>
        [Category("Appearance")]
        [Description("Divider text."), DefaultValue("Divider text")]
        [Browsable(true)]
        public string DividerText
        {
            get { return labelText.Text; }
            set { labelText.Text = value; }
        }

        /// <summary>
        /// Sets the scaled size according to the multiplier.
        /// </summary>
        public void SetScaledSize()
        {
            // The height is used as the line's top margin, which moves the line down within the
            // row to sit beside the text. Unlisted scales keep the designer's value of 7.
            int height = ScalingController.ScaleDpiEnum switch
            {
                ScalingController.Scales.Scale100 => 7,
                ScalingController.Scales.Scale125 => 10,
                ScalingController.Scales.Scale150 => 12,
                ScalingController.Scales.Scale175 => 14,
                ScalingController.Scales.Scale200 => 16,
                _ => 7,
            };

            // The line is reset to 1 pixel high so it stays a thin rule after scaling. Its width
            // is left to the anchoring.
            labelLine.Size = new Size(labelLine.Size.Width, 1);
            labelLine.Margin = new Padding(3, height, 3, 0);
        }
    }
}
