using BI.View.WinForms.ProgressView;
using BI.View.WinForms.StartView;

namespace BI.View.WinForms;

partial class MainForm
{
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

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

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
        startPanel = new StartPanel();
        progressPanel = new ProgressPanel();
        linkLabelNeedHelp = new LinkLabel();
        SuspendLayout();
        // 
        // startPanel
        // 
        startPanel.AutoSize = true;
        startPanel.BackColor = SystemColors.ControlLightLight;
        startPanel.Dock = DockStyle.Fill;
        startPanel.Location = new Point(0, 0);
        startPanel.Margin = new Padding(0);
        startPanel.Name = "startPanel";
        startPanel.Size = new Size(484, 741);
        startPanel.TabIndex = 0;
        // 
        // progressPanel
        // 
        progressPanel.BackColor = SystemColors.ControlLightLight;
        progressPanel.Dock = DockStyle.Fill;
        progressPanel.Location = new Point(0, 0);
        progressPanel.Margin = new Padding(0);
        progressPanel.Name = "progressPanel";
        progressPanel.Size = new Size(484, 741);
        progressPanel.TabIndex = 1;
        progressPanel.Visible = false;
        // 
        // linkLabelNeedHelp
        // 
        linkLabelNeedHelp.ActiveLinkColor = SystemColors.ControlText;
        linkLabelNeedHelp.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        linkLabelNeedHelp.AutoSize = true;
        linkLabelNeedHelp.LinkBehavior = LinkBehavior.NeverUnderline;
        linkLabelNeedHelp.LinkColor = Color.FromArgb(78, 147, 216);
        linkLabelNeedHelp.Location = new Point(10, 708);
        linkLabelNeedHelp.Margin = new Padding(3, 0, 3, 7);
        linkLabelNeedHelp.Name = "linkLabelNeedHelp";
        linkLabelNeedHelp.Size = new Size(66, 15);
        linkLabelNeedHelp.TabIndex = 12;
        linkLabelNeedHelp.TabStop = true;
        linkLabelNeedHelp.Text = "Need help?";
        linkLabelNeedHelp.LinkClicked += linkLabelNeedHelp_LinkClicked;
        // 
        // MainForm
        // 
        AutoScaleDimensions = new SizeF(7F, 15F);
        AutoScaleMode = AutoScaleMode.Font;
        BackColor = SystemColors.ControlLightLight;
        ClientSize = new Size(484, 741);
        Controls.Add(linkLabelNeedHelp);
        Controls.Add(startPanel);
        Controls.Add(progressPanel);
        DoubleBuffered = true;
        FormBorderStyle = FormBorderStyle.FixedSingle;
        Icon = (Icon)resources.GetObject("$this.Icon");
        Margin = new Padding(4, 3, 4, 3);
        MaximizeBox = false;
        MaximumSize = new Size(500, 780);
        MinimizeBox = false;
        MinimumSize = new Size(500, 780);
        Name = "MainForm";
        StartPosition = FormStartPosition.CenterScreen;
        Text = "JaltaTra Installer";
        Load += MainForm_Load;
        Shown += MainForm_Shown;
        ResumeLayout(false);
        PerformLayout();
    }

    #endregion

    private StartPanel startPanel;
    private ProgressPanel progressPanel;
    private LinkLabel linkLabelNeedHelp;
}
