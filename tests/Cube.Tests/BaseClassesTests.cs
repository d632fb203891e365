/*
 * Checks behaviour shared by the masks and sub-masks. It covers where a sub-mask opens in compact
 * mode and in separate-window mode, toolbar sizing from the settings, key filtering in number
 * fields, sending mail through the first account, and cancelling a link check. Mail goes to
 * SmtpListener, a one-connection local server whose logged dialog the test inspects afterwards.
 * The link check is aimed at SlowPages, whose delayed answers leave time to close the progress
 * sub-mask. The Insert-based helpers seed the Websites, EmailAccounts and Partners tables before a
 * mask is hosted.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Cube.Controls;
using Cube.Data;
using Cube.Masks;
using Cube.Masks.SubMasks;
using Cube.Modules.Email;
using Cube.User;
using Mod.Advertising.Masks;
using Mod.Advertising.Masks.SubMasks;
using Mod.Partners.Masks;
using Mod.Partners.Masks.SubMasks;
using Xunit;

namespace Cube.Tests
{
    public class BaseClassesTests : TestBase
    {
        [Fact]
        public void CompactModeCentresTheSubMaskOverTheMaskUntilItCloses()
        {
            EmailAccountsMask mask = Host(new EmailAccountsMask());
            Click(Button(mask, "New"));

            AddEmailAccountMask sub = All<AddEmailAccountMask>(mask).Single();
            Assert.Same(mask, sub.Parent);
            // The sub-mask sits inside the mask, centred using integer division: for example, a
            // 600 by 400 mask and a 400 by 200 sub-mask give the point (100, 100).
            Assert.Equal(new Point((mask.Width - sub.Width) / 2, (mask.Height - sub.Height) / 2), sub.Location);

            Close(sub);
            // Closing the sub-mask disposes it and removes it from the mask.
            Assert.True(sub.IsDisposed);
            Assert.Empty(All<AddEmailAccountMask>(mask));
        }

        [Fact]
        public void SeparateModeShowsTheSubMaskInItsOwnWindowUntilItIsDisposed()
        {
            AddWebsite("http://site.example");
            // Separate mode is turned on before the mask is hosted.
            Settings.Instance.PutSetting("OpenInNewDialog", "True");
            AdvertiserMask mask = Host(new AdvertiserMask());
            Click(Button(mask, "New"));

            AddAdvertiserCampaignMask sub = SubMask<AddAdvertiserCampaignMask>(mask);
            Form window = sub.FindForm();
            // The sub-mask lives in its own visible form, not in the mask's form.
            Assert.NotSame(mask.FindForm(), window);
            Assert.True(window.Visible);
            // The presenter fills the website list after ShowSubMask has returned.
            Assert.Equal(1, sub.YourWebsite.Items.Count);

            sub.Dispose();
            // Disposing the sub-mask and pumping events must also dispose its window.
            Application.DoEvents();
            Assert.True(window.IsDisposed);

            // Closed from its own window, as its title-bar button does.
            Click(Button(mask, "New"));
            sub = SubMask<AddAdvertiserCampaignMask>(mask);
            window = sub.FindForm();
            window.Close();
            Application.DoEvents();
            Assert.True(window.IsDisposed);
            Assert.True(sub.IsDisposed);
        }

        [Fact]
        public void ToolbarIconsAndStyleFollowTheSettings()
        {
            EmailAccountsMask big = Host(new EmailAccountsMask());
            ToolStrip strip = All<ToolStrip>(big).Single();
            // By default the toolbar has 32-pixel icons with image and text; the second mask,
            // built after the settings change, uses 16 pixels and text only.
            Assert.Equal(new Size(32, 32), strip.ImageScalingSize);
            Assert.Equal(new Size(32, 32), strip.Items[0].Image.Size);
            Assert.Equal(ToolStripItemDisplayStyle.ImageAndText, strip.Items[0].DisplayStyle);

            Settings.Instance.PutSetting("ToolbarIconSize", "16");
            Settings.Instance.PutSetting("ToolbarDisplayStyle", "Text");
            EmailAccountsMask small = Host(new EmailAccountsMask());
            strip = All<ToolStrip>(small).Single();
            Assert.Equal(new Size(16, 16), strip.ImageScalingSize);
            Assert.Equal(new Size(16, 16), strip.Items[0].Image.Size);
            Assert.Equal(ToolStripItemDisplayStyle.Text, strip.Items[0].DisplayStyle);
        }

        [Fact]
        public void NumberFieldsRefuseLetters()
        {
            AddEmailAccountMask sub = new AddEmailAccountMask(true);
            // Type returns true when the key is refused, so the port field takes only digits while
            // the name field takes letters.
            Assert.True(Type(Find<InputField>(sub, "txtPort"), 'a'));
            Assert.False(Type(Find<InputField>(sub, "txtPort"), '5'));
            Assert.False(Type(Find<InputField>(sub, "txtName"), 'a'));

            AddWebsiteMaskCosts(out InputField costs);
            // The costs field refuses letters but takes the culture's decimal separator and
            // backspace.
            Assert.True(Type(costs, 'x'));
            Assert.False(Type(costs, System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator[0]));
            Assert.False(Type(costs, '\b'));

            string separator = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            // Typing 1, separator, 2, separator, 3 and keeping only the accepted keys leaves one
            // separator; with a point as separator, 1.2.3 becomes 1.23.
            foreach (char key in "1" + separator + "2" + separator + "3") {
                if (!Type(costs, key)) {
                    costs.AppendText(key.ToString());
                }
            }
            Assert.Equal("1" + separator + "23", costs.Text);
        }

        [Fact]
        public void MailToAPartnerReachesTheServerOfTheFirstAccount()
        {
            // The account points at the local server's port, and the dialog must hold the sender,
            // the partner as recipient, the body, and the password in Base64 as AUTH LOGIN sends
            // it, even though it was stored encrypted.
            using (SmtpListener server = new SmtpListener()) {
                AddAccount(server.Port);
                AddPartner("partner@example.org");
                MyPartnersMask mask = Host(new MyPartnersMask());
                Select(Find<ListView>(mask, "listPartners"), 0);
                Click(Button(mask, "Send Email"));

                SendEmailMask sub = SubMask<SendEmailMask>(mask);
                Assert.Equal("partner@example.org", Find<InputField>(sub, "txtTo").Text);
                Find<InputField>(sub, "txtSubject").Text = "Our link";
                Find<InputField>(sub, "txtMessage").Text = "Hello partner";
                Save(sub);

                // A sent mail shows RES0001 and closes the sub-mask.
                Assert.Equal(new[] { Messages.GetMessage("RES0001") }, Shown);
                Assert.True(sub.IsDisposed);
                string dialog = server.Dialog;
                Assert.Contains("MAIL FROM:<me@example.org>", dialog);
                Assert.Contains("RCPT TO:<partner@example.org>", dialog);
                Assert.Contains("Hello partner", dialog);
                Assert.Contains(Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes("mail-pass")), dialog);
            }
        }

        [Fact]
        public void WithoutAnAccountNoMailIsSentAndEmptyFieldsAreRefused()
        {
            // With no account stored, saving with empty fields gives RES0004, and saving with To
            // and Subject filled gives RES0011; the sub-mask stays open.
            MyPartnersMask mask = Host(new MyPartnersMask());
            Click(Button(mask, "Send Email"));
            SendEmailMask sub = SubMask<SendEmailMask>(mask);
            Save(sub);
            Find<InputField>(sub, "txtTo").Text = "partner@example.org";
            Find<InputField>(sub, "txtSubject").Text = "Our link";
            Save(sub);

            Assert.Equal(new[] { Messages.GetMessage("RES0004"), Messages.GetMessage("RES0011") }, Shown);
            Assert.False(sub.IsDisposed);
        }

        [Fact]
        public void ClosingTheProgressSubMaskCancelsTheLinkCheck()
        {
            // Two partners point at the slow pages, so the check is still running when the
            // progress sub-mask is closed.
            using (SlowPages pages = new SlowPages()) {
                AddPartner("a@example.org", pages.Url);
                AddPartner("b@example.org", pages.Url);
                MyPartnersMask mask = Host(new MyPartnersMask());
                Click(Button(mask, "Check links"));

                CheckLinksProgress progress = SubMask<CheckLinksProgress>(mask);
                Close(progress);

                // After the first message the test waits 1.5 s more and pumps events so that a
                // late message would still show; only the cancel text may appear, and the second
                // partner's LinkFound stays empty.
                Assert.True(WaitFor(() => Shown.Count > 0));
                Thread.Sleep(1500);
                Application.DoEvents();
                Assert.Equal(new[] { "The task has been cancelled" }, Shown);
                Assert.Equal("", Rows("Partners").Rows[1]["LinkFound"].ToString());
            }
        }

        /// <summary>
        /// Raises the protected TextBox.OnKeyPress by reflection and returns Handled, which is true
        /// when the field refuses the key; the text itself does not change.
        /// </summary>
        private static bool Type(InputField field, char key)
        {
            KeyPressEventArgs press = new KeyPressEventArgs(key);
            typeof(TextBox).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(field, new object[] { press });
            return press.Handled;
        }

        /// <summary>
        /// Builds an AddWebsiteMask only to reach its costs field.
        /// </summary>
        private static void AddWebsiteMaskCosts(out InputField costs)
        {
            costs = Find<InputField>(new Mod.Websites.Masks.SubMasks.AddWebsiteMask(true), "txtCosts");
        }

        private static void AddWebsite(string link)
        {
            Insert("Websites", "Link", link);
        }

        private static void AddAccount(int port)
        {
            // The password is stored in the form Security.EncryptString gives, and the mail test
            // expects it to reach the server as plain text.
            Insert("EmailAccounts", "Name", "Me", "EmailAddress", "me@example.org", "Password", Security.EncryptString("mail-pass", "ENCRYPTION_KEY_PLACEHOLDER"),
                "Host", "127.0.0.1", "Port", port.ToString());
        }

        private static void AddPartner(string email, string link = "http://127.0.0.1:9/")
        {
            Insert("Partners", "Company", email, "PartnerLink", link, "YourLink", "http://www.mysite.example", "Email", email);
        }

        /// <summary>
        /// A one-connection SMTP server on 127.0.0.1 that accepts everything and keeps the dialog.
        /// </summary>
        private class SmtpListener : IDisposable
        {
            /// <summary>
            /// Port 0 lets the system pick a free port, which Port reads back.
            /// </summary>
            private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            private readonly Thread thread;
            private readonly System.Text.StringBuilder dialog = new System.Text.StringBuilder();

            public SmtpListener()
            {
                listener.Start();
                thread = new Thread(Serve);
                thread.IsBackground = true;
                thread.Start();
            }

            public int Port
            {
                get { return ((IPEndPoint)listener.LocalEndpoint).Port; }
            }

            public string Dialog
            {
                // Waits up to 5 s for the session to end so the whole dialog is in before it is
                // read; the lock covers the serving thread while it is still appending.
                get { thread.Join(5000); lock (dialog) { return dialog.ToString(); } }
            }

            private void Serve()
            {
                using (TcpClient client = listener.AcceptTcpClient())
                using (StreamReader reader = new StreamReader(client.GetStream()))
                using (StreamWriter writer = new StreamWriter(client.GetStream())) {
                    // AutoFlush sends each reply at once, so the client does not wait on replies
                    // held in the buffer.
                    writer.AutoFlush = true;
                    writer.Write("220 localhost\r\n");
                    // AUTH LOGIN asks for the user name, then the password.
                    int login = 0;
                    bool data = false;
                    string line;
                    // Each line is logged before it is answered. In data mode lines are only
                    // logged until a lone dot arrives. Otherwise the login counter goes to 1 after
                    // AUTH LOGIN, to 2 after the user name, then through 3 % 3 back to 0 after the
                    // password, and QUIT ends the loop.
                    while ((line = reader.ReadLine()) != null) {
                        lock (dialog) { dialog.AppendLine(line); }
                        // Commands are matched in upper case, but the end-of-data dot is compared
                        // as received.
                        string command = line.ToUpperInvariant();
                        if (data) {
                            if (line == ".") { data = false; writer.Write("250 queued\r\n"); }
                        }
                        else if (login > 0) { writer.Write(login++ == 1 ? "334 UGFzc3dvcmQ6\r\n" : "235 ok\r\n"); login %= 3; }
                        else if (command.StartsWith("EHLO")) { writer.Write("250-localhost\r\n250 AUTH LOGIN\r\n"); }
                        else if (command.StartsWith("AUTH LOGIN")) { login = 1; writer.Write("334 VXNlcm5hbWU6\r\n"); }
                        else if (command.StartsWith("DATA")) { data = true; writer.Write("354 go on\r\n"); }
                        else if (command.StartsWith("QUIT")) { writer.Write("221 bye\r\n"); break; }
                        else { writer.Write("250 ok\r\n"); }
                    }
                }
                // Stopping after the single session means the server handles only one connection.
                listener.Stop();
            }

            public void Dispose()
            {
                listener.Stop();
            }
        }

        /// <summary>
        /// Pages on 127.0.0.1 that answer after a second, so that a check can be closed mid-way.
        /// </summary>
        private class SlowPages : IDisposable
        {
            private readonly HttpListener listener = new HttpListener();
            public readonly string Url;

            public SlowPages()
            {
                // A short-lived TcpListener on port 0 finds a free port for the HttpListener
                // prefix and then releases it.
                TcpListener free = new TcpListener(IPAddress.Loopback, 0);
                free.Start();
                Url = "http://127.0.0.1:" + ((IPEndPoint)free.LocalEndpoint).Port + "/";
                free.Stop();
                listener.Prefixes.Add(Url);
                listener.Start();
                listener.BeginGetContext(Answer, null);
            }

            private void Answer(IAsyncResult result)
            {
                HttpListenerContext context;
                // The next accept begins before this request is answered, so both partners'
                // requests can wait at the same time; once the listener is closed, EndGetContext
                // throws and the callback returns.
                try { context = listener.EndGetContext(result); listener.BeginGetContext(Answer, null); }
                catch (Exception) { return; }
                // The one-second delay keeps the check busy long enough to be cancelled, and the
                // page holds a single link.
                Thread.Sleep(1000);
                byte[] page = System.Text.Encoding.UTF8.GetBytes("<a href=\"http://mysite.example\">me</a>");
                context.Response.OutputStream.Write(page, 0, page.Length);
                context.Response.Close();
            }

            public void Dispose()
            {
                listener.Close();
            }
        }
    }
}
