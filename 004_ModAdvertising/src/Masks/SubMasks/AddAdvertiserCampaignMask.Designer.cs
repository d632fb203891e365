namespace Mod.Advertising.Masks.SubMasks
{
    partial class AddAdvertiserCampaignMask
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblCosts;
        private System.Windows.Forms.Label lblCostsModel;
        private System.Windows.Forms.Label lblYourWebsite;
        private System.Windows.Forms.Label lblCampain;
        private System.Windows.Forms.ComboBox cmbCostsModel;
        private System.Windows.Forms.Label lblAdvertisingType;
        private System.Windows.Forms.ComboBox cmbAdvertisingType;
        private System.Windows.Forms.Label lblStartDate;
        private System.Windows.Forms.Label lblEndDate;
        private System.Windows.Forms.ComboBox cmbYourWebsite;
        private System.Windows.Forms.DateTimePicker StartDatePicker;
        private System.Windows.Forms.DateTimePicker EndDatePicker;
        private Cube.Controls.InputField txtCampain;
        private Cube.Controls.InputField txtCosts;
        private System.Windows.Forms.Label lblCurrency;
        private Cube.Controls.InputField txtPayDay;
        private System.Windows.Forms.Label lblPayDay;
        private System.Windows.Forms.GroupBox groupBox1;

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
            this.lblCosts = new System.Windows.Forms.Label();
            this.lblCostsModel = new System.Windows.Forms.Label();
            this.lblYourWebsite = new System.Windows.Forms.Label();
            this.lblCampain = new System.Windows.Forms.Label();
            this.cmbCostsModel = new System.Windows.Forms.ComboBox();
            this.lblAdvertisingType = new System.Windows.Forms.Label();
            this.cmbAdvertisingType = new System.Windows.Forms.ComboBox();
            this.lblStartDate = new System.Windows.Forms.Label();
            this.lblEndDate = new System.Windows.Forms.Label();
            this.cmbYourWebsite = new System.Windows.Forms.ComboBox();
            this.StartDatePicker = new System.Windows.Forms.DateTimePicker();
            this.EndDatePicker = new System.Windows.Forms.DateTimePicker();
            this.txtCampain = new Cube.Controls.InputField();
            this.txtCosts = new Cube.Controls.InputField();
            this.lblCurrency = new System.Windows.Forms.Label();
            this.txtPayDay = new Cube.Controls.InputField();
            this.lblPayDay = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Size = new System.Drawing.Size(272, 36);
            // 
            // lblCosts
            // 
            this.lblCosts.AutoSize = true;
            this.lblCosts.Location = new System.Drawing.Point(9, 276);
            this.lblCosts.Name = "lblCosts";
            this.lblCosts.Size = new System.Drawing.Size(72, 13);
            this.lblCosts.TabIndex = 18;
            this.lblCosts.Text = "Monthly costs";
            this.lblCosts.Visible = false;
            // 
            // lblCostsModel
            // 
            this.lblCostsModel.AutoSize = true;
            this.lblCostsModel.Location = new System.Drawing.Point(6, 79);
            this.lblCostsModel.Name = "lblCostsModel";
            this.lblCostsModel.Size = new System.Drawing.Size(64, 13);
            this.lblCostsModel.TabIndex = 17;
            this.lblCostsModel.Text = "Costs model";
            // 
            // lblYourWebsite
            // 
            this.lblYourWebsite.AutoSize = true;
            this.lblYourWebsite.Location = new System.Drawing.Point(6, 53);
            this.lblYourWebsite.Name = "lblYourWebsite";
            this.lblYourWebsite.Size = new System.Drawing.Size(68, 13);
            this.lblYourWebsite.TabIndex = 14;
            this.lblYourWebsite.Text = "Your website";
            // 
            // lblCampain
            // 
            this.lblCampain.AutoSize = true;
            this.lblCampain.Location = new System.Drawing.Point(6, 26);
            this.lblCampain.Name = "lblCampain";
            this.lblCampain.Size = new System.Drawing.Size(73, 13);
            this.lblCampain.TabIndex = 13;
            this.lblCampain.Text = "Campaign title";
            // 
            // cmbCostsModel
            // 
            this.cmbCostsModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCostsModel.FormattingEnabled = true;
            this.cmbCostsModel.Items.AddRange(new object[] {
            "CPC (Cost Per Click)",
            "CPM (Cost Per Mille)",
            "CPV (Cost Per Visitor)",
            "CPV (Cost Per View)",
            "CPA (Cost Per Action)"});
            this.cmbCostsModel.Location = new System.Drawing.Point(146, 76);
            this.cmbCostsModel.Name = "cmbCostsModel";
            this.cmbCostsModel.Size = new System.Drawing.Size(208, 21);
            this.cmbCostsModel.TabIndex = 19;
            // 
            // lblAdvertisingType
            // 
            this.lblAdvertisingType.AutoSize = true;
            this.lblAdvertisingType.Location = new System.Drawing.Point(6, 107);
            this.lblAdvertisingType.Name = "lblAdvertisingType";
            this.lblAdvertisingType.Size = new System.Drawing.Size(64, 13);
            this.lblAdvertisingType.TabIndex = 20;
            this.lblAdvertisingType.Text = "Banner type";
            // 
            // cmbAdvertisingType
            // 
            this.cmbAdvertisingType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAdvertisingType.FormattingEnabled = true;
            this.cmbAdvertisingType.Items.AddRange(new object[] {
            "Simple link",
            "Banner",
            "Floating ad",
            "Expanding ad",
            "Pop-up",
            "Pop-under",
            "Video ad",
            "Map ad",
            "Mobile ad"});
            this.cmbAdvertisingType.Location = new System.Drawing.Point(146, 104);
            this.cmbAdvertisingType.Name = "cmbAdvertisingType";
            this.cmbAdvertisingType.Size = new System.Drawing.Size(208, 21);
            this.cmbAdvertisingType.TabIndex = 21;
            // 
            // lblStartDate
            // 
            this.lblStartDate.AutoSize = true;
            this.lblStartDate.Location = new System.Drawing.Point(6, 134);
            this.lblStartDate.Name = "lblStartDate";
            this.lblStartDate.Size = new System.Drawing.Size(53, 13);
            this.lblStartDate.TabIndex = 22;
            this.lblStartDate.Text = "Start date";
            // 
            // lblEndDate
            // 
            this.lblEndDate.AutoSize = true;
            this.lblEndDate.Location = new System.Drawing.Point(6, 160);
            this.lblEndDate.Name = "lblEndDate";
            this.lblEndDate.Size = new System.Drawing.Size(50, 13);
            this.lblEndDate.TabIndex = 24;
            this.lblEndDate.Text = "End date";
            // 
            // cmbYourWebsite
            // 
            this.cmbYourWebsite.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbYourWebsite.FormattingEnabled = true;
            this.cmbYourWebsite.Location = new System.Drawing.Point(146, 49);
            this.cmbYourWebsite.Name = "cmbYourWebsite";
            this.cmbYourWebsite.Size = new System.Drawing.Size(208, 21);
            this.cmbYourWebsite.TabIndex = 26;
            // 
            // StartDatePicker
            // 
            this.StartDatePicker.CustomFormat = "MMMM, dd, yyyy";
            this.StartDatePicker.Location = new System.Drawing.Point(146, 131);
            this.StartDatePicker.Name = "StartDatePicker";
            this.StartDatePicker.Size = new System.Drawing.Size(208, 20);
            this.StartDatePicker.TabIndex = 27;
            // 
            // EndDatePicker
            // 
            this.EndDatePicker.CustomFormat = "MMMM, dd, yyyy";
            this.EndDatePicker.Location = new System.Drawing.Point(146, 157);
            this.EndDatePicker.Name = "EndDatePicker";
            this.EndDatePicker.Size = new System.Drawing.Size(208, 20);
            this.EndDatePicker.TabIndex = 28;
            // 
            // txtCampain
            // 
            this.txtCampain.BackColor = System.Drawing.Color.White;
            this.txtCampain.FieldDataType = "string";
            this.txtCampain.FieldMandatory = true;
            this.txtCampain.Location = new System.Drawing.Point(146, 23);
            this.txtCampain.Name = "txtCampain";
            this.txtCampain.Size = new System.Drawing.Size(208, 20);
            this.txtCampain.TabIndex = 41;
            // 
            // txtCosts
            // 
            this.txtCosts.BackColor = System.Drawing.Color.White;
            this.txtCosts.FieldDataType = "double";
            this.txtCosts.FieldMandatory = true;
            this.txtCosts.Location = new System.Drawing.Point(149, 273);
            this.txtCosts.Name = "txtCosts";
            this.txtCosts.Size = new System.Drawing.Size(96, 20);
            this.txtCosts.TabIndex = 42;
            this.txtCosts.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCosts.Visible = false;
            // 
            // lblCurrency
            // 
            this.lblCurrency.AutoSize = true;
            this.lblCurrency.Location = new System.Drawing.Point(255, 275);
            this.lblCurrency.Name = "lblCurrency";
            this.lblCurrency.Size = new System.Drawing.Size(30, 13);
            this.lblCurrency.TabIndex = 43;
            this.lblCurrency.Text = "EUR";
            this.lblCurrency.Visible = false;
            // 
            // txtPayDay
            // 
            this.txtPayDay.BackColor = System.Drawing.Color.White;
            this.txtPayDay.FieldDataType = "integer";
            this.txtPayDay.FieldMandatory = true;
            this.txtPayDay.Location = new System.Drawing.Point(146, 183);
            this.txtPayDay.Name = "txtPayDay";
            this.txtPayDay.Size = new System.Drawing.Size(96, 20);
            this.txtPayDay.TabIndex = 53;
            this.txtPayDay.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblPayDay
            // 
            this.lblPayDay.AutoSize = true;
            this.lblPayDay.Location = new System.Drawing.Point(6, 186);
            this.lblPayDay.Name = "lblPayDay";
            this.lblPayDay.Size = new System.Drawing.Size(45, 13);
            this.lblPayDay.TabIndex = 52;
            this.lblPayDay.Text = "Pay day";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblCampain);
            this.groupBox1.Controls.Add(this.txtPayDay);
            this.groupBox1.Controls.Add(this.lblYourWebsite);
            this.groupBox1.Controls.Add(this.lblPayDay);
            this.groupBox1.Controls.Add(this.lblCostsModel);
            this.groupBox1.Controls.Add(this.cmbCostsModel);
            this.groupBox1.Controls.Add(this.txtCampain);
            this.groupBox1.Controls.Add(this.lblAdvertisingType);
            this.groupBox1.Controls.Add(this.EndDatePicker);
            this.groupBox1.Controls.Add(this.cmbAdvertisingType);
            this.groupBox1.Controls.Add(this.lblStartDate);
            this.groupBox1.Controls.Add(this.StartDatePicker);
            this.groupBox1.Controls.Add(this.lblEndDate);
            this.groupBox1.Controls.Add(this.cmbYourWebsite);
            this.groupBox1.Location = new System.Drawing.Point(3, 42);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(363, 216);
            this.groupBox1.TabIndex = 54;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Campaign details";
            // 
            // AddAdvertiserCampaignMask
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lblCurrency);
            this.Controls.Add(this.txtCosts);
            this.Controls.Add(this.lblCosts);
            this.Name = "AddAdvertiserCampaignMask";
            this.Size = new System.Drawing.Size(380, 311);
            this.Controls.SetChildIndex(this.lblCosts, 0);
            this.Controls.SetChildIndex(this.lblTitle, 0);
            this.Controls.SetChildIndex(this.txtCosts, 0);
            this.Controls.SetChildIndex(this.lblCurrency, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
