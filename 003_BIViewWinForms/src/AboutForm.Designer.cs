namespace BI.View.WinForms
{
    partial class AboutForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutForm));
            pictureBox = new PictureBox();
            labelBI = new Label();
            labelVersion = new Label();
            labelConfigurationVersion = new Label();
            labelCopyright = new Label();
            linkLabelTerms = new LinkLabel();
            ((System.ComponentModel.ISupportInitialize)pictureBox).BeginInit();
            SuspendLayout();
            // 
            // pictureBox
            // 
            pictureBox.Image = Properties.Resources.JaltaTra_64x64;
            pictureBox.Location = new Point(131, 12);
            pictureBox.Name = "pictureBox";
            pictureBox.Size = new Size(64, 64);
            pictureBox.TabIndex = 0;
            pictureBox.TabStop = false;
            // 
            // labelBI
            // 
            labelBI.AutoSize = true;
            labelBI.Font = new Font("Segoe UI", 11F, FontStyle.Regular, GraphicsUnit.Point);
            labelBI.Location = new Point(53, 82);
            labelBI.Name = "labelBI";
            labelBI.Size = new Size(220, 20);
            labelBI.TabIndex = 1;
            labelBI.Text = "JaltaTra Installer";
            // 
            // labelVersion
            // 
            labelVersion.AutoSize = true;
            labelVersion.Location = new Point(130, 107);
            labelVersion.Name = "labelVersion";
            labelVersion.Size = new Size(66, 15);
            labelVersion.TabIndex = 2;
            labelVersion.Text = "Version: 1.0";
            // 
            // labelConfigurationVersion
            // 
            labelConfigurationVersion.AutoSize = true;
            labelConfigurationVersion.Location = new Point(82, 128);
            labelConfigurationVersion.Name = "labelConfigurationVersion";
            labelConfigurationVersion.Size = new Size(161, 15);
            labelConfigurationVersion.TabIndex = 3;
            labelConfigurationVersion.Text = "Configuration version: 1.0.0.0";
            // 
            // labelCopyright
            // 
            labelCopyright.Anchor = AnchorStyles.None;
            labelCopyright.AutoSize = true;
            labelCopyright.Location = new Point(14, 149);
            labelCopyright.Name = "labelCopyright";
            labelCopyright.Size = new Size(298, 15);
            labelCopyright.TabIndex = 4;
            labelCopyright.Text = "© 2015 - 2024 Northwind Software BV.Todos los derechos reservados.";
            // 
            // linkLabelTerms
            // 
            linkLabelTerms.AutoSize = true;
            linkLabelTerms.LinkColor = Color.FromArgb(78, 147, 216);
            linkLabelTerms.Location = new Point(102, 169);
            linkLabelTerms.Name = "linkLabelTerms";
            linkLabelTerms.Size = new Size(122, 15);
            linkLabelTerms.TabIndex = 5;
            linkLabelTerms.TabStop = true;
            linkLabelTerms.Text = "Terms and Conditions";
            linkLabelTerms.LinkClicked += new LinkLabelLinkClickedEventHandler(linkLabelTerms_LinkClicked);
            // 
            // AboutForm
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.ControlLightLight;
            ClientSize = new Size(326, 211);
            Controls.Add(linkLabelTerms);
            Controls.Add(labelCopyright);
            Controls.Add(labelConfigurationVersion);
            Controls.Add(labelVersion);
            Controls.Add(labelBI);
            Controls.Add(pictureBox);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "AboutForm";
            StartPosition = FormStartPosition.CenterParent;
            Text = "About";
            ((System.ComponentModel.ISupportInitialize)pictureBox).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private PictureBox pictureBox;
        private Label labelBI;
        private Label labelVersion;
        private Label labelConfigurationVersion;
        private Label labelCopyright;
        private LinkLabel linkLabelTerms;
    }
}
