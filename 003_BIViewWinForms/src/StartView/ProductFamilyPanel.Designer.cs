namespace BI.View.WinForms.StartView
{
    partial class ProductFamilyPanel
    {
        private System.ComponentModel.IContainer? components = null;

        private TableLayoutPanel tableLayoutPanel;
        private Label labelGroupName;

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
            tableLayoutPanel = new TableLayoutPanel();
            labelGroupName = new Label();
            tableLayoutPanel.SuspendLayout();
            SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            tableLayoutPanel.AutoSize = true;
            tableLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableLayoutPanel.ColumnCount = 1;
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel.Controls.Add(labelGroupName, 0, 0);
            tableLayoutPanel.Dock = DockStyle.Top;
            tableLayoutPanel.Location = new Point(0, 0);
            tableLayoutPanel.Name = "tableLayoutPanel";
            tableLayoutPanel.Size = new Size(450, 28);
            tableLayoutPanel.TabIndex = 0;
            // 
            // labelGroupName
            // 
            labelGroupName.AutoSize = true;
            labelGroupName.Font = new Font("Segoe UI", 11.25F);
            labelGroupName.ForeColor = SystemColors.ControlDarkDark;
            labelGroupName.Location = new Point(3, 0);
            labelGroupName.Margin = new Padding(3, 0, 3, 4);
            labelGroupName.Name = "labelGroupName";
            labelGroupName.Size = new Size(110, 20);
            labelGroupName.TabIndex = 0;
            labelGroupName.Text = "Product family";
            // 
            // ProductFamilyPanel
            // 
            AutoScaleMode = AutoScaleMode.Inherit;
            AutoSize = true;
            BackColor = SystemColors.ControlLightLight;
            Controls.Add(tableLayoutPanel);
            DoubleBuffered = true;
            Name = "ProductFamilyPanel";
            Padding = new Padding(0, 8, 0, 0);
            Size = new Size(450, 36);
            tableLayoutPanel.ResumeLayout(false);
            tableLayoutPanel.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
