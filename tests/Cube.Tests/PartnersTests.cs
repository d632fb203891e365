/*
 * Drives the contact and partner masks as a user would, through TestBase's hosting, clicking,
 * selecting and message-box answering. Each test then checks both the lists on screen and the rows
 * in the database. Fill, Cells and Partner read or write controls and rows by name. Serve runs a
 * small local web server so that the link check has real pages to download. Each test starts from
 * an empty database, so the only rows present are the ones the test inserted or saved.
 */
using System;
using System.Data;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Cube.Data;
using Cube.Modules.Email;
using Cube.User;
using Mod.Partners.Masks;
using Mod.Partners.Masks.SubMasks;
using Xunit;

namespace Cube.Tests
{
    public class PartnersTests : TestBase
    {
        /// <summary>
        /// The site that the partner rows name as their own; each served page links to it or not,
        /// to produce each check outcome.
        /// </summary>
        private const string MySite = "http://www.mysite.test/";

        private static void Fill(Control subMask, string name, string text)
        {
            Find<TextBox>(subMask, name).Text = text;
        }

        /// <summary>
        /// Collects the cell texts of one row, with the item's own text first, so a whole row
        /// compares to one array and Skip(5) keeps only the link-check columns.
        /// </summary>
        private static string[] Cells(ListViewItem item)
        {
            return item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray();
        }

        /// <summary>
        /// Single throws when no partner, or more than one, has this company name, so the lookup
        /// also acts as an assertion.
        /// </summary>
        private static DataRow Partner(string company)
        {
            return Rows("Partners").Rows.Cast<DataRow>().Single(r => r["Company"].ToString() == company);
        }

        /// <summary>
        /// Serves the given path=page pairs on a free 127.0.0.1 port (404 for any other path) until
        /// disposed; returns the base address.
        /// </summary>
        private static HttpListener Serve(out string address, params string[] pathsAndPages)
        {
            // Port 0 lets the system choose a free port; the probe stops at once so that
            // HttpListener can bind the same port on the loopback address.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            address = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
            probe.Stop();
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(address);
            listener.Start();
            // Requests are served one at a time on a background thread, so the thread never keeps
            // the test process alive. Once the listener is disposed, GetContext throws and the
            // loop ends.
            Thread thread = new Thread(delegate() {
                try {
                    while (listener.IsListening) {
                        HttpListenerContext context = listener.GetContext();
                        // Array.IndexOf returns the first match, so a path sits at an even index
                        // with its page right after it. For "/found", index 0 gives 200 with
                        // pathsAndPages[1]; an unknown path (index -1) or a match on a page text
                        // (odd index) gives 404 with an empty body.
                        int index = Array.IndexOf(pathsAndPages, context.Request.Url.AbsolutePath);
                        context.Response.StatusCode = index >= 0 && index % 2 == 0 ? 200 : 404;
                        byte[] body = Encoding.UTF8.GetBytes(context.Response.StatusCode == 200 ? pathsAndPages[index + 1] : "");
                        context.Response.ContentLength64 = body.Length;
                        context.Response.OutputStream.Write(body, 0, body.Length);
                        context.Response.Close();
                    }
                } catch (Exception) {
                    // the listener was stopped
                }
            });
            thread.IsBackground = true;
            thread.Start();
            return listener;
        }

        [Fact]
        public void AContactIsAddedEditedAndDeletedAfterTheConfirmation()
        {
            // Host shows the mask on a form so its Load fills the list before any button is
            // clicked.
            MyContactsMask mask = Host(new MyContactsMask());
            ListView list = Find<ListView>(mask, "listContacts");
            Click(Button(mask, "New"));
            AddContactMask add = SubMask<AddContactMask>(mask);
            Fill(add, "txtName", "Ann Smith");
            Fill(add, "txtCompany", "Acme");
            Fill(add, "txtPhone", "555 123");
            Fill(add, "txtEmail", "ann@acme.test");
            Fill(add, "txtInfo", "met at the fair");
            // Saving a valid contact disposes the sub-mask; the list row shows "1" ahead of the
            // entered fields, in the order they were filled.
            Save(add);
            Assert.True(add.IsDisposed);
            Assert.Equal(new[] { "1", "Ann Smith", "Acme", "555 123", "ann@acme.test", "met at the fair" }, Cells(list.Items[0]));

            Select(list, 0);
            Click(Button(mask, "Edit"));
            AddContactMask edit = SubMask<AddContactMask>(mask);
            // The edit sub-mask opens prefilled from the selected row; after saving, both the
            // single database row and the list's company column carry the new value.
            Assert.Equal("ann@acme.test", Find<TextBox>(edit, "txtEmail").Text);
            Fill(edit, "txtCompany", "Acme Ltd");
            Save(edit);
            Assert.True(edit.IsDisposed);
            Assert.Equal("Acme Ltd", Rows("Contacts").Rows.Cast<DataRow>().Single()["Company"]);
            Assert.Equal("Acme Ltd", list.Items[0].SubItems[2].Text);

            Select(list, 0);
            // With No the delete is declined and the row stays; the same text appears again for
            // the Yes that deletes, so Shown holds it twice.
            Answer = DialogResult.No;
            Click(Button(mask, "Delete"));
            Assert.Equal(1, Rows("Contacts").Rows.Count);
            Answer = DialogResult.Yes;
            Click(Button(mask, "Delete"));
            Assert.Equal(0, Rows("Contacts").Rows.Count);
            Assert.Empty(list.Items);
            Assert.Equal(new[] { Messages.GetMessage("RES0013"), Messages.GetMessage("RES0013") }, Shown);
        }

