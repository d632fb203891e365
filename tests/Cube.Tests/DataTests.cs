/*
 * Tests the data layer against the application's SQLite file. Rows are seeded with the base
 * class's Insert helper and read back with Rows. The SQL builder classes are checked for select,
 * join, update and delete, and then the string encryption round trip, persisted settings and
 * creating the database on first start.
 */
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Cube.Data;
using Cube.Forms;
using Cube.User;
using Xunit;

namespace Cube.Tests
{
    public class DataTests : TestBase
    {
        private static void AddContact(string name, string company)
        {
            // Insert takes the table name followed by alternating column names and values.
            Insert("Contacts", "ContactName", name, "Company", company);
        }

        [Fact]
        public void InsertNumbersTheRowsAndSelectFiltersAndOrdersThem()
        {
            // The three contacts get IDs 1, 2 and 3 in insertion order; the checks below rely on
            // those IDs.
            AddContact("Anna", "B");
            AddContact("O'Neil", "A");
            AddContact("Zoe", "B");

            SQLSelect select = new SQLSelect();
            select.Select("ID");
            select.Select("ContactName");
            select.From("Contacts");
            select.Where("Company='B'");
            // With false the order is descending, so of the two company B rows the one inserted
            // third sorts first: row 0 carries ID 3 and row 1 holds the first contact's name.
            select.OrderBy("ContactName", false);
            DataTable table = select.GetDataTable();

            Assert.Equal(2, table.Rows.Count);
            Assert.Equal("3", table.Rows[0]["ID"].ToString());
            Assert.Equal("Anna", table.Rows[1]["ContactName"].ToString());
            // The second name contains an apostrophe, which would end a quoted SQL literal if left
            // unescaped; this reads it back unchanged.
            Assert.Equal("O'Neil", Rows("Contacts").Rows[1]["ContactName"].ToString());

            Insert("Publisher", "CampaignName", "Blog deal");
            Insert("PublisherPayments", "CampaignID", "1", "Month", "May");
            SQLSelect join = new SQLSelect();
            join.Select("CampaignName");
            join.Select("Month");
            join.From("Publisher");
            // Joins Publisher.ID to PublisherPayments.CampaignID; the payment's CampaignID of 1
            // matches the only publisher row, which has ID 1.
            join.Join("Publisher", "PublisherPayments", "ID", "CampaignID");
            DataTable joined = join.GetDataTable();
            Assert.Equal("Blog deal May", joined.Rows[0]["CampaignName"] + " " + joined.Rows[0]["Month"]);
        }

        [Fact]
        public void UpdateAndDeleteTouchOnlyTheFilteredRow()
        {
            AddContact("Anna", "A");
            AddContact("Bert", "B");

            SQLUpdate update = new SQLUpdate();
            update.Source("Contacts");
            // The value contains an apostrophe, and the filter on ID 2 must leave the first row's
            // company as it was.
            update.SetColumnValue("Company", "C'D");
            update.Where("ID", "2");
            update.Execute();
            Assert.Equal("A", Rows("Contacts").Rows[0]["Company"].ToString());
            Assert.Equal("C'D", Rows("Contacts").Rows[1]["Company"].ToString());

            SQLDelete delete = new SQLDelete();
            delete.Source("Contacts");
            delete.Filter("ID", "1");
            delete.Execute();
            DataTable left = Rows("Contacts");
            Assert.Single(left.Rows);
            Assert.Equal("Bert", left.Rows[0]["ContactName"].ToString());
        }

        [Fact]
        public void StoredPasswordIsUnreadableAndReadsBack()
        {
            string stored = Security.EncryptString("s3cret pass", "ENCRYPTION_KEY_PLACEHOLDER");

            Assert.DoesNotContain("s3cret", stored);
            // Encrypting the same text with the same key twice gives different output, yet both
            // decrypt, so the check is a round trip rather than a comparison of ciphertexts.
            Assert.NotEqual(stored, Security.EncryptString("s3cret pass", "ENCRYPTION_KEY_PLACEHOLDER"));
            Assert.Equal("s3cret pass", Security.DecryptString(stored, "ENCRYPTION_KEY_PLACEHOLDER"));
        }

        [Fact]
        public void PutSettingIsKeptInTheFileAndUnknownKeysGiveTheirDefault()
        {
            Settings.Instance.PutSetting("Currency", "USD");
            // Clears the private static instance field so the next Settings.Instance builds a new
            // object and must read the value back from storage instead of memory.
            typeof(Settings).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);

            Assert.Equal("USD", Settings.Instance.GetSetting("Currency", "EUR"));
            Assert.Equal("fallback", Settings.Instance.GetSetting("NoSuchKey", "fallback"));
        }

        [Fact]
        public void StartOnAnEmptyFolderCreatesTheDatabaseWithItsTenTables()
        {
            // With the database file removed, showing the form has to create it; DoEvents lets the
            // form's startup handlers run before the checks.
            File.Delete(Paths.GetApplicationPath + "Cube.db");

            BaseForm form = new BaseForm();
            form.Show();
            Application.DoEvents();

            Assert.True(File.Exists(Paths.GetApplicationPath + "Cube.db"));
            // sqlite_master lists every table in the file, so its table rows give the count of
            // created tables.
            Assert.Equal(10, DataAccess.Instance.DataAdapter("SELECT name FROM sqlite_master WHERE type='table'").Rows.Count);
        }
    }
}
