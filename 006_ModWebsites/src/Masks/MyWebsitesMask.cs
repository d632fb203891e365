/*
 * Lays out two lists with their toolbars and turns every click, double-click and mouse release
 * into an event that a subscriber handles. Nothing here decides what a click means. The presenter
 * is built with this mask as its view. Code holding the view then drives the screen through the
 * Enabled setters and reads the selection through CurrentID, CurrentPaymentID and the two list
 * properties. Each private handler calls its backing delegate directly, so events must be
 * subscribed before the mask is shown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Mod.Websites.Presenter;
using Mod.Websites.View;
using Cube.Modules.Masks;

namespace Mod.Websites.Masks
{
    /// <summary>
    /// Passive view: it exposes list and button state and forwards every UI event to the presenter
    /// it creates, which does all website and payment logic.
    /// </summary>
    public class MyWebsitesMask : BaseMask, IMyWebsitesView
    {
        /// <summary>
        /// Created in the constructor with this mask passed in as its view.
        /// </summary>
        private MyWebsitesPresenter objPresenter;

        public MyWebsitesMask()
        {
            InitializeComponent();
            // Runs after InitializeComponent so that the lists and buttons this view exposes
            // already exist when the presenter receives it.
            this.objPresenter = new MyWebsitesPresenter(this);
            // Both toolbars are passed to the inherited InitializeToolbar only after
            // InitializeComponent has filled them with their buttons.
            InitializeToolbar(Toolbar);
            InitializeToolbar(Toolbar2);
        }

        /// <summary>
        /// Event delegates.
        /// </summary>
        private EventHandler _maskLoad;
        /// <summary>
        /// Each delegate stays null until a handler is added. The UI handlers below invoke them
        /// without a null check, so every event needs a subscriber before its control can fire.
        /// </summary>
        private EventHandler _newButtonClick;
        private EventHandler _editButtonClick;
        private EventHandler _deleteButtonClick;
        private EventHandler _websiteButtonClick;
        private EventHandler _detailsButtonClick;
        private EventHandler _newPaymentButtonClick;
        private EventHandler _editPaymentButtonClick;
        private EventHandler _deletePaymentButtonClick;
        private EventHandler _listWebsitesClick;
        private EventHandler _listPaymentsClick;

        /// <summary>
        /// Event callbacks.
        /// </summary>
        public event EventHandler MaskLoad { add { this._maskLoad += value; } remove { this._maskLoad -= value; } }
        public event EventHandler NewButtonClick { add { this._newButtonClick += value; } remove { this._newButtonClick -= value; } }
        public event EventHandler EditButtonClick { add { this._editButtonClick += value; } remove { this._editButtonClick -= value; } }
        public event EventHandler DeleteButtonClick { add { this._deleteButtonClick += value; } remove { this._deleteButtonClick -= value; } }
        public event EventHandler WebsiteButtonClick { add { this._websiteButtonClick += value; } remove { this._websiteButtonClick -= value; } }
        /// <summary>
        /// The event is spelled DetalisButtonClick while its backing field is _detailsButtonClick,
        /// and subscribers must use this spelling.
        /// </summary>
        public event EventHandler DetalisButtonClick { add { this._detailsButtonClick += value; } remove { this._detailsButtonClick -= value; } }
        public event EventHandler NewPaymentButtonClick { add { this._newPaymentButtonClick += value; } remove { this._newPaymentButtonClick -= value; } }
        public event EventHandler EditPaymentButtonClick { add { this._editPaymentButtonClick += value; } remove { this._editPaymentButtonClick -= value; } }
        public event EventHandler DeletePaymentButtonClick { add { this._deletePaymentButtonClick += value; } remove { this._deletePaymentButtonClick -= value; } }
        /// <summary>
        /// Raised from MouseUp only, so changing the selection with the keyboard does not raise it.
        /// </summary>
        public event EventHandler ListWebsitesClick { add { this._listWebsitesClick += value; } remove { this._listWebsitesClick -= value; } }
        public event EventHandler ListPaymentsClick { add { this._listPaymentsClick += value; } remove { this._listPaymentsClick -= value; } }

        //Ui interface:

        public MyWebsitesMask Mask  //returns object
        {
            get
            {
                return this;
            }
            // Assigning has no effect, and the getter keeps returning this instance.
            set
            {
                //not used now
            }
        }
        /// <summary>
        /// These eight setters are write-only and each maps to one button. toolStripButton1 to 5
        /// (New, Edit, Delete, Visit website, Details) sit on Toolbar, and 6 to 8 (payment New,
        /// Edit, Delete) sit on Toolbar2.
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
        public bool WebsiteButtonEnabled
        {
            set
            {
                this.toolStripButton4.Enabled = value;
            }
        }
        /// <summary>
        /// toolStripButton5 is created with Visible = false, so enabling it alone does not make it
        /// appear.
        /// </summary>
        public bool DetailsButtonEnabled
        {
            set
            {
                this.toolStripButton5.Enabled = value;
            }
        }
        public bool NewPaymentButtonEnabled
        {
            set
            {
                this.toolStripButton6.Enabled = value;
            }
        }
        public bool EditPaymentButtonEnabled
        {
            set
            {
                this.toolStripButton7.Enabled = value;
            }
        }
        public bool DeletePaymentButtonEnabled
        {
            set
            {
                this.toolStripButton8.Enabled = value;
            }
        }
        /// <summary>
        /// The setter replaces only the field. The list shown in the split panel keeps its
        /// DoubleClick and MouseUp wiring, while CurrentID reads whatever list the field now holds.
        /// </summary>
        public ListView ListWebsites
        {
            get
            {
                return this.listWebsites;
            }
            set
            {
                this.listWebsites = value;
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
        /// Returns the ID of the selected website, -1 when none is selected.
        /// </summary>
        public int CurrentID
        {
            get
            {
                // MultiSelect is false, so at most one item is selected and index 0 is that item.
                if (this.listWebsites.SelectedItems.Count > 0)
                {
                    // Text is the first column ("ID"). If a row shows "12" the result is 12, and
                    // text that is not a number makes Convert.ToInt32 throw.
                    return Convert.ToInt32(this.listWebsites.SelectedItems[0].Text);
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
                if (this.listPayments.SelectedItems.Count > 0)
                {
                    // Same rule as CurrentID, applied to the payments list: the first column of
                    // the single selected row, or -1 when no row is selected.
                    return Convert.ToInt32(this.listPayments.SelectedItems[0].Text);
                }
                else
                {
                    return -1;
                }
            }
        }

        private void MyWebsitesMask_Load(object sender, EventArgs e)
        {
            // Fires when the control first loads, with this mask as sender.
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
        private void WebsiteButton_Click(object sender, EventArgs e)
        {
            this._websiteButtonClick(sender, e);
        }
        private void DetailsButton_Click(object sender, EventArgs e)
        {
            this._detailsButtonClick(sender, e);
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
        private void ListWebsites_MouseUp(object sender, MouseEventArgs e)
        {
            // Raised on every mouse-button release over the list, right clicks and clicks outside
            // any row included, so subscribers should check CurrentID rather than assume a row was
            // hit.
            this._listWebsitesClick(sender, e);
        }
        /// <summary>
        /// Double-clicking a website acts the same as the Edit button.
        /// </summary>
        private void ListWebsites_DoubleClick(object sender, EventArgs e)
        {
            // Subscribers of EditButtonClick receive the list as sender here, not
            // toolStripButton2.
            this._editButtonClick(sender, e);
        }
        private void ListPayments_MouseUp(object sender, MouseEventArgs e)
        {
            this._listPaymentsClick(sender, e);
        }
        /// <summary>
        /// Reuses the payment edit event, as the websites list does for its edit.
        /// </summary>
        private void ListPayments_DoubleClick(object sender, EventArgs e)
        {
            // The sender is listPayments, not toolStripButton7.
            this._editPaymentButtonClick(sender, e);
        }

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the top toolbar above a horizontal split, with the websites list in the upper
        /// panel and Toolbar2 over the payments list in the lower one. Both lists use Details view
        /// with full-row, single selection. HideSelection is false so the selected row stays marked
        /// while a toolbar button has focus.
        /// </summary>
        private void InitializeComponent()
        {
            this.Toolbar = new ToolStrip();
            this.toolStripButton1 = new ToolStripButton();
            this.toolStripButton2 = new ToolStripButton();
            this.toolStripButton3 = new ToolStripButton();
            this.toolStripButton4 = new ToolStripButton();
            this.toolStripButton5 = new ToolStripButton();
            this.listWebsites = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.columnHeader3 = new ColumnHeader();
            this.columnHeader4 = new ColumnHeader();
            this.splitContainer1 = new SplitContainer();
            this.listPayments = new ListView();
            this.columnHeader11 = new ColumnHeader();
            this.columnHeader12 = new ColumnHeader();
            this.columnHeader13 = new ColumnHeader();
            this.columnHeader14 = new ColumnHeader();
            this.columnHeader21 = new ColumnHeader();
            this.columnHeader22 = new ColumnHeader();
            this.Toolbar2 = new ToolStrip();
            this.toolStripButton6 = new ToolStripButton();
            this.toolStripButton7 = new ToolStripButton();
            this.toolStripButton8 = new ToolStripButton();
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
                this.toolStripButton5});
            this.Toolbar.Location = new Point(0, 0);
            this.Toolbar.Name = "Toolbar";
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
            this.toolStripButton1.Click += new EventHandler(this.NewButton_Click);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.ImageTransparentColor = Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new Size(31, 22);
            this.toolStripButton2.Tag = "edit";
            this.toolStripButton2.Text = "Edit";
            this.toolStripButton2.Click += new EventHandler(this.EditButton_Click);
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.ImageTransparentColor = Color.Magenta;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new Size(44, 22);
            this.toolStripButton3.Tag = "delete";
            this.toolStripButton3.Text = "Delete";
            this.toolStripButton3.Click += new EventHandler(this.DeleteButton_Click);
            // 
            // toolStripButton4
            // 
            this.toolStripButton4.ImageTransparentColor = Color.Magenta;
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Size = new Size(76, 22);
            this.toolStripButton4.Tag = "website";
            this.toolStripButton4.Text = "Visit website";
            this.toolStripButton4.Click += new EventHandler(this.WebsiteButton_Click);
            // 
            // toolStripButton5
            // 
            this.toolStripButton5.ImageTransparentColor = Color.Magenta;
            this.toolStripButton5.Name = "toolStripButton5";
            this.toolStripButton5.Size = new Size(46, 22);
            this.toolStripButton5.Tag = "info2";
            this.toolStripButton5.Text = "Details";
            this.toolStripButton5.Visible = false;
            this.toolStripButton5.Click += new EventHandler(this.DetailsButton_Click);
            // 
            // listWebsites
            // 
            this.listWebsites.Columns.AddRange(new ColumnHeader[] {
                this.columnHeader1,
                this.columnHeader2,
                this.columnHeader3,
                this.columnHeader4});
            this.listWebsites.Dock = DockStyle.Fill;
            this.listWebsites.FullRowSelect = true;
            this.listWebsites.GridLines = true;
            this.listWebsites.HideSelection = false;
            this.listWebsites.Location = new Point(0, 0);
            this.listWebsites.MultiSelect = false;
            this.listWebsites.Name = "listWebsites";
            this.listWebsites.Size = new Size(655, 199);
            this.listWebsites.TabIndex = 5;
            this.listWebsites.UseCompatibleStateImageBehavior = false;
            this.listWebsites.View = System.Windows.Forms.View.Details;
            this.listWebsites.DoubleClick += new EventHandler(this.ListWebsites_DoubleClick);
            this.listWebsites.MouseUp += new MouseEventHandler(this.ListWebsites_MouseUp);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "ID";
            this.columnHeader1.Width = 30;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Link";
            this.columnHeader2.Width = 250;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Domain expiration";
            this.columnHeader3.Width = 140;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Costs";
            this.columnHeader4.Width = 80;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Location = new Point(0, 25);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.listWebsites);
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
                this.columnHeader21,
                this.columnHeader22});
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
            this.columnHeader12.Text = "Description";
            this.columnHeader12.Width = 200;
            // 
            // columnHeader13
            // 
            this.columnHeader13.Text = "Payed until";
            this.columnHeader13.Width = 120;
            // 
            // columnHeader14
            // 
            this.columnHeader14.Text = "Costs";
            this.columnHeader14.Width = 80;
            // 
            // columnHeader21
            // 
            this.columnHeader21.Text = "Payment date";
            this.columnHeader21.Width = 120;
            // 
            // columnHeader22
            // 
            this.columnHeader22.Text = "Payed for";
            this.columnHeader22.Width = 100;
            // 
            // Toolbar2
            // 
            this.Toolbar2.ImageScalingSize = new Size(32, 32);
            this.Toolbar2.Items.AddRange(new ToolStripItem[] {
                this.toolStripButton6,
                this.toolStripButton7,
                this.toolStripButton8});
            this.Toolbar2.Location = new Point(0, 0);
            this.Toolbar2.Name = "Toolbar2";
            this.Toolbar2.Size = new Size(655, 25);
            this.Toolbar2.TabIndex = 11;
            this.Toolbar2.Text = "toolStrip1";
            // 
            // toolStripButton6
            // 
            this.toolStripButton6.ImageTransparentColor = Color.Magenta;
            this.toolStripButton6.Name = "toolStripButton6";
            this.toolStripButton6.Size = new Size(85, 22);
            this.toolStripButton6.Tag = "add";
            this.toolStripButton6.Text = "New payment";
            this.toolStripButton6.Click += new EventHandler(this.NewPaymentButton_Click);
            // 
            // toolStripButton7
            // 
            this.toolStripButton7.ImageTransparentColor = Color.Magenta;
            this.toolStripButton7.Name = "toolStripButton7";
            this.toolStripButton7.Size = new Size(31, 22);
            this.toolStripButton7.Tag = "edit";
            this.toolStripButton7.Text = "Edit";
            this.toolStripButton7.Click += new EventHandler(this.EditPaymentButton_Click);
            // 
            // toolStripButton8
            // 
            this.toolStripButton8.ImageTransparentColor = Color.Magenta;
            this.toolStripButton8.Name = "toolStripButton8";
            this.toolStripButton8.Size = new Size(44, 22);
            this.toolStripButton8.Tag = "delete";
            this.toolStripButton8.Text = "Delete";
            this.toolStripButton8.Click += new EventHandler(this.DeletePaymentButton_Click);
            // 
            // MyWebsitesMask
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.Toolbar);
            this.Name = "MyWebsitesMask";
            this.Size = new Size(655, 454);
            this.Load += new EventHandler(this.MyWebsitesMask_Load);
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
        private ToolStripButton toolStripButton4;
        private ToolStripButton toolStripButton5;
        private ListView listWebsites;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private SplitContainer splitContainer1;
        private ListView listPayments;
        private ColumnHeader columnHeader11;
        private ColumnHeader columnHeader12;
        private ColumnHeader columnHeader13;
        private ColumnHeader columnHeader14;
        private ColumnHeader columnHeader21;
        private ColumnHeader columnHeader22;
        private ToolStrip Toolbar2;
        private ToolStripButton toolStripButton6;
        private ToolStripButton toolStripButton7;
        private ToolStripButton toolStripButton8;
    }
}
