/*
 * Defines the application's database schema by creating nine tables, one after another, through
 * SQLCreate. The constructor prepares the first SQLCreate instance. CreateTables then, for each
 * table, names the table, adds its columns as name and SQL type text, and calls Execute. After
 * every table but the last, the field is set to a fresh SQLCreate, so the next table is built on
 * an instance that has not already been executed. Columns use only int, double and varchar(255),
 * and every date column is stored as varchar(255) text.
 */
using Cube.Data;
using Cube.Setup.Install;


namespace Cube.Setup.Install
{
    public class SetupDatabase
    {
        /// <summary>
        /// Builder for the table currently being defined; CreateTables replaces it after each
        /// Execute except the last.
        /// </summary>
        private SQLCreate objCreate;

        public SetupDatabase()
        {
            // Creating the first builder here lets CreateTables start on Partners without any
            // setup of its own.
            objCreate = new SQLCreate();
        }

        /// <summary>
        /// Runs the define-and-Execute blocks in a fixed order; nothing here catches exceptions, so
        /// if one Execute throws, the tables after it are not created.
        /// </summary>
        public void CreateTables()
        {
            #region Partner-Tabelle
            // Each block keeps the same sequence: CreateTable names the table, then the AddColumn
            // calls, then Execute.
            objCreate.CreateTable("Partners"); 
                // Every table in this method starts with an int ID column.
                objCreate.AddColumn("ID", "int");
                objCreate.AddColumn("Company", "varchar(255)");
                objCreate.AddColumn("PartnerLink", "varchar(255)");
                objCreate.AddColumn("YourLink", "varchar(255)");
                objCreate.AddColumn("Email", "varchar(255)");
                objCreate.AddColumn("LinkFound", "int");
                objCreate.AddColumn("NoFollow", "varchar(255)");
            objCreate.Execute();
            // Dropping and re-creating the builder gives Advertiser an unused instance rather than
            // the one already executed for Partners.
            objCreate = null;
            objCreate = new SQLCreate();
            #endregion

            #region Advertiser-Tabelle
            objCreate.CreateTable("Advertiser");
                objCreate.AddColumn("ID", "int");
                objCreate.AddColumn("Campain", "varchar(255)");
                objCreate.AddColumn("YourWebsite", "varchar(255)");
                // Money values such as Price are double, while StartDate and EndDate below are
                // varchar(255) text rather than a date type.
                objCreate.AddColumn("Price", "double");
                objCreate.AddColumn("CostsModel", "varchar(255)");
                objCreate.AddColumn("BannerType", "varchar(255)");
                // Running is int in this table but varchar(255) in Publisher, so code that reads
                // both must handle the two types.
                objCreate.AddColumn("Running", "int");
                objCreate.AddColumn("StartDate", "varchar(255)");
                objCreate.AddColumn("EndDate", "varchar(255)");
                objCreate.AddColumn("PayDay", "int");
            objCreate.Execute();
            objCreate = null;
            objCreate = new SQLCreate();
            #endregion

            #region Websites-Tabelle
            objCreate.CreateTable("Websites");
                objCreate.AddColumn("ID", "int");
                objCreate.AddColumn("Link", "varchar(255)");
                objCreate.AddColumn("DomainExpiration", "varchar(255)");
                objCreate.AddColumn("Costs", "double");
            objCreate.Execute();
            objCreate = null;
            objCreate = new SQLCreate();
            #endregion

            #region Publisher-Tabelle
            objCreate.CreateTable("Publisher");
                objCreate.AddColumn("ID", "int");
                objCreate.AddColumn("CampaignName", "varchar(255)");
                objCreate.AddColumn("CampaignType", "varchar(255)");
                objCreate.AddColumn("YourWebsite", "varchar(255)");
                objCreate.AddColumn("Costs", "double");
                objCreate.AddColumn("Client", "varchar(255)");
                objCreate.AddColumn("Running", "varchar(255)");
                objCreate.AddColumn("StartDate", "varchar(255)");
                objCreate.AddColumn("EndDate", "varchar(255)");
                objCreate.AddColumn("PayDay", "int");
                objCreate.AddColumn("AdUnits", "varchar(255)");
            objCreate.Execute();
            objCreate = null;
            objCreate = new SQLCreate();
            #endregion

            #region AdUnits-Tabelle
            objCreate.CreateTable("AdUnits");
                objCreate.AddColumn("ID", "int");
                objCreate.AddColumn("UnitName", "varchar(255)");
                objCreate.AddColumn("AdSize", "varchar(255)");
                objCreate.AddColumn("Price", "double");
                objCreate.AddColumn("Website", "varchar(255)");
                objCreate.AddColumn("Available", "varchar(255)");
                // AssignedCampID is int, the same type as the ID columns.
                objCreate.AddColumn("AssignedCampID", "int");
                objCreate.AddColumn("Comments", "varchar(255)");
            objCreate.Execute();
            objCreate = null;
            objCreate = new SQLCreate();
            #endregion

            #region PublisherPayments-Tabelle
            objCreate.CreateTable("PublisherPayments");
                objCreate.AddColumn("ID", "int");
                // CampaignID is int, like the ID column of the campaign tables, so their values
                // compare without conversion.
                objCreate.AddColumn("CampaignID", "int");
                objCreate.AddColumn("Month", "varchar(255)");
                objCreate.AddColumn("Income", "double");
                objCreate.AddColumn("PaymentDate", "varchar(255)");
            objCreate.Execute();
            objCreate = null;
            objCreate = new SQLCreate();
            #endregion

            #region AdvertiserPayments-Tabelle
            objCreate.CreateTable("AdvertiserPayments");
                objCreate.AddColumn("ID", "int");
                objCreate.AddColumn("CampaignID", "int");
                objCreate.AddColumn("Month", "varchar(255)");
                objCreate.AddColumn("Costs", "double");
                objCreate.AddColumn("PaymentDate", "varchar(255)");
            objCreate.Execute();
            objCreate = null;
            objCreate = new SQLCreate();
            #endregion

            #region WebsitesPayments-Tabelle
            objCreate.CreateTable("WebsitesPayments");
                objCreate.AddColumn("ID", "int");
                // WebsiteID is int, matching the int ID column of Websites.
                objCreate.AddColumn("WebsiteID", "int");
                objCreate.AddColumn("Description", "varchar(255)");
                objCreate.AddColumn("Costs", "double");
                objCreate.AddColumn("PaymentDate", "varchar(255)");
                // PayedUntil and PayedFor are free text like PaymentDate, so no date format is
                // enforced by the column type.
                objCreate.AddColumn("PayedUntil", "varchar(255)");
                objCreate.AddColumn("PayedFor", "varchar(255)");
            objCreate.Execute();
            objCreate = null;
            objCreate = new SQLCreate();
            #endregion

            #region EmailAccounts-Tabelle
            objCreate.CreateTable("EmailAccounts");
                objCreate.AddColumn("ID", "int");
                objCreate.AddColumn("UserID", "int");
                objCreate.AddColumn("EmailAddress", "varchar(255)");
                objCreate.AddColumn("Password", "varchar(255)");
                objCreate.AddColumn("Name", "varchar(255)");
                objCreate.AddColumn("Host", "varchar(255)");
                // Port is stored as int; Host, EmailAddress and Password are varchar(255) text.
                objCreate.AddColumn("Port", "int");
            objCreate.Execute();
            objCreate = null;
            objCreate = new SQLCreate();
            #endregion

            #region Contacts-Tabelle
            objCreate.CreateTable("Contacts");
                objCreate.AddColumn("ID", "int");
                objCreate.AddColumn("ContactName", "varchar(255)");
                objCreate.AddColumn("Company", "varchar(255)");
                objCreate.AddColumn("Phone", "varchar(255)");
                objCreate.AddColumn("Email", "varchar(255)");
                objCreate.AddColumn("Info", "varchar(255)");
            // Contacts is the last table, and the builder is not replaced after this Execute, so
            // the field keeps the executed instance.
            objCreate.Execute();
            #endregion
        }
    }
}
