using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BI.View.WinForms.StartView;

/// <summary>
/// User control that shows a small label that can be used to show a status, with different colors, font styles and sizes.
/// </summary>
public partial class StatusLabel : UserControl
{
    private StatusLabelColor color;
    private bool bold;
    private bool highlighted;
    private bool labelChecked;

    /// <summary>
    /// Label control
    /// </summary>
    public Label LabelControl => label;

    /// <summary>
    /// Default constructor
    /// </summary>
    public StatusLabel()
    {
        InitializeComponent();

        // These set only the fields. The colour reaches label.ForeColor only once LabelColor is
        // assigned. Bold matches the designer's bold label font.
        color = StatusLabelColor.Black;
        bold = true;
    }

    /// <summary>
    /// Status label text.
    /// </summary>
    [Description("Status label text.")]
    [Category("Appearance")]
    [DefaultValue("Status label")]
    [Browsable(true)]
    public override string Text
    {
        get => label.Text;
        set
        {
            label.Text = value;
            // Update paints the changed label at once instead of waiting for the message loop.
            label.Update();
        }
    }

    /// <summary>
    /// Status label color.
    /// </summary>
    [Description("Status label color.")]
    [Category("Appearance")]
    [Browsable(true)]
    public StatusLabelColor LabelColor
    {
        get => color;
        set
        {
            color = value;
            label.ForeColor = TextColor();
            label.Update();
        }
    }

    /// <summary>
    /// Status label font style is bold.
    /// </summary>
    [Description("Status label font style is bold.")]
    [Category("Appearance")]
    [Browsable(true)]
    [DefaultValue(true)]
    public bool LabelFontStyleBold
    {
        get => bold;
        set
        {
            bold = value;
            // Copying label.Font keeps its family and size and changes only the style.
            var font = new Font(label.Font, bold ? FontStyle.Bold : FontStyle.Regular);
            label.Font = font;
            label.Update();
        }
    }

    /// <summary>
    /// Status label font size
    /// </summary>
    [Description("Status label font size")]
    [Category("Appearance")]
    [Browsable(true)]
    [DefaultValue(8.25)]
    public float LabelFontSize
    {
        get => label.Font.Size;
        set
        {
            // The font is rebuilt with the family fixed to Segoe UI and the style taken from the
            // bold field, so the current bold setting carries over.
            label.Font = new Font("Segoe UI", value, bold ? FontStyle.Bold : FontStyle.Regular);
            label.Update();
        }
    }

    /// <summary>
    /// Status label highlighted state.
    /// </summary>
    [Description("Status label highlighted state.")]
    [Category("Appearance")]
    [DefaultValue(false)]
    [Browsable(true)]
    public bool Highlighted
    {
        get => highlighted;
        set
        {
            if (value == highlighted) return;

            highlighted = value;

            SetHighlightedStyle();

            Update();
        }
    }

    /// <summary>
    /// Status label checked state.
    /// </summary>
    [Description("Status label checked state.")]
    [Category("Appearance")]
    [DefaultValue(false)]
    [Browsable(true)]
    public bool Checked
    {
        get => labelChecked;
        set
        {
            // An unchanged value returns early, so assigning false when already false does not
            // repaint or reset a background left by Highlighted.
            if (value == labelChecked) return;

            labelChecked = value;

            SetCheckedStyle();

            Update();
        }
    }

    /// <summary>
    /// Get the label color depending on the status
    /// </summary>
    private Color TextColor() =>
        color switch
        {
            StatusLabelColor.Green => Color.FromArgb(19, 162, 19),
            StatusLabelColor.Grey => Color.FromArgb(204, 204, 204),
            StatusLabelColor.Red => Color.FromArgb(255, 62, 62),
            StatusLabelColor.Black => Color.Black,
            StatusLabelColor.Orange => Color.SandyBrown,
            _ => Color.Black
        };

    /// <summary>
    /// Set the color fill on the label when it is highlighted.
    /// </summary>
    private void SetHighlightedStyle()
    {
        var backgroundColor = highlighted
            ? Color.FromArgb(230, 247, 253)
            : Color.White;

        label.BackColor = backgroundColor;
        // The control is painted too, because the label sits at 1,1 and the control's edge shows
        // around it.
        BackColor       = backgroundColor;
    }

    /// <summary>
    /// Highlighted and Checked both write the same two background colours, so whichever setter ran
    /// last decides the look. Clearing either one sets white even if the other is still true.
    /// </summary>
    private void SetCheckedStyle()
    {
        var backgroundColor = labelChecked
            ? Color.FromArgb(199, 232, 245)
            : Color.White;

        label.BackColor = backgroundColor;
        BackColor       = backgroundColor;
    }
}
