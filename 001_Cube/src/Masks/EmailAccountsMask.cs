/*
 * Lists the stored mail accounts in a details list under a New, Edit and Delete toolbar, and holds
 * no logic of its own. Each control event goes through a private delegate to the matching public
 * event. The presenter answers through EditButtonEnabled, DeleteButtonEnabled, ListAccounts and
 * CurrentID. Both a double click on a row and the Edit button raise EditButtonClick.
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
    /// Passive view of the stored mail accounts: it exposes the list and button state and forwards
    /// every UI event to the presenter it creates.
    /// </summary>
    public class EmailAccountsMask : BaseMask, IEmailAccountsView
    {
        private EmailAccountsPresenter objPresenter;

        public EmailAccountsMask()
        {
            // Must come first: it creates Toolbar, which InitializeToolbar receives, and the list
            // and buttons that the view properties reach.
            InitializeComponent();
            // Created before the toolbar is set up, so the presenter subscribes to the view events
            // before any of them can fire.
            this.objPresenter = new EmailAccountsPresenter(this);
            InitializeToolbar(Toolbar);
        }

        /// <summary>
        /// Event delegates.
        /// </summary>
        private EventHandler _maskLoad;
        /// <summary>
        /// Backing delegates for the event accessors below; the private UI handlers call them with
        /// the original sender and arguments.
        /// </summary>
        private EventHandler _newButtonClick;
        private EventHandler _editButtonClick;
        private EventHandler _deleteButtonClick;
        private EventHandler _listAccountsClick;

        /// <summary>
        /// Event callbacks.
        /// </summary>
        public event EventHandler MaskLoad { add { this._maskLoad += value; } remove { this._maskLoad -= value; } }
        public event EventHandler NewButtonClick { add { this._newButtonClick += value; } remove { this._newButtonClick -= value; } }
        public event EventHandler EditButtonClick { add { this._editButtonClick += value; } remove { this._editButtonClick -= value; } }
        public event EventHandler DeleteButtonClick { add { this._deleteButtonClick += value; } remove { this._deleteButtonClick -= value; } }
        public event EventHandler ListAccountsClick { add { this._listAccountsClick += value; } remove { this._listAccountsClick -= value; } }

        //Ui interface:

        public EmailAccountsMask Mask  //returns object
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
        public bool EditButtonEnabled
        {
            set
            {
                // toolStripButton2 is the Edit button; disabling it does not stop a double click
                // on a row from raising EditButtonClick.
                this.toolStripButton2.Enabled = value;
            }
        }
        public bool DeleteButtonEnabled
        {
            set
            {
                // toolStripButton3 is the Delete button.
                this.toolStripButton3.Enabled = value;
            }
        }
        public ListView ListAccounts
        {
            get
            {
                return this.listAccounts;
            }
            set
            {
                this.listAccounts = value;
            }
        }
        /// <summary>
        /// Returns the ID of the account selected in the list, or -1 when none is selected.
        /// </summary>
        public int CurrentID
        {
            get
            {
                if (this.listAccounts.SelectedItems.Count > 0)
                {
                    // MultiSelect is false, so index 0 is the only selected row. An item's Text is
                    // its first column, the ID column, so a row showing 7 gives 7; text that is
                    // not a number throws FormatException.
                    return Convert.ToInt32(this.listAccounts.SelectedItems[0].Text);
                }
                else
                {
                    return -1;
                }
            }
        }

        private void EmailAccountsMask_Load(object sender, EventArgs e)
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
        private void ListAccounts_MouseUp(object sender, MouseEventArgs e)
        {
            // Fires on release of any mouse button over the list, even over empty space; the
            // MouseEventArgs is passed on as plain EventArgs.
            this._listAccountsClick(sender, e);
        }
        private void ListAccounts_DoubleClick(object sender, EventArgs e)
        {
            // Reuses the Edit delegate, so double-clicking a row acts as the Edit button does.
            this._editButtonClick(sender, e);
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

        private void InitializeComponent()
        {
            this.Toolbar = new ToolStrip();
            this.toolStripButton1 = new ToolStripButton();
            this.toolStripButton2 = new ToolStripButton();
            this.toolStripButton3 = new ToolStripButton();
            this.listAccounts = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.columnHeader3 = new ColumnHeader();
            this.Toolbar.SuspendLayout();
            this.SuspendLayout();
            // 
            // Toolbar
            // 
            this.Toolbar.ImageScalingSize = new Size(32, 32);
            this.Toolbar.Items.AddRange(new ToolStripItem[] {
                this.toolStripButton1,
                this.toolStripButton2,
                this.toolStripButton3});
            this.Toolbar.Location = new Point(0, 0);
            this.Toolbar.Name = "Toolbar";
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
            this.toolStripButton1.ToolTipText = "New email account";
            this.toolStripButton1.Click += new EventHandler(this.NewButton_Click);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.ImageTransparentColor = Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new Size(31, 22);
            this.toolStripButton2.Tag = "edit";
            this.toolStripButton2.Text = "Edit";
            this.toolStripButton2.ToolTipText = "Edit selected account";
            this.toolStripButton2.Click += new EventHandler(this.EditButton_Click);
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.ImageTransparentColor = Color.Magenta;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new Size(44, 22);
            this.toolStripButton3.Tag = "delete";
            this.toolStripButton3.Text = "Delete";
            this.toolStripButton3.ToolTipText = "Delete selected account";
            this.toolStripButton3.Click += new EventHandler(this.DeleteButton_Click);
            // 
            // listAccounts
            // 
            this.listAccounts.Columns.AddRange(new ColumnHeader[] {
                this.columnHeader1,
                this.columnHeader2,
                this.columnHeader3});
            this.listAccounts.Dock = DockStyle.Fill;
            this.listAccounts.FullRowSelect = true;
            this.listAccounts.GridLines = true;
            this.listAccounts.HideSelection = false;
            this.listAccounts.Location = new Point(0, 25);
            this.listAccounts.MultiSelect = false;
            this.listAccounts.Name = "listAccounts";
            this.listAccounts.Size = new Size(655, 365);
            this.listAccounts.TabIndex = 2;
            this.listAccounts.UseCompatibleStateImageBehavior = false;
            // Qualified, because inside Cube.Masks the name View is the namespace Cube.View.
            this.listAccounts.View = System.Windows.Forms.View.Details;
            this.listAccounts.DoubleClick += new EventHandler(this.ListAccounts_DoubleClick);
            this.listAccounts.MouseUp += new MouseEventHandler(this.ListAccounts_MouseUp);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "ID";
            this.columnHeader1.Width = 30;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Name";
            this.columnHeader2.Width = 190;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Email address";
            this.columnHeader3.Width = 220;
            // 
            // EmailAccountsMask
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = Color.White;
            this.Controls.Add(this.listAccounts);
            this.Controls.Add(this.Toolbar);
            this.Name = "EmailAccountsMask";
            this.Size = new Size(655, 390);
            this.Load += new EventHandler(this.EmailAccountsMask_Load);
            this.Toolbar.ResumeLayout(false);
            this.Toolbar.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Added to the mask after listAccounts, so docking places it along the top edge and the
        /// filled list takes the space below it.
        /// </summary>
        private ToolStrip Toolbar;
        private ToolStripButton toolStripButton1;
        private ToolStripButton toolStripButton2;
        private ToolStripButton toolStripButton3;
        private ListView listAccounts;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
    }
}
