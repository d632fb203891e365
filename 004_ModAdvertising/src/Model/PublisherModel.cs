/*
 * Holds one publisher record as plain get/set properties, each backed by its own private field,
 * plus a read-only Table name that is always "Publisher". No setter validates or converts its
 * value, so nulls, negatives and out-of-range numbers are stored exactly as given.
 */
using System;

namespace Mod.Advertising.Model
{
    public class PublisherModel
    {
        #region Attributes

        /// <summary>
        /// Shared by every instance and returned by Table, which has no setter.
        /// </summary>
        private const string TableName = "Publisher";
        /// <summary>
        /// String fields start as null, so Campaign and the other string properties return null
        /// until they are set.
        /// </summary>
        private string strCampaign, strCampaignType, strYourWebsite;
        /// <summary>
        /// Kept as a double, so Costs values carry binary floating-point rounding; for example, 0.1
        /// + 0.2 is stored as 0.30000000000000004.
        /// </summary>
        private double dblCosts;
        private string strClient;
        private int intRunning;
        /// <summary>
        /// Unset dates stay at DateTime.MinValue, and nothing checks that EndDate falls after
        /// StartDate.
        /// </summary>
        private DateTime startDate, endDate;
        private int intPayDay;
        /// <summary>
        /// Price is held as text, unlike the numeric Costs, so any parsing or arithmetic on it is
        /// left to callers.
        /// </summary>
        private string strAdUnits, strMonth, strPrice;
        /// <summary>
        /// Defaults to 0 until assigned, as do Running and PayDay.
        /// </summary>
        private int intID;

        #endregion

        public string Table
        {
            get
            {
                return PublisherModel.TableName;
            }
        }

        public int ID
        {
            get
            {
                return this.intID;
            }
            set
            {
                this.intID = value;
            }
        }
        public string Campaign
        {
            get
            {
                return this.strCampaign;
            }
            set
            {
                this.strCampaign = value;
            }
        }

        public string CampaignType
        {
            get
            {
                return this.strCampaignType;
            }
            set
            {
                this.strCampaignType = value;
            }
        }

        public string YourWebsite
        {
            get
            {
                return this.strYourWebsite;
            }
            set
            {
                this.strYourWebsite = value;
            }
        }

        public double Costs
        {
            get
            {
                return this.dblCosts;
            }
            set
            {
                this.dblCosts = value;
            }
        }

        public string Client
        {
            get
            {
                return this.strClient;
            }
            set
            {
                this.strClient = value;
            }
        }

        public int Running
        {
            get
            {
                return this.intRunning;
            }
            set
            {
                this.intRunning = value;
            }
        }

        public DateTime StartDate
        {
            get
            {
                return this.startDate;
            }
            set
            {
                this.startDate = value;
            }
        }

        public DateTime EndDate
        {
            get
            {
                return this.endDate;
            }
            set
            {
                this.endDate = value;
            }
        }

        public int PayDay
        {
            get
            {
                return this.intPayDay;
            }
            set
            {
                this.intPayDay = value;
            }
        }

        public string AdUnits
        {
            get
            {
                return this.strAdUnits;
            }
            set
            {
                this.strAdUnits = value;
            }
        }

        public string Month
        {
            get
            {
                return this.strMonth;
            }
            set
            {
                this.strMonth = value;
            }
        }

        public string Price
        {
            get
            {
                return this.strPrice;
            }
            set
            {
                this.strPrice = value;
            }
        }
    }
}
