/*
 * Shows an advertiser's payment history in a single details-view list that fills the control, with
 * ID, Campaign, Description, Costs and Payment date columns. The constructor builds the controls
 * and then passes the mask to an AdvertiserPaymentsPresenter as its IAdvertiserPaymentsView. The
 * control's Load event is forwarded as MaskLoad, and the list is reached through ListPayments.
 */
using Mod.Advertising.Presenter;
using Mod.Advertising.View;
using Cube.Modules.Masks;
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Mod.Advertising.Masks
{
    public class AdvertiserPaymentsHistory : BaseMask, IAdvertiserPaymentsView
    {
        #region Attributes

        private AdvertiserPaymentsPresenter objPresenter;

        private System.ComponentModel.IContainer components;
        private ListView listPayments;
        private ColumnHeader columnHeader11;
        private ColumnHeader columnHeader12;
        private ColumnHeader columnHeader13;
        private ColumnHeader columnHeader14;
        private ColumnHeader columnHeader21;

        #endregion

        #region Constructors

        public AdvertiserPaymentsHistory()
        {
            InitializeComponent();

            // Created after InitializeComponent so that listPayments already exists when the
            // presenter receives this view.
            this.objPresenter = new AdvertiserPaymentsPresenter(this);
        }

        #endregion

        #region Events Handlers

        public event EventHandler MaskLoad;

        public ListView ListPayments
        {
            get
            {
                return this.listPayments;
            }
            set
            {
                this.listPayments = value;
            }
        }

        #endregion

        #region Private methods

        private void AdvertiserPaymentsHistory_Load(object sender, EventArgs e)
        {
            // Raised with no null check, so a MaskLoad handler must be attached before Load fires.
            MaskLoad(sender, e);
        }

        #endregion

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.listPayments = new ListView();
            this.columnHeader11 = new ColumnHeader();
            this.columnHeader12 = new ColumnHeader();
            this.columnHeader13 = new ColumnHeader();
            this.columnHeader14 = new ColumnHeader();
            this.columnHeader21 = new ColumnHeader();
            this.SuspendLayout();
            // 
            // listPayments
            // 
            this.listPayments.Columns.AddRange(new ColumnHeader[] {
                this.columnHeader11,
                this.columnHeader12,
                this.columnHeader13,
                this.columnHeader14,
                this.columnHeader21});
            this.listPayments.Dock = DockStyle.Fill;
            this.listPayments.FullRowSelect = true;
            this.listPayments.GridLines = true;
            this.listPayments.HideSelection = false;
            this.listPayments.Location = new Point(0, 0);
            this.listPayments.MultiSelect = false;
            this.listPayments.Name = "listPayments";
            this.listPayments.Size = new Size(655, 454);
            this.listPayments.TabIndex = 12;
            this.listPayments.UseCompatibleStateImageBehavior = false;
            this.listPayments.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "ID";
            this.columnHeader11.Width = 30;
            // 
            // columnHeader12
            // 
            this.columnHeader12.Text = "Campaign";
            this.columnHeader12.Width = 125;
            // 
            // columnHeader13
            // 
            this.columnHeader13.Text = "Description";
            this.columnHeader13.Width = 241;
            // 
            // columnHeader14
            // 
            this.columnHeader14.Text = "Costs";
            this.columnHeader14.Width = 82;
            // 
            // columnHeader21
            // 
            this.columnHeader21.Text = "Payment date";
            this.columnHeader21.Width = 177;
            // 
            // AdvertiserPaymentsHistory
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.listPayments);
            this.Name = "AdvertiserPaymentsHistory";
            this.Size = new Size(655, 454);
            this.Load += new EventHandler(this.AdvertiserPaymentsHistory_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
