/*
 * Tests the Income, Costs and Profit screens that ModuleManager shows inside a hosted panel. The
 * constructor seeds one running publisher campaign, one running advertiser campaign and one
 * website, so each payment mask has a first row to pay against. Pay records payments through the
 * masks' sub-masks, and Show then switches ModuleManager to a module. Column and Totals read back
 * the payment lists and the total labels. xUnit builds a new test class object for each test, so
 * the panel starts unset every time.
 */
using System.Linq;
using System.Windows.Forms;
using Cube.Controls;
using Cube.Data;
using Cube.Modules.Masks;
using Cube.User;
using Mod.Advertising.Masks;
using Mod.Overview;
using Mod.Websites.Masks;
using Xunit;

namespace Cube.Tests
{
    public class OverviewTests : TestBase
    {
        /// <summary>
        /// Created by the first Show and handed to ModuleManager as its parent; later calls reuse
        /// it.
        /// </summary>
        private Panel panel;

        public OverviewTests()
        {
            Insert("Publisher", "CampaignName", "Banner", "Running", "1");
            Insert("Advertiser", "Campain", "Ads", "Running", "1");
            Insert("Websites", "Link", "http://a.example");
        }

        /// <summary>
        /// Stores a payment for the first row of the list through the mask's New payment sub-mask:
        /// month or description "May", a development payment on the websites screen.
        /// </summary>
        private void Pay(Control mask, string list, string amountField, string amount)
        {
            Host(mask);
            Select(Find<ListView>(mask, list), 0);
            Click(Button(mask, "New payment"));
            BaseSubMask sub = All<BaseSubMask>(mask).Single();
            // Every input gets "May" and every combo index 2 so all required fields are filled;
            // the amount field is overwritten after that.
            foreach (InputField field in All<InputField>(sub)) {
                field.Text = "May";
            }
            foreach (ComboBox combo in All<ComboBox>(sub)) {
                combo.SelectedIndex = 2;
            }
            Find<InputField>(sub, amountField).Text = amount;
            Save(sub);
            // A disposed sub-mask shows the save was accepted.
            Assert.True(sub.IsDisposed);
        }

        private void Show(ModuleManager.Modules module)
        {
            if (panel == null) {
                panel = Host(new Panel());
                // SetParent takes the panel by reference.
                ModuleManager.Instance.SetParent(ref panel);
            }
            ModuleManager.Instance.ShowWindow(module);
            Application.DoEvents();
        }

        private string[] Totals()
        {
            // Returns the income, costs and profit labels in that order.
            return new[] { "lblIncomeValue", "lblCostsValue", "lblProfitValue" }.Select(n => Find<Label>(panel, n).Text).ToArray();
        }

        private static string[] Column(TabPage page, int column)
        {
            // Reads one column of the payments list on a tab page.
            return Find<ListView>(page, "listPayments").Items.Cast<ListViewItem>().Select(i => i.SubItems[column].Text).ToArray();
        }

        [Fact]
        public void IncomeMenuEntryListsThePublisherPayments()
        {
            Pay(new PublisherMask(), "listPublisher", "txtIncome", "300");
            Pay(new PublisherMask(), "listPublisher", "txtIncome", "45");
            Show(ModuleManager.Modules.Income);
            TabPage page = All<TabControl>(All<IncomeMask>(panel).Single()).Single().TabPages.Cast<TabPage>().Single();
            Assert.Equal("Income", page.Text);
            // Column 3 holds the amounts and column 1 the campaign ID, 1 for both payments.
            Assert.Equal(new[] { "300", "45" }, Column(page, 3));
            Assert.Equal(new[] { "1", "1" }, Column(page, 1));
            Assert.Empty(Shown);
        }

        [Fact]
        public void CostsMenuEntryListsBothKindsOfCostsOnTheirTabs()
        {
            Pay(new AdvertiserMask(), "listCampains", "txtAmount", "120");
            Pay(new MyWebsitesMask(), "listWebsites", "txtCosts", "30");
            Show(ModuleManager.Modules.Costs);
            TabControl tabs = All<TabControl>(All<CostsMask>(panel).Single()).Single();
            Assert.Equal(new[] { "Advertising", "Websites" }, tabs.TabPages.Cast<TabPage>().Select(p => p.Text));
            Assert.Equal(new[] { "120" }, Column(tabs.TabPages[0], 3));
            // Selects the Websites tab and pumps messages before its list is read.
            tabs.SelectedIndex = 1;
            Application.DoEvents();
            Assert.Equal(new[] { "30" }, Column(tabs.TabPages[1], 3));
            Assert.Equal(new[] { "Website development" }, Column(tabs.TabPages[1], 5));
            Assert.Empty(Shown);
        }

        [Fact]
        public void ProfitShowsTheThreeTotalsAndFollowsAPaymentAddedLater()
        {
            Pay(new PublisherMask(), "listPublisher", "txtIncome", "300");
            Pay(new AdvertiserMask(), "listCampains", "txtAmount", "120");
            Pay(new MyWebsitesMask(), "listWebsites", "txtCosts", "30");
            Show(ModuleManager.Modules.Profit);
            // Income 300, costs 120 + 30 = 150, profit 300 − 150 = 150, each followed by EUR.
            Assert.Equal(new[] { "300 EUR", "150 EUR", "150 EUR" }, Totals());

            // Switching to Income and back makes Profit show afresh after the extra 50 of costs:
            // costs become 200 and profit 100.
            Show(ModuleManager.Modules.Income);
            Pay(new MyWebsitesMask(), "listWebsites", "txtCosts", "50");
            Show(ModuleManager.Modules.Profit);
            Assert.Equal(new[] { "300 EUR", "200 EUR", "100 EUR" }, Totals());
            Assert.Empty(Shown);
        }
    }
}
