/*
 * Presents a campaigns list over a payments list in a horizontal split, each with its own toolbar,
 * and forwards all user input as its public events; the constructor creates a PublisherPresenter
 * with this mask. Campaign actions (New, Edit, Delete, Filter, Close campaign) sit on Toolbar
 * above the split, and payment actions (New payment, Edit, Delete) sit on Toolbar2 inside the
 * lower panel. Callers steer the screen through the write-only enable setters and the two ListView
 * properties, and read selection through CurrentID and CurrentPaymentID, which read the two lists
 * independently. Double-clicking a row in either list raises the same event as that list's Edit
 * button.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Mod.Advertising.Presenter;
using Mod.Advertising.View;
using Cube.Modules.Masks;

namespace Mod.Advertising.Masks
{
    /// <summary>
    /// Passive view: it exposes list and button state and forwards every UI event to the presenter
    /// it creates, which does all publisher campaign and payment logic.
    /// </summary>
    public class PublisherMask : BaseMask, IPublisherView
    {
        /// <summary>
        /// Only assigned in the constructor; the mask never calls into it, so the link runs one way
        /// through the events below.
        /// </summary>
        private PublisherPresenter objPresenter;

        public PublisherMask()
        {
            InitializeComponent();
            // Presenter is created before the toolbars are set up, so it can subscribe to the view
            // events before any UI event can fire.
            this.objPresenter = new PublisherPresenter(this);
            InitializeToolbar(Toolbar);
            InitializeToolbar(Toolbar2);
        }

        /// <summary>
        /// Event delegates.
        /// </summary>
        private EventHandler _maskLoad;
        /// <summary>
        /// Every handler invokes its delegate directly with no null check, so each of these events
        /// needs a subscriber before the user can trigger the control behind it.
        /// </summary>
        private EventHandler _newButtonClick;
        private EventHandler _editButtonClick;
        private EventHandler _deleteButtonClick;
        private EventHandler _closeCampaignButtonClick;
        private EventHandler _filterButtonClick;
        private EventHandler _newPaymentButtonClick;
        private EventHandler _editPaymentButtonClick;
        private EventHandler _deletePaymentButtonClick;
        /// <summary>
        /// Raised on mouse-up, so releasing on empty space also fires and the presenter sees a
        /// CurrentID of -1.
        /// </summary>
        private EventHandler _listPublisherClick;
        /// <summary>
        /// Payments counterpart of _listPublisherClick, raised from the payments list's MouseUp,
        /// after which CurrentPaymentID reflects that list's selection.
        /// </summary>
        private EventHandler _listPaymentsClick;

        /// <summary>
        /// Event callbacks.
        /// </summary>
        public event EventHandler MaskLoad { add { this._maskLoad += value; } remove { this._maskLoad -= value; } }
        public event EventHandler NewButtonClick { add { this._newButtonClick += value; } remove { this._newButtonClick -= value; } }
        public event EventHandler EditButtonClick { add { this._editButtonClick += value; } remove { this._editButtonClick -= value; } }
        public event EventHandler DeleteButtonClick { add { this._deleteButtonClick += value; } remove { this._deleteButtonClick -= value; } }
        public event EventHandler CloseCampaignButtonClick { add { this._closeCampaignButtonClick += value; } remove { this._closeCampaignButtonClick -= value; } }
        public event EventHandler FilterButtonClick { add { this._filterButtonClick += value; } remove { this._filterButtonClick -= value; } }
        public event EventHandler NewPaymentButtonClick { add { this._newPaymentButtonClick += value; } remove { this._newPaymentButtonClick -= value; } }
        public event EventHandler EditPaymentButtonClick { add { this._editPaymentButtonClick += value; } remove { this._editPaymentButtonClick -= value; } }
        public event EventHandler DeletePaymentButtonClick { add { this._deletePaymentButtonClick += value; } remove { this._deletePaymentButtonClick -= value; } }
        public event EventHandler ListPublisherClick { add { this._listPublisherClick += value; } remove { this._listPublisherClick -= value; } }
        public event EventHandler ListPaymentsClick { add { this._listPaymentsClick += value; } remove { this._listPaymentsClick -= value; } }

        //Ui interface:

        public PublisherMask Mask  //returns object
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
        /// <summary>
        /// Close campaign is toolStripButton5; toolStripButton4, the Filter toggle between them,
        /// has no enable setter.
        /// </summary>
        public bool CloseCampaignButtonEnabled
        {
            set
            {
                this.toolStripButton5.Enabled = value;
            }
        }
        /// <summary>
        /// These three setters target the Toolbar2 buttons in the lower panel, toolStripButton6 to
        /// toolStripButton8, not the campaign toolbar.
        /// </summary>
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
        /// The getter returns the live designer-built list, so rows added to its Items show at
        /// once.
        /// </summary>
        public ListView ListPublisher
        {
            get
            {
                return this.listPublisher;
            }
            set
            {
                this.listPublisher = value;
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
        /// Returns the ID of currently selected campaign in the campaigns list, or -1.
        /// </summary>
        public int CurrentID
        {
            get
            {
                // MultiSelect is off on both lists, so SelectedItems[0] is the whole selection;
                // the number comes from the ID column, e.g. text "17" gives 17, and non-numeric
                // text makes Convert.ToInt32 throw a FormatException.
                if (this.listPublisher.SelectedItems.Count > 0)
                {
                    return Convert.ToInt32(this.listPublisher.SelectedItems[0].Text);
                }
                else
                {
                    return -1;
                }
            }
        }
        /// <summary>
        /// Reads only listPayments, independent of CurrentID; because HideSelection is off, a
        /// payment row stays selected and visible while the user works in the campaigns list, and
        /// nothing in this class clears it when the campaign selection changes.
        /// </summary>
        public int CurrentPaymentID
        {
            get
            {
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

        private void PublisherMask_Load(object sender, EventArgs e)
        {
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
        private void FilterButton_Click(object sender, EventArgs e)
        {
            // With CheckOnClick set, toolStripButton4 flips its Checked state before Click is
            // raised, so by the time this runs the toggle already shows its new state.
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
        private void ListPublisher_MouseUp(object sender, MouseEventArgs e)
        {
            this._listPublisherClick(sender, e);
        }
        /// <summary>
        /// Double-click reuses the edit event, as the Edit button does.
        /// </summary>
        private void ListPublisher_DoubleClick(object sender, EventArgs e)
        {
            this._editButtonClick(sender, e);
        }
        private void ListPayments_MouseUp(object sender, MouseEventArgs e)
        {
            this._listPaymentsClick(sender, e);
        }
        /// <summary>
        /// Mirrors the campaigns double-click: it raises the Edit payment event, so both routes
        /// reach the same subscribers as the Edit button on Toolbar2.
        /// </summary>
        private void ListPayments_DoubleClick(object sender, EventArgs e)
        {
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
        /// Designer-style layout. The payments list is added before Toolbar2 and docks Fill, so the
        /// toolbar takes the top edge first. Filter toggles because of CheckOnClick.
        /// </summary>
        private void InitializeComponent()
        {
            this.Toolbar = new ToolStrip();
            this.toolStripButton1 = new ToolStripButton();
            this.toolStripButton2 = new ToolStripButton();
            this.toolStripButton3 = new ToolStripButton();
            this.toolStripButton4 = new ToolStripButton();
            this.toolStripButton5 = new ToolStripButton();
            this.listPublisher = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.columnHeader3 = new ColumnHeader();
            this.columnHeader4 = new ColumnHeader();
            this.columnHeader5 = new ColumnHeader();
            this.columnHeader6 = new ColumnHeader();
            this.columnHeader7 = new ColumnHeader();
            this.columnHeader8 = new ColumnHeader();
            this.columnHeader9 = new ColumnHeader();
            this.columnHeader10 = new ColumnHeader();
            this.columnHeader11 = new ColumnHeader();
            this.splitContainer1 = new SplitContainer();
            this.listPayments = new ListView();
            this.columnHeader12 = new ColumnHeader();
            this.columnHeader13 = new ColumnHeader();
            this.columnHeader14 = new ColumnHeader();
            this.columnHeader15 = new ColumnHeader();
            this.columnHeader16 = new ColumnHeader();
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
            this.toolStripButton1.ToolTipText = "New campaign";
            this.toolStripButton1.Click += new EventHandler(this.NewButton_Click);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.ImageTransparentColor = Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new Size(31, 22);
            this.toolStripButton2.Tag = "edit";
            this.toolStripButton2.Text = "Edit";
            this.toolStripButton2.ToolTipText = "Edit selected campaign";
            this.toolStripButton2.Click += new EventHandler(this.EditButton_Click);
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.ImageTransparentColor = Color.Magenta;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new Size(44, 22);
            this.toolStripButton3.Tag = "delete";
            this.toolStripButton3.Text = "Delete";
            this.toolStripButton3.ToolTipText = "Delete selected campaign";
            this.toolStripButton3.Click += new EventHandler(this.DeleteButton_Click);
            // 
            // toolStripButton4
            // 
            this.toolStripButton4.CheckOnClick = true;
            this.toolStripButton4.ImageTransparentColor = Color.Magenta;
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Size = new Size(37, 22);
            this.toolStripButton4.Tag = "filter";
            this.toolStripButton4.Text = "Filter";
            this.toolStripButton4.ToolTipText = "Display only your active campaigns";
            this.toolStripButton4.Click += new EventHandler(this.FilterButton_Click);
            // 
            // toolStripButton5
            // 
            this.toolStripButton5.ImageTransparentColor = Color.Magenta;
            this.toolStripButton5.Name = "toolStripButton5";
            this.toolStripButton5.Size = new Size(96, 22);
            this.toolStripButton5.Tag = "stop";
            this.toolStripButton5.Text = "Close campaign";
            this.toolStripButton5.Click += new EventHandler(this.CloseCampaignButton_Click);
            // 
            // listPublisher
            // 
            this.listPublisher.Columns.AddRange(new ColumnHeader[] {
                this.columnHeader1,
                this.columnHeader2,
                this.columnHeader3,
                this.columnHeader4,
                this.columnHeader5,
                this.columnHeader6,
                this.columnHeader7,
                this.columnHeader8,
                this.columnHeader9,
                this.columnHeader10,
                this.columnHeader11});
            this.listPublisher.Dock = DockStyle.Fill;
            this.listPublisher.FullRowSelect = true;
            this.listPublisher.GridLines = true;
            this.listPublisher.HideSelection = false;
            this.listPublisher.Location = new Point(0, 0);
            this.listPublisher.MultiSelect = false;
            this.listPublisher.Name = "listPublisher";
            this.listPublisher.Size = new Size(655, 199);
            this.listPublisher.TabIndex = 5;
            this.listPublisher.UseCompatibleStateImageBehavior = false;
            this.listPublisher.View = System.Windows.Forms.View.Details;
            this.listPublisher.DoubleClick += new EventHandler(this.ListPublisher_DoubleClick);
            this.listPublisher.MouseUp += new MouseEventHandler(this.ListPublisher_MouseUp);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "ID";
            this.columnHeader1.Width = 30;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Campaign";
            this.columnHeader2.Width = 120;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Type";
            this.columnHeader3.Width = 70;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Your website";
            this.columnHeader4.Width = 110;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Income";
            this.columnHeader5.Width = 70;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Status";
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Client";
            this.columnHeader7.Width = 100;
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
            this.columnHeader10.Width = 50;
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "Ad units";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Location = new Point(0, 25);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.listPublisher);
            this.splitContainer1.Panel2.Controls.Add(this.listPayments);
            this.splitContainer1.Panel2.Controls.Add(this.Toolbar2);
            this.splitContainer1.Size = new Size(655, 429);
            this.splitContainer1.SplitterDistance = 199;
            this.splitContainer1.TabIndex = 6;
            // 
            // listPayments
            // 
            this.listPayments.Columns.AddRange(new ColumnHeader[] {
                this.columnHeader12,
                this.columnHeader13,
                this.columnHeader14,
                this.columnHeader15,
                this.columnHeader16});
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
            // columnHeader12
            // 
            this.columnHeader12.Text = "ID";
            this.columnHeader12.Width = 30;
            // 
            // columnHeader13
            // 
            this.columnHeader13.Text = "Campaign";
            this.columnHeader13.Width = 120;
            // 
            // columnHeader14
            // 
            this.columnHeader14.Text = "Month";
            this.columnHeader14.Width = 200;
            // 
            // columnHeader15
            // 
            this.columnHeader15.Text = "Income";
            this.columnHeader15.Width = 110;
            // 
            // columnHeader16
            // 
            this.columnHeader16.Text = "Payment date";
            this.columnHeader16.Width = 120;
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
            // PublisherMask
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.Toolbar);
            this.Name = "PublisherMask";
            this.Size = new Size(655, 454);
            this.Load += new EventHandler(this.PublisherMask_Load);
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
        private ListView listPublisher;
        /// <summary>
        /// Each item's Text is its value under the first column, which columnHeader1 and
        /// columnHeader12 label ID; CurrentID and CurrentPaymentID parse that text.
        /// </summary>
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;
        private ColumnHeader columnHeader7;
        private ColumnHeader columnHeader8;
        private ColumnHeader columnHeader9;
        private ColumnHeader columnHeader10;
        private ColumnHeader columnHeader11;
        /// <summary>
        /// With SplitterDistance 199 and the default 4-pixel splitter, the 429-pixel height leaves
        /// Panel1 at 199, listPublisher's height, and Panel2 at 226, which is Toolbar2's 25 plus
        /// listPayments' 201.
        /// </summary>
        private SplitContainer splitContainer1;
        private ListView listPayments;
        private ColumnHeader columnHeader12;
        private ColumnHeader columnHeader13;
        private ColumnHeader columnHeader14;
        private ColumnHeader columnHeader15;
        private ColumnHeader columnHeader16;
        /// <summary>
        /// Toolbar2 lives inside Panel2, so it moves and resizes with the splitter, unlike Toolbar,
        /// which sits above the whole split.
        /// </summary>
        private ToolStrip Toolbar2;
        private ToolStripButton toolStripButton6;
        private ToolStripButton toolStripButton7;
        private ToolStripButton toolStripButton8;
    }
}
