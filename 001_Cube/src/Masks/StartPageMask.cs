/*
 * Shows running campaigns in two lists on a horizontal splitter: income at the top and costs
 * below. The upper toolbar, with Go to income and Contact client, sits above the splitter, and the
 * lower one, with Go to costs, sits inside the lower panel. The presenter answers through the
 * three button-enabled setters, the two list properties and the two current-ID getters. Each
 * getter gives -1 when its list has no selection.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Cube.Modules.Masks;
using Cube.Presenter;
using Cube.View;

namespace Cube.Masks
{
    /// <summary>
    /// Passive view of the start page: the running publisher campaigns (income) above the running
    /// advertiser campaigns (costs), each list with its own toolbar. Every UI event is forwarded to
    /// the presenter it creates.
    /// </summary>
    public class StartPageMask : BaseMask, IStartPageView
    {
        /// <summary>
        /// Held for the mask's lifetime; no other member of this class uses it.
        /// </summary>
        private StartPagePresenter objPresenter;

        public StartPageMask()
        {
            // Must come first: it creates Toolbar and Toolbar2, which the two InitializeToolbar
            // calls receive.
            InitializeComponent();
            // Created before the toolbars are set up, so the presenter subscribes to the view
            // events before any of them can fire.
            this.objPresenter = new StartPagePresenter(this);
            InitializeToolbar(Toolbar);
            // Called once for each toolbar, since the lower toolbar is a separate ToolStrip inside
            // the splitter's second panel.
            InitializeToolbar(Toolbar2);
        }

        /// <summary>
        /// Event delegates.
        /// </summary>
        private EventHandler _maskLoad;
        /// <summary>
        /// Backing delegates for the event accessors below; the private UI handlers call them with
        /// the original sender and arguments.
        /// </summary>
        private EventHandler _goToIncomeButtonClick;
        private EventHandler _goToCostsButtonClick;
        private EventHandler _contactClientClick;
        private EventHandler _listIncomeClick;
        private EventHandler _listCostsClick;

        /// <summary>
        /// Event callbacks.
        /// </summary>
        public event EventHandler MaskLoad { add { this._maskLoad += value; } remove { this._maskLoad -= value; } }
        public event EventHandler GoToIncomeButtonClick { add { this._goToIncomeButtonClick += value; } remove { this._goToIncomeButtonClick -= value; } }
        public event EventHandler GoToCostsButtonClick { add { this._goToCostsButtonClick += value; } remove { this._goToCostsButtonClick -= value; } }
        public event EventHandler ContactClientClick { add { this._contactClientClick += value; } remove { this._contactClientClick -= value; } }
        public event EventHandler ListIncomeClick { add { this._listIncomeClick += value; } remove { this._listIncomeClick -= value; } }
        public event EventHandler ListCostsClick { add { this._listCostsClick += value; } remove { this._listCostsClick -= value; } }

        //Ui interface:

        public StartPageMask Mask  //returns object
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
        public bool GoToIncomeButtonEnabled
        {
            set
            {
                // toolStripButton1 is Go to income, on the upper toolbar.
                this.toolStripButton1.Enabled = value;
            }
        }
        public bool ContactClientButtonEnabled
        {
            set
            {
                // toolStripButton2 is Contact client, next to Go to income on the upper toolbar.
                this.toolStripButton2.Enabled = value;
            }
        }
        public bool GoToCostsButtonEnabled
        {
            set
            {
                // toolStripButton3 is Go to costs, the only button on Toolbar2.
                this.toolStripButton3.Enabled = value;
            }
        }
        public ListView ListIncome
        {
            get
            {
                return this.listIncome;
            }
            set
            {
                this.listIncome = value;
            }
        }
        public ListView ListCosts
        {
            get
            {
                return this.listCosts;
            }
            set
            {
                this.listCosts = value;
            }
        }
        /// <summary>
        /// Returns the ID of the campaign selected in the income list, or -1 when none is selected.
        /// </summary>
        public int CurrentIncomeID
        {
            get
            {
                if (this.listIncome.SelectedItems.Count > 0)
                {
                    // MultiSelect is false, so index 0 is the only selected row. Its Text is the
                    // ID column, so a row showing 12 gives 12; text that is not a number throws
                    // FormatException.
                    return Convert.ToInt32(this.listIncome.SelectedItems[0].Text);
                }
                else
                {
                    return -1;
                }
            }
        }
        /// <summary>
        /// Same rule as CurrentIncomeID, read from the costs list.
        /// </summary>
        public int CurrentCostsID
        {
            get
            {
                // Reads only listCosts; each list has its own selection, so a selection in the
                // income list does not change this value.
                if (this.listCosts.SelectedItems.Count > 0)
                {
                    return Convert.ToInt32(this.listCosts.SelectedItems[0].Text);
                }
                else
                {
                    return -1;
                }
            }
        }

        private void StartPageMask_Load(object sender, EventArgs e)
        {
            // Relays the control's Load event to MaskLoad subscribers.
            this._maskLoad(sender, e);
        }

        private void GoToIncomeButton_Click(object sender, EventArgs e)
        {
            this._goToIncomeButtonClick(sender, e);
        }
        private void ContactClientButton_Click(object sender, EventArgs e)
        {
            this._contactClientClick(sender, e);
        }
        private void GoToCostsButton_Click(object sender, EventArgs e)
        {
            this._goToCostsButtonClick(sender, e);
        }
        private void ListIncome_MouseUp(object sender, MouseEventArgs e)
        {
            // Fires on release of any mouse button over the income list, even over empty space,
            // passing the MouseEventArgs on as plain EventArgs.
            this._listIncomeClick(sender, e);
        }
        private void ListCosts_MouseUp(object sender, MouseEventArgs e)
        {
            // Same relay for the costs list; neither list here has a double-click relay.
            this._listCostsClick(sender, e);
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the components container when disposing is true and the container exists, then
        /// defers to the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-style layout, as in AdvertiserMask: Toolbar and the income list on top, the
        /// costs list with Toolbar2 below the splitter.
        /// </summary>
        private void InitializeComponent()
        {
            this.Toolbar = new ToolStrip();
            this.toolStripButton1 = new ToolStripButton();
            this.toolStripButton2 = new ToolStripButton();
            this.listIncome = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.columnHeader3 = new ColumnHeader();
            this.columnHeader4 = new ColumnHeader();
            this.columnHeader5 = new ColumnHeader();
            this.splitContainer1 = new SplitContainer();
            this.listCosts = new ListView();
            this.columnHeader6 = new ColumnHeader();
            this.columnHeader7 = new ColumnHeader();
            this.columnHeader8 = new ColumnHeader();
            this.columnHeader9 = new ColumnHeader();
            this.columnHeader10 = new ColumnHeader();
            this.Toolbar2 = new ToolStrip();
            this.toolStripButton3 = new ToolStripButton();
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
                this.toolStripButton2});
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
            this.toolStripButton1.Size = new Size(74, 22);
            this.toolStripButton1.Tag = "money";
            this.toolStripButton1.Text = "Go to income";
            this.toolStripButton1.Click += new EventHandler(this.GoToIncomeButton_Click);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.ImageTransparentColor = Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new Size(80, 22);
            this.toolStripButton2.Tag = "email2";
            this.toolStripButton2.Text = "Contact client";
            this.toolStripButton2.ToolTipText = "Send an email to the client of the selected campaign";
            this.toolStripButton2.Click += new EventHandler(this.ContactClientButton_Click);
            // 
            // listIncome
            // 
            this.listIncome.Columns.AddRange(new ColumnHeader[] {
                this.columnHeader1,
                this.columnHeader2,
                this.columnHeader3,
                this.columnHeader4,
                this.columnHeader5});
            this.listIncome.Dock = DockStyle.Fill;
            this.listIncome.FullRowSelect = true;
            this.listIncome.GridLines = true;
            this.listIncome.HideSelection = false;
            this.listIncome.Location = new Point(0, 0);
            this.listIncome.MultiSelect = false;
            this.listIncome.Name = "listIncome";
            this.listIncome.Size = new Size(655, 180);
            this.listIncome.TabIndex = 5;
            this.listIncome.UseCompatibleStateImageBehavior = false;
            // Qualified, because inside Cube.Masks the name View is the namespace Cube.View.
            this.listIncome.View = System.Windows.Forms.View.Details;
            this.listIncome.MouseUp += new MouseEventHandler(this.ListIncome_MouseUp);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "ID";
            this.columnHeader1.Width = 30;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Campaign";
            this.columnHeader2.Width = 150;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Client";
            this.columnHeader3.Width = 150;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Income";
            this.columnHeader4.Width = 90;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Pay day";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Location = new Point(0, 25);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.listIncome);
            this.splitContainer1.Panel2.Controls.Add(this.listCosts);
            this.splitContainer1.Panel2.Controls.Add(this.Toolbar2);
            this.splitContainer1.Size = new Size(655, 365);
            this.splitContainer1.SplitterDistance = 180;
            this.splitContainer1.TabIndex = 6;
            // 
            // listCosts
            // 
            this.listCosts.Columns.AddRange(new ColumnHeader[] {
                this.columnHeader6,
                this.columnHeader7,
                this.columnHeader8,
                this.columnHeader9,
                this.columnHeader10});
            this.listCosts.Dock = DockStyle.Fill;
            this.listCosts.FullRowSelect = true;
            this.listCosts.GridLines = true;
            this.listCosts.HideSelection = false;
            this.listCosts.Location = new Point(0, 25);
            this.listCosts.MultiSelect = false;
            this.listCosts.Name = "listCosts";
            this.listCosts.Size = new Size(655, 156);
            this.listCosts.TabIndex = 12;
            this.listCosts.UseCompatibleStateImageBehavior = false;
            this.listCosts.View = System.Windows.Forms.View.Details;
            this.listCosts.MouseUp += new MouseEventHandler(this.ListCosts_MouseUp);
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "ID";
            this.columnHeader6.Width = 30;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Campaign";
            this.columnHeader7.Width = 150;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "Website";
            this.columnHeader8.Width = 150;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "Costs";
            this.columnHeader9.Width = 90;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "Pay day";
            // 
            // Toolbar2
            // 
            this.Toolbar2.ImageScalingSize = new Size(32, 32);
            this.Toolbar2.Items.AddRange(new ToolStripItem[] {
                this.toolStripButton3});
            this.Toolbar2.Location = new Point(0, 0);
            this.Toolbar2.Name = "Toolbar2";
            this.Toolbar2.Size = new Size(655, 25);
            this.Toolbar2.TabIndex = 11;
            this.Toolbar2.Text = "toolStrip1";
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.ImageTransparentColor = Color.Magenta;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new Size(70, 22);
            this.toolStripButton3.Tag = "costs";
            this.toolStripButton3.Text = "Go to costs";
            this.toolStripButton3.Click += new EventHandler(this.GoToCostsButton_Click);
            // 
            // StartPageMask
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = Color.White;
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.Toolbar);
            this.Name = "StartPageMask";
            this.Size = new Size(655, 390);
            this.Load += new EventHandler(this.StartPageMask_Load);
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

        /// <summary>
        /// Added to the mask after splitContainer1, so docking gives it the top edge and the
        /// splitter fills the rest.
        /// </summary>
        private ToolStrip Toolbar;
        private ToolStripButton toolStripButton1;
        private ToolStripButton toolStripButton2;
        private ListView listIncome;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
        /// <summary>
        /// Split horizontally 180 pixels from the top: Panel1 holds listIncome, and Panel2 holds
        /// Toolbar2 and listCosts.
        /// </summary>
        private SplitContainer splitContainer1;
        private ListView listCosts;
        private ColumnHeader columnHeader6;
        private ColumnHeader columnHeader7;
        private ColumnHeader columnHeader8;
        private ColumnHeader columnHeader9;
        private ColumnHeader columnHeader10;
        /// <summary>
        /// Added to Panel2 after listCosts, so as a top-docked ToolStrip it is laid out first and
        /// the filled list takes the space below it.
        /// </summary>
        private ToolStrip Toolbar2;
        private ToolStripButton toolStripButton3;
    }
}
