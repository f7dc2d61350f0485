namespace BI.View.WinForms.StartView
{
    /// <summary>
    /// Color enum.
    /// </summary>
    public enum StatusLabelColor
    {
        /// <summary>
        /// Green.
        /// </summary>
        Green,

        /// <summary>
        /// Red.
        /// </summary>
        Red,

        /// <summary>
        /// Grey.
        /// </summary>
        Grey,

        /// <summary>
        /// Black.
        /// </summary>
        Black,

        /// <summary>
        /// Orange.
        /// </summary>
        Orange,
    }
}
