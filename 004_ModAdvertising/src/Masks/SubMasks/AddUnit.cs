/*
 * Collects the name, size, price, website and comments for one ad unit and passes them on as a new
 * AdUnitsModel. The constructor fixes add-or-edit mode, sets the title and currency label, and
 * hooks Save to the base mask's OnSave event. The presenter supplies the drop-down's website items
 * through Websites, and SetFields loads an existing unit and its ID for editing. Save rejects
 * missing required fields, builds the model, parses the price, and raises AddNew or Edit.
 */
using System;
using System.Windows.Forms;
using Cube.Controls;
using Cube.Modules.Masks;
using Cube.User;
using Mod.Advertising.Model;

namespace Mod.Advertising.Masks.SubMasks
{
    /// <summary>
    /// Sub-mask for entering or editing one ad unit. After a successful save the caller reads the
    /// result through GetModel from its AddNew or Edit handler.
    /// </summary>
    public class AddUnit : BaseSubMask
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Label lblUnitName;
        private Label lblUnitSize;
        private Label lblPrice;
        private Label lblWebsite;
        private Label lblComments;
        private Label lblCurrency;
        private InputField txtUnitName;
        private InputField txtUnitSize;
        private InputField txtPrice;
        private InputField txtComments;
        private ComboBox cmbWebsite;
        private GroupBox groupBox1;
        /// <summary>
        /// Zero until SetFields runs, so a new unit carries ID 0 into the model.
        /// </summary>
        private int id;
        private AdUnitsModel model;
        /// <summary>
        /// Set once in the constructor; decides whether Save raises AddNew or Edit.
        /// </summary>
        private bool isNew;

        public AddUnit(bool isNew)
        {
            InitializeComponent();
            this.isNew = isNew;

            if (isNew)
            {
                this.lblTitle.Text = "Add new ad unit";
            }
            else
            {
                this.lblTitle.Text = "Edit ad unit";
            }

            // Runs after InitializeComponent, which created the label; the Currency setting
            // replaces the designer's EUR, and EUR stays the fallback.
            this.lblCurrency.Text = Cube.User.Settings.Instance.GetSetting("Currency", "EUR");
            this.OnSave += new EventHandler(Save);
        }

        public event EventHandler AddNew;

        public event EventHandler Edit;

        /// <summary>
        /// The website choices; the presenter fills its items from the Websites table.
        /// </summary>
        public ComboBox Websites
        {
            get { return this.cmbWebsite; }
            set { this.cmbWebsite = value; }
        }

