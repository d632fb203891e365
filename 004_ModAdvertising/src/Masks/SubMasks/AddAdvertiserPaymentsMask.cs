/*
 * Collects a month and an amount for one advertiser payment, rejects empty fields, and hands the
 * result on as a fresh AdvertiserModel. The constructor fixes add-or-edit mode, sets the title and
 * currency label, and wires Save to the base mask's OnSave event. For an edit, SetFields loads the
 * existing values and ID first. Save then builds the model and raises AddNew or Edit, whose
 * handler reads it through GetModel.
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
    /// Sub-mask for entering or editing one advertiser payment. The amount travels in the model's
    /// Price, which AdvertiserPresenter stores in the payment's Costs column.
    /// </summary>
    public class AddAdvertiserPaymentsMask : BaseSubMask
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Label lblMonth;
        private Label lblAmount;
        private Label lblCurrency;
        private InputField txtMonth;
        private InputField txtAmount;
        private GroupBox groupBox1;
        /// <summary>
        /// Zero until SetFields runs, so a new payment carries ID 0 into the model.
        /// </summary>
        private int id;
        private AdvertiserModel model;
        /// <summary>
        /// Set once in the constructor; decides whether Save raises AddNew or Edit.
        /// </summary>
        private bool isNew;

        public AddAdvertiserPaymentsMask(bool isNew)
        {
            // Runs first because it creates the labels used below; the currency label's designer
            // text is then replaced by the Currency setting, with EUR as the fallback.
            InitializeComponent();
            this.isNew = isNew;

            if (isNew)
            {
                this.lblTitle.Text = "Add new payment";
            }
            else
            {
                this.lblTitle.Text = "Edit payment";
            }

            this.lblCurrency.Text = Cube.User.Settings.Instance.GetSetting("Currency", "EUR");
            this.OnSave += new EventHandler(Save);
        }

        public event EventHandler AddNew;

        public event EventHandler Edit;

        private bool Validation
        {
            get
            {
                if (this.txtMonth.Text == string.Empty || this.txtAmount.Text == string.Empty)
                {
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Fills the fields with an existing payment and keeps its ID, which Save copies into the
        /// new model.
        /// </summary>
        public void SetFields(AdvertiserModel dataElement)
        {
            this.txtMonth.Text = dataElement.Month;
            // ToString uses the current culture, so Save parses the text back to the same number;
            // for example, 12.5 shows as "12,5" under a comma-decimal culture.
            this.txtAmount.Text = dataElement.Price.ToString();
            this.id = dataElement.ID;
        }

        public AdvertiserModel GetModel()
        {
            // Null until the first successful Save; each later save replaces it with a new model.
            return this.model;
        }

        private void Save(object sender, EventArgs e)
        {
            if (!Validation)
            {
                MessageDialog.Info("RES0004");
                // Returning here keeps the previous model, if any, and raises neither event.
                return;
            }

            this.model = new AdvertiserModel();
            this.model.Month = this.txtMonth.Text;
            // Parsed with the current culture, like the other amount fields.
            this.model.Price = Convert.ToDouble(this.txtAmount.Text);
            this.model.ID = this.id;

            if (this.isNew)
            {
                // Raised without a null check, so a handler for the current mode must be attached
                // before the user saves.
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
            this.lblMonth = new System.Windows.Forms.Label();
            this.lblAmount = new System.Windows.Forms.Label();
            this.lblCurrency = new System.Windows.Forms.Label();
            this.txtMonth = new Cube.Controls.InputField();
            this.txtAmount = new Cube.Controls.InputField();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Size = new System.Drawing.Size(250, 36);
            // 
            // lblMonth
            // 
            this.lblMonth.AutoSize = true;
            this.lblMonth.Location = new System.Drawing.Point(6, 22);
            this.lblMonth.Name = "lblMonth";
            this.lblMonth.Size = new System.Drawing.Size(37, 13);
            this.lblMonth.TabIndex = 10;
            this.lblMonth.Text = "Month";
            // 
            // txtMonth
            // 
            this.txtMonth.BackColor = System.Drawing.Color.White;
            this.txtMonth.FieldDataType = "string";
            this.txtMonth.FieldMandatory = true;
            this.txtMonth.Location = new System.Drawing.Point(144, 19);
            this.txtMonth.Name = "txtMonth";
            this.txtMonth.Size = new System.Drawing.Size(214, 20);
            this.txtMonth.TabIndex = 11;
            // 
            // lblAmount
            // 
            this.lblAmount.AutoSize = true;
            this.lblAmount.Location = new System.Drawing.Point(6, 48);
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Size = new System.Drawing.Size(43, 13);
            this.lblAmount.TabIndex = 12;
            this.lblAmount.Text = "Amount";
            // 
            // txtAmount
            // 
            this.txtAmount.BackColor = System.Drawing.Color.White;
            this.txtAmount.FieldDataType = "double";
            this.txtAmount.FieldMandatory = true;
            this.txtAmount.Location = new System.Drawing.Point(144, 45);
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Size = new System.Drawing.Size(95, 20);
            this.txtAmount.TabIndex = 13;
            this.txtAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblCurrency
            // 
            this.lblCurrency.AutoSize = true;
            this.lblCurrency.Location = new System.Drawing.Point(245, 48);
            this.lblCurrency.Name = "lblCurrency";
            this.lblCurrency.Size = new System.Drawing.Size(30, 13);
            this.lblCurrency.TabIndex = 14;
            this.lblCurrency.Text = "EUR";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblMonth);
            this.groupBox1.Controls.Add(this.txtMonth);
            this.groupBox1.Controls.Add(this.lblAmount);
            this.groupBox1.Controls.Add(this.txtAmount);
            this.groupBox1.Controls.Add(this.lblCurrency);
            this.groupBox1.Location = new System.Drawing.Point(3, 42);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(364, 78);
            this.groupBox1.TabIndex = 15;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Payment";
            // 
            // AddAdvertiserPaymentsMask
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "AddAdvertiserPaymentsMask";
            this.Size = new System.Drawing.Size(380, 140);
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
