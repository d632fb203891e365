/*
 * Drives the main form and its masks the way a user would and checks the screens, the database and
 * the messages shown. Rows are seeded with Insert and the screens are hosted, then toolbar items
 * are clicked by their text and protected event methods are called through reflection. After each
 * step the list views and table rows are compared. Shown is compared against message texts, and
 * Answer sets the reply to the delete confirmation. The email account tests follow an account
 * through add, edit and delete, and through rejected input; the start page tests check which
 * campaigns are listed and how the toolbar follows the selection.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Cube.Controls;
using Cube.Data;
using Cube.Forms;
using Cube.Masks;
using Cube.Masks.SubMasks;
using Cube.Modules.Email;
using Cube.User;
using Mod.Overview;
using Xunit;

namespace Cube.Tests
{
    public class MainScreenTests : TestBase
    {
        [Fact]
        public void TheProgramStartsOnTheHomeTabWithTheStartPage()
        {
            BaseForm form = Start();

            MainMask main = All<MainMask>(form).Single();
            // Find locates a child control by its Name; All collects every control of a type under
            // a parent.
            TabControl tabs = Find<TabControl>(main, "tabControl1");
            Assert.True(main.Visible);
            Assert.Equal("Home", tabs.SelectedTab.Text);
            Assert.Single(All<StartPageMask>(tabs.SelectedTab));
        }

        [Fact]
        public void TheToolbarsSettingsAndAboutButtonsShowThoseTabs()
        {
            BaseForm form = Start();
            TabControl tabs = Find<TabControl>(All<MainMask>(form).Single(), "tabControl1");

            Click(Button(form, "Settings"));
            Assert.Equal("Settings", tabs.SelectedTab.Text);
            Assert.Single(All<SettingsMask>(tabs.SelectedTab));

            Click(Button(form, "About"));
            Assert.Equal("About", tabs.SelectedTab.Text);
            // The About tab's version label must contain the version of the assembly that holds
            // MainMask.
            Assert.Contains(typeof(MainMask).Assembly.GetName().Version.ToString(), Find<Label>(tabs.SelectedTab, "lblVersion").Text);

            // menuHome is triggered through its protected OnClick method, because this test clicks
            // it without a real mouse.
            Raise(Find<Control>(form, "menuHome"), "OnClick");
            Assert.Equal("Home", tabs.SelectedTab.Text);
        }

        [Fact]
        public void TheSettingsTabShowsTheStoredSettings()
        {
            // Each row holds the stored display style, icon size, OpenInNewDialog flag and
            // currency, then the texts the style and size combos should show; for example the
            // stored "ImageAndText" appears as "Image and text" and icon size 32 as "Big".
            string[,] stored = {
                { "Text", "16", "True", "USD", "Text", "Small" },
                { "Image", "32", "False", "CHF", "Image", "Big" },
                { "ImageAndText", "16", "False", "RON", "Image and text", "Small" } };
            for (int i = 0; i < stored.GetLength(0); i++) {
                Settings.Instance.PutSetting("ToolbarDisplayStyle", stored[i, 0]);
                Settings.Instance.PutSetting("ToolbarIconSize", stored[i, 1]);
                Settings.Instance.PutSetting("OpenInNewDialog", stored[i, 2]);
                Settings.Instance.PutSetting("Currency", stored[i, 3]);

                // A new mask is built for each row so it loads the settings stored just above.
                SettingsMask mask = Host(new SettingsMask());
                Assert.Equal(stored[i, 4], Find<ComboBox>(mask, "cmbToolbarStyle").SelectedItem);
                Assert.Equal(stored[i, 5], Find<ComboBox>(mask, "cmbToolbarSize").SelectedItem);
                // True for OpenInNewDialog must check radioSeparate and False must check
                // radioCompact, so exactly one radio is on.
                Assert.Equal(stored[i, 2] == "True", Find<RadioButton>(mask, "radioSeparate").Checked);
                Assert.Equal(stored[i, 2] == "False", Find<RadioButton>(mask, "radioCompact").Checked);
                Assert.Equal(stored[i, 3], Find<ComboBox>(mask, "cmbCurrency").Text);
            }
        }

        [Fact]
        public void AMailAccountIsAddedEditedWithItsPasswordDecryptedAndDeletedAfterConfirmation()
        {
            EmailAccountsMask mask = Host(new EmailAccountsMask());
            ListView list = Find<ListView>(mask, "listAccounts");
            Click(Button(mask, "New"));
            // Fill takes name, email, password, host and port in that order.
            Fill(SubMask<AddEmailAccountMask>(mask), "Ann", "ann@example.org", "s3cret", "127.0.0.1", "2525");
            Save(SubMask<AddEmailAccountMask>(mask));

            DataRow row = Rows("EmailAccounts").Rows.Cast<DataRow>().Single();
            // The stored password must differ from the typed one, while the list shows ID, name
            // and address with the ID taken from the database row.
            Assert.NotEqual("s3cret", row["Password"].ToString());
            Assert.Equal(new[] { row["ID"].ToString(), "Ann", "ann@example.org" },
                list.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));

            Select(list, 0);
            Click(Button(mask, "Edit"));
            AddEmailAccountMask edit = SubMask<AddEmailAccountMask>(mask);
            // The edit sub-mask shows the decrypted password in place of the stored value.
            Assert.Equal("s3cret", Find<InputField>(edit, "txtPassword").Text);
            Fill(edit, "Ann B", "annb@example.org", "n3w", "localhost", "587");
            Save(edit);
            row = Rows("EmailAccounts").Rows.Cast<DataRow>().Single();
            Assert.Equal("Ann B", row["Name"]);
            // Decrypting with the same key proves the new password was stored encrypted.
            Assert.Equal("n3w", Security.DecryptString(row["Password"].ToString(), "ENCRYPTION_KEY_PLACEHOLDER"));
            Assert.Equal("Ann B", list.Items[0].SubItems[1].Text);

            Select(list, 0);
            Click(Button(mask, "Delete"));
            // Deleting shows the confirmation message once, and the row disappears from both the
            // table and the list.
            Assert.Equal(new[] { Messages.GetMessage("RES0010") }, Shown);
            Assert.Empty(Rows("EmailAccounts").Rows);
            Assert.Empty(list.Items);
        }

        [Fact]
        public void TheStartPageListsTheRunningCampaignsOfBothKinds()
        {
            AddCampaigns();
            StartPageMask mask = Host(new StartPageMask());

            // Only campaigns with Running 1 are listed: Publisher ID 1 (Running 0) and the
            // advertiser with Running 2 are left out. The columns are ID, name, client or site,
            // amount and pay day.
            Assert.Equal(new[] { "2", "Banner B", "Bob", "12", "15" }, Texts(Find<ListView>(mask, "listIncome"), 0));
            Assert.Equal(1, Find<ListView>(mask, "listIncome").Items.Count);
            Assert.Equal(new[] { "1", "Text links", "site.example", "30", "3" }, Texts(Find<ListView>(mask, "listCosts"), 0));
            Assert.Equal(1, Find<ListView>(mask, "listCosts").Items.Count);
            Assert.Empty(Shown);
        }

        [Fact]
        public void TheStartPageButtonsEnableOnASelectionInTheirOwnListOnly()
        {
            AddCampaigns();
            StartPageMask mask = Host(new StartPageMask());
            ToolStripItem income = Button(mask, "Go to income"), contact = Button(mask, "Contact client"), costs = Button(mask, "Go to costs");
            // With nothing selected all three buttons start disabled.
            Assert.False(income.Enabled || contact.Enabled || costs.Enabled);

            Select(Find<ListView>(mask, "listIncome"), 0);
            Assert.True(income.Enabled && contact.Enabled);
            Assert.False(costs.Enabled);

            // Passing -1 leaves the income list without a selection before the costs list is
            // selected.
            Select(Find<ListView>(mask, "listIncome"), -1);
            Select(Find<ListView>(mask, "listCosts"), 0);
            Assert.True(costs.Enabled);
            Assert.False(income.Enabled || contact.Enabled);
        }

        [Fact]
        public void GoToIncomeAndGoToCostsSwitchScreens()
        {
            AddCampaigns();
            BaseForm form = Start();
            MainMask main = All<MainMask>(form).Single();

            Select(Find<ListView>(main, "listIncome"), 0);
            Click(Button(main, "Go to income"));
            // Going to income hides the main mask and shows the income mask on the same form.
            Assert.False(main.Visible);
            Assert.True(All<IncomeMask>(form).Single().Visible);

            // Returns to Home first, since the costs list lives on the main mask.
            Raise(Find<Control>(form, "menuHome"), "OnClick");
            Select(Find<ListView>(main, "listCosts"), 0);
            Click(Button(main, "Go to costs"));
            Assert.False(main.Visible || All<IncomeMask>(form).Single().Visible);
            Assert.True(All<CostsMask>(form).Single().Visible);
            Assert.Empty(Shown);
        }

        [Fact]
        public void ContactClientOpensTheMailSubMaskAddressedToTheClient()
        {
            AddCampaigns();
            // The selected income campaign's client is the second contact, so the address must
            // come from the matching name and not from the first contact.
            AddContact("Alice", "alice@example.org");
            AddContact("Bob", "bob@example.org");
            StartPageMask mask = Host(new StartPageMask());

            Select(Find<ListView>(mask, "listIncome"), 0);
            Click(Button(mask, "Contact client"));
            SendEmailMask mail = SubMask<SendEmailMask>(mask);
            // The mail sub-mask is placed inside the start page mask itself.
            Assert.Same(mask, mail.Parent);
            Assert.Equal("bob@example.org", Find<InputField>(mail, "txtTo").Text);
            Assert.Empty(Shown);
        }

        [Fact]
        public void AnAccountWithAnEmptyFieldGivesRES0004AndStoresNothing()
        {
            AddAccount("Bea", "bea@example.org", "pw");
            EmailAccountsMask mask = Host(new EmailAccountsMask());
            // Each field is blanked in turn; each save must be refused with RES0004 and leave the
            // sub-mask open, so Close removes it before the next round.
            foreach (string field in new[] { "txtName", "txtEmail", "txtPassword", "txtHost", "txtPort" }) {
                Click(Button(mask, "New"));
                AddEmailAccountMask sub = SubMask<AddEmailAccountMask>(mask);
                Fill(sub, "Ann", "ann@example.org", "s3cret", "127.0.0.1", "2525");
                Find<InputField>(sub, field).Text = "";
                Save(sub);
                Assert.False(sub.IsDisposed);
                Close(sub);
            }
            Click(Button(mask, "New"));
            AddEmailAccountMask tooLarge = SubMask<AddEmailAccountMask>(mask);
            // The port value exceeds the Int32 maximum of 2147483647 and must also be refused,
            // giving the sixth RES0004.
            Fill(tooLarge, "Ann", "ann@example.org", "s3cret", "127.0.0.1", "99999999999");
            Save(tooLarge);
            Assert.False(tooLarge.IsDisposed);
            Close(tooLarge);
            // Only the account seeded by AddAccount remains after the six refused saves.
            Assert.Single(Rows("EmailAccounts").Rows);

            Select(Find<ListView>(mask, "listAccounts"), 0);
            Click(Button(mask, "Edit"));
            Find<InputField>(SubMask<AddEmailAccountMask>(mask), "txtHost").Text = "";
            Save(SubMask<AddEmailAccountMask>(mask));
            // Saving an edit with a blank host keeps the host seeded by AddAccount and raises the
            // seventh message: 5 blank fields + 1 oversized port + 1 edit = 7.
            Assert.Equal("smtp.example", Rows("EmailAccounts").Rows[0]["Host"]);
            Assert.Equal(Enumerable.Repeat(Messages.GetMessage("RES0004"), 7), Shown);
        }

        [Fact]
        public void EditingByDoubleClickChangesOnlyTheChosenAccount()
        {
            AddAccount("Ann", "ann@example.org", "one");
            AddAccount("Bea", "bea@example.org", "two");
            EmailAccountsMask mask = Host(new EmailAccountsMask());
            ListView list = Find<ListView>(mask, "listAccounts");

            Select(list, 1);
            // Double-clicking the list opens the edit sub-mask for the selected row, here the
            // second account.
            Raise(list, "OnDoubleClick");
            AddEmailAccountMask edit = SubMask<AddEmailAccountMask>(mask);
            Assert.Equal("bea@example.org", Find<InputField>(edit, "txtEmail").Text);
            Assert.Equal("two", Find<InputField>(edit, "txtPassword").Text);
            Find<InputField>(edit, "txtName").Text = "Bea B";
            Save(edit);

            DataTable rows = Rows("EmailAccounts");
            // The rows are ordered by numeric ID so the check does not depend on the table's
            // order.
            Assert.Equal(new[] { "Ann", "Bea B" }, rows.Rows.Cast<DataRow>().OrderBy(r => System.Convert.ToInt32(r["ID"])).Select(r => r["Name"].ToString()));
            Assert.Equal(new[] { "Ann", "Bea B" }, list.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text));
            Assert.Empty(Shown);
        }

        [Fact]
        public void DecliningTheDeleteKeepsTheAccountAndConfirmingRemovesOnlyTheSelectedOne()
        {
            AddAccount("Ann", "ann@example.org", "one");
            AddAccount("Bea", "bea@example.org", "two");
            EmailAccountsMask mask = Host(new EmailAccountsMask());
            ListView list = Find<ListView>(mask, "listAccounts");

            Select(list, 1);
            // Answering No keeps both accounts; answering Yes then removes only the selected
            // second one. Each attempt shows the confirmation, giving two messages.
            Answer = DialogResult.No;
            Click(Button(mask, "Delete"));
            Assert.Equal(2, Rows("EmailAccounts").Rows.Count);
            Assert.Equal(2, list.Items.Count);

            Answer = DialogResult.Yes;
            Click(Button(mask, "Delete"));
            Assert.Equal("Ann", Rows("EmailAccounts").Rows.Cast<DataRow>().Single()["Name"]);
            Assert.Equal("Ann", list.Items.Cast<ListViewItem>().Single().SubItems[1].Text);
            Assert.Equal(Enumerable.Repeat(Messages.GetMessage("RES0010"), 2), Shown);
        }

        [Fact]
        public void ContactClientWithoutAMatchingContactOpensTheMailWithNoAddress()
        {
            AddCampaigns();
            // The only contact's name starts with the client's name but is not equal to it, and
            // the To field stays empty, so the match is on the whole name.
            AddContact("Bobby", "bobby@example.org");
            StartPageMask mask = Host(new StartPageMask());

            Select(Find<ListView>(mask, "listIncome"), 0);
            Click(Button(mask, "Contact client"));
            Assert.Equal("", Find<InputField>(SubMask<SendEmailMask>(mask), "txtTo").Text);
            Assert.Empty(Shown);
        }

        private BaseForm Start()
        {
            // Shows a new main form and pumps messages so its load handlers have run before the
            // test reads it.
            BaseForm form = new BaseForm();
            form.Show();
            Application.DoEvents();
            return form;
        }

        private static void Fill(AddEmailAccountMask sub, string name, string email, string password, string host, string port)
        {
            Find<InputField>(sub, "txtName").Text = name;
            Find<InputField>(sub, "txtEmail").Text = email;
            Find<InputField>(sub, "txtPassword").Text = password;
            Find<InputField>(sub, "txtHost").Text = host;
            Find<InputField>(sub, "txtPort").Text = port;
        }

        private static string[] Texts(ListView list, int index)
        {
            // Returns the texts of all columns of one list row.
            return list.Items[index].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray();
        }

        /// <summary>
        /// A running and a stopped campaign of each kind; the running ones get ID 2 (Publisher)
        /// and 1 (Advertiser).
        /// </summary>
        private static void AddCampaigns()
        {
            Insert("Publisher", "CampaignName", "Old banner", "Client", "Carl", "Costs", "7", "PayDay", "1", "Running", "0");
            Insert("Publisher", "CampaignName", "Banner B", "Client", "Bob", "Costs", "12", "PayDay", "15", "Running", "1");
            Insert("Advertiser", "Campain", "Text links", "YourWebsite", "site.example", "Price", "30", "PayDay", "3", "Running", "1");
            Insert("Advertiser", "Campain", "Closed", "YourWebsite", "old.example", "Price", "9", "PayDay", "4", "Running", "2");
        }

        private static void AddAccount(string name, string email, string password)
        {
            // Seeds an account with a fixed host and port 587 and a password encrypted with the
            // same key the code decrypts with.
            Insert("EmailAccounts", "Name", name, "EmailAddress", email, "Host", "smtp.example", "Port", "587",
                "Password", Security.EncryptString(password, "ENCRYPTION_KEY_PLACEHOLDER"));
        }

        private static void Raise(Control control, string method)
        {
            // The On* methods are protected members of Control, so they are found and called
            // through reflection with empty event arguments; DoEvents then processes the work they
            // queue.
            typeof(Control).GetMethod(method, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(control, new object[] { System.EventArgs.Empty });
            Application.DoEvents();
        }

        private static void AddContact(string name, string email)
        {
            // This contact helper also fills Email, which Contact client uses as the To address.
            Insert("Contacts", "ContactName", name, "Email", email);
        }
    }
}
