namespace BI.View.WinForms
{
    partial class HorizontalDivider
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            labelText = new Label();
            labelLine = new Label();
            tableLayoutPanel = new TableLayoutPanel();
            tableLayoutPanel.SuspendLayout();
            SuspendLayout();
            // 
            // labelText
            // 
            labelText.AutoSize = true;
            labelText.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point);
            labelText.Location = new Point(0, 0);
            labelText.Margin = new Padding(0);
            labelText.Name = "labelText";
            labelText.Size = new Size(53, 15);
            labelText.TabIndex = 0;
            labelText.Text = "labelText";
            // 
            // labelLine
            // 
            labelLine.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            labelLine.BorderStyle = BorderStyle.FixedSingle;
            labelLine.Location = new Point(56, 7);
            labelLine.Margin = new Padding(3, 7, 3, 0);
            labelLine.Name = "labelLine";
            labelLine.Size = new Size(610, 1);
            labelLine.TabIndex = 1;
            // 
            // tableLayoutPanel
            // 
            tableLayoutPanel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            tableLayoutPanel.ColumnCount = 2;
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel.Controls.Add(labelText, 0, 0);
            tableLayoutPanel.Controls.Add(labelLine, 1, 0);
            tableLayoutPanel.Location = new Point(3, 3);
            tableLayoutPanel.Margin = new Padding(0, 3, 0, 3);
            tableLayoutPanel.Name = "tableLayoutPanel";
            tableLayoutPanel.RowCount = 1;
            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel.Size = new Size(669, 20);
            tableLayoutPanel.TabIndex = 2;
            // 
            // HorizontalDivider
            // 
            AutoScaleMode = AutoScaleMode.Inherit;
            Controls.Add(tableLayoutPanel);
            Name = "HorizontalDivider";
            Size = new Size(675, 23);
            tableLayoutPanel.ResumeLayout(false);
            tableLayoutPanel.PerformLayout();
            ResumeLayout(false);
        }

        #endregion

        private Label labelText;
        private Label labelLine;
        private TableLayoutPanel tableLayoutPanel;
    }
}
