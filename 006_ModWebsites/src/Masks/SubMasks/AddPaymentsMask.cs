/*
 * Sub-form for entering or editing one website payment: its description, what it pays for, its
 * cost and, for some payment kinds, a paid-until date. The base class's OnSave event calls Save.
 * Save checks the three text fields, builds a fresh MyWebsitesModel from the controls and raises
 * AddNew or Edit, depending on the mode chosen in the constructor. Listeners then read the result
 * through GetModel. Before editing, SetFields fills the controls from an existing model, and the
 * payment-kind combo box decides whether the date is shown and stored.
 */
using System;
using System.Windows.Forms;
using Cube.Controls;
using Cube.Modules.Masks;
using Cube.User;
using Mod.Websites.Model;

namespace Mod.Websites.Masks.SubMasks
{
    public class AddPaymentsMask : BaseSubMask
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        private Label lblDescription;
        private DateTimePicker dateTimePicker;
        private Label lblPayedUntil;
        private Label lblCosts;
        private ComboBox cmbPaymentFor;
        private Label lblPayment;
        private InputField txtCosts;
        private InputField txtDescription;
        /// <summary>
        /// Record ID copied in by SetFields and written back into the model on save; it stays 0 for
        /// a new payment.
        /// </summary>
        private int id;
        private MyWebsitesModel model;
        private Label lblCurrency;
        /// <summary>
        /// Set only by the combo box handler and false until an item is selected; while it is
        /// false, Save stores an empty PayedUntil.
        /// </summary>
        private bool blnPayedUntilMandatory;
        private bool isNew;
        private GroupBox groupBox1;
    
        public AddPaymentsMask(bool isNew)
        {
            //
            // Required for Windows Form Designer support
            // 
            InitializeComponent();
            this.isNew = isNew;

            if (isNew)
            {
                this.lblTitle.Text = "Add new payment";
            }
            else
            {
                this.lblTitle.Text = "Edit";
            }
            // The currency label comes from the user setting "Currency" and falls back to "EUR"
            // when that setting is absent.
            this.lblCurrency.Text = Cube.User.Settings.Instance.GetSetting("Currency", "EUR");
            this.OnSave += new EventHandler(Save);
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
    
        public event EventHandler AddNew;

        public event EventHandler Edit;

        /// <summary>
        /// True only when description, cost and payment kind all have text; it checks for
        /// emptiness, not whether the cost is a valid number.
        /// </summary>
        private bool Validation
        {
            get
            {
                if (this.txtCosts.Text == string.Empty ||
                  this.txtDescription.Text == string.Empty ||
                  this.cmbPaymentFor.Text == string.Empty)
                {
                    return false;
                }

                return true; 
            }
        }

        public void SetFields(MyWebsitesModel dataElement)
        {
            this.txtDescription.Text = dataElement.PaymentDescription;
            this.cmbPaymentFor.Text = dataElement.PayedFor;
            this.txtCosts.Text = dataElement.Costs.ToString();
            this.id = dataElement.ID;

            // When PayedUntil is null the picker is left alone and keeps whatever value it already
            // shows.
            if (dataElement.PayedUntil != null)
            {
                this.dateTimePicker.Value = Convert.ToDateTime(dataElement.PayedUntil);
            }
        }

        /// <summary>
        /// Returns the model built by the last successful Save, or null if no save has passed
        /// validation yet.
        /// </summary>
        public MyWebsitesModel GetModel()
        {
            return this.model;
        }


        // Controls initialization

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblDescription = new System.Windows.Forms.Label();
            this.dateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.lblPayedUntil = new System.Windows.Forms.Label();
            this.lblCosts = new System.Windows.Forms.Label();
            this.cmbPaymentFor = new System.Windows.Forms.ComboBox();
            this.lblPayment = new System.Windows.Forms.Label();
            this.txtCosts = new Cube.Controls.InputField();
            this.txtDescription = new Cube.Controls.InputField();
            this.lblCurrency = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Size = new System.Drawing.Size(223, 36);
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.Location = new System.Drawing.Point(6, 26);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(60, 13);
            this.lblDescription.TabIndex = 17;
            this.lblDescription.Text = "Description";
            // 
            // dateTimePicker
            // 
            this.dateTimePicker.Location = new System.Drawing.Point(144, 72);
            this.dateTimePicker.Name = "dateTimePicker";
            this.dateTimePicker.Size = new System.Drawing.Size(214, 20);
            this.dateTimePicker.TabIndex = 27;
            // 
            // lblPayedUntil
            // 
            this.lblPayedUntil.AutoSize = true;
            this.lblPayedUntil.Location = new System.Drawing.Point(6, 78);
            this.lblPayedUntil.Name = "lblPayedUntil";
            this.lblPayedUntil.Size = new System.Drawing.Size(59, 13);
            this.lblPayedUntil.TabIndex = 26;
            this.lblPayedUntil.Text = "Payed until";
            // 
            // lblCosts
            // 
            this.lblCosts.AutoSize = true;
            this.lblCosts.Location = new System.Drawing.Point(6, 101);
            this.lblCosts.Name = "lblCosts";
            this.lblCosts.Size = new System.Drawing.Size(33, 13);
            this.lblCosts.TabIndex = 29;
            this.lblCosts.Text = "Costs";
            // 
            // cmbPaymentFor
            // 
            this.cmbPaymentFor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPaymentFor.FormattingEnabled = true;
            this.cmbPaymentFor.Items.AddRange(new object[] {
            "Domain renewal",
            "Hosting service",
            "Website development",
            "Other services"});
            this.cmbPaymentFor.Location = new System.Drawing.Point(144, 45);
            this.cmbPaymentFor.Name = "cmbPaymentFor";
            this.cmbPaymentFor.Size = new System.Drawing.Size(214, 21);
            this.cmbPaymentFor.TabIndex = 30;
            this.cmbPaymentFor.SelectedValueChanged += new System.EventHandler(this.CmbPaymentFor_SelectedValueChanged);
            // 
            // lblPayment
            // 
            this.lblPayment.AutoSize = true;
            this.lblPayment.Location = new System.Drawing.Point(6, 53);
            this.lblPayment.Name = "lblPayment";
            this.lblPayment.Size = new System.Drawing.Size(40, 13);
            this.lblPayment.TabIndex = 31;
            this.lblPayment.Text = "Pay for";
            // 
            // txtCosts
            // 
            this.txtCosts.BackColor = System.Drawing.Color.White;
            this.txtCosts.FieldDataType = "double";
            this.txtCosts.FieldMandatory = true;
            this.txtCosts.Location = new System.Drawing.Point(144, 98);
            this.txtCosts.Name = "txtCosts";
            this.txtCosts.Size = new System.Drawing.Size(95, 20);
            this.txtCosts.TabIndex = 32;
            this.txtCosts.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtDescription
            // 
            this.txtDescription.BackColor = System.Drawing.Color.White;
            this.txtDescription.FieldDataType = "string";
            this.txtDescription.FieldMandatory = true;
            this.txtDescription.Location = new System.Drawing.Point(144, 19);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(214, 20);
            this.txtDescription.TabIndex = 33;
            // 
            // lblCurrency
            // 
            this.lblCurrency.AutoSize = true;
            this.lblCurrency.Location = new System.Drawing.Point(245, 101);
            this.lblCurrency.Name = "lblCurrency";
            this.lblCurrency.Size = new System.Drawing.Size(30, 13);
            this.lblCurrency.TabIndex = 44;
            this.lblCurrency.Text = "EUR";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtDescription);
            this.groupBox1.Controls.Add(this.lblCurrency);
            this.groupBox1.Controls.Add(this.lblDescription);
            this.groupBox1.Controls.Add(this.lblPayedUntil);
            this.groupBox1.Controls.Add(this.txtCosts);
            this.groupBox1.Controls.Add(this.dateTimePicker);
            this.groupBox1.Controls.Add(this.lblPayment);
            this.groupBox1.Controls.Add(this.lblCosts);
            this.groupBox1.Controls.Add(this.cmbPaymentFor);
            this.groupBox1.Location = new System.Drawing.Point(3, 42);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(364, 134);
            this.groupBox1.TabIndex = 45;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Payment";
            // 
            // AddPaymentsMask
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "AddPaymentsMask";
            this.Size = new System.Drawing.Size(380, 196);
            this.Controls.SetChildIndex(this.lblTitle, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }		
        #endregion

