/*
 * Lays out a settings panel for automatic partner emails. One group holds two check boxes. A
 * second group chooses between periodic checks, at a frequency picked from a combo box, and
 * checking by hand. A multiline text box holds the default message body. All content comes from
 * InitializeComponent, and the constructor does nothing else. The starting state is manual
 * checking selected, a weekly frequency and a prefilled message.
 */
using System.Windows.Forms;

namespace Mod.Partners.Masks
{
    public class AutoMailSenderMask : System.Windows.Forms.UserControl
    {
        public AutoMailSenderMask()
        {
            this.InitializeComponent();
        }
        
        #region refering to WinForms

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.lblHelp = new System.Windows.Forms.Label();
            this.txtMessage = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.checkBox2);
            this.groupBox1.Controls.Add(this.checkBox1);
            this.groupBox1.Location = new System.Drawing.Point(6, 52);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(282, 91);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Mail sender";
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Location = new System.Drawing.Point(16, 54);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(164, 17);
            this.checkBox2.TabIndex = 1;
            this.checkBox2.Text = "Notify me before sending mail";
            this.checkBox2.UseVisualStyleBackColor = true;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(16, 31);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(168, 17);
            this.checkBox1.TabIndex = 0;
            this.checkBox1.Text = "Enable automated mail sender";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // lblHelp
            // 
            this.lblHelp.Location = new System.Drawing.Point(3, 7);
            this.lblHelp.Name = "lblHelp";
            this.lblHelp.Size = new System.Drawing.Size(636, 32);
            this.lblHelp.TabIndex = 1;
            this.lblHelp.Text = "If your partner removes your link, Cuberoll will automatically send an email, inf" +
                "orming them that their link will be deleted if they do not respect the partners" +
                "hip.";
            // 
            // txtMessage
            // 
            this.txtMessage.Location = new System.Drawing.Point(6, 179);
            this.txtMessage.Multiline = true;
            this.txtMessage.Name = "txtMessage";
            this.txtMessage.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtMessage.Size = new System.Drawing.Size(646, 200);
            this.txtMessage.TabIndex = 2;
            this.txtMessage.Text = "Hello,\r\nI noticed that our link is no longer on your site. Please add the link ba" +
                "ck to your site or your link will be deleted.\r\n\r\nThis email was sent automatic" +
                "ally with Cuberoll.";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(3, 155);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(636, 21);
            this.label1.TabIndex = 3;
            this.label1.Text = "Email message:";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.radioButton2);
            this.groupBox2.Controls.Add(this.comboBox1);
            this.groupBox2.Controls.Add(this.radioButton1);
            this.groupBox2.Location = new System.Drawing.Point(294, 52);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(358, 91);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Automatic checks";
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Checked = true;
            this.radioButton2.Location = new System.Drawing.Point(15, 54);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(132, 17);
            this.radioButton2.TabIndex = 2;
            this.radioButton2.TabStop = true;
            this.radioButton2.Text = "Let me check manualy";
            this.radioButton2.UseVisualStyleBackColor = true;
            // 
            // comboBox1
            // 
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {
            "Every day",
            "Every week",
            "Every month"});
            this.comboBox1.Location = new System.Drawing.Point(186, 24);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(153, 21);
            this.comboBox1.TabIndex = 1;
            this.comboBox1.Text = "Every week";
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Location = new System.Drawing.Point(15, 25);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(145, 17);
            this.radioButton1.TabIndex = 0;
            this.radioButton1.Text = "Enable automatic checks";
            this.radioButton1.UseVisualStyleBackColor = true;
            // 
            // AutoMailSenderMask
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtMessage);
            this.Controls.Add(this.lblHelp);
            this.Controls.Add(this.groupBox1);
            this.Name = "AutoMailSenderMask";
            this.Size = new System.Drawing.Size(655, 390);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        #endregion

        #region Variables

        private System.ComponentModel.IContainer components;
        #endregion
        private GroupBox groupBox1;
        private CheckBox checkBox2;
        private CheckBox checkBox1;
        private Label lblHelp;
        private TextBox txtMessage;
        private Label label1;
        private GroupBox groupBox2;
        private RadioButton radioButton2;
        private ComboBox comboBox1;
        private RadioButton radioButton1;
        #endregion
    }
}
