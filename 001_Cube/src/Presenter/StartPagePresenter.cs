using Cube.Model;
using Cube.View;
using Cube.Modules;
using System;
using System.Data;
using System.Windows.Forms;
using Cube.Data;
using Cube.User;
using Cube.Modules.Email;

namespace Cube.Presenter
{
    /// <summary>
    /// Wires the start page view to its handlers: it lists the running campaigns, opens the
    /// income and costs screens and a mail to the client of the selected income row.
    /// </summary>
    public class StartPagePresenter : Cube.Modules.Presenter
    {
        IStartPageView view;
        StartPageModel model = new StartPageModel();

        public StartPagePresenter(IStartPageView view)
        {
            this.view = view;

            SubscribeToViewEvents();
        }

        /// <summary>
        /// Clears all three buttons on load so none stays enabled until a row is clicked.
        /// </summary>
        private void OnMaskLoad(object sender, EventArgs e)
        {
            FillCostsListView();
            FillIncomeListView();

            view.ContactClientButtonEnabled = false;
            view.GoToIncomeButtonEnabled = false;
            view.GoToCostsButtonEnabled = false;
        }

        /// <summary>
        /// Income clicks are gated by CurrentIncomeID, the ID of the row selected in the income
        /// list.
        /// </summary>
        private void OnListIncomeClick(object sender, EventArgs e)
        {
            // -1 means no row is selected, which disables the buttons again.
            if (view.CurrentIncomeID != -1) {
                view.ContactClientButtonEnabled = true;
                view.GoToIncomeButtonEnabled = true;
            } else {
                view.ContactClientButtonEnabled = false;
                view.GoToIncomeButtonEnabled = false;
            }
        }

        private void OnListCostsClick(object sender, EventArgs e)
        {
            if (view.CurrentCostsID != -1) {
                view.GoToCostsButtonEnabled = true;
            } else {
                view.GoToCostsButtonEnabled = false;
            }
        }

        private void OnGoToCostsClick(object sender, EventArgs e)
        {
            ModuleManager.Instance.ShowWindow(ModuleManager.Modules.Costs);
        }

        private void OnGoToIncomeClick(object sender, EventArgs e)
        {
            ModuleManager.Instance.ShowWindow(ModuleManager.Modules.Income);
        }

        private void OnContactClientClick(object sender, EventArgs e)
        {
            try
            {
                SendEmailMask mask = new SendEmailMask();
                // Sub-item 2 of the selected income row is its Client column.
                string client = view.ListIncome.SelectedItems[0].SubItems[2].Text;

                DataTable dt = new DataTable();
                SQLSelect select = new SQLSelect();
                select.Select("ContactName");
                select.Select("Email");
                select.From("Contacts");
                dt = select.GetDataTable();
                // The contact is matched here rather than in the SQL text; with no match the mask
                // opens with no address preset.
                foreach (DataRow dr in dt.Rows)
                {
                    if (dr["ContactName"].ToString() == client)
                    {
                        mask.SetEmail = dr["Email"].ToString();
                        break;
                    }
                }

                ShowSubMask(mask, view.Mask);
            }
            catch (Exception ex)
            {
                MessageDialog.Error(ex);
            }
        }

        /// <summary>
        /// Called once from the constructor; calling it again would subscribe every handler twice.
        /// </summary>
        private void SubscribeToViewEvents()
        {
            view.MaskLoad += new EventHandler(OnMaskLoad);
            view.GoToIncomeButtonClick += new EventHandler(OnGoToIncomeClick);
            view.GoToCostsButtonClick += new EventHandler(OnGoToCostsClick);
            view.ContactClientClick += new EventHandler(OnContactClientClick);
            view.ListIncomeClick += new EventHandler(OnListIncomeClick);
            view.ListCostsClick += new EventHandler(OnListCostsClick);
        }

        private void FillIncomeListView()
        {
            try
            {
                DataTable dt = new DataTable();
                SQLSelect select = new SQLSelect();
                // The order here sets the list layout: ID is the item text, the next four columns
                // are sub-items, and Running comes last, read only to skip the other campaigns.
                select.Select("ID");
                select.Select("CampaignName");
                select.Select("Client");
                select.Select("Costs");
                select.Select("PayDay");
                select.Select("Running");
                select.From("Publisher");
                dt = select.GetDataTable();
                view.ListIncome.Items.Clear();
                foreach (DataRow dr in dt.Rows)
                {
                    if (dr["Running"].ToString() != "1")
                    {
                        continue;
                    }
                    ListViewItem lvItem = new ListViewItem(dr[0].ToString());
                    for (int i = 1; i < dt.Columns.Count - 1; i++)
                    {
                        lvItem.SubItems.Add(dr[i].ToString());
                    }
                    view.ListIncome.Items.Add(lvItem);
                }
            }
            catch (Exception ex)
            {
                MessageDialog.Error(ex);
            }
        }

        private void FillCostsListView()
        {
            try
            {
                DataTable dt = new DataTable();
                SQLSelect select = new SQLSelect();
                // Same layout rule as the income list; Running is last and not shown.
                select.Select("ID");
                select.Select("Campain");
                select.Select("YourWebsite");
                select.Select("Price");
                select.Select("PayDay");
                select.Select("Running");
                select.From("Advertiser");
                dt = select.GetDataTable();
                view.ListCosts.Items.Clear();
                foreach (DataRow dr in dt.Rows)
                {
                    if (dr["Running"].ToString() != "1")
                    {
                        continue;
                    }
                    ListViewItem lvItem = new ListViewItem(dr[0].ToString());
                    for (int i = 1; i < dt.Columns.Count - 1; i++)
                    {
                        lvItem.SubItems.Add(dr[i].ToString());
                    }
                    view.ListCosts.Items.Add(lvItem);
                }
            }
            catch (Exception ex)
            {
                MessageDialog.Error(ex);
            }
        }
    }
}
