using System;

namespace Mod.Advertising.Model
{
	/// <summary>
	/// Plain data holder for an ad unit row, with Table naming the database table its fields map
	/// to.
	/// </summary>
	public class AdUnitsModel
	{
        /// <summary>
        /// ManageAdUnitsPresenter uses Table as the source for inserts and updates, so it must
        /// match the database table name.
        /// </summary>
        const string TableName = "AdUnits";
        private string strUnitName;
        private string strUnitSize;
        private double dblPrice;
        private string strWebsite;
        private string strComments;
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

        public string UnitName
        {
            get { return strUnitName; }
            set { strUnitName = value; }
        }

        /// <summary>
        /// Stored in the AdSize column of the table.
        /// </summary>
        public string UnitSize
        {
            get { return strUnitSize; }
            set { strUnitSize = value; }
        }

        public double Price
        {
            get { return dblPrice; }
            set { dblPrice = value; }
        }

        public string Website
        {
            get { return strWebsite; }
            set { strWebsite = value; }
        }

        public string Comments
        {
            get { return strComments; }
            set { strComments = value; }
        }

        public AdUnitsModel()
        {
        }
	}
}
