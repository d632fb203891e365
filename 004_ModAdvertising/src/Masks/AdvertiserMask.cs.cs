/*
 * A WinForms mask for advertisers shows campaigns in an upper list and their payments in a lower
 * list, each with its own toolbar, split horizontally. The constructor builds the controls, hands
 * itself to an AdvertiserPresenter as the view, and then passes both toolbars to the base mask's
 * InitializeToolbar. Every button click, list mouse-up, list double-click and the Load event is
 * forwarded to a private delegate that is filled through the matching public event. Setters let a
 * caller enable or disable individual buttons, and CurrentID and CurrentPaymentID turn the
 * selected row into an integer ID.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Mod.Advertising.Presenter;
using Mod.Advertising.View;
using Cube.Modules.Masks;

namespace Mod.Advertising.Masks
{
    public class AdvertiserMask : BaseMask, IAdvertiserView
    {
        private AdvertiserPresenter objPresenter;

        public AdvertiserMask()
        {
            // Toolbar and Toolbar2 are created inside InitializeComponent, so it has to run before
            // they are passed to InitializeToolbar and before the presenter gets this view.
            InitializeComponent();
            this.objPresenter = new AdvertiserPresenter(this);
            InitializeToolbar(Toolbar);
            InitializeToolbar(Toolbar2);
        }

        /// <summary>
        /// Event delegates.
        /// </summary>
        private EventHandler _maskLoad;
        /// <summary>
        /// Each backing delegate is null until a handler is added through its event, and the
        /// forwarding methods below invoke it directly.
        /// </summary>
        private EventHandler _newButtonClick;
        private EventHandler _editButtonClick;
        private EventHandler _deleteButtonClick;
        private EventHandler _reportButtonClick;
        private EventHandler _filterButtonClick;
        private EventHandler _closeCampaignButtonClick;
        private EventHandler _newPaymentButtonClick;
        private EventHandler _editPaymentButtonClick;
        private EventHandler _deletePaymentButtonClick;
        private EventHandler _listcampainsClick;
        private EventHandler _listPaymentsClick;

        /// <summary>
        /// Event callbacks.
        /// </summary>
        public event EventHandler MaskLoad { add { this._maskLoad += value; } remove { this._maskLoad -= value; } }
        public event EventHandler NewButtonClick { add { this._newButtonClick += value; } remove { this._newButtonClick -= value; } }
        public event EventHandler EditButtonClick { add { this._editButtonClick += value; } remove { this._editButtonClick -= value; } }
        public event EventHandler DeleteButtonClick { add { this._deleteButtonClick += value; } remove { this._deleteButtonClick -= value; } }
        public event EventHandler ReportButtonClick { add { this._reportButtonClick += value; } remove { this._reportButtonClick -= value; } }
        public event EventHandler FilterButtonClick { add { this._filterButtonClick += value; } remove { this._filterButtonClick -= value; } }
        public event EventHandler CloseCampaignButtonClick { add { this._closeCampaignButtonClick += value; } remove { this._closeCampaignButtonClick -= value; } }
        public event EventHandler NewPaymentButtonClick { add { this._newPaymentButtonClick += value; } remove { this._newPaymentButtonClick -= value; } }
        public event EventHandler EditPaymentButtonClick { add { this._editPaymentButtonClick += value; } remove { this._editPaymentButtonClick -= value; } }
        public event EventHandler DeletePaymentButtonClick { add { this._deletePaymentButtonClick += value; } remove { this._deletePaymentButtonClick -= value; } }
        public event EventHandler ListCampainsClick { add { this._listcampainsClick += value; } remove { this._listcampainsClick -= value; } }
        public event EventHandler ListPaymentsClick { add { this._listPaymentsClick += value; } remove { this._listPaymentsClick -= value; } }

        //Ui interface:

        public AdvertiserMask Mask  //returns object
        {
            get
            {
                return this;
            }
            set
            {
                //not used now
            }
        }
        /// <summary>
        /// These write-only setters each map to one button: 1 New, 2 Edit, 3 Delete, 6 Close
        /// campaign, and 7, 8 and 9 for the payment New, Edit and Delete buttons. Report (4) and
        /// Filter (5) have no setter, and Report starts hidden.
        /// </summary>
        public bool NewButtonEnabled
        {
            set
            {
                this.toolStripButton1.Enabled = value;
            }
        }
        public bool EditButtonEnabled
        {
            set
            {
                this.toolStripButton2.Enabled = value;
            }
        }
        public bool DeleteButtonEnabled
        {
            set
            {
                this.toolStripButton3.Enabled = value;
            }
        }
        public bool CloseCampaignButtonEnabled
        {
            set
            {
                this.toolStripButton6.Enabled = value;
            }
        }
        public bool NewPaymentButtonEnabled
        {
            set
            {
                this.toolStripButton7.Enabled = value;
            }
        }
        public bool EditPaymentButtonEnabled
        {
            set
            {
                this.toolStripButton8.Enabled = value;
            }
        }
        public bool DeletePaymentButtonEnabled
        {
            set
            {
                this.toolStripButton9.Enabled = value;
            }
        }
        public ListView ListCampains
        {
            get
            {
                return this.listCampains;
            }
            // Assigning only swaps the field reference; the control already placed in the split
            // container and its wired event handlers stay as they were, while CurrentID reads from
            // whichever list the field now holds.
            set
            {
                this.listCampains = value;
            }
        }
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
        /// <summary>
        /// Returns the ID of currently selected campaign in the Campaigns list.
        /// </summary>
        public int CurrentID
        {
            get
            {
                // MultiSelect is off, so at most one row is selected; its Text is the first
                // column, "ID". A selected row showing "12" gives 12, no selection gives -1, and
                // non-numeric text makes Convert.ToInt32 throw FormatException.
                if (this.listCampains.SelectedItems.Count > 0)
                {
                    return Convert.ToInt32(this.listCampains.SelectedItems[0].Text);
                }
                else
                {
                    return -1;
                }
            }
        }
        public int CurrentPaymentID
        {
            get
            {
                // Same rule as CurrentID, applied to the payments list: the first column of the
                // single selected row, or -1 when nothing is selected.
                if (this.listPayments.SelectedItems.Count > 0)
                {
                    return Convert.ToInt32(this.listPayments.SelectedItems[0].Text);
                }
                else
                {
                    return -1;
                }
            }
        }

        private void CampainsMask_Load(object sender, EventArgs e)
        {
            // A handler must already be attached to MaskLoad when the control loads; invoking the
            // null delegate throws NullReferenceException. The same holds for every forwarding
            // method below.
            this._maskLoad(sender, e);
        }

        private void NewButton_Click(object sender, EventArgs e)
        {
            this._newButtonClick(sender, e);
        }
        private void EditButton_Click(object sender, EventArgs e)
        {
            this._editButtonClick(sender, e);
        }
        private void DeleteButton_Click(object sender, EventArgs e)
        {
            this._deleteButtonClick(sender, e);
        }
        private void ReportButton_Click(object sender, EventArgs e)
        {
            this._reportButtonClick(sender, e);
        }
        private void FilterButton_Click(object sender, EventArgs e)
        {
            this._filterButtonClick(sender, e);
        }
        private void CloseCampaignButton_Click(object sender, EventArgs e)
        {
            this._closeCampaignButtonClick(sender, e);
        }
        private void NewPaymentButton_Click(object sender, EventArgs e)
        {
            this._newPaymentButtonClick(sender, e);
        }
        private void EditPaymentButton_Click(object sender, EventArgs e)
        {
            this._editPaymentButtonClick(sender, e);
        }
        private void DeletePaymentButton_Click(object sender, EventArgs e)
        {
            this._deletePaymentButtonClick(sender, e);
        }
        private void ListCampaigns_MouseUp(object sender, MouseEventArgs e)
        {
            // The MouseEventArgs reach ListCampainsClick subscribers typed as EventArgs, and the
            // event fires on any mouse-up over the list, whether or not the selection changed.
            this._listcampainsClick(sender, e);
        }
        private void ListCampaigns_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking a campaign reuses the Edit handler, so EditButtonClick subscribers
            // also see the ListView, not the button, as sender.
            this._editButtonClick(sender, e);
        }
        private void ListPayments_MouseUp(object sender, MouseEventArgs e)
        {
            this._listPaymentsClick(sender, e);
        }
        private void ListPayments_DoubleClick(object sender, EventArgs e)
        {
            // As with campaigns, a double-click on a payment runs the EditPaymentButtonClick
            // handlers with the list as sender.
            this._editPaymentButtonClick(sender, e);
        }

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            // The container is disposed only when disposing is true and it exists; base.Dispose
            // still runs in every case so child controls are released.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended on all containers while the controls are built and resumed at the
        /// end, so docking is computed once. Controls added later are docked first, so Toolbar,
        /// added after splitContainer1, takes the top strip and the split container fills the rest;
        /// in Panel2, Toolbar2 likewise sits above listPayments.
        /// </summary>
        private void InitializeComponent()
        {
            this.Toolbar = new ToolStrip();
            this.toolStripButton1 = new ToolStripButton();
            this.toolStripButton2 = new ToolStripButton();
            this.toolStripButton3 = new ToolStripButton();
            this.toolStripButton4 = new ToolStripButton();
            this.toolStripButton5 = new ToolStripButton();
            this.toolStripButton6 = new ToolStripButton();
            this.listCampains = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.columnHeader4 = new ColumnHeader();
            this.columnHeader3 = new ColumnHeader();
            this.columnHeader7 = new ColumnHeader();
            this.columnHeader5 = new ColumnHeader();
            this.columnHeader6 = new ColumnHeader();
            this.columnHeader8 = new ColumnHeader();
            this.columnHeader9 = new ColumnHeader();
            this.columnHeader10 = new ColumnHeader();
            this.splitContainer1 = new SplitContainer();
            this.listPayments = new ListView();
            this.columnHeader11 = new ColumnHeader();
            this.columnHeader12 = new ColumnHeader();
            this.columnHeader13 = new ColumnHeader();
            this.columnHeader14 = new ColumnHeader();
            this.columnHeader21 = new ColumnHeader();
            this.Toolbar2 = new ToolStrip();
            this.toolStripButton7 = new ToolStripButton();
            this.toolStripButton8 = new ToolStripButton();
            this.toolStripButton9 = new ToolStripButton();
            this.Toolbar.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.Toolbar2.SuspendLayout();
            this.SuspendLayout();
            // 
            // Toolbar
            // 
            this.Toolbar.ImageScalingSize = new Size(32, 32);
            this.Toolbar.Items.AddRange(new ToolStripItem[] {
                this.toolStripButton1,
                this.toolStripButton2,
                this.toolStripButton3,
                this.toolStripButton4,
                this.toolStripButton5,
                this.toolStripButton6});
            this.Toolbar.Location = new Point(0, 0);
            this.Toolbar.Name = "Toolbar";
            this.Toolbar.RenderMode = ToolStripRenderMode.System;
            this.Toolbar.Size = new Size(655, 25);
            this.Toolbar.TabIndex = 4;
            this.Toolbar.Text = "toolStrip1";
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.ImageTransparentColor = Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new Size(35, 22);
            this.toolStripButton1.Tag = "add";
            this.toolStripButton1.Text = "New";
            this.toolStripButton1.ToolTipText = "New campain";
            this.toolStripButton1.Click += new EventHandler(this.NewButton_Click);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.ImageTransparentColor = Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new Size(31, 22);
            this.toolStripButton2.Tag = "edit";
            this.toolStripButton2.Text = "Edit";
            this.toolStripButton2.ToolTipText = "Edit selected campain";
            this.toolStripButton2.Click += new EventHandler(this.EditButton_Click);
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.ImageTransparentColor = Color.Magenta;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new Size(44, 22);
            this.toolStripButton3.Tag = "delete";
            this.toolStripButton3.Text = "Delete";
            this.toolStripButton3.ToolTipText = "Delete selected campain";
            this.toolStripButton3.Click += new EventHandler(this.DeleteButton_Click);
            // 
            // toolStripButton4
            // 
            this.toolStripButton4.ImageTransparentColor = Color.Magenta;
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Size = new Size(46, 22);
            this.toolStripButton4.Tag = "report";
            this.toolStripButton4.Text = "Report";
            this.toolStripButton4.ToolTipText = "Generate report";
            this.toolStripButton4.Visible = false;
            this.toolStripButton4.Click += new EventHandler(this.ReportButton_Click);
            // 
            // toolStripButton5
            // 
            this.toolStripButton5.CheckOnClick = true;
            this.toolStripButton5.ImageTransparentColor = Color.Magenta;
            this.toolStripButton5.Name = "toolStripButton5";
            this.toolStripButton5.Size = new Size(37, 22);
            this.toolStripButton5.Tag = "filter";
            this.toolStripButton5.Text = "Filter";
            this.toolStripButton5.ToolTipText = "Display only your active campains";
            this.toolStripButton5.Click += new EventHandler(this.FilterButton_Click);
            // 
            // toolStripButton6
            // 
            this.toolStripButton6.ImageTransparentColor = Color.Magenta;
            this.toolStripButton6.Name = "toolStripButton6";
            this.toolStripButton6.Size = new Size(96, 22);
            this.toolStripButton6.Tag = "stop";
            this.toolStripButton6.Text = "Close campaign";
            this.toolStripButton6.Click += new EventHandler(this.CloseCampaignButton_Click);
            // 
            // listCampains
            // 
            this.listCampains.Columns.AddRange(new ColumnHeader[] {
                this.columnHeader1,
                this.columnHeader2,
                this.columnHeader4,
                this.columnHeader3,
                this.columnHeader7,
                this.columnHeader5,
                this.columnHeader6,
                this.columnHeader8,
                this.columnHeader9,
                this.columnHeader10});
            this.listCampains.Dock = DockStyle.Fill;
            this.listCampains.FullRowSelect = true;
            this.listCampains.GridLines = true;
            this.listCampains.HideSelection = false;
            this.listCampains.Location = new Point(0, 0);
            this.listCampains.MultiSelect = false;
            this.listCampains.Name = "listCampains";
            this.listCampains.Size = new Size(655, 199);
            this.listCampains.TabIndex = 5;
            this.listCampains.UseCompatibleStateImageBehavior = false;
            this.listCampains.View = System.Windows.Forms.View.Details;
            this.listCampains.DoubleClick += new EventHandler(this.ListCampaigns_DoubleClick);
            this.listCampains.MouseUp += new MouseEventHandler(this.ListCampaigns_MouseUp);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "ID";
            this.columnHeader1.Width = 30;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Campaign";
            this.columnHeader2.Width = 130;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Your website";
            this.columnHeader4.Width = 120;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Total costs";
            this.columnHeader3.Width = 80;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Costs model";
            this.columnHeader7.Width = 80;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Banner type";
            this.columnHeader5.Width = 80;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Current status";
            this.columnHeader6.Width = 85;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "Start date";
            this.columnHeader8.Width = 80;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "End date";
            this.columnHeader9.Width = 80;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "Pay day";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Location = new Point(0, 25);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.listCampains);
            this.splitContainer1.Panel2.Controls.Add(this.listPayments);
            this.splitContainer1.Panel2.Controls.Add(this.Toolbar2);
            this.splitContainer1.Size = new Size(655, 429);
            this.splitContainer1.SplitterDistance = 199;
            this.splitContainer1.TabIndex = 6;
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
            this.listPayments.Location = new Point(0, 25);
            this.listPayments.MultiSelect = false;
            this.listPayments.Name = "listPayments";
            this.listPayments.Size = new Size(655, 201);
            this.listPayments.TabIndex = 12;
            this.listPayments.UseCompatibleStateImageBehavior = false;
            this.listPayments.View = System.Windows.Forms.View.Details;
            this.listPayments.DoubleClick += new EventHandler(this.ListPayments_DoubleClick);
            this.listPayments.MouseUp += new MouseEventHandler(this.ListPayments_MouseUp);
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "ID";
            this.columnHeader11.Width = 30;
            // 
            // columnHeader12
            // 
            this.columnHeader12.Text = "Campaign";
            this.columnHeader12.Width = 120;
            // 
            // columnHeader13
            // 
            this.columnHeader13.Text = "Description";
            this.columnHeader13.Width = 200;
            // 
            // columnHeader14
            // 
            this.columnHeader14.Text = "Costs";
            this.columnHeader14.Width = 110;
            // 
            // columnHeader21
            // 
            this.columnHeader21.Text = "Payment date";
            this.columnHeader21.Width = 120;
            // 
            // Toolbar2
            // 
            this.Toolbar2.ImageScalingSize = new Size(32, 32);
            this.Toolbar2.Items.AddRange(new ToolStripItem[] {
                this.toolStripButton7,
                this.toolStripButton8,
                this.toolStripButton9});
            this.Toolbar2.Location = new Point(0, 0);
            this.Toolbar2.Name = "Toolbar2";
            this.Toolbar2.Size = new Size(655, 25);
            this.Toolbar2.TabIndex = 11;
            this.Toolbar2.Text = "toolStrip1";
            // 
            // toolStripButton7
            // 
            this.toolStripButton7.ImageTransparentColor = Color.Magenta;
            this.toolStripButton7.Name = "toolStripButton7";
            this.toolStripButton7.Size = new Size(85, 22);
            this.toolStripButton7.Tag = "add";
            this.toolStripButton7.Text = "New payment";
            this.toolStripButton7.Click += new EventHandler(this.NewPaymentButton_Click);
            // 
            // toolStripButton8
            // 
            this.toolStripButton8.ImageTransparentColor = Color.Magenta;
            this.toolStripButton8.Name = "toolStripButton8";
            this.toolStripButton8.Size = new Size(31, 22);
            this.toolStripButton8.Tag = "edit";
            this.toolStripButton8.Text = "Edit";
            this.toolStripButton8.Click += new EventHandler(this.EditPaymentButton_Click);
            // 
            // toolStripButton9
            // 
            this.toolStripButton9.ImageTransparentColor = Color.Magenta;
            this.toolStripButton9.Name = "toolStripButton9";
            this.toolStripButton9.Size = new Size(44, 22);
            this.toolStripButton9.Tag = "delete";
            this.toolStripButton9.Text = "Delete";
            this.toolStripButton9.Click += new EventHandler(this.DeletePaymentButton_Click);
            // 
            // AdvertiserMask
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.Toolbar);
            this.Name = "AdvertiserMask";
            this.Size = new Size(655, 454);
            this.Load += new EventHandler(this.CampainsMask_Load);
            this.Toolbar.ResumeLayout(false);
            this.Toolbar.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.Toolbar2.ResumeLayout(false);
            this.Toolbar2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private ToolStrip Toolbar;
        private ToolStripButton toolStripButton1;
        private ToolStripButton toolStripButton2;
        private ToolStripButton toolStripButton3;
        /// <summary>
        /// The list's display order comes from the Columns.AddRange call in InitializeComponent,
        /// not from this field order. ID is column one, and CurrentID depends on that.
        /// </summary>
        private ListView listCampains;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader7;
        private ColumnHeader columnHeader6;
        private ToolStripButton toolStripButton4;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader8;
        private ColumnHeader columnHeader9;
        private ToolStripButton toolStripButton5;
        private ToolStripButton toolStripButton6;
        private SplitContainer splitContainer1;
        /// <summary>
        /// Its column order is ID, Campaign, Description, Costs and Payment date, and
        /// CurrentPaymentID parses the ID from the first column.
        /// </summary>
        private ListView listPayments;
        private ColumnHeader columnHeader11;
        private ColumnHeader columnHeader12;
        private ColumnHeader columnHeader13;
        private ColumnHeader columnHeader14;
        private ColumnHeader columnHeader21;
        private ToolStrip Toolbar2;
        private ToolStripButton toolStripButton7;
        private ToolStripButton toolStripButton8;
        private ToolStripButton toolStripButton9;
        private ColumnHeader columnHeader10;
    }
}
