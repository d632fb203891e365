/*
 * Shows a partners list as a details ListView under a toolbar and exposes it to a presenter
 * through IMyPartnersView. Each toolbar click, list mouse-up, list double-click and control Load
 * goes to a private handler that raises the matching public event. The mask only passes input on
 * and takes button enable states; the presenter decides what happens. The presenter is created in
 * the constructor with this mask, after InitializeComponent, so the controls already exist when it
 * receives the view.
 */
namespace Mod.Partners.Masks {
	using System;
	using System.Windows.Forms;
	using Mod.Partners.Masks.SubMasks;
	using Mod.Partners.Presenter;
	using Mod.Partners.View;
	using Cube.Modules.Masks;
	using Cube.Data;
	using Cube.User;


		public partial class MyPartnersMask : BaseMask, IMyPartnersView {
			private MyPartnersPresenter objPresenter;

			// handler methods for main window events 
			new public event EventHandler MaskLoad;
			new public event EventHandler NewButtonClick;
			new public event EventHandler EditButtonClick;
			new public event EventHandler DeleteButtonClick;
			new public event EventHandler WebsiteButtonClick;
			new public event EventHandler EmailButtonClick;
			new public event EventHandler CheckLinksButtonClick;
			new public event EventHandler DetalisButtonClick;
			new public event EventHandler ListPartnersClick;

			/// <summary>
			/// Hands the presenter this control as its mask; any value assigned is ignored.
			/// </summary>
			MyPartnersMask IMyPartnersView.Mask {
				get{return this;}
				set{}
			}

			public MyPartnersMask() {
				InitializeComponent();
				this.objPresenter = new MyPartnersPresenter(this);
				this.InitializeToolbar(this.Toolbar);
			}

			private void LinkExchangeMask_Load(object sender, EventArgs e){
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
		
			private void WebsiteButton_Click(object sender, EventArgs e){
				WebsiteButtonClick(sender, e);
			}
		
			private void EmailButton_Click(object sender, EventArgs e){
				EmailButtonClick(sender, e);
			}
		
			private void CheckLinksButton_Click(object sender, EventArgs e){
				CheckLinksButtonClick(sender, e);
			}
		
			/// <summary>
			/// Raised from toolStripButton7, which the designer sets invisible.
			/// </summary>
			private void DetailsButton_Click(object sender, EventArgs e){
				DetalisButtonClick(sender, e);
			}
		
			#region View Interface Methods
			/// <summary>
			/// Write-only setters map each enable flag to one toolbar button: New to button 1
			/// through Email to button 5, and Details to button 7. Button 6 (Check links) has no
			/// setter.
			/// </summary>
			public bool NewButtonEnabled {
				set { this.toolStripButton1.Enabled = value;}
			}
			
			public bool EditButtonEnabled {
				set { this.toolStripButton2.Enabled = value;}
			}
			
			public bool DeleteButtonEnabled {
				set { this.toolStripButton3.Enabled = value;}
			}
			
			public bool WebsiteButtonEnabled {
				set { this.toolStripButton4.Enabled = value;}
			}
			
			public bool EmailButtonEnabled {
				set { this.toolStripButton5.Enabled = value;}
			}
			
			public bool DetailsButtonEnabled {
				set { this.toolStripButton7.Enabled = value;}
			}
			#endregion

			#region Variables for view interface properties
			public ListView ListPartners {
				get { return this.listPartners; }
				set { this.listPartners = value; }
			}
			#endregion

			#region Properties


			/// <summary>
			/// The row ID comes from sub-item 4, the Pos column, which the designer gives width 0
			/// so it stays hidden. For example, a selected row whose Pos text is "12" gives 12.
			/// With no selection the result is -1, and non-numeric Pos text makes Convert.ToInt32
			/// throw.
			/// </summary>
			public int CurrentID {
				get {
					if(this.listPartners.SelectedItems.Count > 0){
						return Convert.ToInt32(this.listPartners.SelectedItems[0].SubItems[4].Text);
					}
					return -1;
				}
			}
			
			#endregion

			/// <summary>
			/// Fires on mouse-up, not on selection change, and passes the MouseEventArgs on as
			/// EventArgs. A listener can then read CurrentID for the selection.
			/// </summary>
			private void ListPartners_MouseUp(object sender, MouseEventArgs e){
				ListPartnersClick(sender, e);
			}
			
			/// <summary>
			/// A double-click on the list counts as pressing Edit, so it raises EditButtonClick.
			/// </summary>
			private void ListPartners_DoubleClick(object sender, EventArgs e){
				EditButtonClick(sender, e);
			}
		}
}