        /// <summary>
        /// Unit name, size, price and website are required; comments may stay empty.
        /// </summary>
        private bool Validation
        {
            get
            {
                // The drop-down is a DropDownList, so its text is empty only while no website is
                // selected.
                if (this.txtUnitName.Text == string.Empty ||
                    this.txtUnitSize.Text == string.Empty ||
                    this.txtPrice.Text == string.Empty ||
                    this.cmbWebsite.Text == string.Empty)
                {
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Fills the fields with an existing unit and keeps its ID, which Save copies into the new
        /// model.
        /// </summary>
        public void SetFields(AdUnitsModel dataElement)
        {
            this.txtUnitName.Text = dataElement.UnitName;
            this.txtUnitSize.Text = dataElement.UnitSize;
            // Formatted with the current culture, so Save parses it back to the same value.
            this.txtPrice.Text = dataElement.Price.ToString();
            // Because the box is a DropDownList, this selects a matching item only if the website
            // list has already been filled.
            this.cmbWebsite.Text = dataElement.Website;
            this.txtComments.Text = dataElement.Comments;
            this.id = dataElement.ID;
        }

        public AdUnitsModel GetModel()
        {
            return this.model;
        }

        private void Save(object sender, EventArgs e)
        {
            if (!Validation)
            {
                MessageDialog.Info("RES0004");
                return;
            }

            this.model = new AdUnitsModel();
            this.model.UnitName = this.txtUnitName.Text;
            this.model.UnitSize = this.txtUnitSize.Text;
            // Parsed with the current culture, like the other amount fields.
            this.model.Price = Convert.ToDouble(this.txtPrice.Text);
            this.model.Website = this.cmbWebsite.Text;
            this.model.Comments = this.txtComments.Text;
            this.model.ID = this.id;

            if (this.isNew)
            {
                // Raised without a null check, so the handler for this mode must be attached
                // before the user can save.
                AddNew(sender, e);
            }
            else
            {
                Edit(sender, e);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.lblUnitName = new System.Windows.Forms.Label();
            this.lblUnitSize = new System.Windows.Forms.Label();
            this.lblPrice = new System.Windows.Forms.Label();
            this.lblWebsite = new System.Windows.Forms.Label();
            this.lblComments = new System.Windows.Forms.Label();
            this.lblCurrency = new System.Windows.Forms.Label();
            this.txtUnitName = new Cube.Controls.InputField();
            this.txtUnitSize = new Cube.Controls.InputField();
            this.txtPrice = new Cube.Controls.InputField();
            this.txtComments = new Cube.Controls.InputField();
            this.cmbWebsite = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Size = new System.Drawing.Size(250, 36);
            // 
            // lblUnitName
            // 
            this.lblUnitName.AutoSize = true;
            this.lblUnitName.Location = new System.Drawing.Point(6, 22);
            this.lblUnitName.Name = "lblUnitName";
            this.lblUnitName.Size = new System.Drawing.Size(55, 13);
            this.lblUnitName.TabIndex = 10;
            this.lblUnitName.Text = "Unit name";
            // 
            // txtUnitName
            // 
            this.txtUnitName.BackColor = System.Drawing.Color.White;
            this.txtUnitName.FieldDataType = "string";
            this.txtUnitName.FieldMandatory = true;
            this.txtUnitName.Location = new System.Drawing.Point(144, 19);
            this.txtUnitName.Name = "txtUnitName";
            this.txtUnitName.Size = new System.Drawing.Size(214, 20);
            this.txtUnitName.TabIndex = 11;
            // 
            // lblUnitSize
            // 
            this.lblUnitSize.AutoSize = true;
            this.lblUnitSize.Location = new System.Drawing.Point(6, 48);
            this.lblUnitSize.Name = "lblUnitSize";
            this.lblUnitSize.Size = new System.Drawing.Size(27, 13);
            this.lblUnitSize.TabIndex = 12;
            this.lblUnitSize.Text = "Size";
            // 
            // txtUnitSize
            // 
            this.txtUnitSize.BackColor = System.Drawing.Color.White;
            this.txtUnitSize.FieldDataType = "string";
            this.txtUnitSize.FieldMandatory = true;
            this.txtUnitSize.Location = new System.Drawing.Point(144, 45);
            this.txtUnitSize.Name = "txtUnitSize";
            this.txtUnitSize.Size = new System.Drawing.Size(214, 20);
            this.txtUnitSize.TabIndex = 13;
            // 
            // lblPrice
            // 
            this.lblPrice.AutoSize = true;
            this.lblPrice.Location = new System.Drawing.Point(6, 74);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Size = new System.Drawing.Size(31, 13);
            this.lblPrice.TabIndex = 14;
            this.lblPrice.Text = "Price";
            // 
            // txtPrice
            // 
            this.txtPrice.BackColor = System.Drawing.Color.White;
            this.txtPrice.FieldDataType = "double";
            this.txtPrice.FieldMandatory = true;
            this.txtPrice.Location = new System.Drawing.Point(144, 71);
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.Size = new System.Drawing.Size(95, 20);
            this.txtPrice.TabIndex = 15;
            this.txtPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblCurrency
            // 
            this.lblCurrency.AutoSize = true;
            this.lblCurrency.Location = new System.Drawing.Point(245, 74);
            this.lblCurrency.Name = "lblCurrency";
            this.lblCurrency.Size = new System.Drawing.Size(30, 13);
            this.lblCurrency.TabIndex = 16;
            this.lblCurrency.Text = "EUR";
            // 
            // lblWebsite
            // 
            this.lblWebsite.AutoSize = true;
            this.lblWebsite.Location = new System.Drawing.Point(6, 100);
            this.lblWebsite.Name = "lblWebsite";
            this.lblWebsite.Size = new System.Drawing.Size(46, 13);
            this.lblWebsite.TabIndex = 17;
            this.lblWebsite.Text = "Website";
            // 
            // cmbWebsite
            // 
            this.cmbWebsite.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWebsite.FormattingEnabled = true;
            this.cmbWebsite.Location = new System.Drawing.Point(144, 97);
            this.cmbWebsite.Name = "cmbWebsite";
            this.cmbWebsite.Size = new System.Drawing.Size(214, 21);
            this.cmbWebsite.TabIndex = 18;
            // 
            // lblComments
            // 
            this.lblComments.AutoSize = true;
            this.lblComments.Location = new System.Drawing.Point(6, 127);
            this.lblComments.Name = "lblComments";
            this.lblComments.Size = new System.Drawing.Size(56, 13);
            this.lblComments.TabIndex = 19;
            this.lblComments.Text = "Comments";
            // 
            // txtComments
            // 
            this.txtComments.BackColor = System.Drawing.Color.White;
            this.txtComments.FieldDataType = "string";
            this.txtComments.FieldMandatory = false;
            this.txtComments.Location = new System.Drawing.Point(144, 124);
            this.txtComments.Multiline = true;
            this.txtComments.Name = "txtComments";
            this.txtComments.Size = new System.Drawing.Size(214, 60);
            this.txtComments.TabIndex = 20;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblUnitName);
            this.groupBox1.Controls.Add(this.txtUnitName);
            this.groupBox1.Controls.Add(this.lblUnitSize);
            this.groupBox1.Controls.Add(this.txtUnitSize);
            this.groupBox1.Controls.Add(this.lblPrice);
            this.groupBox1.Controls.Add(this.txtPrice);
            this.groupBox1.Controls.Add(this.lblCurrency);
            this.groupBox1.Controls.Add(this.lblWebsite);
            this.groupBox1.Controls.Add(this.cmbWebsite);
            this.groupBox1.Controls.Add(this.lblComments);
            this.groupBox1.Controls.Add(this.txtComments);
            this.groupBox1.Location = new System.Drawing.Point(3, 42);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(364, 194);
            this.groupBox1.TabIndex = 21;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Ad unit";
            // 
            // AddUnit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "AddUnit";
            this.Size = new System.Drawing.Size(380, 256);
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
