using BI.Controller;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BI.View.WinForms.StartView
{
    partial class InstallationDetailsItem
    {
        private System.ComponentModel.IContainer? components = null;

        private FlowLayoutPanel flowLayoutPanel;
        private CheckBox checkBox;
        private StatusLabel statusLabel;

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
            flowLayoutPanel = new FlowLayoutPanel();
            checkBox = new CheckBox();
            statusLabel = new StatusLabel();
            flowLayoutPanel.SuspendLayout();
            SuspendLayout();
            // 
            // flowLayoutPanel
            // 
            flowLayoutPanel.AutoSize = true;
            flowLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            flowLayoutPanel.Controls.Add(checkBox);
            flowLayoutPanel.Controls.Add(statusLabel);
            flowLayoutPanel.Location = new Point(0, 0);
            flowLayoutPanel.Name = "flowLayoutPanel";
            flowLayoutPanel.Size = new Size(184, 23);
            flowLayoutPanel.TabIndex = 0;
            // 
            // checkBox
            // 
            checkBox.AutoSize = true;
            checkBox.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            checkBox.Location = new Point(3, 3);
            checkBox.Name = "checkBox";
            checkBox.Size = new Size(98, 17);
            checkBox.TabIndex = 0;
            checkBox.Text = "Product Name";
            checkBox.UseVisualStyleBackColor = true;
            checkBox.CheckedChanged += CheckBox_CheckedChanged;
            checkBox.MouseEnter += CheckBox_MouseEnter;
            checkBox.MouseLeave += CheckBox_MouseLeave;
            // 
            // statusLabel
            // 
            statusLabel.AutoSize = true;
            statusLabel.BackColor = SystemColors.ControlLightLight;
            statusLabel.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            statusLabel.Location = new Point(107, 3);
            statusLabel.Name = "statusLabel";
            statusLabel.Size = new Size(74, 14);
            statusLabel.TabIndex = 1;
            statusLabel.LabelColor = StatusLabelColor.Black;
            // 
            // InstallationDetailsItem
            // 
            AutoScaleMode = AutoScaleMode.Inherit;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            BackColor = SystemColors.ControlLightLight;
            Controls.Add(flowLayoutPanel);
            DoubleBuffered = true;
            Margin = new Padding(0);
            Name = "InstallationDetailsItem";
            Size = new Size(187, 26);
            flowLayoutPanel.ResumeLayout(false);
            flowLayoutPanel.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
