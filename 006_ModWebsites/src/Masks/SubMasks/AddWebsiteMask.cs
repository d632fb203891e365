/*
 * Sub-form for adding or editing a website entry with its link, yearly domain cost and domain
 * expiration date. It follows the same flow as the payment form. SetFields loads an existing
 * model, and the base class's OnSave calls Save, which validates, builds a new MyWebsitesModel and
 * raises AddNew or Edit; callers then fetch the result with GetModel. Unlike the payment form, the
 * date is always stored.
 */
using System;
using System.Windows.Forms;
using Cube.Controls;
using Cube.Modules.Masks;
using Cube.User;
using Mod.Websites.Model;

namespace Mod.Websites.Masks.SubMasks
{
    public class AddWebsiteMask : BaseSubMask
    {
        /// <summary>
        /// Record ID set by SetFields and copied into the saved model; it stays 0 for a new
        /// website.
        /// </summary>
        private int id;
        private MyWebsitesModel model;
        private bool isNew;
        private System.ComponentModel.Container components = null;
        private Label lblWebsiteLink;
        private Label lblDomainExpiration;
        private Label lblCosts;
        private DateTimePicker dateTimePicker;
        private InputField txtWebsiteLink;
        private InputField txtCosts;
        private Label lblCurrency;
        private GroupBox groupBox1;

        public AddWebsiteMask(bool isNew)
        {
            InitializeComponent();
            this.isNew = isNew;

            if (isNew)
            {
                this.lblTitle.Text = "Add new website";
            }
            else
            {
                this.lblTitle.Text = "Edit";
            }

            // The currency label is read from the "Currency" user setting, with "EUR" when the
            // setting is unset.
            this.lblCurrency.Text = Cube.User.Settings.Instance.GetSetting("Currency", "EUR");
            this.OnSave += new EventHandler(Save);
        }

        public event EventHandler AddNew;

        public event EventHandler Edit;

        /// <summary>
        /// False if either the cost or the link is empty; the cost's number format is not checked
        /// here.
        /// </summary>
        private bool Validation
        {
          get
          {
              if (this.txtCosts.Text == string.Empty ||
                  this.txtWebsiteLink.Text == string.Empty)
              {
                    return false;
              }

              return true;
          }
        }

        public void SetFields(MyWebsitesModel dataElement)
        {
            this.txtWebsiteLink.Text = dataElement.WebsiteLink;
            this.txtCosts.Text = dataElement.Costs.ToString();
            this.id = dataElement.ID;

            // The null test is on the value read, because if
            // DomainExpiration is null, Convert.ToDateTime returns DateTime.MinValue, which is
            // below the picker's minimum date and makes the assignment throw.
            if (dataElement.DomainExpiration != null)
            {
                this.dateTimePicker.Value = Convert.ToDateTime(dataElement.DomainExpiration);
            }
        }

        /// <summary>
        /// Null until Save has completed once past validation.
        /// </summary>
        public MyWebsitesModel GetModel()
        {
            return this.model;
        }

