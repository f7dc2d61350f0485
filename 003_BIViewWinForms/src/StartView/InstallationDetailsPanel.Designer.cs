using System.Drawing;
using System.Windows.Forms;

namespace BI.View.WinForms.StartView
{
    partial class InstallationDetailsPanel
    {
        private System.ComponentModel.IContainer? components = null;

        private Label labelInstallationDetails;
        private FlowLayoutPanel flowLayoutPanel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components is not null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            labelInstallationDetails = new Label();
            flowLayoutPanel = new FlowLayoutPanel();
            SuspendLayout();
            // 
            // labelInstallationDetails
            // 
            labelInstallationDetails.AutoSize = true;
            labelInstallationDetails.Font = new Font("Segoe UI", 11.25F);
            labelInstallationDetails.ForeColor = SystemColors.ControlDarkDark;
            labelInstallationDetails.Location = new Point(0, 3);
            labelInstallationDetails.Margin = new Padding(0, 0, 3, 8);
            labelInstallationDetails.Name = "labelInstallationDetails";
            labelInstallationDetails.Size = new Size(130, 20);
            labelInstallationDetails.TabIndex = 0;
            labelInstallationDetails.Text = "Installation details";
            // 
            // flowLayoutPanel
            // 
            flowLayoutPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            flowLayoutPanel.AutoScroll = true;
            flowLayoutPanel.FlowDirection = FlowDirection.TopDown;
            flowLayoutPanel.Location = new Point(0, 34);
            flowLayoutPanel.Name = "flowLayoutPanel";
            flowLayoutPanel.Size = new Size(272, 366);
            flowLayoutPanel.TabIndex = 1;
            flowLayoutPanel.WrapContents = false;
            // 
            // InstallationDetailsPanel
            // 
            AutoScaleMode = AutoScaleMode.Inherit;
            BackColor = SystemColors.ControlLight;
            Controls.Add(flowLayoutPanel);
            Controls.Add(labelInstallationDetails);
            DoubleBuffered = true;
            Name = "InstallationDetailsPanel";
            Size = new Size(272, 400);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
