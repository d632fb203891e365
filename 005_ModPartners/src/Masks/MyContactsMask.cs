/*
 * A WinForms control that serves as the passive view of a contacts list for MyContactsPresenter.
 * The constructor builds the designer layout, creates the presenter with this control as its view,
 * and then sets up the toolbar. Each load, toolbar, list mouse-up and double-click event is raised
 * again as a public event for subscribers to handle. Subscribers switch buttons on or off through
 * write-only properties and read the selected contact through CurrentID. The handlers raise these
 * events with no null check, so each event needs a subscriber before the control is loaded or
 * clicked.
 */
namespace Mod.Partners.Masks {
	using System;
	using System.Windows.Forms;
	using Mod.Partners.Presenter;
	using Mod.Partners.View;
	using Cube.Modules.Masks;

	public partial class MyContactsMask : BaseMask, IMyContactsView {
		private MyContactsPresenter objPresenter;

		// handler methods for main window events
		public event EventHandler MaskLoad;
		public event EventHandler NewButtonClick;
		public event EventHandler EditButtonClick;
		public event EventHandler DeleteButtonClick;
		public event EventHandler EmailButtonClick;
		public event EventHandler ListContactsClick;

		/// <summary>
		/// The explicit Mask property returns this control, and its setter ignores the value given.
		/// </summary>
		MyContactsMask IMyContactsView.Mask {
			get{return this;}
			set{}
		}

		public MyContactsMask() {
			InitializeComponent();
			// Runs after InitializeComponent, so the list and buttons already exist when the
			// presenter gets this view.
			this.objPresenter = new MyContactsPresenter(this);
			this.InitializeToolbar(this.Toolbar);
		}

		private void MyContactsMask_Load(object sender, EventArgs e){
			MaskLoad(sender, e);
		}

		private void NewButton_Click(object sender, EventArgs e){
			NewButtonClick(sender, e);
		}

		private void EditButton_Click(object sender, EventArgs e){
			EditButtonClick(sender, e);
		}

		private void DeleteButton_Click(object sender, EventArgs e){
			DeleteButtonClick(sender, e);
		}

		private void EmailButton_Click(object sender, EventArgs e){
			EmailButtonClick(sender, e);
		}

		#region View Interface Methods
		public bool NewButtonEnabled {
			set { this.toolStripButton1.Enabled = value;}
		}

		public bool EditButtonEnabled {
			set { this.toolStripButton2.Enabled = value;}
		}

		public bool DeleteButtonEnabled {
			set { this.toolStripButton3.Enabled = value;}
		}

		public bool EmailButtonEnabled {
			set { this.toolStripButton4.Enabled = value;}
		}
		#endregion

		#region Variables for view interface properties
		public ListView ListContacts {
			get { return this.listContacts; }
			set { this.listContacts = value; }
		}
		#endregion

		#region Properties
		/// <summary>
		/// The ID is the item text, the first column of the list.
		/// </summary>
		public int CurrentID {
			get {
				if(this.listContacts.SelectedItems.Count > 0){
					// MultiSelect is false, so at most one item is selected; an item with text
					// "42" gives 42, and text that is not a number makes Convert throw.
					return Convert.ToInt32(this.listContacts.SelectedItems[0].Text);
				}
				// -1 means no row is selected.
				return -1;
			}
		}
		#endregion

		private void ListContacts_MouseUp(object sender, MouseEventArgs e){
			ListContactsClick(sender, e);
		}

		private void ListContacts_DoubleClick(object sender, EventArgs e){
			// A double-click raises the Edit event, so double-clicking a row behaves like the Edit
			// button.
			EditButtonClick(sender, e);
		}
	}
}