        private void Save(
            Object sender,
            EventArgs e)
        {
            if (!Validation)
            {
                MessageDialog.Info("RES0004");
                return;
            }

            this.model = new MyWebsitesModel();
            this.model.WebsiteLink = this.txtWebsiteLink.Text;
            // The expiration date is always taken from the picker and stored as text, so a new
            // entry gets whatever date the picker shows, which is the current date unless the user
            // changed it.
            this.model.DomainExpiration = this.dateTimePicker.Value.ToString();
            this.model.Costs = Convert.ToDouble(this.txtCosts.Text);
            this.model.ID = this.id;

            // The isNew flag, fixed at construction, decides which of the two events is raised;
            // both carry the original sender and arguments.
            if (this.isNew)
            {
                AddNew.Invoke(sender, e);
            }
            else
            {
                Edit.Invoke(sender, e);
            }
        }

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblWebsiteLink = new System.Windows.Forms.Label();
            this.lblDomainExpiration = new System.Windows.Forms.Label();
            this.lblCosts = new System.Windows.Forms.Label();
            this.dateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.txtWebsiteLink = new Cube.Controls.InputField();
            this.txtCosts = new Cube.Controls.InputField();
            this.lblCurrency = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Size = new System.Drawing.Size(216, 36);
            // 
            // lblWebsiteLink
            // 
            this.lblWebsiteLink.AutoSize = true;
            this.lblWebsiteLink.Location = new System.Drawing.Point(6, 25);
            this.lblWebsiteLink.Name = "lblWebsiteLink";
            this.lblWebsiteLink.Size = new System.Drawing.Size(65, 13);
            this.lblWebsiteLink.TabIndex = 1;
            this.lblWebsiteLink.Text = "Website link";
            // 
            // lblDomainExpiration
            // 
            this.lblDomainExpiration.AutoSize = true;
            this.lblDomainExpiration.Location = new System.Drawing.Point(6, 52);
            this.lblDomainExpiration.Name = "lblDomainExpiration";
            this.lblDomainExpiration.Size = new System.Drawing.Size(91, 13);
            this.lblDomainExpiration.TabIndex = 2;
            this.lblDomainExpiration.Text = "Domain expiration";
            // 
            // lblCosts
            // 
            this.lblCosts.AutoSize = true;
            this.lblCosts.Location = new System.Drawing.Point(6, 78);
            this.lblCosts.Name = "lblCosts";
            this.lblCosts.Size = new System.Drawing.Size(97, 13);
            this.lblCosts.TabIndex = 6;
            this.lblCosts.Text = "Domain cost / year";
            // 
            // dateTimePicker
            // 
            this.dateTimePicker.Location = new System.Drawing.Point(146, 46);
            this.dateTimePicker.Name = "dateTimePicker";
            this.dateTimePicker.Size = new System.Drawing.Size(208, 20);
            this.dateTimePicker.TabIndex = 25;
            // 
            // txtWebsiteLink
            // 
            this.txtWebsiteLink.BackColor = System.Drawing.Color.White;
            this.txtWebsiteLink.FieldDataType = "string";
            this.txtWebsiteLink.FieldMandatory = true;
            this.txtWebsiteLink.Location = new System.Drawing.Point(146, 19);
            this.txtWebsiteLink.Name = "txtWebsiteLink";
            this.txtWebsiteLink.Size = new System.Drawing.Size(208, 20);
            this.txtWebsiteLink.TabIndex = 34;
            // 
            // txtCosts
            // 
            this.txtCosts.BackColor = System.Drawing.Color.White;
            this.txtCosts.FieldDataType = "double";
            this.txtCosts.FieldMandatory = true;
            this.txtCosts.Location = new System.Drawing.Point(146, 75);
            this.txtCosts.Name = "txtCosts";
            this.txtCosts.Size = new System.Drawing.Size(88, 20);
            this.txtCosts.TabIndex = 35;
            this.txtCosts.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblCurrency
            // 
            this.lblCurrency.AutoSize = true;
            this.lblCurrency.Location = new System.Drawing.Point(240, 78);
            this.lblCurrency.Name = "lblCurrency";
            this.lblCurrency.Size = new System.Drawing.Size(30, 13);
            this.lblCurrency.TabIndex = 45;
            this.lblCurrency.Text = "EUR";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtWebsiteLink);
            this.groupBox1.Controls.Add(this.lblCurrency);
            this.groupBox1.Controls.Add(this.lblWebsiteLink);
            this.groupBox1.Controls.Add(this.txtCosts);
            this.groupBox1.Controls.Add(this.lblDomainExpiration);
            this.groupBox1.Controls.Add(this.lblCosts);
            this.groupBox1.Controls.Add(this.dateTimePicker);
            this.groupBox1.Location = new System.Drawing.Point(3, 42);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(362, 109);
            this.groupBox1.TabIndex = 46;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Your website info";
            // 
            // AddWebsiteMask
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "AddWebsiteMask";
            this.Size = new System.Drawing.Size(380, 169);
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
