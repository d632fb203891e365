/*
 * Carries five independent true/false flags through plain get/set properties, with no checks or
 * derived values. Whatever reads or sets these flags does so elsewhere.
 */
namespace Cube.Model
{
    public class ValidatorModel
    {
        /// <summary>
        /// Each backing field starts as false, so a new instance reports every flag as false until
        /// a caller sets it.
        /// </summary>
        private bool websiteAdded;
        private bool emailAccountSet;
        private bool partnerLinksAreOK;
        private bool noAdvertisingCampaign;
        private bool noPublisherCampaign;
        public bool WebsiteAdded
        {
            get
            {
                return websiteAdded;
            }
            set
            {
                websiteAdded = value;
            }
        }
        public bool EmailAccountSet
        {
            get
            {
                return emailAccountSet;
            }
            set
            {
                emailAccountSet = value;
            }
        }
        public bool PartnerLinksAreOK
        {
            get
            {
                return partnerLinksAreOK;
            }
            set
            {
                partnerLinksAreOK = value;
            }
        }
        public bool NoAdvertisingCampaign
        {
            get
            {
                return noAdvertisingCampaign;
            }
            set
            {
                noAdvertisingCampaign = value;
            }
        }
        public bool NoPublisherCampaign
        {
            get
            {
                return noPublisherCampaign;
            }
            set
            {
                noPublisherCampaign = value;
            }
        }
    }
}
