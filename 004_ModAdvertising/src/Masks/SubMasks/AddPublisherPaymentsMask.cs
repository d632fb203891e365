/*
 * Collects a month and an income for one publisher payment, rejects empty fields, and passes both
 * on as text in a new PublisherModel. The constructor fixes add-or-edit mode, sets the title and
 * the currency label from the user's settings, and attaches Save to the base mask's OnSave event.
 * Editing starts with SetFields. Saving builds the model and raises AddNew or Edit, whose handler
 * reads it through GetModel.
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
    /// Sub-mask for entering or editing one publisher payment. The income travels as text in the
    /// model's Price, which PublisherPresenter stores in the payment's Income column.
    /// </summary>
    public class AddPublisherPaymentsMask : BaseSubMask
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Label lblMonth;
        private Label lblIncome;
        private Label lblCurrency;
        private InputField txtMonth;
        private InputField txtIncome;
        private GroupBox groupBox1;
        /// <summary>
        /// Zero until SetFields runs, so a new payment carries ID 0 into the model.
        /// </summary>
        private int id;
        private PublisherModel model;
        /// <summary>
        /// Set once in the constructor; decides whether Save raises AddNew or Edit.
        /// </summary>
        private bool isNew;

        public AddPublisherPaymentsMask(bool isNew)
        {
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

            // Overwrites the designer's EUR with the Currency setting, and EUR stays the fallback.
            this.lblCurrency.Text = Cube.User.Settings.Instance.GetSetting("Currency", "EUR");
            this.OnSave += new EventHandler(Save);
        }

        public event EventHandler AddNew;

        public event EventHandler Edit;

        private bool Validation
        {
            get
            {
                if (this.txtMonth.Text == string.Empty || this.txtIncome.Text == string.Empty)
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
        public void SetFields(PublisherModel dataElement)
        {
            this.txtMonth.Text = dataElement.Month;
            // Price is already text here, so the stored value is shown unchanged, with no number
            // formatting.
            this.txtIncome.Text = dataElement.Price;
            this.id = dataElement.ID;
        }

        public PublisherModel GetModel()
        {
            // Null until Save succeeds; a rejected save keeps whatever model was built before.
            return this.model;
        }

        private void Save(object sender, EventArgs e)
        {
            if (!Validation)
            {
                MessageDialog.Info("RES0004");
                return;
            }

            this.model = new PublisherModel();
            this.model.Month = this.txtMonth.Text;
            // Copied without parsing, so the income reaches the model exactly as typed; for
            // example, "1.250,00" stays that string.
            this.model.Price = this.txtIncome.Text;
            this.model.ID = this.id;

            if (this.isNew)
            {
                // Neither event is null-checked, so the handler for the mode chosen in the
                // constructor must be attached before saving.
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
            this.lblIncome = new System.Windows.Forms.Label();
            this.lblCurrency = new System.Windows.Forms.Label();
            this.txtMonth = new Cube.Controls.InputField();
            this.txtIncome = new Cube.Controls.InputField();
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
            // lblIncome
            // 
            this.lblIncome.AutoSize = true;
            this.lblIncome.Location = new System.Drawing.Point(6, 48);
            this.lblIncome.Name = "lblIncome";
            this.lblIncome.Size = new System.Drawing.Size(42, 13);
            this.lblIncome.TabIndex = 12;
            this.lblIncome.Text = "Income";
            // 
            // txtIncome
            // 
            this.txtIncome.BackColor = System.Drawing.Color.White;
            this.txtIncome.FieldDataType = "double";
            this.txtIncome.FieldMandatory = true;
            this.txtIncome.Location = new System.Drawing.Point(144, 45);
            this.txtIncome.Name = "txtIncome";
            this.txtIncome.Size = new System.Drawing.Size(95, 20);
            this.txtIncome.TabIndex = 13;
            this.txtIncome.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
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
            this.groupBox1.Controls.Add(this.lblIncome);
            this.groupBox1.Controls.Add(this.txtIncome);
            this.groupBox1.Controls.Add(this.lblCurrency);
            this.groupBox1.Location = new System.Drawing.Point(3, 42);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(364, 78);
            this.groupBox1.TabIndex = 15;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Payment";
            // 
            // AddPublisherPaymentsMask
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "AddPublisherPaymentsMask";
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
