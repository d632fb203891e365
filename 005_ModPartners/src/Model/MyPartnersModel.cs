/*
 * Holds one partner record (ID, company, partner link, your link, email) as plain read/write
 * properties. There is no validation, so any ID and any null string are stored as given.
 */
namespace Mod.Partners.Model {
	using Cube.Data;
	using Cube.User;

	public class MyPartnersModel {
		private const string Table = "Partners";
		private string strCompany;
		private string strPartnerLink;
		private string strYourLink;
		private string strEmail;
		private int intID;

		public int ID {
			get { return this.intID; }
			set { this.intID = value; }
		}

		public string Company {
			get { return this.strCompany; }
			set { this.strCompany = value; }
		}

		public string PartnerLink {
			get { return this.strPartnerLink; }
			set { this.strPartnerLink = value; }
		}

		public string YourLink {
			get { return this.strYourLink; }
			set { this.strYourLink = value; }
		}

		public string Email {
			get { return this.strEmail; }
			set { this.strEmail = value; }
		}
	}
}
