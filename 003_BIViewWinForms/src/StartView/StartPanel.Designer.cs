namespace BI.View.WinForms.StartView
{
    partial class StartPanel
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            buttonInstall = new Button();
            tableLayoutPanelProductFamilies = new TableLayoutPanel();
            flowLayoutPanelBottom = new FlowLayoutPanel();
            linkLabelCustomize = new LinkLabel();
            tableLayoutPanelMain = new TableLayoutPanel();
            buttonSettings = new Button();
            flowLayoutPanelBottom.SuspendLayout();
            tableLayoutPanelMain.SuspendLayout();
            SuspendLayout();
            // 
            // buttonInstall
            // 
            buttonInstall.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonInstall.AutoSize = true;
            buttonInstall.BackColor = Color.White;
            buttonInstall.Enabled = false;
            buttonInstall.FlatStyle = FlatStyle.Flat;
            buttonInstall.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point);
            buttonInstall.ImeMode = ImeMode.NoControl;
            buttonInstall.Location = new Point(435, 0);
            buttonInstall.Margin = new Padding(3, 0, 5, 0);
            buttonInstall.Name = "buttonInstall";
            buttonInstall.Size = new Size(130, 25);
            buttonInstall.TabIndex = 0;
            buttonInstall.Text = "Download and install";
            buttonInstall.UseVisualStyleBackColor = false;
            buttonInstall.EnabledChanged += buttonInstall_EnabledChanged;
            buttonInstall.Click += ButtonInstall_Click;
            // 
            // tableLayoutPanelProductFamilies
            // 
            tableLayoutPanelProductFamilies.ColumnCount = 1;
            tableLayoutPanelProductFamilies.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanelProductFamilies.Dock = DockStyle.Fill;
            tableLayoutPanelProductFamilies.Location = new Point(0, 0);
            tableLayoutPanelProductFamilies.Margin = new Padding(0, 0, 7, 0);
            tableLayoutPanelProductFamilies.Name = "tableLayoutPanelProductFamilies";
            tableLayoutPanelProductFamilies.RowCount = 1;
            tableLayoutPanelProductFamilies.Size = new Size(577, 477);
            tableLayoutPanelProductFamilies.TabIndex = 0;
            // 
            // flowLayoutPanelBottom
            // 
            flowLayoutPanelBottom.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            flowLayoutPanelBottom.Controls.Add(buttonInstall);
            flowLayoutPanelBottom.Controls.Add(linkLabelCustomize);
            flowLayoutPanelBottom.FlowDirection = FlowDirection.RightToLeft;
            flowLayoutPanelBottom.Location = new Point(3, 488);
            flowLayoutPanelBottom.Margin = new Padding(3, 1, 10, 3);
            flowLayoutPanelBottom.Name = "flowLayoutPanelBottom";
            flowLayoutPanelBottom.Size = new Size(570, 39);
            flowLayoutPanelBottom.TabIndex = 0;
            // 
            // linkLabelCustomize
            // 
            linkLabelCustomize.ActiveLinkColor = SystemColors.ControlText;
            linkLabelCustomize.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            linkLabelCustomize.AutoSize = true;
            linkLabelCustomize.LinkBehavior = LinkBehavior.NeverUnderline;
            linkLabelCustomize.LinkColor = Color.FromArgb(78, 147, 216);
            linkLabelCustomize.Location = new Point(366, 3);
            linkLabelCustomize.Margin = new Padding(3, 0, 3, 7);
            linkLabelCustomize.Name = "linkLabelCustomize";
            linkLabelCustomize.Size = new Size(63, 15);
            linkLabelCustomize.TabIndex = 11;
            linkLabelCustomize.TabStop = true;
            linkLabelCustomize.Text = "Customize";
            linkLabelCustomize.LinkClicked += linkLabelCustomize_LinkClicked;
            // 
            // tableLayoutPanelMain
            // 
            tableLayoutPanelMain.ColumnCount = 1;
            tableLayoutPanelMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanelMain.Controls.Add(flowLayoutPanelBottom, 0, 1);
            tableLayoutPanelMain.Controls.Add(tableLayoutPanelProductFamilies, 0, 0);
            tableLayoutPanelMain.Dock = DockStyle.Fill;
            tableLayoutPanelMain.Location = new Point(0, 0);
            tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            tableLayoutPanelMain.RowCount = 2;
            tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 39F));
            tableLayoutPanelMain.Size = new Size(583, 523);
            tableLayoutPanelMain.TabIndex = 0;
            tableLayoutPanelMain.CellPaint += tableLayoutPanel_CellPaint;
            // 
            // buttonSettings
            // 
            buttonSettings.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            buttonSettings.BackColor = Color.White;
            buttonSettings.FlatAppearance.BorderSize = 0;
            buttonSettings.FlatStyle = FlatStyle.Flat;
            buttonSettings.ForeColor = Color.DarkGray;
            buttonSettings.Image = Properties.Resources.settings_24;
            buttonSettings.Location = new Point(546, 0);
            buttonSettings.Name = "buttonSettings";
            buttonSettings.Size = new Size(24, 24);
            buttonSettings.TabIndex = 5;
            buttonSettings.Text = "";
            buttonSettings.UseVisualStyleBackColor = false;
            buttonSettings.Click += buttonSettings_Click;
            // 
            // StartPanel
            // 
            AutoScaleMode = AutoScaleMode.Inherit;
            AutoSize = true;
            BackColor = SystemColors.ControlLightLight;
            Controls.Add(buttonSettings);
            Controls.Add(tableLayoutPanelMain);
            DoubleBuffered = true;
            Name = "StartPanel";
            Size = new Size(583, 523);
            Load += StartPanel_Load;
            flowLayoutPanelBottom.ResumeLayout(false);
            flowLayoutPanelBottom.PerformLayout();
            tableLayoutPanelMain.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        private Button buttonInstall;
        private TableLayoutPanel tableLayoutPanelProductFamilies;
        private TableLayoutPanel tableLayoutPanelMain;
        private LinkLabel linkLabelCustomize;
        private FlowLayoutPanel flowLayoutPanelBottom;
        private Button buttonSettings;
    }
}