        private void Save(
            Object sender,
            EventArgs e)
        {
            if (!Validation)
            {
                MessageDialog.Info("RES0004");
                return;
            }

            // A new model is created on every save, so any model field not assigned below keeps
            // its default value.
            this.model = new MyWebsitesModel();
            this.model.PaymentDescription = this.txtDescription.Text;
            this.model.PayedFor = this.cmbPaymentFor.Text;
            this.model.Costs = Convert.ToDouble(this.txtCosts.Text);
            this.model.ID = id;

            // Example: with "Hosting service" (index 1) chosen, PayedUntil becomes the picker's
            // value as text; with "Other services" (index 3) it becomes an empty string.
            if (blnPayedUntilMandatory)
            {
                this.model.PayedUntil = this.dateTimePicker.Value.ToString();
            }
            else
            {
                this.model.PayedUntil = string.Empty;
            }

            // Both events pass on the original sender and arguments unchanged, so handlers must
            // call GetModel to reach the entered data.
            if (this.isNew)
            {
                AddNew.Invoke(sender, e);
            }
            else
            {
                Edit.Invoke(sender, e);
            }
        }

        private void CmbPaymentFor_SelectedValueChanged(object sender, EventArgs e)
        {
            // Indices follow the order of items added in InitializeComponent: 0 and 1 show the
            // date and store it on save, while 2 and 3 hide it; any other index, such as -1,
            // leaves the current state unchanged.
            if (this.cmbPaymentFor.SelectedIndex == 0)
            {
                this.lblPayedUntil.Visible = true;
                this.dateTimePicker.Visible = true;
                this.blnPayedUntilMandatory = true;
            }
            else if (this.cmbPaymentFor.SelectedIndex == 1)
            {
                this.lblPayedUntil.Visible = true;
                this.dateTimePicker.Visible = true;
                this.blnPayedUntilMandatory = true;
            }
            else if (this.cmbPaymentFor.SelectedIndex == 2)
            {
                this.lblPayedUntil.Visible = false;
                this.dateTimePicker.Visible = false;
                this.blnPayedUntilMandatory = false;
            }
            else if (this.cmbPaymentFor.SelectedIndex == 3)
            {
                this.lblPayedUntil.Visible = false;
                this.dateTimePicker.Visible = false;
                this.blnPayedUntilMandatory = false;
            }
        }
    }
}
