/*
 * Holds one advertiser campaign's values in memory as plain fields behind get/set properties, with
 * no validation. Table exposes the fixed name "Advertiser" for code that builds SQL commands from
 * a model.
 */
using System;

namespace Mod.Advertising.Model
{
	public class AdvertiserModel 
	{
        /// <summary>
        /// This is a constant, so Table has no setter and every instance reports the same table
        /// name.
        /// </summary>
        const string TableName = "Advertiser";
        private string strCampaign;
        private string strYourWebsite;
        private double dblPrice;
        private string strCostsModel;
        private string strBannerType;
        /// <summary>
        /// Both properties store any integer they are given; PayDay and Running have no range
        /// check.
        /// </summary>
        private int intPayDay;
        private int intRunning;
        private DateTime startDate;
        private DateTime endDate;
        private string strMonth;
        private int intID;

        public string Table
        {
            get { return TableName; }
        }

        public int ID
        {
            get { return intID; }
            set { intID = value; }
        }

        public string Campaign
        {
            get { return strCampaign; }
            set { strCampaign = value; }
        }

        public string YourWebsite
        {
            get { return strYourWebsite; }
            set { strYourWebsite = value; }
        }

        public double Price
        {
            get { return dblPrice; }
            set { dblPrice = value; }
        }

        public int PayDay
        {
            get { return intPayDay; }
            set { intPayDay = value; }
        }

        public string CostsModel
        {
            get { return strCostsModel; }
            set { strCostsModel = value; }
        }

        public string BannerType
        {
            get { return strBannerType; }
            set { strBannerType = value; }
        }

        public int Running
        {
            get { return intRunning; }
            set { intRunning = value; }
        }

        public DateTime StartDate
        {
            get { return startDate; }
            set { startDate = value; }
        }

        public DateTime EndDate
        {
            get { return endDate; }
            set { endDate = value; }
        }

        public string Month
        {
            get { return strMonth; }
            set { strMonth = value; }
        }

        /// <summary>
        /// Every field keeps its type default: null strings, 0 for numbers and DateTime.MinValue
        /// for the dates.
        /// </summary>
        public AdvertiserModel() 
        {
        }
	}
}
