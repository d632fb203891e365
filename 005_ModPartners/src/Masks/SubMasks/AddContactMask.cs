/*
 * A sub mask for entering one contact's name, company, phone, e-mail and info, either as a new
 * contact or as an edit. The constructor fixes the mode and hooks Save to the base class's OnSave
 * event. Save checks that a name is given, builds a fresh MyContactsModel from the fields, and
 * raises AddNew or Edit; handlers read that model through GetModel. To edit, SetFields should run
 * before saving so that the contact's ID carries over into the saved model.
 */
using System;

using Cube.User;
using Cube.Modules.Masks;
using Mod.Partners.Model;

namespace Mod.Partners.Masks.SubMasks
{
    /// <summary>
    /// Sub mask for adding or editing a contact
    /// </summary>
    public class AddContactMask: BaseSubMask
    {
        /// <summary>
        /// Stays 0 until SetFields copies an existing contact's ID.
        /// </summary>
        int id;                        // contact ID
        /// <summary>
        /// Null until the first successful Save; each later Save replaces it with a new instance.
        /// </summary>
        MyContactsModel model;

        public event EventHandler AddNew;
        public event EventHandler Edit;

        /// <summary>
        /// Fixed at construction; picks the title and decides whether Save raises AddNew or Edit.
        /// </summary>
        private bool isNew;

        public AddContactMask(bool isNew)
        {
            InitializeComponent();
            this.isNew = isNew;

            if (isNew)
            {
                lblTitle.Text = "Add new contact";
            }
            else
            {
                lblTitle.Text = "Edit contact";
            }

            // Save runs each time the base class raises OnSave.
            OnSave += new EventHandler(Save);
        }

        // Save data
        private void Save(object sender, EventArgs e)
        {
            if (Validation == false) // if the fields are not filled in show error
            {
                MessageDialog.Info("RES0004"); // Please complete all required fields
                // Returns before a model is built, so GetModel still gives the previous model, or
                // null if no Save has succeeded yet.
                return;
            }

            model = new MyContactsModel();
            model.ContactName = txtName.Text;
            model.Company = txtCompany.Text;
            model.Phone = txtPhone.Text;
            model.Email = txtEmail.Text;
            model.Info = txtInfo.Text;
            // id keeps its default of 0 unless SetFields ran, so a new contact carries ID 0.
            model.ID = this.id;

            if (isNew)
            {
                // AddNew and Edit are raised with no null check, so the event for the chosen mode
                // needs a subscriber.
                AddNew(sender, e);
            }
            else
            {
                Edit(sender, e);
            }
        }
        //End: Save data

        // Public method for filling the fields with contact data for editing
        public void SetFields(MyContactsModel dataElement)
        {
            txtName.Text = dataElement.ContactName;
            txtCompany.Text = dataElement.Company;
            txtPhone.Text = dataElement.Phone;
            txtEmail.Text = dataElement.Email;
            txtInfo.Text = dataElement.Info;
            // The ID is kept so that a later Save refers to the same contact row.
            id = dataElement.ID;
        }

        // Public method for returning the saved model data
        public MyContactsModel GetModel()
        {
            // Gives the model from the last successful Save, so it is only useful inside or after
            // an AddNew or Edit handler.
            return this.model;
        }

        // Fields Validation
        private bool Validation
        {
            get {
                // Only the name is required.
                if (txtName.Text == String.Empty)
                {
                    // Only an exact empty string fails, so a name of spaces such as " " passes.
                    return false;
                }

                return true;
            }
        }
        //End: Fields Validation

