/*
 * Holds either one website record or one payment record as plain settable properties. The
 * presenter fills it from a database row to pre-fill an add or edit sub-mask, and gets it back
 * from that mask's GetModel when saving.
 */
namespace Mod.Websites.Model
{
    public class MyWebsitesModel
    {
        private const string Table = "Websites";
        private string strWebsiteLink;
        private string strDomainExpiration;
        private double dblCosts;
        private int intID;
        private string strDescription;
        private string strPayedUntil;
        /// <summary>
        /// PaymentCosts has its own field, but the presenter's payment handlers read and write the
        /// payment amount through Costs.
        /// </summary>
        private double dblPaymentCosts;
        private string strPayedFor;

        /// <summary>
        /// Holds a website ID or a payment ID, depending on which edit handler filled the model.
        /// </summary>
        public int ID
        {
            get { return intID; }
            set { intID = value; }
        }
        public string WebsiteLink
        {
            get { return strWebsiteLink; }
            set { strWebsiteLink = value; }
        }
        public string DomainExpiration
        {
            get { return strDomainExpiration; }
            set { strDomainExpiration = value; }
        }
        public double Costs
        {
            get { return dblCosts; }
            set { dblCosts = value; }
        }
        public string PaymentDescription
        {
            get { return strDescription; }
            set { strDescription = value; }
        }
        public string PayedUntil
        {
            get { return strPayedUntil; }
            set { strPayedUntil = value; }
        }
        public double PaymentCosts
        {
            get { return dblPaymentCosts; }
            set { dblPaymentCosts = value; }
        }
        public string PayedFor
        {
            get { return strPayedFor; }
            set { strPayedFor = value; }
        }
    }
}
