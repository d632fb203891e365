/*
 * Puts one MyPartnersMask, docked to fill, into the single tab page. The constructor builds the
 * designer controls first, so tabPage1 exists before LoadMasks adds the child.
 */
namespace Mod.Partners {
using System.Windows.Forms;
using Mod.Partners.Masks;

	public partial class LinkExchangeMask: UserControl {
		private MyPartnersMask objMyPartnersMask;	

		public LinkExchangeMask() {
			InitializeComponent();
			this.LoadMasks();
		}

		private void LoadMasks(){
			this.objMyPartnersMask = new MyPartnersMask();
			this.objMyPartnersMask.Dock = DockStyle.Fill;
			this.tabPage1.Controls.Add(this.objMyPartnersMask);
		}
	}
}