        #region Windows Form Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblName = new System.Windows.Forms.Label();
            this.lblCompany = new System.Windows.Forms.Label();
            this.lblPhone = new System.Windows.Forms.Label();
            this.lblEmail = new System.Windows.Forms.Label();
            this.lblInfo = new System.Windows.Forms.Label();
            this.txtName = new Cube.Controls.InputField();
            this.txtCompany = new Cube.Controls.InputField();
            this.txtPhone = new Cube.Controls.InputField();
            this.txtEmail = new Cube.Controls.InputField();
            this.txtInfo = new Cube.Controls.InputField();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Size = new System.Drawing.Size(270, 30);
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(7, 22);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(35, 13);
            this.lblName.TabIndex = 1;
            this.lblName.Text = "Name";
            // 
            // lblCompany
            // 
            this.lblCompany.AutoSize = true;
            this.lblCompany.Location = new System.Drawing.Point(7, 48);
            this.lblCompany.Name = "lblCompany";
            this.lblCompany.Size = new System.Drawing.Size(51, 13);
            this.lblCompany.TabIndex = 2;
            this.lblCompany.Text = "Company";
            // 
            // lblPhone
            // 
            this.lblPhone.AutoSize = true;
            this.lblPhone.Location = new System.Drawing.Point(7, 74);
            this.lblPhone.Name = "lblPhone";
            this.lblPhone.Size = new System.Drawing.Size(38, 13);
            this.lblPhone.TabIndex = 3;
            this.lblPhone.Text = "Phone";
            // 
            // lblEmail
            // 
            this.lblEmail.AutoSize = true;
            this.lblEmail.Location = new System.Drawing.Point(7, 100);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(35, 13);
            this.lblEmail.TabIndex = 4;
            this.lblEmail.Text = "E-mail";
            // 
            // lblInfo
            // 
            this.lblInfo.AutoSize = true;
            this.lblInfo.Location = new System.Drawing.Point(7, 126);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(25, 13);
            this.lblInfo.TabIndex = 5;
            this.lblInfo.Text = "Info";
            // 
            // txtName
            // 
            this.txtName.BackColor = System.Drawing.Color.White;
            this.txtName.FieldDataType = "string";
            this.txtName.FieldMandatory = true;
            this.txtName.Location = new System.Drawing.Point(147, 19);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(208, 20);
            this.txtName.TabIndex = 41;
            // 
            // txtCompany
            // 
            this.txtCompany.BackColor = System.Drawing.Color.White;
            this.txtCompany.FieldDataType = "string";
            this.txtCompany.FieldMandatory = false;
            this.txtCompany.Location = new System.Drawing.Point(147, 45);
            this.txtCompany.Name = "txtCompany";
            this.txtCompany.Size = new System.Drawing.Size(208, 20);
            this.txtCompany.TabIndex = 42;
            // 
            // txtPhone
            // 
            this.txtPhone.BackColor = System.Drawing.Color.White;
            this.txtPhone.FieldDataType = "string";
            this.txtPhone.FieldMandatory = false;
            this.txtPhone.Location = new System.Drawing.Point(147, 71);
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new System.Drawing.Size(208, 20);
            this.txtPhone.TabIndex = 43;
            // 
            // txtEmail
            // 
            this.txtEmail.BackColor = System.Drawing.Color.White;
            this.txtEmail.FieldDataType = "string";
            this.txtEmail.FieldMandatory = false;
            this.txtEmail.Location = new System.Drawing.Point(147, 97);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(208, 20);
            this.txtEmail.TabIndex = 44;
            // 
            // txtInfo
            // 
            this.txtInfo.BackColor = System.Drawing.Color.White;
            this.txtInfo.FieldDataType = "string";
            this.txtInfo.FieldMandatory = false;
            this.txtInfo.Location = new System.Drawing.Point(147, 123);
            this.txtInfo.Multiline = true;
            this.txtInfo.Name = "txtInfo";
            this.txtInfo.Size = new System.Drawing.Size(208, 60);
            this.txtInfo.TabIndex = 45;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtName);
            this.groupBox1.Controls.Add(this.txtCompany);
            this.groupBox1.Controls.Add(this.txtPhone);
            this.groupBox1.Controls.Add(this.txtEmail);
            this.groupBox1.Controls.Add(this.txtInfo);
            this.groupBox1.Controls.Add(this.lblName);
            this.groupBox1.Controls.Add(this.lblCompany);
            this.groupBox1.Controls.Add(this.lblPhone);
            this.groupBox1.Controls.Add(this.lblEmail);
            this.groupBox1.Controls.Add(this.lblInfo);
            this.groupBox1.Location = new System.Drawing.Point(3, 42);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(361, 195);
            this.groupBox1.TabIndex = 46;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Contact details";
            // 
            // AddContactMask
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "AddContactMask";
            this.Size = new System.Drawing.Size(380, 255);
            this.Controls.SetChildIndex(this.lblTitle, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        //Windows Form Designer generated code
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblCompany;
        private System.Windows.Forms.Label lblPhone;
        private System.Windows.Forms.Label lblEmail;
        private System.Windows.Forms.Label lblInfo;
        /// <summary>
        /// The designer marks only txtName as mandatory, which matches the single check in
        /// Validation.
        /// </summary>
        private Cube.Controls.InputField txtName;
        private Cube.Controls.InputField txtCompany;
        private Cube.Controls.InputField txtPhone;
        private Cube.Controls.InputField txtEmail;
        private Cube.Controls.InputField txtInfo;
        private System.Windows.Forms.GroupBox groupBox1;
    }
    //End: AddContactMask
}
