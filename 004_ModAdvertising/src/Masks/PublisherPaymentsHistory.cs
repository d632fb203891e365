/*
 * Shows a publisher's payment history in a single details-view list that fills the control, with
 * ID, Campaign, Description, Income and Payment date columns. After building the controls, the
 * constructor passes the mask to a PublisherPaymentsPresenter as its IPublisherPaymentsView. The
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
    public class PublisherPaymentsHistory : BaseMask, IPublisherPaymentsView
    {
        #region Attributes

        private PublisherPaymentsPresenter objPresenter;

        private System.ComponentModel.IContainer components;
        private ListView listPayments;
        private ColumnHeader columnHeader11;
        private ColumnHeader columnHeader12;
        private ColumnHeader columnHeader13;
        private ColumnHeader columnHeader14;
        private ColumnHeader columnHeader21;

        #endregion
        
        #region Constructors

        public PublisherPaymentsHistory()
        {
            InitializeComponent();

            this.objPresenter = new PublisherPaymentsPresenter(this);
        }

        #endregion

        #region EventHandlers

        public event EventHandler MaskLoad;

        public ListView ListPayments
        {
            get
            {
                return this.listPayments;
            }

            set
            {
                // Only rebinds the field, so the list added to Controls stays the one on screen.
                this.listPayments = value;
            }
        }

        #endregion

        #region Private methods

        private void PaymentsHistory_Load(object sender, EventArgs e)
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

        /// <summary>
        /// The column widths 30+157+100+82+177 total 546, so at the designed width of 655 pixels,
        /// 109 pixels to the right of the last column stay empty.
        /// </summary>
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
            this.listPayments.TabIndex = 11;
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
            this.columnHeader12.Width = 157;
            // 
            // columnHeader13
            // 
            this.columnHeader13.Text = "Description";
            this.columnHeader13.Width = 100;
            // 
            // columnHeader14
            // 
            this.columnHeader14.Text = "Income";
            this.columnHeader14.Width = 82;
            // 
            // columnHeader21
            // 
            this.columnHeader21.Text = "Payment date";
            this.columnHeader21.Width = 177;
            // 
            // PublisherPaymentsHistory
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.listPayments);
            this.Name = "PublisherPaymentsHistory";
            this.Size = new Size(655, 454);
            this.Load += new EventHandler(this.PaymentsHistory_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
