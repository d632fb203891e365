/*
 * Shows ad units in a single-selection details list under a toolbar of New, Edit, Delete and
 * Refresh buttons, and holds no logic of its own. The constructor builds the controls, then
 * creates a ManageAdUnitsPresenter with this mask before the toolbar setup runs. Each control
 * handler invokes the matching private delegate, so load, button, mouse-up and double-click input
 * leave the mask only as its public events. State comes back in through the write-only enable
 * setters and the ListAdUnits list, and selection is read out through CurrentID.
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
    /// Passive view of the ad units: it exposes the list and button state and forwards every UI
    /// event to the ManageAdUnitsPresenter it creates.
    /// </summary>
    public class ManageAdUnitsMask : BaseMask, IManageAdUnitsView
    {
        /// <summary>
        /// Assigned once in the constructor and never called by the mask itself; all traffic
        /// between them goes through the events and properties below.
        /// </summary>
        private ManageAdUnitsPresenter objPresenter;

        public ManageAdUnitsMask()
        {
            InitializeComponent();
            // Presenter is created before the toolbar is set up, so it subscribes to the view
            // events before any UI event can fire.
            this.objPresenter = new ManageAdUnitsPresenter(this);
            InitializeToolbar(Toolbar);
        }

        /// <summary>
        /// Event delegates.
        /// </summary>
        private EventHandler _maskLoad;
        /// <summary>
        /// Each backing delegate is invoked by its handler with no null check, so a subscriber must
        /// be attached before the matching control event can fire.
        /// </summary>
        private EventHandler _newButtonClick;
        private EventHandler _editButtonClick;
        private EventHandler _deleteButtonClick;
        private EventHandler _refreshButtonClick;
        /// <summary>
        /// Raised on mouse-up, so releasing on empty space also fires and the presenter sees a
        /// CurrentID of -1.
        /// </summary>
        private EventHandler _listAdUnitsClick;

        /// <summary>
        /// Event callbacks.
        /// </summary>
        public event EventHandler MaskLoad { add { this._maskLoad += value; } remove { this._maskLoad -= value; } }
        public event EventHandler NewButtonClick { add { this._newButtonClick += value; } remove { this._newButtonClick -= value; } }
        public event EventHandler EditButtonClick { add { this._editButtonClick += value; } remove { this._editButtonClick -= value; } }
        public event EventHandler DeleteButtonClick { add { this._deleteButtonClick += value; } remove { this._deleteButtonClick -= value; } }
        public event EventHandler RefreshButtonClick { add { this._refreshButtonClick += value; } remove { this._refreshButtonClick -= value; } }
        public event EventHandler ListAdUnitsClick { add { this._listAdUnitsClick += value; } remove { this._listAdUnitsClick -= value; } }

        //Ui interface:

        public ManageAdUnitsMask Mask  //returns object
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
        /// Write-only switches: New maps to toolStripButton1, Edit to toolStripButton2, Delete to
        /// toolStripButton3; the Refresh button, toolStripButton4, has no such setter.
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
        /// <summary>
        /// The getter hands out the live designer-created ListView, so items added to its Items
        /// collection appear on screen directly.
        /// </summary>
        public ListView ListAdUnits
        {
            get
            {
                return this.listAdUnits;
            }
            set
            {
                this.listAdUnits = value;
            }
        }
        /// <summary>
        /// Returns the ID of currently selected ad unit, or -1 when none is selected.
        /// </summary>
        public int CurrentID
        {
            get
            {
                // MultiSelect is off for this list, so at most one item is selected and index 0 is
                // that item.
                if (this.listAdUnits.SelectedItems.Count > 0)
                {
                    // The item text is the value under the first column, headed ID; for a row
                    // whose ID cell reads "42" this returns 42, and text that is not a whole
                    // number makes Convert.ToInt32 throw a FormatException.
                    return Convert.ToInt32(this.listAdUnits.SelectedItems[0].Text);
                }
                else
                {
                    return -1;
                }
            }
        }

        private void ManageAdUnitsMask_Load(object sender, EventArgs e)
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
        private void RefreshButton_Click(object sender, EventArgs e)
        {
            this._refreshButtonClick(sender, e);
        }
        private void ListAdUnits_MouseUp(object sender, MouseEventArgs e)
        {
            this._listAdUnitsClick(sender, e);
        }
        /// <summary>
        /// Double-click reuses the edit event, as the Edit button does.
        /// </summary>
        private void ListAdUnits_DoubleClick(object sender, EventArgs e)
        {
            this._editButtonClick(sender, e);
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

        private void InitializeComponent()
        {
            this.Toolbar = new ToolStrip();
            this.toolStripButton1 = new ToolStripButton();
            this.toolStripButton2 = new ToolStripButton();
            this.toolStripButton3 = new ToolStripButton();
            this.toolStripButton4 = new ToolStripButton();
            this.listAdUnits = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.columnHeader3 = new ColumnHeader();
            this.columnHeader4 = new ColumnHeader();
            this.columnHeader5 = new ColumnHeader();
            this.columnHeader6 = new ColumnHeader();
            this.columnHeader7 = new ColumnHeader();
            this.Toolbar.SuspendLayout();
            this.SuspendLayout();
            // 
            // Toolbar
            // 
            this.Toolbar.ImageScalingSize = new Size(32, 32);
            this.Toolbar.Items.AddRange(new ToolStripItem[] {
                this.toolStripButton1,
                this.toolStripButton2,
                this.toolStripButton3,
                this.toolStripButton4});
            this.Toolbar.Location = new Point(0, 0);
            this.Toolbar.Name = "Toolbar";
            this.Toolbar.RenderMode = ToolStripRenderMode.System;
            this.Toolbar.Size = new Size(655, 25);
            this.Toolbar.TabIndex = 3;
            this.Toolbar.Text = "toolStrip1";
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.ImageTransparentColor = Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new Size(35, 22);
            this.toolStripButton1.Tag = "add";
            this.toolStripButton1.Text = "New";
            this.toolStripButton1.ToolTipText = "New ad unit";
            this.toolStripButton1.Click += new EventHandler(this.NewButton_Click);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.ImageTransparentColor = Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new Size(31, 22);
            this.toolStripButton2.Tag = "edit";
            this.toolStripButton2.Text = "Edit";
            this.toolStripButton2.ToolTipText = "Edit selected ad unit";
            this.toolStripButton2.Click += new EventHandler(this.EditButton_Click);
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.ImageTransparentColor = Color.Magenta;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new Size(44, 22);
            this.toolStripButton3.Tag = "delete";
            this.toolStripButton3.Text = "Delete";
            this.toolStripButton3.ToolTipText = "Delete selected ad unit";
            this.toolStripButton3.Click += new EventHandler(this.DeleteButton_Click);
            // 
            // toolStripButton4
            // 
            this.toolStripButton4.ImageTransparentColor = Color.Magenta;
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Size = new Size(50, 22);
            this.toolStripButton4.Tag = "refresh";
            this.toolStripButton4.Text = "Refresh";
            this.toolStripButton4.Click += new EventHandler(this.RefreshButton_Click);
            // 
            // listAdUnits
            // 
            this.listAdUnits.Columns.AddRange(new ColumnHeader[] {
                this.columnHeader1,
                this.columnHeader2,
                this.columnHeader3,
                this.columnHeader4,
                this.columnHeader5,
                this.columnHeader6,
                this.columnHeader7});
            this.listAdUnits.Dock = DockStyle.Fill;
            this.listAdUnits.FullRowSelect = true;
            this.listAdUnits.GridLines = true;
            this.listAdUnits.HideSelection = false;
            this.listAdUnits.Location = new Point(0, 25);
            this.listAdUnits.MultiSelect = false;
            this.listAdUnits.Name = "listAdUnits";
            this.listAdUnits.Size = new Size(655, 429);
            this.listAdUnits.TabIndex = 4;
            this.listAdUnits.UseCompatibleStateImageBehavior = false;
            this.listAdUnits.View = System.Windows.Forms.View.Details;
            this.listAdUnits.DoubleClick += new EventHandler(this.ListAdUnits_DoubleClick);
            this.listAdUnits.MouseUp += new MouseEventHandler(this.ListAdUnits_MouseUp);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "ID";
            this.columnHeader1.Width = 30;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Unit name";
            this.columnHeader2.Width = 130;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Size";
            this.columnHeader3.Width = 80;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Price";
            this.columnHeader4.Width = 70;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Website";
            this.columnHeader5.Width = 130;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Available";
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Comments";
            this.columnHeader7.Width = 150;
            // 
            // ManageAdUnitsMask
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.listAdUnits);
            this.Controls.Add(this.Toolbar);
            this.Name = "ManageAdUnitsMask";
            this.Size = new Size(655, 454);
            this.Load += new EventHandler(this.ManageAdUnitsMask_Load);
            this.Toolbar.ResumeLayout(false);
            this.Toolbar.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Toolbar is added to Controls after listAdUnits, so it is docked first and takes the top
        /// edge by the ToolStrip default of Dock Top; the list's Fill gets the rest, 454 minus the
        /// 25-pixel strip, which matches its 655 by 429 size at y 25.
        /// </summary>
        private ToolStrip Toolbar;
        private ToolStripButton toolStripButton1;
        private ToolStripButton toolStripButton2;
        private ToolStripButton toolStripButton3;
        private ToolStripButton toolStripButton4;
        private ListView listAdUnits;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;
        private ColumnHeader columnHeader7;
    }
}
