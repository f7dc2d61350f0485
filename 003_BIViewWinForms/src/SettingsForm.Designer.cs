using BI.View.WinForms.Properties;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BI.View.WinForms
{
    partial class SettingsForm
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

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SettingsForm));
            comboBoxLanguage = new ComboBox();
            horizontalDividerLanguage = new HorizontalDivider();
            horizontalDividerZoom = new HorizontalDivider();
            buttonAbout = new Button();
            flowLayoutPanelAdditionalGroupDescription = new FlowLayoutPanel();
            zoomInstallationPathLabel = new Label();
            linkLabel = new LinkLabel();
            noteLabel = new Label();
            flowLayoutPanelAdditionalGroupDescription.SuspendLayout();
            SuspendLayout();
            // 
            // comboBoxLanguage
            // 
            comboBoxLanguage.BackColor = SystemColors.ControlLightLight;
            comboBoxLanguage.DrawMode = DrawMode.OwnerDrawFixed;
            comboBoxLanguage.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxLanguage.FlatStyle = FlatStyle.System;
            comboBoxLanguage.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point);
            comboBoxLanguage.FormattingEnabled = true;
            comboBoxLanguage.Items.AddRange(new object[] { "Deutsch", "English", "Español", "Français", "Nederlands", "Português", "日本語" });
            comboBoxLanguage.Location = new Point(22, 34);
            comboBoxLanguage.Margin = new Padding(18, 17, 5, 3);
            comboBoxLanguage.Name = "comboBoxLanguage";
            comboBoxLanguage.Size = new Size(131, 23);
            comboBoxLanguage.TabIndex = 3;
            comboBoxLanguage.DrawItem += comboBoxLanguage_DrawItem;
            // 
            // horizontalDividerLanguage
            // 
            horizontalDividerLanguage.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            horizontalDividerLanguage.DividerText = "Language";
            horizontalDividerLanguage.Location = new Point(5, 6);
            horizontalDividerLanguage.Name = "horizontalDividerLanguage";
            horizontalDividerLanguage.Size = new Size(448, 23);
            horizontalDividerLanguage.TabIndex = 4;
            // 
            // horizontalDividerZoom
            // 
            horizontalDividerZoom.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            horizontalDividerZoom.DividerText = "Location of Zoom installation";
            horizontalDividerZoom.Location = new Point(5, 64);
            horizontalDividerZoom.Name = "horizontalDividerZoom";
            horizontalDividerZoom.Size = new Size(448, 23);
            horizontalDividerZoom.TabIndex = 5;
            // 
            // buttonAbout
            // 
            buttonAbout.BackColor = Color.White;
            buttonAbout.FlatAppearance.BorderSize = 0;
            buttonAbout.FlatStyle = FlatStyle.Flat;
            buttonAbout.ForeColor = Color.DarkGray;
            buttonAbout.Image = Resources.info_20;
            buttonAbout.Location = new Point(12, 135);
            buttonAbout.Name = "buttonAbout";
            buttonAbout.Size = new Size(24, 24);
            buttonAbout.TabIndex = 13;
            buttonAbout.UseVisualStyleBackColor = false;
            buttonAbout.Click += buttonAbout_Click;
            // 
            // flowLayoutPanelAdditionalGroupDescription
            // 
            flowLayoutPanelAdditionalGroupDescription.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            flowLayoutPanelAdditionalGroupDescription.Controls.Add(zoomInstallationPathLabel);
            flowLayoutPanelAdditionalGroupDescription.Controls.Add(linkLabel);
            flowLayoutPanelAdditionalGroupDescription.Location = new Point(15, 89);
            flowLayoutPanelAdditionalGroupDescription.Margin = new Padding(0, 0, 3, 3);
            flowLayoutPanelAdditionalGroupDescription.Name = "flowLayoutPanelAdditionalGroupDescription";
            flowLayoutPanelAdditionalGroupDescription.Size = new Size(437, 25);
            flowLayoutPanelAdditionalGroupDescription.TabIndex = 14;
            // 
            // zoomInstallationPathLabel
            // 
            zoomInstallationPathLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            zoomInstallationPathLabel.AutoEllipsis = true;
            zoomInstallationPathLabel.AutoSize = true;
            zoomInstallationPathLabel.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point);
            zoomInstallationPathLabel.ImeMode = ImeMode.NoControl;
            zoomInstallationPathLabel.Location = new Point(3, 0);
            zoomInstallationPathLabel.Name = "zoomInstallationPathLabel";
            zoomInstallationPathLabel.Size = new Size(223, 13);
            zoomInstallationPathLabel.TabIndex = 8;
            zoomInstallationPathLabel.Text = "C:\\Program Files\\PRIVIVEX\\JaltaTra Zoom\\";
            // 
            // linkLabel
            // 
            linkLabel.ActiveLinkColor = SystemColors.ControlText;
            linkLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            linkLabel.AutoSize = true;
            linkLabel.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point);
            linkLabel.ImeMode = ImeMode.NoControl;
            linkLabel.LinkBehavior = LinkBehavior.NeverUnderline;
            linkLabel.LinkColor = Color.FromArgb(78, 147, 216);
            linkLabel.Location = new Point(232, 0);
            linkLabel.Name = "linkLabel";
            linkLabel.Size = new Size(53, 13);
            linkLabel.TabIndex = 9;
            linkLabel.TabStop = true;
            linkLabel.Text = "linkLabel";
            linkLabel.LinkClicked += linkLabel_LinkClicked;
            // 
            // noteLabel
            // 
            noteLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            noteLabel.AutoSize = true;
            noteLabel.Font = new Font("Segoe UI", 7.5F, FontStyle.Regular, GraphicsUnit.Point);
            noteLabel.ForeColor = SystemColors.ControlDark;
            noteLabel.Location = new Point(18, 110);
            noteLabel.Name = "noteLabel";
            noteLabel.Size = new Size(315, 12);
            noteLabel.TabIndex = 15;
            noteLabel.Text = "Note: All add-ons are installed in the corresponding application folders.";
            // 
            // SettingsForm
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.ControlLightLight;
            ClientSize = new Size(464, 171);
            Controls.Add(noteLabel);
            Controls.Add(flowLayoutPanelAdditionalGroupDescription);
            Controls.Add(buttonAbout);
            Controls.Add(horizontalDividerZoom);
            Controls.Add(horizontalDividerLanguage);
            Controls.Add(comboBoxLanguage);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "SettingsForm";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Settings";
            flowLayoutPanelAdditionalGroupDescription.ResumeLayout(false);
            flowLayoutPanelAdditionalGroupDescription.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        private AboutForm aboutForm;
        private ComboBox comboBoxLanguage;
        private HorizontalDivider horizontalDividerLanguage;
        private HorizontalDivider horizontalDividerZoom;
        private Button buttonAbout;
        private FlowLayoutPanel flowLayoutPanelAdditionalGroupDescription;
        private Label zoomInstallationPathLabel;
        private LinkLabel linkLabel;
        private Label noteLabel;
    }
}
