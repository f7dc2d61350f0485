namespace BI.View.WinForms
{
    partial class DetailsForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DetailsForm));
            tableLayoutPanelMain = new TableLayoutPanel();
            installationDetailsPanel = new StartView.InstallationDetailsPanel();
            flowLayoutPanelBottom = new FlowLayoutPanel();
            buttonBack = new Button();
            tableLayoutPanelMain.SuspendLayout();
            flowLayoutPanelBottom.SuspendLayout();
            SuspendLayout();
            // 
            // tableLayoutPanelMain
            // 
            tableLayoutPanelMain.ColumnCount = 1;
            tableLayoutPanelMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanelMain.Controls.Add(installationDetailsPanel, 0, 0);
            tableLayoutPanelMain.Controls.Add(flowLayoutPanelBottom, 0, 1);
            tableLayoutPanelMain.Dock = DockStyle.Fill;
            tableLayoutPanelMain.Location = new Point(0, 0);
            tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            tableLayoutPanelMain.RowCount = 2;
            tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            tableLayoutPanelMain.Size = new Size(433, 281);
            tableLayoutPanelMain.TabIndex = 0;
            // 
            // installationDetailsPanel
            // 
            installationDetailsPanel.BackColor = SystemColors.ControlLightLight;
            installationDetailsPanel.Dock = DockStyle.Fill;
            installationDetailsPanel.Location = new Point(15, 15);
            installationDetailsPanel.Margin = new Padding(15);
            installationDetailsPanel.Name = "installationDetailsPanel";
            installationDetailsPanel.Size = new Size(403, 211);
            installationDetailsPanel.TabIndex = 0;
            // 
            // flowLayoutPanelBottom
            // 
            flowLayoutPanelBottom.Controls.Add(buttonBack);
            flowLayoutPanelBottom.Dock = DockStyle.Fill;
            flowLayoutPanelBottom.FlowDirection = FlowDirection.RightToLeft;
            flowLayoutPanelBottom.Location = new Point(0, 241);
            flowLayoutPanelBottom.Margin = new Padding(0);
            flowLayoutPanelBottom.Name = "flowLayoutPanelBottom";
            flowLayoutPanelBottom.Size = new Size(433, 40);
            flowLayoutPanelBottom.TabIndex = 1;
            // 
            // buttonBack
            // 
            buttonBack.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonBack.FlatStyle = FlatStyle.Flat;
            buttonBack.Location = new Point(338, 3);
            buttonBack.Margin = new Padding(3, 3, 20, 10);
            buttonBack.Name = "buttonBack";
            buttonBack.Size = new Size(75, 23);
            buttonBack.TabIndex = 1;
            buttonBack.Text = "Ok";
            buttonBack.UseVisualStyleBackColor = true;
            // 
            // DetailsForm
            // 
            AcceptButton = buttonBack;
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.ControlLightLight;
            CancelButton = buttonBack;
            ClientSize = new Size(433, 281);
            Controls.Add(tableLayoutPanelMain);
            DoubleBuffered = true;
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "DetailsForm";
            StartPosition = FormStartPosition.CenterParent;
            Text = "JaltaTra Installer";
            tableLayoutPanelMain.ResumeLayout(false);
            flowLayoutPanelBottom.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        private TableLayoutPanel tableLayoutPanelMain;
        private StartView.InstallationDetailsPanel installationDetailsPanel;
        private FlowLayoutPanel flowLayoutPanelBottom;
        private Button buttonBack;
    }
}
