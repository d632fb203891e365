/*
 * Shows a profit summary in three right-aligned labels, filled by FillTotals. FillTotals runs once
 * on Load and again whenever the control becomes visible. It queries three payment tables through
 * SQLSelect, adds the rows in memory and writes all three labels at the end. Any failure is shown
 * through MessageDialog.Error.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Cube.Data;
using Cube.User;

namespace Mod.Overview
{
    /// <summary>
    /// Shows the total income, the total costs and the profit (income less costs), each followed by
    /// the Currency setting. The totals are read again each time the mask is shown.
    /// </summary>
    public class ProfitMask : System.Windows.Forms.UserControl
    {
        #region Variables
        private System.ComponentModel.IContainer components;
        private GroupBox groupBox1;
        private Label lblIncome;
        private Label lblCosts;
        private Label lblProfit;
        private Label lblIncomeValue;
        private Label lblCostsValue;
        private Label lblProfitValue;
        #endregion

        public ProfitMask()
        {
            InitializeComponent();
        }

        private void ProfitMask_Load(object sender, EventArgs e)
        {
            // Gives the labels their first values when the control loads.
            FillTotals();
        }

        /// <summary>
        /// ModuleManager creates this mask once and later only sets Visible, so the totals are
        /// refreshed here too.
        /// </summary>
        private void ProfitMask_VisibleChanged(object sender, EventArgs e)
        {
            // Only becoming visible triggers a refresh, and hiding the control runs no queries.
            if (this.Visible)
            {
                FillTotals();
            }
        }

        /// <summary>
        /// Sums PublisherPayments.Income as income and AdvertiserPayments.Costs plus
        /// WebsitesPayments.Costs as costs, e.g. income 300 and costs 120 and 30 give a profit of 150.
        /// </summary>
        private void FillTotals()
        {
            try
            {
                // Sums start at zero, so empty tables give 0 for that figure.
                double income = 0;
                double costs = 0;

                // Each query reads one column from every row with no filter, and the sum is
                // computed here rather than in SQL.
                SQLSelect incomeStatement = new SQLSelect();
                incomeStatement.Select("Income");
                incomeStatement.From("PublisherPayments");
                DataTable dt = incomeStatement.GetDataTable();
                foreach (DataRow dr in dt.Rows)
                {
                    income += Convert.ToDouble(dr["Income"]);
                }

                SQLSelect advertiserStatement = new SQLSelect();
                advertiserStatement.Select("Costs");
                advertiserStatement.From("AdvertiserPayments");
                dt = advertiserStatement.GetDataTable();
                foreach (DataRow dr in dt.Rows)
                {
                    // Costs from AdvertiserPayments and WebsitesPayments go into the same running
                    // total.
                    costs += Convert.ToDouble(dr["Costs"]);
                }

                SQLSelect websitesStatement = new SQLSelect();
                websitesStatement.Select("Costs");
                websitesStatement.From("WebsitesPayments");
                dt = websitesStatement.GetDataTable();
                foreach (DataRow dr in dt.Rows)
                {
                    costs += Convert.ToDouble(dr["Costs"]);
                }

                // GetSetting is called with "Currency" and "EUR" as its arguments.
                string currency = Cube.User.Settings.Instance.GetSetting("Currency", "EUR");
                // The number is formatted by double.ToString in the current culture with no fixed
                // decimals, so the decimal separator follows the user's locale. For example, with
                // currency EUR a total of 150 shows as "150 EUR".
                this.lblIncomeValue.Text = income.ToString() + " " + currency;
                this.lblCostsValue.Text = costs.ToString() + " " + currency;
                // Profit goes negative when costs exceed income, e.g. income 100 and costs 150
                // show as "-50 EUR".
                this.lblProfitValue.Text = (income - costs).ToString() + " " + currency;
            }
            catch (Exception ex)
            {
                // All three labels are assigned only after every query succeeds, so after an error
                // they keep whatever they showed before.
                MessageDialog.Error(ex);
            }
        }

        #region refering to WinForms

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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblIncome = new System.Windows.Forms.Label();
            this.lblCosts = new System.Windows.Forms.Label();
            this.lblProfit = new System.Windows.Forms.Label();
            this.lblIncomeValue = new System.Windows.Forms.Label();
            this.lblCostsValue = new System.Windows.Forms.Label();
            this.lblProfitValue = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblIncome);
            this.groupBox1.Controls.Add(this.lblIncomeValue);
            this.groupBox1.Controls.Add(this.lblCosts);
            this.groupBox1.Controls.Add(this.lblCostsValue);
            this.groupBox1.Controls.Add(this.lblProfit);
            this.groupBox1.Controls.Add(this.lblProfitValue);
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(362, 109);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Profit";
            // 
            // lblIncome
            // 
            this.lblIncome.AutoSize = true;
            this.lblIncome.Location = new System.Drawing.Point(6, 25);
            this.lblIncome.Name = "lblIncome";
            this.lblIncome.Size = new System.Drawing.Size(67, 13);
            this.lblIncome.TabIndex = 1;
            this.lblIncome.Text = "Total income";
            // 
            // lblIncomeValue
            // 
            this.lblIncomeValue.Location = new System.Drawing.Point(146, 25);
            this.lblIncomeValue.Name = "lblIncomeValue";
            this.lblIncomeValue.Size = new System.Drawing.Size(208, 13);
            this.lblIncomeValue.TabIndex = 2;
            this.lblIncomeValue.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblCosts
            // 
            this.lblCosts.AutoSize = true;
            this.lblCosts.Location = new System.Drawing.Point(6, 52);
            this.lblCosts.Name = "lblCosts";
            this.lblCosts.Size = new System.Drawing.Size(59, 13);
            this.lblCosts.TabIndex = 3;
            this.lblCosts.Text = "Total costs";
            // 
            // lblCostsValue
            // 
            this.lblCostsValue.Location = new System.Drawing.Point(146, 52);
            this.lblCostsValue.Name = "lblCostsValue";
            this.lblCostsValue.Size = new System.Drawing.Size(208, 13);
            this.lblCostsValue.TabIndex = 4;
            this.lblCostsValue.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblProfit
            // 
            this.lblProfit.AutoSize = true;
            this.lblProfit.Location = new System.Drawing.Point(6, 78);
            this.lblProfit.Name = "lblProfit";
            this.lblProfit.Size = new System.Drawing.Size(31, 13);
            this.lblProfit.TabIndex = 5;
            this.lblProfit.Text = "Profit";
            // 
            // lblProfitValue
            // 
            this.lblProfitValue.Location = new System.Drawing.Point(146, 78);
            this.lblProfitValue.Name = "lblProfitValue";
            this.lblProfitValue.Size = new System.Drawing.Size(208, 13);
            this.lblProfitValue.TabIndex = 6;
            this.lblProfitValue.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // ProfitMask
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "ProfitMask";
            this.Size = new System.Drawing.Size(655, 390);
            this.Load += new System.EventHandler(this.ProfitMask_Load);
            this.VisibleChanged += new System.EventHandler(this.ProfitMask_VisibleChanged);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }
}
