/*
 * Settings screen that maps four stored settings to controls: toolbar style, toolbar icon size,
 * forms display mode and currency. The constructor reads each value through Settings.Instance with
 * a default, then selects the matching combo index or radio button. The save handler writes the
 * reverse mapping back, shows a message and restarts the application.
 */
using Cube.Controls;
using Cube.User;
using Cube.Modules.Masks;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Cube.Masks
{
    public class SettingsMask : BaseMask
    {
        #region components

        private IContainer components;
        private GroupBox groupBox1;
        private Label label1;
        private ComboBox cmbToolbarSize;
        private ComboBox cmbToolbarStyle;
        private Label label2;
        private RadioButton radioSeparate;
        private GroupBox groupBox2;
        private RadioButton radioCompact;
        private GroupBox groupBox3;
        private ComboBox cmbLanguage;
        private Button buttonSave;
        private ComboBox cmbCurrency;
        private Label lblCurrency;
        private GroupBox groupBox4;

        #endregion components

        /// <summary>
        /// The member names, via ToString, are the strings stored under ToolbarDisplayStyle. The
        /// combo lists Text, Image, Image and text, which is not the enum's order, so indexes are
        /// mapped by hand rather than cast.
        /// </summary>
        private enum ToolbarDisplayStyleEnum           
        {
            Image,
            Text,
            ImageAndText
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cmbToolbarStyle = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbToolbarSize = new System.Windows.Forms.ComboBox();
            this.radioSeparate = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.radioCompact = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.cmbLanguage = new System.Windows.Forms.ComboBox();
            this.buttonSave = new System.Windows.Forms.Button();
            this.cmbCurrency = new System.Windows.Forms.ComboBox();
            this.lblCurrency = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cmbToolbarStyle);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.cmbToolbarSize);
            this.groupBox1.Location = new System.Drawing.Point(3, 19);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(290, 98);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Toolbar layout";
            // 
            // cmbToolbarStyle
            // 
            this.cmbToolbarStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbToolbarStyle.FormattingEnabled = true;
            this.cmbToolbarStyle.Items.AddRange(new object[] {
            "Text",
            "Image",
            "Image and text"});
            this.cmbToolbarStyle.Location = new System.Drawing.Point(141, 57);
            this.cmbToolbarStyle.Name = "cmbToolbarStyle";
            this.cmbToolbarStyle.Size = new System.Drawing.Size(135, 21);
            this.cmbToolbarStyle.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 60);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(67, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Toolbar style";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 33);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(92, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Toolbar icons size";
            // 
            // cmbToolbarSize
            // 
            this.cmbToolbarSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbToolbarSize.FormattingEnabled = true;
            this.cmbToolbarSize.Items.AddRange(new object[] {
            "Small",
            "Big"});
            this.cmbToolbarSize.Location = new System.Drawing.Point(141, 30);
            this.cmbToolbarSize.Name = "cmbToolbarSize";
            this.cmbToolbarSize.Size = new System.Drawing.Size(135, 21);
            this.cmbToolbarSize.TabIndex = 0;
            // 
            // radioSeparate
            // 
            this.radioSeparate.AutoSize = true;
            this.radioSeparate.Location = new System.Drawing.Point(16, 29);
            this.radioSeparate.Name = "radioSeparate";
            this.radioSeparate.Size = new System.Drawing.Size(187, 17);
            this.radioSeparate.TabIndex = 4;
            this.radioSeparate.TabStop = true;
            this.radioSeparate.Text = "Show dialogs in separate windows";
            this.radioSeparate.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.radioCompact);
            this.groupBox2.Controls.Add(this.radioSeparate);
            this.groupBox2.Location = new System.Drawing.Point(299, 19);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(307, 98);
            this.groupBox2.TabIndex = 5;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Forms display mode";
            // 
            // radioCompact
            // 
            this.radioCompact.AutoSize = true;
            this.radioCompact.Location = new System.Drawing.Point(16, 56);
            this.radioCompact.Name = "radioCompact";
            this.radioCompact.Size = new System.Drawing.Size(196, 17);
            this.radioCompact.TabIndex = 5;
            this.radioCompact.TabStop = true;
            this.radioCompact.Text = "Compact (open in the same window)";
            this.radioCompact.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.cmbLanguage);
            this.groupBox3.Location = new System.Drawing.Point(3, 123);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(290, 82);
            this.groupBox3.TabIndex = 6;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Language";
            // 
            // cmbLanguage
            // 
            this.cmbLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLanguage.FormattingEnabled = true;
            this.cmbLanguage.Items.AddRange(new object[] {
            "English"});
            this.cmbLanguage.Location = new System.Drawing.Point(9, 36);
            this.cmbLanguage.Name = "cmbLanguage";
            this.cmbLanguage.Size = new System.Drawing.Size(267, 21);
            this.cmbLanguage.TabIndex = 0;
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(247, 225);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(104, 30);
            this.buttonSave.TabIndex = 7;
            this.buttonSave.Text = "Save changes";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.ButtonSave_Click);
            // 
            // cmbCurrency
            // 
            this.cmbCurrency.FormattingEnabled = true;
            this.cmbCurrency.Items.AddRange(new object[] {
            "EUR",
            "USD",
            "RON"});
            this.cmbCurrency.Location = new System.Drawing.Point(86, 28);
            this.cmbCurrency.Name = "cmbCurrency";
            this.cmbCurrency.Size = new System.Drawing.Size(106, 21);
            this.cmbCurrency.TabIndex = 8;
            this.cmbCurrency.Text = "EUR";
            // 
            // lblCurrency
            // 
            this.lblCurrency.AutoSize = true;
            this.lblCurrency.Location = new System.Drawing.Point(13, 31);
            this.lblCurrency.Name = "lblCurrency";
            this.lblCurrency.Size = new System.Drawing.Size(49, 13);
            this.lblCurrency.TabIndex = 9;
            this.lblCurrency.Text = "Currency";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.cmbCurrency);
            this.groupBox4.Controls.Add(this.lblCurrency);
            this.groupBox4.Location = new System.Drawing.Point(299, 123);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(307, 82);
            this.groupBox4.TabIndex = 10;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Other settings";
            // 
            // SettingsMask
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "SettingsMask";
            this.Size = new System.Drawing.Size(655, 390);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);

        }

        public SettingsMask()
        {
            InitializeComponent();

            string tbStyle = Settings.Instance.GetSetting("ToolbarDisplayStyle", "ImageAndText");

            // A stored value that matches no enum name selects nothing, and SelectedIndex stays
            // -1.
            if (tbStyle == ToolbarDisplayStyleEnum.Text.ToString()) {
                cmbToolbarStyle.SelectedIndex = 0;
            }
            else if (tbStyle == ToolbarDisplayStyleEnum.Image.ToString()) {
                cmbToolbarStyle.SelectedIndex = 1;
            }
            else if (tbStyle == ToolbarDisplayStyleEnum.ImageAndText.ToString()) {
                cmbToolbarStyle.SelectedIndex = 2;
            }

            string tbSize = Settings.Instance.GetSetting("ToolbarIconSize", "32");

            // Only "16" and "32" select an item; a stored "24", for example, leaves the combo
            // empty.
            if (tbSize == "16") {
                cmbToolbarSize.SelectedIndex = 0;
            }
            else if (tbSize == "32") {
                cmbToolbarSize.SelectedIndex = 1;
            }

            string openNewDialog = Settings.Instance.GetSetting("OpenInNewDialog", "False");

            // Any value other than exactly "False" selects separate windows, so a stored "false"
            // counts as separate.
            if (openNewDialog == "False") {
                radioCompact.Checked = true;
            }
            else {
                radioSeparate.Checked = true;
            }

            // The currency combo is not a drop-down list, so its text can hold a code outside the
            // three listed, and that code is saved as typed.
            cmbCurrency.Text = Settings.Instance.GetSetting("Currency", "EUR");

            // Language has a single entry and is not written back on save.
            cmbLanguage.SelectedIndex = 0;
        }

        private void ButtonSave_Click(object sender, EventArgs e)
        {
            #region ToolbarStyle

            // With nothing selected (-1), no branch runs and the stored style is left unchanged;
            // the same holds for the icon size below.
            if (cmbToolbarStyle.SelectedIndex == 0) {
                Settings.Instance.PutSetting("ToolbarDisplayStyle", ToolbarDisplayStyleEnum.Text.ToString());
            }
            else if (cmbToolbarStyle.SelectedIndex == 1) {
                Settings.Instance.PutSetting("ToolbarDisplayStyle", ToolbarDisplayStyleEnum.Image.ToString());
            }
            else if (cmbToolbarStyle.SelectedIndex == 2) {
                Settings.Instance.PutSetting("ToolbarDisplayStyle", ToolbarDisplayStyleEnum.ImageAndText.ToString());
            }

            #endregion ToolbarStyle

            #region ToolbarSize

            if (cmbToolbarSize.SelectedIndex == 0) {
                Settings.Instance.PutSetting("ToolbarIconSize", "16");
            }

            if (cmbToolbarSize.SelectedIndex == 1) {
                Settings.Instance.PutSetting("ToolbarIconSize", "32");
            }

            #endregion ToolbarSize

            #region FormsDisplayMode

            if (radioCompact.Checked == true) {
                Settings.Instance.PutSetting("OpenInNewDialog", "False");
            }
            else {
                Settings.Instance.PutSetting("OpenInNewDialog", "True");
            }

            #endregion FormsDisplayMode

            // Whatever text the currency combo holds is stored, including an empty string.
            Settings.Instance.PutSetting("Currency", cmbCurrency.Text);

            MessageDialog.Info("RES0015");

            // Restart closes the process and starts it again, so the constructor above reads the
            // new values on the next launch.
            Application.Restart();
        }
    }
}
