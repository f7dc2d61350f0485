using System.ComponentModel;

namespace BI.View.WinForms.StartView;

public partial class StatusLabel
{
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private IContainer components = null;

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        label = new System.Windows.Forms.Label();
        SuspendLayout();
        // 
        // label
        // 
        label.AutoSize = true;
        label.BackColor = System.Drawing.Color.White;
        label.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
        label.Location = new System.Drawing.Point(1, 1);
        label.Name = "label";
        label.Size = new System.Drawing.Size(70, 13);
        label.TabIndex = 0;
        label.Text = "Status Label";
        // 
        // StatusLabel
        // 
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
        AutoSize = true;
        BackColor = System.Drawing.Color.White;
        Controls.Add(label);
        DoubleBuffered = true;
        Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        Name = "StatusLabel";
        Size = new System.Drawing.Size(150, 14);
        ResumeLayout(false);
        PerformLayout();

    }

    #endregion

    private System.Windows.Forms.Label label;
}
