/*
 * Plain holder for one contact's fields, with get/set properties and no checks; strings can be
 * null and ID is 0 until it is set.
 */
namespace Mod.Partners.Model {
	/// <summary>
	/// Holds one contact row's fields of the Contacts table.
	/// </summary>
	public class MyContactsModel {
		private string strContactName;
		private string strCompany;
		private string strPhone;
		private string strEmail;
		private string strInfo;
		private int intID;

		/// <summary>
		/// AddContactMask sets this to 0 for a new contact and to the existing row's ID when
		/// editing.
		/// </summary>
		public int ID {
			get { return this.intID; }
			set { this.intID = value; }
		}

		public string ContactName {
			get { return this.strContactName; }
			set { this.strContactName = value; }
		}

		public string Company {
			get { return this.strCompany; }
			set { this.strCompany = value; }
		}

		public string Phone {
			get { return this.strPhone; }
			set { this.strPhone = value; }
		}

		public string Email {
			get { return this.strEmail; }
			set { this.strEmail = value; }
		}

		public string Info {
			get { return this.strInfo; }
			set { this.strInfo = value; }
		}
	}
}
