/*
 * Data holder for one email account: ID, name, address, password, host and port. Each value is a
 * property over its own private field, with no checks. AddEmailAccountMask fills one on save and
 * copies one into its fields in SetFields.
 */
namespace Cube.Model
{
    public class EmailAccountsModel
    {
        private string strName;
        private string strEmailAddress;
        private string strPassword;
        private string strHost;
        private int intPort;
        private int intID;

        public int ID
        {
            get { return intID; }
            set { intID = value; }
        }

        public string Name
        {
            get { return strName; }
            set { strName = value; }
        }

        public string EmailAddress
        {
            get { return strEmailAddress; }
            set { strEmailAddress = value; }
        }

        public string Password
        {
            get { return strPassword; }
            set { strPassword = value; }
        }

        public string Host
        {
            get { return strHost; }
            set { strHost = value; }
        }

        /// <summary>
        /// No range check: any int, such as 0 or -1, is stored as given.
        /// </summary>
        public int Port
        {
            get { return intPort; }
            set { intPort = value; }
        }
    }
}
