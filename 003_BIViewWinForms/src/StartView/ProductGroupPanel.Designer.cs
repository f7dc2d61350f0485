namespace BI.View.WinForms.StartView
{
    partial class ProductGroupPanel
    {
        private System.ComponentModel.IContainer? components = null;

        private FlowLayoutPanel flowLayoutPanel;
        private FlowLayoutPanel flowLayoutPanelHeader;
        private CheckBox checkBox;
        private StatusLabel statusLabel;
        private Label labelDescription;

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
            flowLayoutPanelHeader = new FlowLayoutPanel();
            checkBox = new CheckBox();
            statusLabel = new StatusLabel();
            labelDescription = new Label();
            flowLayoutPanel.SuspendLayout();
            flowLayoutPanelHeader.SuspendLayout();
            SuspendLayout();
            // 
            // flowLayoutPanel
            // 
            flowLayoutPanel.AutoSize = true;
            flowLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            flowLayoutPanel.Controls.Add(flowLayoutPanelHeader);
            flowLayoutPanel.Controls.Add(labelDescription);
            flowLayoutPanel.FlowDirection = FlowDirection.TopDown;
            flowLayoutPanel.Location = new Point(0, 0);
            flowLayoutPanel.Name = "flowLayoutPanel";
            flowLayoutPanel.Size = new Size(220, 44);
            flowLayoutPanel.TabIndex = 0;
            flowLayoutPanel.WrapContents = false;
            // 
            // flowLayoutPanelHeader
            // 
            flowLayoutPanelHeader.AutoSize = true;
            flowLayoutPanelHeader.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            flowLayoutPanelHeader.Controls.Add(checkBox);
            flowLayoutPanelHeader.Controls.Add(statusLabel);
            flowLayoutPanelHeader.Location = new Point(0, 0);
            flowLayoutPanelHeader.Margin = new Padding(0);
            flowLayoutPanelHeader.Name = "flowLayoutPanelHeader";
            flowLayoutPanelHeader.Size = new Size(187, 23);
            flowLayoutPanelHeader.TabIndex = 0;
            flowLayoutPanelHeader.WrapContents = false;
            // 
            // checkBox
            // 
            checkBox.AutoSize = true;
            checkBox.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            checkBox.Location = new Point(3, 3);
            checkBox.Name = "checkBox";
            checkBox.Size = new Size(104, 19);
            checkBox.TabIndex = 0;
            checkBox.Text = "Product group";
            checkBox.UseVisualStyleBackColor = true;
            checkBox.CheckedChanged += CheckBox_CheckedChanged;
            // 
            // statusLabel
            // 
            statusLabel.AutoSize = true;
            statusLabel.BackColor = SystemColors.ControlLightLight;
            statusLabel.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            statusLabel.LabelColor = StatusLabelColor.Black;
            statusLabel.Location = new Point(113, 5);
            statusLabel.Margin = new Padding(3, 5, 3, 0);
            statusLabel.Name = "statusLabel";
            statusLabel.Size = new Size(74, 14);
            statusLabel.TabIndex = 1;
            // 
            // labelDescription
            // 
            labelDescription.AutoSize = true;
            labelDescription.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            labelDescription.ForeColor = SystemColors.ControlDarkDark;
            labelDescription.Location = new Point(17, 23);
            labelDescription.Margin = new Padding(17, 0, 3, 6);
            labelDescription.Name = "labelDescription";
            labelDescription.Size = new Size(200, 13);
            labelDescription.TabIndex = 1;
            labelDescription.Text = "Product group description";
            // 
            // ProductGroupPanel
            // 
            AutoScaleMode = AutoScaleMode.Inherit;
            AutoSize = true;
            BackColor = SystemColors.ControlLightLight;
            Controls.Add(flowLayoutPanel);
            DoubleBuffered = true;
            Name = "ProductGroupPanel";
            Size = new Size(223, 47);
            flowLayoutPanelHeader.ResumeLayout(false);
            flowLayoutPanelHeader.PerformLayout();
            flowLayoutPanel.ResumeLayout(false);
            flowLayoutPanel.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