        [Fact]
        public void SendEmailOpensTheMailSubMaskAddressedToTheSelectedContact()
        {
            Insert("Contacts", "ContactName", "Ann", "Email", "ann@acme.test");
            Insert("Contacts", "ContactName", "Bob", "Email", "bob@bob.test");
            MyContactsMask mask = Host(new MyContactsMask());
            // Send Email stays disabled until a contact is selected.
            Assert.False(Button(mask, "Send Email").Enabled);

            Select(Find<ListView>(mask, "listContacts"), 1);
            Assert.True(Button(mask, "Send Email").Enabled);
            Click(Button(mask, "Send Email"));

            SendEmailMask mail = SubMask<SendEmailMask>(mask);
            // The mail sub-mask sits inside the contacts mask, since TestBase turns
            // OpenInNewDialog off. Its To field takes the selected contact's email, and no message
            // box appears.
            Assert.Same(mask, mail.Parent);
            Assert.Equal("bob@bob.test", Find<TextBox>(mail, "txtTo").Text);
            Assert.Empty(Shown);
        }

        [Fact]
        public void APartnerIsAddedEditedAndDeletedAfterTheConfirmation()
        {
            // Two websites give cmbYourWebsite a choice; the existing partner stays in the list
            // ahead of the new one.
            Insert("Websites", "Link", "http://other.test/");
            Insert("Websites", "Link", MySite);
            Insert("Partners", "Company", "Old partner", "PartnerLink", "http://old.test/", "YourLink", MySite, "Email", "o@old.test");
            MyPartnersMask mask = Host(new MyPartnersMask());
            ListView list = Find<ListView>(mask, "listPartners");

            Click(Button(mask, "New"));
            AddPartnerMask add = SubMask<AddPartnerMask>(mask);
            Fill(add, "txtCompany", "Link Co");
            Fill(add, "txtPartnerLink", "http://linkco.test/links.html");
            Fill(add, "txtEmail", "info@linkco.test");
            Find<ComboBox>(add, "cmbYourWebsite").SelectedIndex = 1;
            // Assigning YourWebsite puts the new combo box into the sub-mask, as the Parent check
            // shows, and the saved YourLink comes from its selection, MySite.
            ComboBox websites = new ComboBox();
            websites.Items.Add(MySite);
            add.YourWebsite = websites;
            Assert.Same(add, websites.Parent);
            websites.SelectedIndex = 0;
            Save(add);
            Assert.True(add.IsDisposed);
            Assert.Equal(new[] { "Old partner", "Link Co" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
            Assert.Equal(MySite, Partner("Link Co")["YourLink"]);

            Select(list, 1);
            // Selecting the row sets CurrentID to the partner's database ID, which the edit
            // sub-mask then loads.
            Assert.Equal(Convert.ToInt32(Partner("Link Co")["ID"]), mask.CurrentID);
            Click(Button(mask, "Edit"));
            AddPartnerMask edit = SubMask<AddPartnerMask>(mask);
            Assert.Equal("http://linkco.test/links.html", Find<TextBox>(edit, "txtPartnerLink").Text);
            // The edit sub-mask reselects the stored YourLink, and renaming the company keeps it.
            Assert.Equal(MySite, Find<ComboBox>(edit, "cmbYourWebsite").Text);
            Fill(edit, "txtCompany", "Link Company");
            Save(edit);
            Assert.Equal(new[] { "Old partner", "Link Company" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
            Assert.Equal(MySite, Partner("Link Company")["YourLink"]);

            Select(list, 1);
            // Answer is still Yes, so one confirmation comes before the delete, which leaves only
            // the old partner.
            Click(Button(mask, "Delete"));
            Assert.Equal(new[] { "Old partner" }, Rows("Partners").Rows.Cast<DataRow>().Select(r => r["Company"].ToString()));
            Assert.Equal(new[] { Messages.GetMessage("RES0006") }, Shown);
        }

        [Fact]
        public void CheckLinksMarksFoundNotFoundAndNofollowPartners()
        {
            MyPartnersMask mask;
            string address;
            // The using block keeps the server up until the completion message appears, because
            // the check downloads the pages while the test waits.
            using (Serve(out address,
                "/found", "<html><body><a href=\"http://www.mysite.test/\">My site</a></body></html>",
                "/missing", "<html><body><a href=\"http://other.test/\">Other</a></body></html>",
                "/nofollow", "<html><body><a rel=\"nofollow\" href=\"http://mysite.test/\">My site</a></body></html>")) {
                Insert("Partners", "Company", "Found", "PartnerLink", address + "found", "YourLink", MySite);
                Insert("Partners", "Company", "Missing", "PartnerLink", address + "missing", "YourLink", MySite);
                Insert("Partners", "Company", "Nofollow", "PartnerLink", address + "nofollow", "YourLink", MySite);
                mask = Host(new MyPartnersMask());
                Click(Button(mask, "Check links"));
                // Check links opens a CheckLinksProgress sub-mask; WaitFor pumps messages until
                // the completion text is answered or ten seconds pass.
                Assert.NotNull(SubMask<CheckLinksProgress>(mask));
                Assert.True(WaitFor(() => Shown.Contains(Messages.GetMessage("RES0019"))));
            }

            Assert.Equal(new[] { Messages.GetMessage("RES0019") }, Shown);
            ListView list = Find<ListView>(mask, "listPartners");
            // Cells 5 and 6 hold the link result and the nofollow flag. The found page gives "Ok"
            // and "No", and the missing one gives "Not found!" and "-". For the nofollow page only
            // the flag is asserted. The database stores LinkFound 1 and 0 and NoFollow "Yes".
            Assert.Equal(new[] { "Ok", "No" }, Cells(list.Items[0]).Skip(5));
            Assert.Equal(new[] { "Not found!", "-" }, Cells(list.Items[1]).Skip(5));
            Assert.Equal("Yes", Cells(list.Items[2])[6]);
            Assert.Equal("1", Partner("Found")["LinkFound"].ToString());
            Assert.Equal("0", Partner("Missing")["LinkFound"].ToString());
            Assert.Equal("Yes", Partner("Nofollow")["NoFollow"]);
        }

        [Fact]
        public void CheckLinksSaysWhenThereAreNoPartnersAndMarksUnloadablePages()
        {
            MyPartnersMask mask = Host(new MyPartnersMask());
            Click(Button(mask, "Check links"));
            // With no partners, the check opens no progress sub-mask and shows only a message.
            Assert.Null(SubMask<CheckLinksProgress>(mask));
            Assert.Equal(new[] { Messages.GetMessage("RES0014") }, Shown);

            string address;
            // Only /page is served, so the partner's /gone link gets a 404; it shows "Error!" and
            // "-", and LinkFound becomes "2". The partner is inserted after the mask loaded, yet
            // the list shows it once the check has run.
            using (Serve(out address, "/page", "<html></html>")) {
                Insert("Partners", "Company", "Gone", "PartnerLink", address + "gone", "YourLink", MySite);
                Click(Button(mask, "Check links"));
                Assert.True(WaitFor(() => Shown.Contains(Messages.GetMessage("RES0019"))));
            }
            ListView list = Find<ListView>(mask, "listPartners");
            Assert.Equal(new[] { "Error!", "-" }, Cells(list.Items[0]).Skip(5));
            Assert.Equal("2", Partner("Gone")["LinkFound"].ToString());
        }

        [Fact]
        public void SubMasksWithoutTheirRequiredFieldsStoreNothing()
        {
            // A contact without a name and a partner without an email or website are both refused.
            // Each sub-mask stays open, no row is stored, and each shows the same required-field
            // message once.
            MyContactsMask contacts = Host(new MyContactsMask());
            Click(Button(contacts, "New"));
            AddContactMask contact = SubMask<AddContactMask>(contacts);
            Fill(contact, "txtCompany", "Acme");
            Fill(contact, "txtEmail", "ann@acme.test");
            Save(contact);
            Assert.False(contact.IsDisposed);
            Assert.Equal(0, Rows("Contacts").Rows.Count);

            MyPartnersMask partners = Host(new MyPartnersMask());
            Click(Button(partners, "New"));
            AddPartnerMask partner = SubMask<AddPartnerMask>(partners);
            Fill(partner, "txtCompany", "Link Co");
            Fill(partner, "txtPartnerLink", "http://linkco.test/");
            Save(partner);
            Assert.False(partner.IsDisposed);
            Assert.Equal(0, Rows("Partners").Rows.Count);
            Assert.Equal(new[] { Messages.GetMessage("RES0004"), Messages.GetMessage("RES0004") }, Shown);
        }
    }
}
