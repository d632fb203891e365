/*
 * A form for entering a partner's company, e-mail, partner link and own website link, used both to
 * add a partner and to edit one. The constructor picks the title from isNew and hooks Save to the
 * base mask's OnSave event. When editing, SetFields loads an existing model first so its ID is
 * kept. On save the three text fields must be non-empty; a new model is then built from the
 * controls and either AddNew or Edit is raised, after which a listener can read that model through
 * GetModel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Security.Cryptography;

using Cube;
using Cube.User;
using Cube.Modules.Masks;

namespace Mod.Partners.Masks.SubMasks
{
    /// <summary>
    /// Sub mask for adding or editing a partner
    /// </summary>
    /// 
    public class AddPartnerMask: BaseSubMask
    {
        /// <summary>
        /// Set only by SetFields; when the mask adds a new partner it stays 0, so the saved model's
        /// ID is 0.
        /// </summary>
        int id;                        // partner ID
        /// <summary>
        /// Null until the first successful Save; each Save replaces it with a fresh instance, so
        /// GetModel returns the latest one.
        /// </summary>
        Model.MyPartnersModel model;

        // create event for updating the datagrid view in MyPartners mask
        private EventHandler addNewHandler = null;
        public event EventHandler AddNew {
            add {
                // Lock-free add: read the current delegate, build the combined list, and store it
                // only if the field still holds what was read; if another thread changed it
                // meanwhile, CompareExchange returns that newer value and the loop retries with
                // it.
                EventHandler _event=addNewHandler,  _event2=null;
                do {
                    _event2 = _event;
                    EventHandler combination = (EventHandler)System.Delegate.Combine(_event2, value);
                    _event = System.Threading.Interlocked.CompareExchange<EventHandler>(ref addNewHandler, combination, _event2);
                    
                } while (_event != _event2);
            }
            remove {
                // Same retry loop as add, using Delegate.Remove; removing a handler that is not
                // subscribed leaves the list unchanged.
                EventHandler _event =addNewHandler,  _event2 = null;
                do {
                    _event2 = _event;
                    EventHandler removal = (EventHandler)System.Delegate.Remove(_event2, value);
                    _event = System.Threading.Interlocked.CompareExchange<EventHandler>(ref addNewHandler, removal, _event2);
                    
                } while (_event != _event2);
            }
        }

        // create event for updating the datagrid view in MyPartners mask
        private EventHandler editHandler = null;

        /// <summary>
        /// Built the same way as AddNew, but Save raises it when the mask edits an existing
        /// partner.
        /// </summary>
        public event EventHandler Edit {
            add {
                EventHandler _event = editHandler, _event2 = null;
                do {
                    _event2 = _event;
                    EventHandler combination = (EventHandler)System.Delegate.Combine(_event2, value);
                    _event = System.Threading.Interlocked.CompareExchange<EventHandler>(ref editHandler, combination, _event2);
                    
                } while (_event != _event2);
            }
            remove {
                EventHandler _event = editHandler, _event2 = null;
                do {
                    _event2 = _event;
                    EventHandler removal = (EventHandler)System.Delegate.Remove(_event2, value);
                    _event = System.Threading.Interlocked.CompareExchange<EventHandler>(ref editHandler, removal, _event2);
                    
                } while (_event != _event2);
            }
        }

        /// <summary>
        /// Chooses which event Save raises; it can be changed after construction, but the title set
        /// by the constructor does not follow it.
        /// </summary>
        public bool IsNew = false;


        public AddPartnerMask(bool isNew)
        {
            InitializeComponent();
            this.IsNew = isNew;

            if (isNew)
            {
                // Change the title text for new partner
                lblTitle.Text = "Add new partner";
            }
            else
            {
                //Change title text for editing current partner
                lblTitle.Text = "Edit";
            }

            // Save runs whenever the base mask raises OnSave.
            OnSave += new EventHandler(Save);
        }

        // Save data
        private void Save(object sender, EventArgs e)
        {
            // On failure nothing is built, so the model from any earlier save, or null, is kept.
            if (Validation == false) // if the fields are not filled in show error
            {
                MessageDialog.Info("RES0004"); // Please complete all required fields
                return;
            }
            else // if the fields are filled in then save the data
            {
                model = new Model.MyPartnersModel();
                model.Company = txtCompany.Text;
                model.Email = txtEmail.Text;
                model.PartnerLink = txtPartnerLink.Text;
                // Not checked by Validation; with the designer's DropDownList style, Text is the
                // selected item's text, or empty when nothing is selected.
                model.YourLink = cmbYourWebsite.Text;
                // 0 unless SetFields was called.
                model.ID = this.id;

                // Listeners are called after the model is assigned, so they can fetch it with
                // GetModel.
                if (IsNew) 
                {
                    // send event to MyPartners Mask to update the datagrid view data
                    addNewHandler(sender, e);
                }
                else
                {
                    // send event to MyPartners Mask to update the datagrid view data
                    editHandler(sender, e);
                }
            }
        }


        //End: Save data
        

        // Public method for filling the fields with partner data for editing
        public void SetFields(Model.MyPartnersModel dataElement)
        {
            txtCompany.Text = dataElement.Company;
            txtEmail.Text = dataElement.Email;
            txtPartnerLink.Text = dataElement.PartnerLink;
            cmbYourWebsite.Text = dataElement.YourLink;
            // Kept so the model built by the next Save carries this partner's ID.
            id = dataElement.ID;
        }
        //End: Public method for filling the fields with partner data for editing

        // Public method for returning the saved model data
        public Model.MyPartnersModel GetModel()
        {
            return this.model;
        }

        // set Your Website List
        public ComboBox YourWebsite
        {
            // Lets the caller fill the combo with the user's own websites, or hand in a filled one
            // that takes the shown combo's place.
            set {
                // The new combo takes the old one's position and size and is added to the mask
                // itself, not to groupBox1; reassigning the field makes Save and the getter use
                // the new combo from then on.
                value.Bounds = this.cmbYourWebsite.Bounds;
                this.Controls.Remove(this.cmbYourWebsite);
                this.Controls.Add(value);
                this.cmbYourWebsite = value;
            }
            get { return this.cmbYourWebsite; }
        }
        // End: set Your Website List

        // Fields Validation
        private bool Validation
        {
            get {
                // Only these three inputs are checked, and only for being empty; a value of just
                // spaces counts as filled.
                if (txtCompany.Text == String.Empty ||
                    txtEmail.Text == String.Empty ||
                    txtPartnerLink.Text == String.Empty )
                {
                    return false; // if some fields are empty then return false
                }

                return true; // if all the fields are filled in return true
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

        private System.ComponentModel.IContainer components;
        
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblCompany = new System.Windows.Forms.Label();
            this.lblPartnerLink = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblPartnerEmail = new System.Windows.Forms.Label();
            this.cmbYourWebsite = new System.Windows.Forms.ComboBox();
            this.txtEmail = new Cube.Controls.InputField();
            this.txtCompany = new Cube.Controls.InputField();
            this.txtPartnerLink = new Cube.Controls.InputField();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Size = new System.Drawing.Size(270, 30);
            // 
            // lblCompany
            // 
            this.lblCompany.AutoSize = true;
            this.lblCompany.Location = new System.Drawing.Point(7, 21);
            this.lblCompany.Name = "lblCompany";
            this.lblCompany.Size = new System.Drawing.Size(134, 13);
            this.lblCompany.TabIndex = 1;
            this.lblCompany.Tag = "RES0010";
            this.lblCompany.Text = "Partner company / website";
            // 
            // lblPartnerLink
            // 
            this.lblPartnerLink.AutoSize = true;
            this.lblPartnerLink.Location = new System.Drawing.Point(7, 47);
            this.lblPartnerLink.Name = "lblPartnerLink";
            this.lblPartnerLink.Size = new System.Drawing.Size(60, 13);
            this.lblPartnerLink.TabIndex = 2;
            this.lblPartnerLink.Text = "Partner link";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 156);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(87, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Your website link";
            // 
            // lblPartnerEmail
            // 
            this.lblPartnerEmail.AutoSize = true;
            this.lblPartnerEmail.Location = new System.Drawing.Point(7, 73);
            this.lblPartnerEmail.Name = "lblPartnerEmail";
            this.lblPartnerEmail.Size = new System.Drawing.Size(71, 13);
            this.lblPartnerEmail.TabIndex = 6;
            this.lblPartnerEmail.Text = "Partner e-mail";
            // 
            // cmbYourWebsite
            // 
            this.cmbYourWebsite.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbYourWebsite.FormattingEnabled = true;
            this.cmbYourWebsite.Location = new System.Drawing.Point(150, 153);
            this.cmbYourWebsite.Name = "cmbYourWebsite";
            this.cmbYourWebsite.Size = new System.Drawing.Size(208, 21);
            this.cmbYourWebsite.TabIndex = 27;
            // 
            // txtEmail
            // 
            this.txtEmail.BackColor = System.Drawing.Color.White;
            this.txtEmail.FieldDataType = "string";
            this.txtEmail.FieldMandatory = true;
            this.txtEmail.Location = new System.Drawing.Point(147, 70);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(208, 20);
            this.txtEmail.TabIndex = 40;
            // 
            // txtCompany
            // 
            this.txtCompany.BackColor = System.Drawing.Color.White;
            this.txtCompany.FieldDataType = "string";
            this.txtCompany.FieldMandatory = true;
            this.txtCompany.Location = new System.Drawing.Point(147, 19);
            this.txtCompany.Name = "txtCompany";
            this.txtCompany.Size = new System.Drawing.Size(208, 20);
            this.txtCompany.TabIndex = 41;
            // 
            // txtPartnerLink
            // 
            this.txtPartnerLink.BackColor = System.Drawing.Color.White;
            this.txtPartnerLink.FieldDataType = "string";
            this.txtPartnerLink.FieldMandatory = true;
            this.txtPartnerLink.Location = new System.Drawing.Point(147, 44);
            this.txtPartnerLink.Name = "txtPartnerLink";
            this.txtPartnerLink.Size = new System.Drawing.Size(208, 20);
            this.txtPartnerLink.TabIndex = 42;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtCompany);
            this.groupBox1.Controls.Add(this.txtPartnerLink);
            this.groupBox1.Controls.Add(this.lblPartnerEmail);
            this.groupBox1.Controls.Add(this.lblPartnerLink);
            this.groupBox1.Controls.Add(this.txtEmail);
            this.groupBox1.Controls.Add(this.lblCompany);
            this.groupBox1.Location = new System.Drawing.Point(3, 42);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(361, 105);
            this.groupBox1.TabIndex = 43;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Partner details";
            // 
            // AddPartnerMask
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.cmbYourWebsite);
            this.Controls.Add(this.label1);
            this.Name = "AddPartnerMask";
            this.Size = new System.Drawing.Size(380, 407);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.cmbYourWebsite, 0);
            this.Controls.SetChildIndex(this.lblTitle, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion




        //Windows Form Designer generated code
        private System.Windows.Forms.Label lblCompany;
        private System.Windows.Forms.Label lblPartnerLink;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblPartnerEmail;
        /// <summary>
        /// Not readonly because YourWebsite can swap in another combo.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbYourWebsite;
        private Cube.Controls.InputField txtEmail;
        private Cube.Controls.InputField txtCompany;
        private Cube.Controls.InputField txtPartnerLink;
        private System.Windows.Forms.GroupBox groupBox1;
    }
    //End: AddPartnerMask
}
