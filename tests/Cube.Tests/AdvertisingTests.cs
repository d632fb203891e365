/*
 * Drives the advertising masks end to end through their controls and checks both what they display
 * and what lands in the tables. Each test seeds rows with Insert, hosts a mask, clicks toolbar
 * buttons and fills the sub-masks those clicks open. It then compares list sub-items, table rows
 * and the Shown message list with expected values. The private helpers at the end cover the
 * repeated steps: seeding a website or ad unit, filling a new advertiser or publisher campaign,
 * and entering a payment through the second toolbar. A row is selected again before each click
 * that needs a selection.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Cube.Data;
using Cube.Modules.Masks;
using Cube.User;
using Mod.Advertising;
using Mod.Advertising.Masks;
using Mod.Advertising.Masks.SubMasks;
using Mod.Partners;
using Xunit;

namespace Cube.Tests
{
    public class AdvertisingTests : TestBase
    {
        /// <summary>
        /// Runs one campaign through its whole life: two campaigns that differ only in start date,
        /// then an edit, the filter toggle, closing and deleting.
        /// </summary>
        [Fact]
        public void AdvertiserCampaignIsAddedEditedFilteredClosedAndDeleted()
        {
            Website("http://mysite.test");
            AdvertiserMask mask = Host(new AdvertiserMask());
            NewCampaign(mask, "Spring", DateTime.Now);
            NewCampaign(mask, "Autumn", DateTime.Now.AddDays(10));
            ListView list = Find<ListView>(mask, "listCampains");
            // Spring starts today and Autumn ten days later, so status column 6 reads Active for
            // the first and Stopped for the second.
            Assert.Equal(new[] { "Active", "Stopped" }, list.Items.Cast<ListViewItem>().Select(i => i.SubItems[6].Text));
            // Column 2 carries the website picked as index 0 in NewCampaign, which is the only row
            // seeded by Website.
            Assert.Equal("http://mysite.test", list.Items[0].SubItems[2].Text);

            Select(list, 0);
            Click(Button(mask, "Toolbar", "Edit"));
            AddAdvertiserCampaignMask edit = SubMask<AddAdvertiserCampaignMask>(mask);
            Assert.Equal("Spring", Find<TextBox>(edit, "txtCampain").Text);
            Find<TextBox>(edit, "txtCampain").Text = "Summer";
            Save(edit);
            // The edit rewrites row 0 in place and keeps the website chosen at creation.
            Assert.Equal("Summer", Rows("Advertiser").Rows[0]["Campain"]);
            Assert.Equal("http://mysite.test", Rows("Advertiser").Rows[0]["YourWebsite"]);

            // The first Filter click leaves only the active campaign, and its pay day of 15, set
            // by NewCampaign, shows in column 9; the second click shows both campaigns again.
            Click(Button(mask, "Filter"));
            Assert.Equal(new[] { "Summer" }, list.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text));
            Assert.Equal("15", list.Items[0].SubItems[9].Text);
            Click(Button(mask, "Filter"));
            Assert.Equal(2, list.Items.Count);

            Select(list, 0);
            // Closing sets Running to 2 and the status to Closed; saving the campaign again
            // through Edit must leave that 2 untouched.
            Click(Button(mask, "Close campaign"));
            Assert.Equal(2L, Convert.ToInt64(Rows("Advertiser").Rows[0]["Running"]));
            Assert.Equal("Closed", list.Items[0].SubItems[6].Text);
            Select(list, 0);
            Click(Button(mask, "Toolbar", "Edit"));
            Save(SubMask<AddAdvertiserCampaignMask>(mask));
            Assert.Equal(2L, Convert.ToInt64(Rows("Advertiser").Rows[0]["Running"]));

            Select(list, 0);
            // Deleting Summer leaves Autumn as the only row, and Shown holds the close message
            // RES0008 before the delete message RES0007, one each.
            Click(Button(mask, "Toolbar", "Delete"));
            Assert.Equal(new[] { "Autumn" }, Column("Advertiser", "Campain"));
            Assert.Equal(new[] { Messages.GetMessage("RES0008"), Messages.GetMessage("RES0007") }, Shown);
        }

        /// <summary>
        /// Payments are added, edited and deleted through the second toolbar, and the campaign's
        /// Price follows their sum.
        /// </summary>
        [Fact]
        public void AdvertiserPaymentsAreAddedEditedAndDeletedAndTheTotalFollowsThem()
        {
            Website("http://mysite.test");
            AdvertiserMask mask = Host(new AdvertiserMask());
            NewCampaign(mask, "Spring", DateTime.Now);
            ListView campaigns = Find<ListView>(mask, "listCampains");
            ListView payments = Find<ListView>(mask, "listPayments");
            Select(campaigns, 0);
            Payment<AddAdvertiserPaymentsMask>(mask, "New payment", "txtAmount", "January", "120");
            Select(campaigns, 0);
            Payment<AddAdvertiserPaymentsMask>(mask, "New payment", "txtAmount", "February", "80");
            // 120 + 80 gives a Price of 200, which also shows in column 3 of the campaign list.
            Assert.Equal(200d, Convert.ToDouble(Rows("Advertiser").Rows[0]["Price"]));
            Assert.Equal("200", campaigns.Items[0].SubItems[3].Text);

            Select(campaigns, 0);
            // Selecting the campaign again lists its payments in entry order, with the month in
            // column 2.
            Assert.Equal(new[] { "January", "February" }, payments.Items.Cast<ListViewItem>().Select(i => i.SubItems[2].Text));
            Select(payments, 0);
            // Editing January to March at 100 makes the sum 100 + 80 = 180.
            Payment<AddAdvertiserPaymentsMask>(mask, "Edit", "txtAmount", "March", "100");
            Assert.Equal(180d, Convert.ToDouble(Rows("Advertiser").Rows[0]["Price"]));
            Assert.Equal("March", Rows("AdvertiserPayments").Rows[0]["Month"]);

            Select(campaigns, 0);
            // Deleting February at index 1 leaves a Price of 100 and March as the only payment,
            // and RES0009 is the only message shown.
            Select(payments, 1);
            Click(Button(mask, "Toolbar2", "Delete"));
            Assert.Equal(100d, Convert.ToDouble(Rows("Advertiser").Rows[0]["Price"]));
            Assert.Equal(1, Rows("AdvertiserPayments").Rows.Count);
            Assert.Equal("March", payments.Items.Cast<ListViewItem>().Single().SubItems[2].Text);
            Assert.Equal(new[] { Messages.GetMessage("RES0009") }, Shown);
        }

        /// <summary>
        /// An ad unit can be edited freely, but it is deleted only while its Available value is
        /// True.
        /// </summary>
        [Fact]
        public void AdUnitIsAddedEditedAndDeletedOnlyWhileAvailable()
        {
            Website("http://mysite.test");
            ManageAdUnitsMask mask = Host(new ManageAdUnitsMask());
            ListView list = Find<ListView>(mask, "listAdUnits");
            Click(Button(mask, "New"));
            AddUnit add = SubMask<AddUnit>(mask);
            Find<TextBox>(add, "txtUnitName").Text = "Top banner";
            Find<TextBox>(add, "txtUnitSize").Text = "468x60";
            Find<TextBox>(add, "txtPrice").Text = "50";
            Find<ComboBox>(add, "cmbWebsite").SelectedIndex = 0;
            Find<TextBox>(add, "txtComments").Text = "header";
            Save(add);
            // Sub-items read as follows: ID 1, name, size, price, website, availability True for a
            // new unit, then the comments.
            Assert.Equal(new[] { "1", "Top banner", "468x60", "50", "http://mysite.test", "True", "header" },
                list.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));

            Select(list, 0);
            Click(Button(mask, "Edit"));
            AddUnit edit = SubMask<AddUnit>(mask);
            // The edit sub-mask preselects the stored website; only the price changes, from 50 to
            // 60.
            Assert.Equal("http://mysite.test", Find<ComboBox>(edit, "cmbWebsite").Text);
            Find<TextBox>(edit, "txtPrice").Text = "60";
            Save(edit);
            Assert.Equal(60d, Convert.ToDouble(Rows("AdUnits").Rows[0]["Price"]));
            Assert.Equal("http://mysite.test", Rows("AdUnits").Rows[0]["Website"]);

            // Sidebar is seeded straight into the table as unavailable, so Refresh is needed
            // before it appears at index 1.
            AdUnit("Sidebar", false);
            Click(Button(mask, "Refresh"));
            // Deleting the unavailable Sidebar is refused with RES0003 and both rows stay;
            // deleting the available Top banner then goes through with RES0002.
            Select(list, 1);
            Click(Button(mask, "Delete"));
            Assert.Equal(2, Rows("AdUnits").Rows.Count);
            Select(list, 0);
            Click(Button(mask, "Delete"));
            Assert.Equal(new[] { "Sidebar" }, Column("AdUnits", "UnitName"));
            Assert.Equal(new[] { Messages.GetMessage("RES0003"), Messages.GetMessage("RES0002") }, Shown);
        }

        /// <summary>
        /// Saving a publisher campaign marks the checked ad unit as taken, records the campaign ID
        /// on it and adds the new client to the contacts; closing the campaign frees the unit.
        /// </summary>
        [Fact]
        public void PublisherCampaignTakesACheckedAdUnitAndANewClientAndClosingFreesTheUnit()
        {
            Website("http://mysite.test");
            AdUnit("Top banner", true);
            PublisherMask mask = Host(new PublisherMask());
            NewPublisherCampaign(mask, "Blog deal", "Jane Doe");
            // The Publisher row stores every value as text, so the unit count and the Running flag
            // are both the string 1.
            DataRow campaign = Rows("Publisher").Rows[0];
            Assert.Equal(new object[] { "Blog deal", "Banner", "http://mysite.test", "Jane Doe", "1", "1" },
                new[] { campaign["CampaignName"], campaign["CampaignType"], campaign["YourWebsite"], campaign["Client"], campaign["AdUnits"], campaign["Running"] });
            // The taken unit now reads Available False and points to campaign 1.
            Assert.Equal("False", Rows("AdUnits").Rows[0]["Available"]);
            Assert.Equal(1L, Convert.ToInt64(Rows("AdUnits").Rows[0]["AssignedCampID"]));
            // A ContactsMask hosted afterwards lists the client typed into txtNewClient as its
            // only contact.
            ListView contacts = Find<ListView>(Host(new ContactsMask()), "listContacts");
            Assert.Equal("Jane Doe", contacts.Items.Cast<ListViewItem>().Single().SubItems[1].Text);

            Select(Find<ListView>(mask, "listPublisher"), 0);
            // Closing sets Available back to True, Running to 0 and the status in column 5 to
            // Stopped, with RES0008 as the only message.
            Click(Button(mask, "Close campaign"));
            Assert.Equal("True", Rows("AdUnits").Rows[0]["Available"]);
            Assert.Equal("0", Rows("Publisher").Rows[0]["Running"]);
            Assert.Equal("Stopped", Find<ListView>(mask, "listPublisher").Items[0].SubItems[5].Text);
            Assert.Equal(new[] { Messages.GetMessage("RES0008") }, Shown);
        }

        /// <summary>
        /// The publisher's payment sum is kept in its Costs column and shown in column 4 of the
        /// campaign list.
        /// </summary>
        [Fact]
        public void PublisherPaymentsUpdateTheCampaignIncome()
        {
            Website("http://mysite.test");
            AdUnit("Top banner", true);
            PublisherMask mask = Host(new PublisherMask());
            NewPublisherCampaign(mask, "Blog deal", "Jane Doe");
            ListView campaigns = Find<ListView>(mask, "listPublisher");
            ListView payments = Find<ListView>(mask, "listPayments");
            Select(campaigns, 0);
            Payment<AddPublisherPaymentsMask>(mask, "New payment", "txtIncome", "May", "100");
            Select(campaigns, 0);
            Payment<AddPublisherPaymentsMask>(mask, "New payment", "txtIncome", "June", "250");
            // 100 + 250 = 350.
            Assert.Equal("350", campaigns.Items[0].SubItems[4].Text);

            Select(campaigns, 0);
            Select(payments, 0);
            // Raising May from 100 to 150 gives 150 + 250 = 400.
            Payment<AddPublisherPaymentsMask>(mask, "Edit", "txtIncome", "May", "150");
            Assert.Equal(400d, Convert.ToDouble(Rows("Publisher").Rows[0]["Costs"]));

            Select(campaigns, 0);
            // Deleting June at index 1 leaves 150 and May as the only payment, in both the table
            // and the list.
            Select(payments, 1);
            Click(Button(mask, "Toolbar2", "Delete"));
            Assert.Equal(150d, Convert.ToDouble(Rows("Publisher").Rows[0]["Costs"]));
            Assert.Equal(new[] { "May" }, Column("PublisherPayments", "Month"));
            Assert.Equal("May", payments.Items.Cast<ListViewItem>().Single().SubItems[2].Text);
        }

        /// <summary>
        /// ModuleManager places each module's main mask on the given panel, and showing one module
        /// hides the other.
        /// </summary>
        [Fact]
        public void AdvertiserAndPublisherMenuEntriesShowTheirTabs()
        {
            Website("http://mysite.test");
            AdUnit("Top banner", true);
            Panel panel = Host(new Panel());
            // SetParent takes the panel by ref, so the panel is held in a local first.
            ModuleManager.Instance.SetParent(ref panel);

            ModuleManager.Instance.ShowWindow(ModuleManager.Modules.Advertiser);
            MainAdvertiserMask advertiser = All<MainAdvertiserMask>(panel).Single();
            TabControl tabs = All<TabControl>(advertiser).Single();
            Assert.Equal(new[] { "Campaigns" }, tabs.TabPages.Cast<TabPage>().Select(p => p.Text));
            // The first tab of each main mask holds that module's campaign mask.
            Assert.Single(All<AdvertiserMask>(tabs.TabPages[0]));

            ModuleManager.Instance.ShowWindow(ModuleManager.Modules.Publisher);
            MainPublisherMask publisher = All<MainPublisherMask>(panel).Single();
            Assert.False(advertiser.Visible);
            tabs = All<TabControl>(publisher).Single();
            Assert.Equal(new[] { "Campaigns", "Ad units" }, tabs.TabPages.Cast<TabPage>().Select(p => p.Text));
            Assert.Single(All<PublisherMask>(tabs.TabPages[0]));
            // Selecting the second tab and letting queued events run must load the seeded unit
            // into its ad-units list.
            tabs.SelectedIndex = 1;
            Application.DoEvents();
            Assert.Equal("Top banner", Find<ListView>(All<ManageAdUnitsMask>(tabs.TabPages[1]).Single(), "listAdUnits").Items[0].SubItems[1].Text);
        }

        /// <summary>
        /// Editing and saving a campaign changes its name but must leave the payment sum as it was:
        /// 120 for the advertiser and 100 for the publisher.
        /// </summary>
        [Fact]
        public void EditingACampaignKeepsTheTotalOfItsPayments()
        {
            Website("http://mysite.test");
            AdUnit("Top banner", true);
            AdvertiserMask advertiser = Host(new AdvertiserMask());
            NewCampaign(advertiser, "Spring", DateTime.Now);
            Select(Find<ListView>(advertiser, "listCampains"), 0);
            Payment<AddAdvertiserPaymentsMask>(advertiser, "New payment", "txtAmount", "January", "120");
            Select(Find<ListView>(advertiser, "listCampains"), 0);
            Click(Button(advertiser, "Toolbar", "Edit"));
            Find<TextBox>(SubMask<AddAdvertiserCampaignMask>(advertiser), "txtCampain").Text = "Summer";
            Save(SubMask<AddAdvertiserCampaignMask>(advertiser));
            Assert.Equal("Summer", Rows("Advertiser").Rows[0]["Campain"]);
            Assert.Equal(120d, Convert.ToDouble(Rows("Advertiser").Rows[0]["Price"]));

            PublisherMask publisher = Host(new PublisherMask());
            NewPublisherCampaign(publisher, "Blog deal", "Jane Doe");
            Select(Find<ListView>(publisher, "listPublisher"), 0);
            Payment<AddPublisherPaymentsMask>(publisher, "New payment", "txtIncome", "May", "100");
            Select(Find<ListView>(publisher, "listPublisher"), 0);
            Click(Button(publisher, "Toolbar", "Edit"));
            Find<TextBox>(SubMask<AddPublisherCampaignMask>(publisher), "txtCampain").Text = "Blog post";
            Save(SubMask<AddPublisherCampaignMask>(publisher));
            Assert.Equal("Blog post", Rows("Publisher").Rows[0]["CampaignName"]);
            Assert.Equal(100d, Convert.ToDouble(Rows("Publisher").Rows[0]["Costs"]));
            // Neither edit shows any message.
            Assert.Empty(Shown);
        }

        /// <summary>
        /// Deleting a publisher campaign asks two questions, RES0007 and then RES0008, and removes
        /// the campaign only when both are accepted.
        /// </summary>
        [Fact]
        public void PublisherCampaignIsDeletedOnlyWhenItsCloseIsConfirmed()
        {
            Website("http://mysite.test");
            AdUnit("Top banner", true);
            PublisherMask mask = Host(new PublisherMask());
            NewPublisherCampaign(mask, "Blog deal", "Jane Doe");
            ListView campaigns = Find<ListView>(mask, "listPublisher");
            Select(campaigns, 0);
            Payment<AddPublisherPaymentsMask>(mask, "New payment", "txtIncome", "May", "100");

            // Yes to the delete, No to the close it asks next: the campaign and its unit stay held.
            Answers.Enqueue(DialogResult.Yes);
            Answers.Enqueue(DialogResult.No);
            Select(campaigns, 0);
            Click(Button(mask, "Toolbar", "Delete"));
            Assert.Equal(new object[] { "Blog deal" }, Column("Publisher", "CampaignName"));
            Assert.Equal("False", Rows("AdUnits").Rows[0]["Available"]);

            Select(campaigns, 0);
            // With the queued answers used up, both questions are accepted, so the row goes and
            // the unit is free again.
            Click(Button(mask, "Toolbar", "Delete"));
            Assert.Empty(Rows("Publisher").Rows);
            Assert.Equal("True", Rows("AdUnits").Rows[0]["Available"]);
            // There are two attempts, and each asks the same pair of questions.
            Assert.Equal(new[] { "RES0007", "RES0008", "RES0007", "RES0008" }.Select(Messages.GetMessage), Shown);

            // The next campaign takes the freed ID, but not the deleted one's payments.
            NewPublisherCampaign(mask, "Shop deal", "Joe Bloggs");
            // Selecting the new campaign reloads the payments list, which must come up empty.
            Select(campaigns, 0);
            Assert.Empty(Find<ListView>(mask, "listPayments").Items);
        }

        /// <summary>
        /// Each save with a required field empty shows RES0004, stores nothing and leaves the
        /// sub-mask open, so six such saves give six messages.
        /// </summary>
        [Fact]
        public void AnEmptyRequiredFieldGivesRes0004AndStoresNothing()
        {
            Website("http://mysite.test");
            AdUnit("Top banner", true);
            AdvertiserMask advertiser = Host(new AdvertiserMask());
            Click(Button(advertiser, "New"));
            AddAdvertiserCampaignMask campaign = SubMask<AddAdvertiserCampaignMask>(advertiser);
            Find<TextBox>(campaign, "txtCampain").Text = "Spring";
            Find<ComboBox>(campaign, "cmbAdvertisingType").SelectedIndex = 1;
            // The first save has no website picked; the second has the website set and a pay day
            // of 1st, and the mask is still open afterwards.
            Save(campaign);
            Find<ComboBox>(campaign, "cmbYourWebsite").SelectedIndex = 0;
            Find<TextBox>(campaign, "txtPayDay").Text = "1st";
            Save(campaign);
            Assert.False(campaign.IsDisposed);
            Close(campaign);
            Assert.Empty(Rows("Advertiser").Rows);

            NewCampaign(advertiser, "Spring", DateTime.Now);
            Select(Find<ListView>(advertiser, "listCampains"), 0);
            // An empty amount is refused, so the payment sub-mask is closed by hand.
            Payment<AddAdvertiserPaymentsMask>(advertiser, "New payment", "txtAmount", "January", "");
            Close(SubMask<AddAdvertiserPaymentsMask>(advertiser));
            Assert.Empty(Rows("AdvertiserPayments").Rows);

            ManageAdUnitsMask units = Host(new ManageAdUnitsMask());
            Click(Button(units, "New"));
            // Only a price is entered, so the refused unit leaves just the seeded row.
            Find<TextBox>(SubMask<AddUnit>(units), "txtPrice").Text = "5";
            Save(SubMask<AddUnit>(units));
            Close(SubMask<AddUnit>(units));
            Assert.Equal(1, Rows("AdUnits").Rows.Count);

            PublisherMask publisher = Host(new PublisherMask());
            // An empty client name is refused; the returned sub-mask is then given a client and a
            // pay day of 5th and saved again, and that save is also refused.
            AddPublisherCampaignMask blog = NewPublisherCampaign(publisher, "Blog deal", "");
            Find<TextBox>(blog, "txtNewClient").Text = "Jane Doe";
            Find<TextBox>(blog, "txtPayDay").Text = "5th";
            Save(blog);
            Close(blog);
            Assert.Empty(Rows("Publisher").Rows);
            // No contact is made and the checked unit stays available.
            Assert.Empty(Rows("Contacts").Rows);
            Assert.Equal("True", Rows("AdUnits").Rows[0]["Available"]);
            Assert.Equal(Enumerable.Repeat(Messages.GetMessage("RES0004"), 6), Shown);
        }

        /// <summary>
        /// With every dialog answered No, each delete and close asks once and changes nothing.
        /// </summary>
        [Fact]
        public void DecliningAConfirmationDeletesAndClosesNothing()
        {
            Website("http://mysite.test");
            AdUnit("Top banner", true);
            AdUnit("Sidebar", true);
            AdvertiserMask advertiser = Host(new AdvertiserMask());
            NewCampaign(advertiser, "Spring", DateTime.Now);
            ListView list = Find<ListView>(advertiser, "listCampains");
            Select(list, 0);
            Payment<AddAdvertiserPaymentsMask>(advertiser, "New payment", "txtAmount", "January", "120");
            PublisherMask publisher = Host(new PublisherMask());
            NewPublisherCampaign(publisher, "Blog deal", "Jane Doe");
            ManageAdUnitsMask units = Host(new ManageAdUnitsMask());

            // Answer sets the reply for every question asked from here on.
            Answer = DialogResult.No;
            Select(list, 0);
            Select(Find<ListView>(advertiser, "listPayments"), 0);
            Click(Button(advertiser, "Toolbar2", "Delete"));
            Click(Button(advertiser, "Close campaign"));
            Select(list, 0);
            Click(Button(advertiser, "Toolbar", "Delete"));
            Select(Find<ListView>(publisher, "listPublisher"), 0);
            Click(Button(publisher, "Close campaign"));
            Select(Find<ListView>(publisher, "listPublisher"), 0);
            Click(Button(publisher, "Toolbar", "Delete"));
            // Index 1 is Sidebar, the free unit, because Top banner is held by the publisher
            // campaign.
            Select(Find<ListView>(units, "listAdUnits"), 1);
            Click(Button(units, "Delete"));

            Assert.Equal(1, Rows("AdvertiserPayments").Rows.Count);
            Assert.Equal(1L, Convert.ToInt64(Rows("Advertiser").Rows[0]["Running"]));
            Assert.Equal("1", Rows("Publisher").Rows[0]["Running"]);
            Assert.Equal(new object[] { "False", "True" }, Column("AdUnits", "Available"));
            // There is one message per refused action, in click order: payment delete, advertiser
            // close, advertiser delete, publisher close, publisher delete and unit delete.
            Assert.Equal(new[] { "RES0009", "RES0008", "RES0007", "RES0008", "RES0007", "RES0002" }.Select(Messages.GetMessage), Shown);
        }

        /// <summary>
        /// A payment needs a selected running campaign, and a new publisher campaign needs a free
        /// ad unit.
        /// </summary>
        [Fact]
        public void NewPaymentsAndCampaignsAreRefusedWithoutARunningCampaignOrAFreeAdUnit()
        {
            Website("http://mysite.test");
            AdUnit("Top banner", true);
            AdvertiserMask advertiser = Host(new AdvertiserMask());
            NewCampaign(advertiser, "Spring", DateTime.Now);
            NewCampaign(advertiser, "Autumn", DateTime.Now.AddDays(10));
            ListView list = Find<ListView>(advertiser, "listCampains");
            ToolStripItem newPayment = Button(advertiser, "New payment");
            // Autumn at index 1 has not started, so New payment is disabled; selecting Spring at
            // index 0 enables it.
            Select(list, 1);
            Assert.False(newPayment.Enabled);
            Select(list, 0);
            Assert.True(newPayment.Enabled);
            // After Filter, the click opens no payment sub-mask and shows RES0016.
            Click(Button(advertiser, "Filter"));
            Click(newPayment);
            Assert.Null(SubMask<AddAdvertiserPaymentsMask>(advertiser));
            Select(list, 0);
            // Once Spring is closed, selecting it leaves New payment disabled.
            Click(Button(advertiser, "Close campaign"));
            Select(list, 0);
            Assert.False(newPayment.Enabled);

            PublisherMask publisher = Host(new PublisherMask());
            NewPublisherCampaign(publisher, "Blog deal", "Jane Doe");
            // The only unit is held, so New shows RES0018 and opens nothing.
            Click(Button(publisher, "New"));
            Assert.Null(SubMask<AddPublisherCampaignMask>(publisher));
            Select(Find<ListView>(publisher, "listPublisher"), 0);
            Click(Button(publisher, "Toolbar", "Edit"));
            AddPublisherCampaignMask edit = SubMask<AddPublisherCampaignMask>(publisher);
            // Unchecking the unit and saving frees it; New then opens its sub-mask, which is
            // closed unused.
            Find<ListView>(edit, "listAdUnits").Items[0].Checked = false;
            Save(edit);
            Assert.Equal("True", Rows("AdUnits").Rows[0]["Available"]);
            Click(Button(publisher, "New"));
            Close(SubMask<AddPublisherCampaignMask>(publisher));
            Select(Find<ListView>(publisher, "listPublisher"), 0);
            Click(Button(publisher, "Close campaign"));
            Select(Find<ListView>(publisher, "listPublisher"), 0);
            // A closed publisher campaign also disables New payment.
            Assert.False(Button(publisher, "New payment").Enabled);
            Assert.Empty(Rows("AdvertiserPayments").Rows);
            Assert.Equal(new[] { "RES0016", "RES0008", "RES0018", "RES0008" }.Select(Messages.GetMessage), Shown);
        }

        /// <summary>
        /// Returns one column's values in row order, ready to compare with an array.
        /// </summary>
        private static object[] Column(string table, string column)
        {
            return Rows(table).Rows.Cast<DataRow>().Select(r => r[column]).ToArray();
        }

        private static void Website(string link)
        {
            Insert("Websites", "Link", link);
        }

        /// <summary>
        /// Seeds an ad unit priced at 10 and stores its availability as the text True or False, the
        /// same text the assertions read back.
        /// </summary>
        private static void AdUnit(string name, bool available)
        {
            Insert("AdUnits", "UnitName", name, "Price", "10", "Available", available ? "True" : "False");
        }

        /// <summary>
        /// Opens the New sub-mask and fills every field that a successful save needs: the first
        /// website, advertising type index 1, the start date and a pay day of 15.
        /// </summary>
        private static void NewCampaign(AdvertiserMask mask, string title, DateTime start)
        {
            Click(Button(mask, "New"));
            AddAdvertiserCampaignMask sub = SubMask<AddAdvertiserCampaignMask>(mask);
            Find<TextBox>(sub, "txtCampain").Text = title;
            Find<ComboBox>(sub, "cmbYourWebsite").SelectedIndex = 0;
            Find<ComboBox>(sub, "cmbAdvertisingType").SelectedIndex = 1;
            Find<DateTimePicker>(sub, "StartDatePicker").Value = start;
            Find<TextBox>(sub, "txtPayDay").Text = "15";
            Save(sub);
        }

        /// <summary>
        /// Fills a publisher campaign with the first ad unit checked and a new client, and returns
        /// the sub-mask so a caller can continue after a refused save.
        /// </summary>
        private static AddPublisherCampaignMask NewPublisherCampaign(PublisherMask mask, string title, string client)
        {
            Click(Button(mask, "New"));
            AddPublisherCampaignMask sub = SubMask<AddPublisherCampaignMask>(mask);
            Find<TextBox>(sub, "txtCampain").Text = title;
            Find<ComboBox>(sub, "cmbCampaignType").SelectedIndex = 0;
            Find<ComboBox>(sub, "cmbYourWebsite").SelectedIndex = 0;
            Find<TextBox>(sub, "txtPayDay").Text = "5";
            Find<ListView>(sub, "listAdUnits").Items[0].Checked = true;
            Find<RadioButton>(sub, "radioNewClient").Checked = true;
            Find<TextBox>(sub, "txtNewClient").Text = client;
            Find<TextBox>(sub, "txtEmail").Text = "client@mail.test";
            Save(sub);
            return sub;
        }

        /// <summary>
        /// Opens the payment sub-mask from the named Toolbar2 button and fills in the month and
        /// amount; the amount field has a different name in the advertiser and publisher masks.
        /// </summary>
        private static void Payment<T>(Control mask, string button, string amountField, string month, string amount) where T : Control
        {
            Click(Button(mask, "Toolbar2", button));
            T sub = SubMask<T>(mask);
            Find<TextBox>(sub, "txtMonth").Text = month;
            Find<TextBox>(sub, amountField).Text = amount;
            Save(sub);
        }
    }
}
