/*
 * Sub-mask for entering or editing one email account. The constructor's isNew flag sets the title
 * and chooses whether AddNew or Edit fires when the base mask's OnSave reaches Save. Save builds
 * an EmailAccountsModel that carries the id kept by SetFields, raises the chosen event, and the
 * listener reads the result through GetModel. When editing, SetFields must run before saving, or
 * the id stays 0.
 */
using Cube.Controls;
using Cube.Model;
using Cube.Modules.Masks;
using Cube.User;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Cube.Masks.SubMasks
{
    public class AddEmailAccountMask : BaseSubMask
    {
        public event EventHandler AddNew;
        public event EventHandler Edit;

        /// <summary>
        /// Changing this after construction switches which event Save raises but leaves the title
        /// as set.
        /// </summary>
        public bool IsNew;

        #region components

        private IContainer components;
        private Label lblName;
        private Label lblEmail;
        private Label lblPassword;
        private Label lblHost;
        private Label lblPort;
        private InputField txtName;
        private InputField txtEmail;
        private InputField txtPassword;
        private InputField txtHost;
        private InputField txtPort;

        #endregion

        /// <summary>
        /// Null until the first successful Save, and replaced by a new instance on each later one.
        /// </summary>
        private EmailAccountsModel model;
        private int id = 0;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblName = new System.Windows.Forms.Label();
            this.lblEmail = new System.Windows.Forms.Label();
            this.lblPassword = new System.Windows.Forms.Label();
            this.lblHost = new System.Windows.Forms.Label();
            this.lblPort = new System.Windows.Forms.Label();
            this.txtName = new Cube.Controls.InputField();
            this.txtEmail = new Cube.Controls.InputField();
            this.txtPassword = new Cube.Controls.InputField();
            this.txtHost = new Cube.Controls.InputField();
            this.txtPort = new Cube.Controls.InputField();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Size = new System.Drawing.Size(270, 36);
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(2, 42);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(58, 13);
            this.lblName.TabIndex = 30;
            this.lblName.Text = "Your name";
            // 
            // lblEmail
            // 
            this.lblEmail.AutoSize = true;
            this.lblEmail.Location = new System.Drawing.Point(2, 68);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(72, 13);
            this.lblEmail.TabIndex = 33;
            this.lblEmail.Text = "Email address";
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(2, 94);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(53, 13);
            this.lblPassword.TabIndex = 35;
            this.lblPassword.Text = "Password";
            // 
            // lblHost
            // 
            this.lblHost.AutoSize = true;
            this.lblHost.Location = new System.Drawing.Point(2, 120);
            this.lblHost.Name = "lblHost";
            this.lblHost.Size = new System.Drawing.Size(133, 13);
            this.lblHost.TabIndex = 37;
            this.lblHost.Text = "Host (ex: mail.domain.com)";
            // 
            // lblPort
            // 
            this.lblPort.AutoSize = true;
            this.lblPort.Location = new System.Drawing.Point(2, 146);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(91, 13);
            this.lblPort.TabIndex = 39;
            this.lblPort.Text = "Port (default: 587)";
            // 
            // txtName
            // 
            this.txtName.BackColor = System.Drawing.Color.FloralWhite;
            this.txtName.FieldDataType = "string";
            this.txtName.FieldMandatory = true;
            this.txtName.Location = new System.Drawing.Point(142, 39);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(208, 20);
            this.txtName.TabIndex = 52;
            // 
            // txtEmail
            // 
            this.txtEmail.BackColor = System.Drawing.Color.FloralWhite;
            this.txtEmail.FieldDataType = "string";
            this.txtEmail.FieldMandatory = true;
            this.txtEmail.Location = new System.Drawing.Point(142, 65);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(208, 20);
            this.txtEmail.TabIndex = 53;
            // 
            // txtPassword
            // 
            this.txtPassword.BackColor = System.Drawing.Color.FloralWhite;
            this.txtPassword.FieldDataType = "string";
            this.txtPassword.FieldMandatory = true;
            this.txtPassword.Location = new System.Drawing.Point(142, 91);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(208, 20);
            this.txtPassword.TabIndex = 54;
            this.txtPassword.UseSystemPasswordChar = true;
            // 
            // txtHost
            // 
            this.txtHost.BackColor = System.Drawing.Color.FloralWhite;
            this.txtHost.FieldDataType = "string";
            this.txtHost.FieldMandatory = true;
            this.txtHost.Location = new System.Drawing.Point(142, 117);
            this.txtHost.Name = "txtHost";
            this.txtHost.Size = new System.Drawing.Size(208, 20);
            this.txtHost.TabIndex = 55;
            // 
            // txtPort
            // 
            this.txtPort.BackColor = System.Drawing.Color.FloralWhite;
            this.txtPort.FieldDataType = "integer";
            this.txtPort.FieldMandatory = true;
            this.txtPort.Location = new System.Drawing.Point(142, 143);
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new System.Drawing.Size(92, 20);
            this.txtPort.TabIndex = 56;
            this.txtPort.Text = "587";
            this.txtPort.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // AddEmailAccountMask
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtPort);
            this.Controls.Add(this.txtHost);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.txtEmail);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblPort);
            this.Controls.Add(this.lblHost);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.lblEmail);
            this.Controls.Add(this.lblName);
            this.Name = "AddEmailAccountMask";
            this.Size = new System.Drawing.Size(370, 203);
            this.Controls.SetChildIndex(this.lblTitle, 0);
            this.Controls.SetChildIndex(this.lblName, 0);
            this.Controls.SetChildIndex(this.lblEmail, 0);
            this.Controls.SetChildIndex(this.lblPassword, 0);
            this.Controls.SetChildIndex(this.lblHost, 0);
            this.Controls.SetChildIndex(this.lblPort, 0);
            this.Controls.SetChildIndex(this.txtName, 0);
            this.Controls.SetChildIndex(this.txtEmail, 0);
            this.Controls.SetChildIndex(this.txtPassword, 0);
            this.Controls.SetChildIndex(this.txtHost, 0);
            this.Controls.SetChildIndex(this.txtPort, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public AddEmailAccountMask(bool isNew)
        {
            InitializeComponent();
            this.IsNew = isNew;

            if (isNew) {
                lblTitle.Text = "Add new email account";
            } else {
                lblTitle.Text = "Edit account";
            }

            // Save runs whenever the base sub-mask raises OnSave.
            this.OnSave += new EventHandler(Save);
        }

        private void Save(object sender, EventArgs e)
        {
            // All five fields must be non-empty and the port a whole number; on failure nothing is
            // built and neither event fires.
            if (!Validation) {
                MessageDialog.Info("RES0004");
                return;
            }

            model = new EmailAccountsModel();
            model.Name   = txtName.Text;
            model.EmailAddress = txtEmail.Text;
            model.Password     = txtPassword.Text;
            model.Host         = txtHost.Text;
            // Validation already ran TryParse on this text, so the conversion succeeds: "587"
            // becomes 587, and " 587 " passes too because surrounding whitespace is allowed.
            model.Port         = Convert.ToInt32(txtPort.Text);
            model.ID           = id;

            if (IsNew) {
                // The chosen event is invoked without a null check, so its handler must be
                // attached before the user saves.
                AddNew(sender, e);
            } else {
                Edit(sender, e);
            }
        }

        public void SetFields(EmailAccountsModel dataElement)
        {
            txtName.Text     = dataElement.Name;
            txtEmail.Text    = dataElement.EmailAddress;
            txtPassword.Text = dataElement.Password;
            txtHost.Text     = dataElement.Host;
            txtPort.Text     = dataElement.Port.ToString();
            // The id is kept so that a later Save puts it back on the rebuilt model.
            id = dataElement.ID;
        }

        /// <summary>
        /// Returns the model from the last successful Save, or null before any.
        /// </summary>
        public EmailAccountsModel GetModel()
        {
            return this.model;
        }

        private bool Validation
        {
            get {
                int port;
                // Only truly empty text fails; a field of spaces passes.
                if (txtName.Text == String.Empty
                    || txtEmail.Text == String.Empty
                    || txtPassword.Text == String.Empty
                    || txtHost.Text == String.Empty
                    || !Int32.TryParse(txtPort.Text, out port)) {
                    return false;
                }

                return true;
            }
        }
    }
}
