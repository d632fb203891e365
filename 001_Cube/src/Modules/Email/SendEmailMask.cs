/*
 * Composes a mail to one recipient and sends it over SMTP when the inherited Save button raises
 * OnSave. Save checks the mandatory fields, reads the first EmailAccounts row, decrypts its stored
 * password with Security and sends with SmtpClient; callers can prefill the recipient through
 * SetEmail.
 */
using System;
using System.Data;
using System.Net;
using System.Net.Mail;
using System.Windows.Forms;
using Cube.Controls;
using Cube.Data;
using Cube.Modules.Masks;
using Cube.User;

namespace Cube.Modules.Email
{
    /// <summary>
    /// Sub-mask that writes a mail and sends it through the first stored email account.
    /// </summary>
    public class SendEmailMask : BaseSubMask
    {
        #region components

        private System.ComponentModel.IContainer components = null;
        private GroupBox groupBox1;
        private Label lblTo;
        private Label lblSubject;
        private Label lblMessage;
        private InputField txtTo;
        private InputField txtSubject;
        private InputField txtMessage;

        #endregion

        public SendEmailMask()
        {
            InitializeComponent();
            lblTitle.Text = "Send email";
            // Save only runs through OnSave, which the base toolbar's Save button raises.
            this.OnSave += new EventHandler(Save);
        }

        public string SetEmail
        {
            set { txtTo.Text = value; }
        }

        /// <summary>
        /// Sends the mail with the host, port, address and password of the first EmailAccounts
        /// row; the address is the sender and the user name.
        /// </summary>
        private void Save(object sender, EventArgs e)
        {
            // Nothing is queried or sent while To or Subject is empty; the message body may be
            // empty, and text of only spaces passes.
            if (!Validation) {
                MessageDialog.Info("RES0004");
                return;
            }

            try {
                SQLSelect select = new SQLSelect();
                select.Select("*");
                select.From("EmailAccounts");
                DataTable accounts = select.GetDataTable();
                // Without a stored account there is no sender or server, so the mail is not sent.
                if (accounts.Rows.Count == 0) {
                    MessageDialog.Info("RES0011");
                    return;
                }

                // Only the first returned row is used, so when several accounts are stored the
                // others are ignored.
                DataRow account = accounts.Rows[0];
                string address = account["EmailAddress"].ToString();
                // The same key that EmailAccountsPresenter stores the password with.
                string password = Security.DecryptString(account["Password"].ToString(), "ENCRYPTION_KEY_PLACEHOLDER");

                SmtpClient client = new SmtpClient(account["Host"].ToString(), Convert.ToInt32(account["Port"]));
                // The sender address doubles as the SMTP user name.
                client.Credentials = new NetworkCredential(address, password);
                client.Send(new MailMessage(address, txtTo.Text, txtSubject.Text, txtMessage.Text));

                MessageDialog.Info("RES0001");
                // The sub-mask is disposed only after a successful send; on any failure it stays
                // open with its text, so the user can try again.
                this.Dispose();
            }
            catch (Exception ex) {
                // Failures of the query, the decryption, the port conversion or the sending all
                // end here and show the exception's message.
                MessageDialog.Error(ex);
            }
        }

        private bool Validation
        {
            get {
                if (txtTo.Text == string.Empty || txtSubject.Text == string.Empty) {
                    return false;
                }

                return true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblTo = new System.Windows.Forms.Label();
            this.lblSubject = new System.Windows.Forms.Label();
            this.lblMessage = new System.Windows.Forms.Label();
            this.txtTo = new Cube.Controls.InputField();
            this.txtSubject = new Cube.Controls.InputField();
            this.txtMessage = new Cube.Controls.InputField();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Size = new System.Drawing.Size(270, 36);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblTo);
            this.groupBox1.Controls.Add(this.txtTo);
            this.groupBox1.Controls.Add(this.lblSubject);
            this.groupBox1.Controls.Add(this.txtSubject);
            this.groupBox1.Controls.Add(this.lblMessage);
            this.groupBox1.Controls.Add(this.txtMessage);
            this.groupBox1.Location = new System.Drawing.Point(3, 42);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(364, 246);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Email";
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.Location = new System.Drawing.Point(6, 22);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(20, 13);
            this.lblTo.TabIndex = 0;
            this.lblTo.Text = "To";
            // 
            // txtTo
            // 
            this.txtTo.BackColor = System.Drawing.Color.White;
            this.txtTo.FieldDataType = "string";
            this.txtTo.FieldMandatory = true;
            this.txtTo.Location = new System.Drawing.Point(80, 19);
            this.txtTo.Name = "txtTo";
            this.txtTo.Size = new System.Drawing.Size(272, 20);
            this.txtTo.TabIndex = 1;
            // 
            // lblSubject
            // 
            this.lblSubject.AutoSize = true;
            this.lblSubject.Location = new System.Drawing.Point(6, 48);
            this.lblSubject.Name = "lblSubject";
            this.lblSubject.Size = new System.Drawing.Size(43, 13);
            this.lblSubject.TabIndex = 2;
            this.lblSubject.Text = "Subject";
            // 
            // txtSubject
            // 
            this.txtSubject.BackColor = System.Drawing.Color.White;
            this.txtSubject.FieldDataType = "string";
            this.txtSubject.FieldMandatory = true;
            this.txtSubject.Location = new System.Drawing.Point(80, 45);
            this.txtSubject.Name = "txtSubject";
            this.txtSubject.Size = new System.Drawing.Size(272, 20);
            this.txtSubject.TabIndex = 3;
            // 
            // lblMessage
            // 
            this.lblMessage.AutoSize = true;
            this.lblMessage.Location = new System.Drawing.Point(6, 74);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(50, 13);
            this.lblMessage.TabIndex = 4;
            this.lblMessage.Text = "Message";
            // 
            // txtMessage
            // 
            this.txtMessage.BackColor = System.Drawing.Color.White;
            this.txtMessage.FieldDataType = "string";
            this.txtMessage.FieldMandatory = false;
            this.txtMessage.Location = new System.Drawing.Point(80, 71);
            this.txtMessage.Multiline = true;
            this.txtMessage.Name = "txtMessage";
            this.txtMessage.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtMessage.Size = new System.Drawing.Size(272, 163);
            this.txtMessage.TabIndex = 5;
            // 
            // SendEmailMask
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "SendEmailMask";
            this.Size = new System.Drawing.Size(380, 300);
            this.Controls.SetChildIndex(this.lblTitle, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
