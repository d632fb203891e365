/*
 * Exercises the websites mask and its payments list through TestBase's helpers, checking the
 * lists, the toolbar button states, and the Websites and WebsitesPayments rows after each step.
 * Buttons are looked up on a named tool strip, "Toolbar" for websites and "Toolbar2" for payments,
 * because the sub-masks carry buttons with the same texts. NewPayment bundles the payment sub-mask
 * steps. InsertWebsite seeds rows directly, so tests that need an existing website skip the add
 * sub-mask. Dates are written with ToString and read back with DateTime.Parse in the same process,
 * so both use the same culture.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Cube.Controls;
using Cube.Data;
using Cube.User;
using Mod.Websites;
using Mod.Websites.Masks;
using Mod.Websites.Masks.SubMasks;
using Xunit;

namespace Cube.Tests
{
    public class WebsitesTests : TestBase
    {
        /// <summary>
        /// One fixed date serves as every expiration and PayedUntil, so values read back can be
        /// compared to it exactly.
        /// </summary>
        private static readonly DateTime Expiration = new DateTime(2031, 5, 17);

        private static void InsertWebsite(string link)
        {
            Insert("Websites", "Link", link, "DomainExpiration", Expiration.ToString(), "Costs", "10");
        }

        /// <summary>
        /// paymentFor is the cmbPaymentFor index; the tests show 0 is "Domain renewal", 1 "Hosting
        /// service", 2 "Website development" and 3 "Other services". The sub-mask is returned so a
        /// caller can see whether saving closed it or left it open after a refusal.
        /// </summary>
        private static AddPaymentsMask NewPayment(MyWebsitesMask mask, string description, int paymentFor, string costs)
        {
            Click(Button(mask, "Toolbar2", "New payment"));
            AddPaymentsMask sub = SubMask<AddPaymentsMask>(mask);
            Find<InputField>(sub, "txtDescription").Text = description;
            Find<ComboBox>(sub, "cmbPaymentFor").SelectedIndex = paymentFor;
            // The date is set for every type, even where the picker is hidden; only renewal and
            // hosting payments keep it as PayedUntil.
            Find<DateTimePicker>(sub, "dateTimePicker").Value = Expiration;
            Find<InputField>(sub, "txtCosts").Text = costs;
            Save(sub);
            return sub;
        }

        [Fact]
        public void WebsiteIsAddedEditedKeepingItsExpirationAndDeletedAfterTheConfirmation()
        {
            MyWebsitesMask mask = Host(new MyWebsitesMask());
            ListView list = Find<ListView>(mask, "listWebsites");
            Click(Button(mask, "Toolbar", "New"));
            AddWebsiteMask add = SubMask<AddWebsiteMask>(mask);
            // Link, expiration and costs are filled in; saving closes the sub-mask, and the list's
            // second column shows the link.
            Find<InputField>(add, "txtWebsiteLink").Text = "http://a.example";
            Find<DateTimePicker>(add, "dateTimePicker").Value = Expiration;
            Find<InputField>(add, "txtCosts").Text = "12";
            Save(add);
            Assert.True(add.IsDisposed);
            Assert.Equal("http://a.example", list.Items[0].SubItems[1].Text);

            Select(list, 0);
            Click(Button(mask, "Toolbar", "Edit"));
            AddWebsiteMask edit = SubMask<AddWebsiteMask>(mask);
            // The edit sub-mask reloads expiration and costs, so changing only the link saves them
            // back unchanged.
            Assert.Equal(Expiration, Find<DateTimePicker>(edit, "dateTimePicker").Value);
            Assert.Equal("12", Find<InputField>(edit, "txtCosts").Text);
            Find<InputField>(edit, "txtWebsiteLink").Text = "http://b.example";
            Save(edit);
            DataRow row = Rows("Websites").Rows.Cast<DataRow>().Single();
            Assert.Equal("http://b.example", row["Link"]);
            Assert.Equal(Expiration, DateTime.Parse(row["DomainExpiration"].ToString()));
            Assert.Equal(12d, Convert.ToDouble(row["Costs"]));
            Assert.Equal("http://b.example", list.Items[0].SubItems[1].Text);

            Select(list, 0);
            // A payment is added to the website before it is deleted; the single confirmation is
            // answered Yes.
            NewPayment(mask, "Renewal", 0, "20");
            Click(Button(mask, "Toolbar", "Delete"));
            Assert.Equal(new[] { Messages.GetMessage("RES0005") }, Shown);
            Assert.Empty(Rows("Websites").Rows);
            Assert.Empty(list.Items);

            // The next website takes the freed ID, but not the deleted one's payments.
            InsertWebsite("http://c.example");
            // A fresh mask loads the new website, and selecting it fills the payments list from
            // the database.
            MyWebsitesMask next = Host(new MyWebsitesMask());
            Select(Find<ListView>(next, "listWebsites"), 0);
            Assert.Empty(Find<ListView>(next, "listPayments").Items);
        }

        [Fact]
        public void PaymentsAreAddedWithOrWithoutPayedUntilEditedAndDeleted()
        {
            InsertWebsite("http://a.example");
            MyWebsitesMask mask = Host(new MyWebsitesMask());
            ListView payments = Find<ListView>(mask, "listPayments");
            Select(Find<ListView>(mask, "listWebsites"), 0);
            // Both payments go to website 1, the only one. The renewal stores the picker's date as
            // PayedUntil, while the development payment stores it empty.
            NewPayment(mask, "Renewal", 0, "20");
            NewPayment(mask, "New design", 2, "300");
            DataRow[] rows = Rows("WebsitesPayments").Rows.Cast<DataRow>().ToArray();
            Assert.Equal(new[] { "1", "1" }, rows.Select(r => r["WebsiteID"].ToString()));
            Assert.Equal(new[] { "Domain renewal", "Website development" }, rows.Select(r => r["PayedFor"].ToString()));
            Assert.Equal(Expiration, DateTime.Parse(rows[0]["PayedUntil"].ToString()));
            Assert.Equal("", rows[1]["PayedUntil"].ToString());
            Assert.Equal(2, payments.Items.Count);

            // Editing the first payment shows its type and date; changing only the costs keeps the
            // description and PayedUntil.
            Select(payments, 0);
            Click(Button(mask, "Toolbar2", "Edit"));
            AddPaymentsMask edit = SubMask<AddPaymentsMask>(mask);
            Assert.Equal("Domain renewal", Find<ComboBox>(edit, "cmbPaymentFor").Text);
            Assert.Equal(Expiration, Find<DateTimePicker>(edit, "dateTimePicker").Value);
            Find<InputField>(edit, "txtCosts").Text = "25";
            Save(edit);
            DataRow edited = Rows("WebsitesPayments").Rows[0];
            Assert.Equal(25d, Convert.ToDouble(edited["Costs"]));
            Assert.Equal("Renewal", edited["Description"]);
            Assert.Equal(Expiration, DateTime.Parse(edited["PayedUntil"].ToString()));

            // Deleting the second payment asks once and leaves only the renewal, both in the
            // database and in the list.
            Select(payments, 1);
            Click(Button(mask, "Toolbar2", "Delete"));
            Assert.Equal(new[] { Messages.GetMessage("RES0009") }, Shown);
            Assert.Equal("Renewal", Rows("WebsitesPayments").Rows.Cast<DataRow>().Single()["Description"]);
            Assert.Single(payments.Items);
        }

        [Fact]
        public void SavingAWebsiteWithAnEmptyLinkSaysSoAndStoresNothing()
        {
            MyWebsitesMask mask = Host(new MyWebsitesMask());
            Click(Button(mask, "Toolbar", "New"));
            AddWebsiteMask add = SubMask<AddWebsiteMask>(mask);
            Find<InputField>(add, "txtCosts").Text = "12";
            // Without a link, the required-field message appears, nothing is stored, and the
            // sub-mask stays open for correction.
            Save(add);
            Assert.Equal(new[] { Messages.GetMessage("RES0004") }, Shown);
            Assert.Empty(Rows("Websites").Rows);
            Assert.False(add.IsDisposed);
        }

        [Fact]
        public void ManageWebsitesMenuEntryShowsTheMyWebsitesTab()
        {
            // TestBase reset ModuleManager, so this instance takes the hosted panel as its parent.
            // ShowWindow adds one visible ManageWebsitesMask there, with a single "My websites"
            // tab holding one MyWebsitesMask.
            Panel panel = Host(new Panel());
            ModuleManager.Instance.SetParent(ref panel);
            ModuleManager.Instance.ShowWindow(ModuleManager.Modules.ManageWebsites);
            ManageWebsitesMask shown = All<ManageWebsitesMask>(panel).Single();
            Assert.True(shown.Visible);
            TabPage page = All<TabControl>(shown).Single().TabPages.Cast<TabPage>().Single();
            Assert.Equal("My websites", page.Text);
            Assert.Single(All<MyWebsitesMask>(page));
        }

        [Fact]
        public void DecliningADeleteKeepsTheWebsiteAndThePayment()
        {
            InsertWebsite("http://a.example");
            MyWebsitesMask mask = Host(new MyWebsitesMask());
            Select(Find<ListView>(mask, "listWebsites"), 0);
            NewPayment(mask, "Hosting", 1, "5");
            // With Answer set to No, both confirmations are declined, payment first and then
            // website. The messages arrive in that order, and both rows and the list entry stay.
            Answer = DialogResult.No;
            Select(Find<ListView>(mask, "listPayments"), 0);
            Click(Button(mask, "Toolbar2", "Delete"));
            Click(Button(mask, "Toolbar", "Delete"));
            Assert.Equal(new[] { Messages.GetMessage("RES0009"), Messages.GetMessage("RES0005") }, Shown);
            Assert.Single(Rows("Websites").Rows);
            Assert.Single(Rows("WebsitesPayments").Rows);
            Assert.Single(Find<ListView>(mask, "listPayments").Items);
        }

        [Fact]
        public void PaymentsListOnlyTheSelectedWebsitesAndTheButtonsFollowTheSelection()
        {
            InsertWebsite("http://a.example");
            InsertWebsite("http://b.example");
            MyWebsitesMask mask = Host(new MyWebsitesMask());
            ListView websites = Find<ListView>(mask, "listWebsites");
            ListView payments = Find<ListView>(mask, "listPayments");
            // With no website selected, New payment is disabled; selecting the second website
            // links the new payment to WebsiteID "2".
            Assert.False(Button(mask, "Toolbar2", "New payment").Enabled);
            Select(websites, 1);
            NewPayment(mask, "Hosting", 1, "5");
            Assert.Equal("2", Rows("WebsitesPayments").Rows[0]["WebsiteID"].ToString());

            Select(payments, 0);
            Assert.True(Button(mask, "Toolbar2", "Edit").Enabled);
            // Switching websites reloads the payments list for the new selection, which empties it
            // and disables Edit while New payment stays enabled. Switching back shows the payment
            // again.
            Select(websites, 0);
            Assert.Empty(payments.Items);
            Assert.False(Button(mask, "Toolbar2", "Edit").Enabled);
            Assert.True(Button(mask, "Toolbar2", "New payment").Enabled);
            Select(websites, 1);
            Assert.Equal("Hosting", payments.Items.Cast<ListViewItem>().Single().SubItems[1].Text);
            // Index -1 clears the selection before raising MouseUp. This empties the payments list
            // and disables both New payment and the website Edit.
            Select(websites, -1);
            Assert.Empty(payments.Items);
            Assert.False(Button(mask, "Toolbar2", "New payment").Enabled);
            Assert.False(Button(mask, "Toolbar", "Edit").Enabled);
        }

        [Fact]
        public void APaymentWithoutDescriptionOrTypeIsRefused()
        {
            InsertWebsite("http://a.example");
            MyWebsitesMask mask = Host(new MyWebsitesMask());
            Select(Find<ListView>(mask, "listWebsites"), 0);
            // An empty description is refused and the sub-mask stays open, so Close dismisses it
            // before the next attempt.
            AddPaymentsMask noDescription = NewPayment(mask, "", 0, "20");
            Close(noDescription);
            Click(Button(mask, "Toolbar2", "New payment"));
            // This time the type combo is never selected, and the refusal repeats without storing
            // a row.
            AddPaymentsMask noType = SubMask<AddPaymentsMask>(mask);
            Find<InputField>(noType, "txtDescription").Text = "Renewal";
            Find<InputField>(noType, "txtCosts").Text = "20";
            Save(noType);
            string required = Messages.GetMessage("RES0004");
            Assert.Equal(new[] { required, required }, Shown);
            Assert.False(noType.IsDisposed);
            Assert.Empty(Rows("WebsitesPayments").Rows);
        }

        [Fact]
        public void PayedUntilFollowsThePaymentTypeOnEdit()
        {
            InsertWebsite("http://a.example");
            MyWebsitesMask mask = Host(new MyWebsitesMask());
            Select(Find<ListView>(mask, "listWebsites"), 0);
            NewPayment(mask, "Design", 2, "300");
            NewPayment(mask, "Renewal", 0, "20");
            ListView payments = Find<ListView>(mask, "listPayments");
            // The first payment is the development one, so its date picker is hidden. Switching it
            // to hosting (index 1) with a date one year later stores that date as PayedUntil.
            Select(payments, 0);
            Click(Button(mask, "Toolbar2", "Edit"));
            AddPaymentsMask edit = SubMask<AddPaymentsMask>(mask);
            Assert.False(Find<DateTimePicker>(edit, "dateTimePicker").Visible);
            Find<ComboBox>(edit, "cmbPaymentFor").SelectedIndex = 1;
            Find<DateTimePicker>(edit, "dateTimePicker").Value = Expiration.AddYears(1);
            Save(edit);
            // Switching the renewal to other services (index 3) saves its PayedUntil empty.
            Select(payments, 1);
            Click(Button(mask, "Toolbar2", "Edit"));
            edit = SubMask<AddPaymentsMask>(mask);
            Find<ComboBox>(edit, "cmbPaymentFor").SelectedIndex = 3;
            Save(edit);
            DataRow[] rows = Rows("WebsitesPayments").Rows.Cast<DataRow>().ToArray();
            Assert.Equal(new[] { "Hosting service", "Other services" }, rows.Select(r => r["PayedFor"].ToString()));
            Assert.Equal(Expiration.AddYears(1), DateTime.Parse(rows[0]["PayedUntil"].ToString()));
            Assert.Equal("", rows[1]["PayedUntil"].ToString());
            // Neither edit shows a message box.
            Assert.Empty(Shown);
        }
    }
}
