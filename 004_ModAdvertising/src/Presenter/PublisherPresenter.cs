/*
 * Runs the publisher campaigns mask: it lists the Publisher table, shows the payments of the
 * selected campaign, and opens sub masks that add or edit campaigns and payments. The view's
 * CurrentID (campaign) and CurrentPaymentID are the shared selection state, with -1 meaning
 * nothing is selected. Handlers re-read the database instead of caching rows. Ad units in the
 * AdUnits table are marked unavailable when a campaign takes them and available again when it is
 * edited, closed or deleted. Every payment change recomputes the campaign's Costs column as the
 * sum of its payments' Income and then reloads the lists.
 */
using Cube.Data;
using Cube.User;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Mod.Advertising.Masks.SubMasks;
using Mod.Advertising.Model;
using Mod.Advertising.View;

namespace Mod.Advertising.Presenter
{
    public class PublisherPresenter : Cube.Modules.Presenter
    {
        private IPublisherView view;
        /// <summary>
        /// Only its Table property is read, in CloseCampaign, to name the table whose Running
        /// column is set.
        /// </summary>
        PublisherModel model = new PublisherModel();
        /// <summary>
        /// The four masks are kept in fields because the AddNew and Edit handlers read the
        /// submitted model from the same instance that was opened, and then dispose of it.
        /// </summary>
        private AddPublisherCampaignMask addNewMask;
        private AddPublisherCampaignMask editMask;
        private AddPublisherPaymentsMask addPaymentMask;
        private AddPublisherPaymentsMask editPaymentMask;
        /// <summary>
        /// Starts false and flips on each filter click, so the first click shows only running
        /// campaigns.
        /// </summary>
        private bool blnFilter;

        public PublisherPresenter(IPublisherView view)
        {
            this.view = view;
            // All view events are wired here once, when the presenter is built.
            SubscribeToViewEvents();
        }

        void OnMaskLoad(object sender, EventArgs e)
        {
            // The list is refilled before the buttons are set. A selection only enables the
            // campaign buttons; the payment buttons keep their state unless nothing is selected.
            FillView();

            if (view.CurrentID != -1)
            {
                view.EditButtonEnabled = true;
                view.DeleteButtonEnabled = true;
                view.CloseCampaignButtonEnabled = true;
            }
            else
            {
                // With no campaign selected, every button that acts on a campaign or payment is
                // disabled.
                view.EditButtonEnabled = false;
                view.DeleteButtonEnabled = false;
                view.CloseCampaignButtonEnabled = false;
                view.NewPaymentButtonEnabled = false;
                view.EditPaymentButtonEnabled = false;
                view.DeletePaymentButtonEnabled = false;
            }
        }

        //A publisher has been clicked, lets see if it's active or closed
        void OnListPublisherClick(object sender, EventArgs e)
        {
            //Check if something has been selected
            if (view.CurrentID != -1)
            {
                // Edit, delete and close are enabled for any selection. New payment depends on the
                // campaign's Running value, which is read fresh from the database.
                view.EditButtonEnabled = true;
                view.DeleteButtonEnabled = true;
                view.CloseCampaignButtonEnabled = true;

                string strRunning;

                SQLSelect sm = new SQLSelect();
                sm.Select("*");
                sm.From("Publisher");
                // CurrentID is wrapped in quotes, so ID is compared with a string literal; every
                // ID lookup in this presenter follows the same pattern.
                sm.Where("ID='" + view.CurrentID.ToString() + "'");

                DataTable dtRunning = new DataTable();
                dtRunning = sm.GetDataTable();
                if (dtRunning.Rows.Count > 0)
                {
                    strRunning = dtRunning.Rows[0]["Running"].ToString();

                    // Running is compared as text: "1" (active) enables new payments, and "0", "2"
                    // or any other value disables them. If no row matches, the button keeps its
                    // previous state.
                    if (strRunning == "1")
                    {
                        view.NewPaymentButtonEnabled = true;
                    }
                    else
                    {
                        view.NewPaymentButtonEnabled = false;
                    }
                }
                // Loads the payments of the newly selected campaign, replacing the previous
                // campaign's list.
                FillPaymentsView();
            }
            else
            {
                view.EditButtonEnabled = false;
                view.DeleteButtonEnabled = false;
                view.CloseCampaignButtonEnabled = false;
                view.NewPaymentButtonEnabled = false;
                // Clearing here keeps the payments of a deselected campaign from staying visible.
                view.ListPayments.Items.Clear();
            }

            // Payment edit and delete are disabled on every campaign click, because the payments
            // list has just been reloaded or cleared and no payment is selected any more.
            view.EditPaymentButtonEnabled = false;
            view.DeletePaymentButtonEnabled = false;
        }

        //A publisher payment has been clicked, let's see if it's active and which one we clicked
        void OnListPaymentsClick(object sender, EventArgs e)
        {
            //Check if something has been selected
            if (view.CurrentPaymentID != -1)
            {
                // Looks up the parent campaign, not the payment. Editing or deleting a payment is
                // enabled only while the campaign's Running is "1"; for any other value the
                // buttons keep the disabled state set by the last campaign click.
                string strRunning;

                SQLSelect sm = new SQLSelect();
                sm.Select("*");
                sm.From("Publisher");
                sm.Where("ID='" + view.CurrentID.ToString() + "'");

                DataTable dtRunning = new DataTable();
                dtRunning = sm.GetDataTable();
                if (dtRunning.Rows.Count > 0)
                {
                    strRunning = dtRunning.Rows[0]["Running"].ToString();
                    if (strRunning == "1")
                    {
                        view.EditPaymentButtonEnabled = true;
                        view.DeletePaymentButtonEnabled = true;
                    }
                }
            }
            else
            {
                view.EditPaymentButtonEnabled = false;
                view.DeletePaymentButtonEnabled = false;
            }
        }

        void OnNewButtonClick(object sender, EventArgs e)
        {
            try
            {
                this.view.EditButtonEnabled = false;
                this.view.DeleteButtonEnabled = false;

                // The mask is built with true here and with false in OnEditButtonClick. Its AddNew
                // event leads to AddNewItem, which reads this same instance.
                this.addNewMask = new AddPublisherCampaignMask(true);
                this.addNewMask.AddNew += new EventHandler(AddNewItem);

                //Fill the combo box with the list of websites and campaigns
                SQLSelect sl = new SQLSelect();
                sl.Select("*");
                sl.From("Websites");

                DataTable l = new DataTable();
                l = sl.GetDataTable();

                // If there are no websites, the ad unit and contact lists are skipped entirely,
                // yet the mask still opens with those lists empty.
                if (l.Rows.Count > 0)
                {
                    foreach (DataRow rowItem in l.Rows)
                    {
                        this.addNewMask.Websites.Items.Add(rowItem["Link"].ToString());
                    }

                    SQLSelect p = new SQLSelect();
                    p.Select("ID");
                    p.Select("UnitName");
                    p.Select("Price");
                    p.From("AdUnits");
                    // Only units with Available 'True' are offered. Each becomes a row with the ID
                    // as item text and UnitName and Price as sub-items. AddNewItem later splits
                    // pm.AdUnits on commas and treats each part as an ID from this table.
                    p.Where("Available='True'");

                    DataTable d = new DataTable();
                    d = p.GetDataTable();

                    if (d.Rows.Count > 0)
                    {
                        foreach (DataRow rowItem in d.Rows)
                        {
                            ListViewItem item = new ListViewItem(rowItem[0].ToString());
                            for (int a = 1; a < d.Columns.Count; a++)
                            {
                                item.SubItems.Add(rowItem[a].ToString());
                            }

                            this.addNewMask.AdUnits.Items.Add(item);
                        }
                    }
                    else
                    {
                        // When websites exist but no unit is free, the message is shown and the
                        // method returns before ShowSubMask, so no campaign can be added.
                        MessageDialog.Info("RES0018");
                        return;
                    }

                    SQLSelect sk = new SQLSelect();
                    sk.Select("*");
                    sk.From("Contacts");
                    DataTable k = new DataTable();
                    k = sk.GetDataTable();
                    if (k.Rows.Count > 0)
                    {
                        foreach (DataRow rowItem in k.Rows)
                        {
                            this.addNewMask.Clients.Items.Add(rowItem["ContactName"].ToString());
                        }
                    }
                }

                ShowSubMask(this.addNewMask, this.view.Mask);
            }
            catch (Exception ex)
            {
                MessageDialog.Error(ex);
            }
        }

        void OnEditButtonClick(object sender, EventArgs e)
        {
            try
            {
                // The mask is built with false and wired to Edit, so submitting it runs EditItem
                // against this same instance.
                this.editMask = new AddPublisherCampaignMask(false);
                this.editMask.Edit += new EventHandler(EditItem);

                SQLSelect cmd = new SQLSelect();
                cmd.Select("*");
                cmd.From("Publisher");
                cmd.Where("ID='" + view.CurrentID.ToString() + "'");

                DataTable dt = new DataTable();
                dt = cmd.GetDataTable();

                if (dt.Rows.Count > 0)
                {
                    PublisherModel pm = new PublisherModel();
                    pm.Campaign = dt.Rows[0]["CampaignName"].ToString();
                    pm.CampaignType = dt.Rows[0]["CampaignType"].ToString();
                    pm.Costs = Convert.ToDouble(dt.Rows[0]["Costs"]);
                    pm.Client = dt.Rows[0]["Client"].ToString();
                    pm.StartDate = Convert.ToDateTime(dt.Rows[0]["StartDate"]);
                    pm.EndDate = Convert.ToDateTime(dt.Rows[0]["EndDate"]);
                    pm.PayDay = Convert.ToInt32(dt.Rows[0]["PayDay"]);
                    // The ID comes from the view's selection, not from the row.
                    pm.ID = view.CurrentID;

                    //Fill the fields
                    this.editMask.SetFields(pm);

                    //Fill the combo box with the list of websites and campaigns
                    SQLSelect ssql = new SQLSelect();
                    ssql.Select("*");
                    ssql.From("Websites");

                    DataTable udt = new DataTable();
                    udt = ssql.GetDataTable();

                    foreach (DataRow rowItem in udt.Rows)
                    {
                        this.editMask.Websites.Items.Add(rowItem["Link"].ToString());
                    }

                    // Selects the stored website by its text. If the stored value is not among the
                    // items, IndexOf gives -1 and nothing is selected.
                    this.editMask.YourWebsite.SelectedIndex = this.editMask.YourWebsite.Items.IndexOf(dt.Rows[0]["YourWebsite"].ToString());

                    string Units = dt.Rows[0]["AdUnits"].ToString();

                    SQLSelect ssql2 = new SQLSelect();
                    ssql2.Select("*");
                    ssql2.From("AdUnits");
                    // The AdUnits column holds comma-separated IDs. Each ID is wrapped in quotes,
                    // with embedded quotes doubled, for the IN list: "3,7" becomes '3', '7'.
                    // Spaces after commas stay inside the quotes.
                    String SQLUnits = "'" + Units.Replace("'", "''").Replace(",", "', '") + "'";
                    ssql2.Where("Available='True' OR ID in (" + SQLUnits + ")");

                    DataTable udt2 = new DataTable();
                    udt2 = ssql2.GetDataTable();

                    // udt2 only decides whether any unit exists at all; the rows shown come from
                    // the next query.
                    if (udt2.Rows.Count > 0)
                    {
                        SQLSelect ssql3 = new SQLSelect();
                        ssql3.Select("ID");
                        ssql3.Select("UnitName");
                        ssql3.Select("Price");
                        ssql3.From("AdUnits");
                        // Only units whose AssignedCampID equals this campaign's ID are listed,
                        // and each is pre-checked, so free units do not appear in the edit list.
                        ssql3.Where("AssignedCampID='" + pm.ID + "'");

                        DataTable udt3 = new DataTable();
                        udt3 = ssql3.GetDataTable();

                        //Add them to the list within the submask
                        foreach (DataRow rowItem in udt3.Rows)
                        {
                            ListViewItem item = new ListViewItem(rowItem[0].ToString());
                            for (int a = 1; a < udt3.Columns.Count; a++)
                            {
                                item.SubItems.Add(rowItem[a].ToString());
                                item.Checked = true;
                            }

                            this.editMask.AdUnits.Items.Add(item);
                        }
                    }
                }

                SQLSelect sk = new SQLSelect();
                sk.Select("*");
                sk.From("Contacts");
                DataTable k = new DataTable();
                k = sk.GetDataTable();
                if (k.Rows.Count > 0)
                {
                    foreach (DataRow rowItem in k.Rows)
                    {
                        this.editMask.Clients.Items.Add(rowItem["ContactName"].ToString());
                    }
                }
                // dt.Rows[0] is read outside the row-count check. If the campaign no longer
                // exists, this throws and the catch reports it instead of opening the mask.
                this.editMask.Clients.SelectedIndex = this.editMask.Clients.Items.IndexOf(dt.Rows[0]["Client"].ToString());

                ShowSubMask(this.editMask, this.view.Mask);
            }
            catch (Exception ex)
            {
                MessageDialog.Error(ex);
            }
        }

        void OnDeleteButtonClick(object sender, EventArgs e)
        {
            try
            {
                // This is the first of two confirmations; CloseCampaign asks its own question
                // next.
                bool Confirm = MessageDialog.Question("RES0007");

                if (Confirm)
                {
                    //Close them up and make the adunits available then delete
                    if (!CloseCampaign())
                    {
                        // If the second question is declined or the close fails, nothing is
                        // deleted and the list is not refreshed.
                        return;
                    }

                    // Payments are removed before the campaign row. If the campaign delete throws,
                    // the payments stay deleted and the campaign remains, already closed.
                    SQLDelete d = new SQLDelete();
                    d.Source("PublisherPayments");
                    d.Filter("CampaignID", view.CurrentID.ToString());
                    d.Execute();
                    SQLDelete sm = new SQLDelete();
                    sm.Source("Publisher");
                    sm.Filter("ID", view.CurrentID.ToString());
                    sm.Execute();

                    // Only the campaign list is reloaded; the payments list keeps its items.
                    FillView();
                }
            }
            catch (Exception ex)
            {
                MessageDialog.Error(ex);
            }
        }

        void OnFilterButtonClick(object sender, EventArgs e)
        {
            try
            {
                //Retrieve data either only for running campaigns or all of them
                if (blnFilter)
                {
                    blnFilter = false;
                }
                else 
                {
                    blnFilter = true;
                }

                DataTable dt = new DataTable();

                SQLSelect sm = new SQLSelect();
                sm.Select("ID");
                sm.Select("CampaignName");
                sm.Select("CampaignType");
                sm.Select("YourWebsite");
                sm.Select("Costs");
                sm.Select("Running");
                sm.Select("Client");
                sm.Select("StartDate");
                sm.Select("EndDate");
                sm.Select("PayDay");
                sm.Select("AdUnits");
                // Columns are requested in the same order as in FillView, because FillCustom reads
                // the status from sub-item 5.
                sm.From("Publisher");

                if (blnFilter)
                {
                    // Compares Running to the number 1, unlike the quoted comparisons elsewhere.
                    // Stopped ("0") and closed ("2") campaigns are hidden.
                    sm.Where("Running = 1");
                }

                dt = sm.GetDataTable();
                // FillView ignores blnFilter. After an add, edit or payment change, the refresh
                // shows all campaigns while the flag keeps its value, and the next click flips it
                // from there.
                FillCustom(dt);
            }
            catch (Exception ex)
            {
                MessageDialog.Error(ex);
            }
        }

        /// <summary>
        /// The list is refreshed even when the close question is declined.
        /// </summary>
        void OnCloseCampaignButtonClick(object sender, EventArgs e)
        {
            //Close them up and make them available
            CloseCampaign();
            //Refresh
            FillView();
        }

        void OnNewPaymentButtonClick(object sender, EventArgs e)
        {
            try
            {
                //Get the current id
                if (view.CurrentID == -1) 
                { 
                    // Stops here when no campaign is selected, because the new payment is stored
                    // under CurrentID.
                    MessageDialog.Info("RES0016");
                    return;
                }

                this.addPaymentMask = new AddPublisherPaymentsMask(true);
                this.addPaymentMask.AddNew += new EventHandler(AddNewPaymentItem);

                // Submitting the mask runs AddNewPaymentItem.
                ShowSubMask(this.addPaymentMask, this.view.Mask);
            }
            catch (Exception ex)
            {
                MessageDialog.Error(ex);
            }
        }

        void OnEditPaymentButtonClick(object sender, EventArgs e)
        {
            string strRunning;
            SQLSelect cm = new SQLSelect();
            cm.Select("*");
            cm.From("Publisher");
            cm.Where("ID='" + view.CurrentID.ToString() + "'");

            DataTable dtRunning = new DataTable();
            dtRunning = cm.GetDataTable();
            if (dtRunning.Rows.Count > 0)
            {
                strRunning = dtRunning.Rows[0]["Running"].ToString();
                // Editing is refused only for a stopped campaign ("0"). A closed campaign ("2") or
                // a missing row still opens the mask.
                if (strRunning == "0")
                {
                    return;
                }
            }

            this.editPaymentMask = new AddPublisherPaymentsMask(false);
            this.editPaymentMask.Edit += new EventHandler(EditPaymentItem);

            SQLSelect cmd = new SQLSelect();
            cmd.Select("*");
            cmd.From("PublisherPayments");
            cmd.Where("ID='" + view.CurrentPaymentID.ToString() + "'");

            DataTable dt = new DataTable();
            dt = cmd.GetDataTable();
            if (dt.Rows.Count > 0)
            {
                PublisherModel pm = new PublisherModel();
                pm.Month = dt.Rows[0]["Month"].ToString();
                // Income is copied as text into Price, and EditPaymentItem writes Price back to
                // Income.
                pm.Price = dt.Rows[0]["Income"].ToString();
                // This ID is the payment's ID, not the campaign's; EditPaymentItem uses pm.ID to
                // pick the row to update.
                pm.ID = Convert.ToInt32(dt.Rows[0]["ID"]);

                //Fill the fields
                this.editPaymentMask.SetFields(pm);
            }

            // The mask opens even when the payment row was not found, with its fields left unset.
            ShowSubMask(this.editPaymentMask, this.view.Mask);
        }

        void OnDeletePaymentButtonClick(object sender, EventArgs e)
        {
            try
            {
                bool Confirm = MessageDialog.Question("RES0009");

                if (Confirm)
                {
                    SQLDelete sm = new SQLDelete();
                    sm.Source("PublisherPayments");
                    sm.Filter("ID", view.CurrentPaymentID.ToString());
                    // The payment is removed by its own ID. CurrentID still names the campaign,
                    // which UpdateCampaignIncome needs next.
                    sm.Execute();

                    // Costs is recomputed from the remaining payments before both lists reload, so
                    // the campaign list shows the new total.
                    UpdateCampaignIncome();
                    FillPaymentsView();
                    FillView();
                }
            }
            catch (Exception ex)
            {
                MessageDialog.Error(ex);
            }
        }

        /// <summary>
        /// Each view event maps to one handler, and every handler reads the view's current
        /// selection at the moment it runs.
        /// </summary>
        private void SubscribeToViewEvents()
        {
            view.MaskLoad += OnMaskLoad;
            view.NewButtonClick += OnNewButtonClick;
            view.EditButtonClick += OnEditButtonClick;
            view.DeleteButtonClick += OnDeleteButtonClick;
            view.CloseCampaignButtonClick += OnCloseCampaignButtonClick;
            view.FilterButtonClick += OnFilterButtonClick;
            view.ListPublisherClick += OnListPublisherClick;
            view.ListPaymentsClick += OnListPaymentsClick;
            view.NewPaymentButtonClick += OnNewPaymentButtonClick;
            view.EditPaymentButtonClick += OnEditPaymentButtonClick;
            view.DeletePaymentButtonClick += OnDeletePaymentButtonClick;
        }

        /// <summary>
        /// Saves the edit mask to the campaign row and, when the campaign is not stopped, frees its
        /// units and marks the submitted ones as unavailable.
        /// </summary>
        private void EditItem(object sender, EventArgs e)
        {
            try
            {
                // The new model is replaced at once by the mask's, so only the mask's values are
                // used.
                PublisherModel pm = new PublisherModel();
                pm = editMask.GetModel();

                // Costs and Running are not written here. Costs is kept by UpdateCampaignIncome,
                // and Running is set by AddNewItem and CloseCampaign.
                SQLUpdate cmd = new SQLUpdate();
                cmd.Source(pm.Table);
                cmd.SetColumnValue("CampaignName", pm.Campaign);
                cmd.SetColumnValue("CampaignType", pm.CampaignType);
                cmd.SetColumnValue("YourWebsite", pm.YourWebsite);
                cmd.SetColumnValue("Client", pm.Client);
                cmd.SetColumnValue("StartDate", pm.StartDate.ToString());
                cmd.SetColumnValue("EndDate", pm.EndDate.ToString());
                cmd.SetColumnValue("PayDay", pm.PayDay.ToString());
                cmd.SetColumnValue("AdUnits", pm.AdUnits);
                cmd.Where("ID", pm.ID.ToString());
                cmd.Execute();

                SQLSelect pdt = new SQLSelect();
                pdt.Select("*");
                pdt.From(pm.Table);
                // A row here means the campaign is stopped ("0"). For a stopped campaign, its
                // units are neither freed nor reassigned.
                pdt.Where("Running='0' AND ID='" + pm.ID.ToString() + "'");

                DataTable dt = pdt.GetDataTable();

                // The units of a running campaign are freed first, so that those unchecked in the
                // edit stay available and the checked ones are taken again below.
                if (dt.Rows.Count == 0)
                {
                    SQLUpdate free = new SQLUpdate();
                    free.Source("AdUnits");
                    free.SetColumnValue("Available", "True");
                    free.Where("AssignedCampID", pm.ID.ToString());
                    free.Execute();
                }

                if (dt.Rows.Count == 0 && pm.AdUnits != null)
                {
                    //Reassign the ad units!
                    string[] Units = pm.AdUnits.Split(',');
                    // pm.AdUnits holds comma-separated unit IDs. An empty entry, such as the one a
                    // trailing comma leaves in "4,9,", is skipped.
                    foreach (var Unit in Units)
                    {
                        if (Unit != string.Empty)
                        {
                            //Mark the ad units as assigned
                            SQLUpdate d = new SQLUpdate();
                            d.Source("AdUnits");
                            // Only Available is set; AssignedCampID keeps whatever value the unit
                            // already had.
                            d.SetColumnValue("Available", "False");
                            d.Where("ID", Unit);
                            d.Execute();
                        }
                    }
                }
                // The mask is disposed only after every update has succeeded; if an exception
                // occurs, it stays open and the error is shown.
                editMask.Dispose();
                FillView();
            }
            catch (Exception ex)
            {
                MessageDialog.Error(ex);
            }
        }

        private void AddNewItem(object sender, EventArgs e)
        {
            try
            {
                PublisherModel pm = new PublisherModel();
                pm = addNewMask.GetModel();

                SQLInsert cmd = new SQLInsert();
                cmd.Into(pm.Table);
                cmd.SetColumnValue("CampaignName", pm.Campaign);
                cmd.SetColumnValue("CampaignType", pm.CampaignType);
                cmd.SetColumnValue("YourWebsite", pm.YourWebsite);
                cmd.SetColumnValue("Costs", pm.Costs.ToString());
                cmd.SetColumnValue("Client", pm.Client);
                cmd.SetColumnValue("StartDate", pm.StartDate.ToString());
                cmd.SetColumnValue("EndDate", pm.EndDate.ToString());
                cmd.SetColumnValue("PayDay", pm.PayDay.ToString());
                cmd.SetColumnValue("AdUnits", pm.AdUnits);
                // A new campaign always starts as "1", which FillCustom shows as Active.
                cmd.SetColumnValue("Running", "1");
                cmd.Execute();

                //Select the id of the campaign you just added
                SQLSelect ssql = new SQLSelect();
                // The new row's ID is taken as the highest ID in the table, which relies on IDs
                // growing with each insert. MAX returns a single row, so Rows[0] exists.
                ssql.Select("MAX(ID) as Maximum");
                ssql.From(pm.Table);

                DataTable udt = new DataTable();
                udt = ssql.GetDataTable();
                string MaxID = udt.Rows[0]["Maximum"].ToString();

                //Assign the ad units and make them unavailable in the system
                if (pm.AdUnits != null)
                {
                    // For "5,8", two updates run, each marking the unit unavailable and assigning
                    // it to the new campaign's ID. With a null AdUnits, no unit is touched.
                    string[] Units = pm.AdUnits.Split(',');
                    foreach (var Unit in Units)
                    {
                        if (Unit != string.Empty)
                        {
                            //Mark the ad units as assigned
                            SQLUpdate d = new SQLUpdate();
                            d.Source("AdUnits");
                            d.SetColumnValue("Available", "False");
                            d.SetColumnValue("AssignedCampID", MaxID);
                            d.Where("ID", Unit);
                            d.Execute();
                        }
                    }
                }
                
                // The mask is disposed only after the insert and the unit updates succeed; then
                // the list reloads to show the new campaign.
                addNewMask.Dispose();
                FillView();
            }
            catch (Exception ex)
            {
                MessageDialog.Error(ex);
            }
        }

        /// <summary>
        /// Asks for confirmation, frees every unit listed in the campaign's AdUnits column, then
        /// sets Running to 0. Returns false when the close is declined or fails.
        /// </summary>
        private bool CloseCampaign()
        {
            // Units are released by the IDs stored in the campaign's AdUnits column, not by
            // AssignedCampID, and AssignedCampID is left unchanged.
            try
            {
                bool Confirm = MessageDialog.Question("RES0008");

                if (Confirm)
                {
                    string AssignedAdUnits = string.Empty;
                    SQLSelect pm = new SQLSelect();
                    pm.Select("*");
                    pm.From("Publisher");
                    pm.Where("ID='" + view.CurrentID.ToString() + "'");

                    DataTable pd = new DataTable();
                    pd = pm.GetDataTable();

                    if (pd.Rows.Count > 0)
                    {
                        AssignedAdUnits = pd.Rows[0]["AdUnits"].ToString();
                    }

                    // If no row matched, AssignedAdUnits stays empty, Split returns a single empty
                    // entry, and only the Running update runs.
                    string[] Units = AssignedAdUnits.Split(',');
                    foreach (var Unit in Units)
                    {
                        if (Unit != string.Empty)
                        {
                            SQLUpdate d = new SQLUpdate();
                            d.Source("AdUnits");
                            d.SetColumnValue("Available", "True");
                            d.Where("ID", Unit);
                            d.Execute();
                        }
                    }

                    // Running becomes "0", which FillCustom shows as Stopped and which
                    // OnEditPaymentButtonClick treats as a reason to refuse payment edits.
                    SQLUpdate cmd = new SQLUpdate();
                    cmd.Source(model.Table);
                    cmd.SetColumnValue("Running", "0");
                    cmd.Where("ID", view.CurrentID.ToString());
                    cmd.Execute();
                }
                return Confirm;
            }
            catch (Exception ex)
            {
                MessageDialog.Error(ex);
                return false;
            }
        }

        private void AddNewPaymentItem(object sender, EventArgs e)
        {
            try
            {
                PublisherModel pm = new PublisherModel();
                pm = addPaymentMask.GetModel();

                SQLInsert cmd = new SQLInsert();
                cmd.Into("PublisherPayments");
                // The payment is filed under the campaign that is selected when the mask is
                // submitted.
                cmd.SetColumnValue("CampaignID", view.CurrentID.ToString());
                cmd.SetColumnValue("Month", pm.Month);
                cmd.SetColumnValue("Income", pm.Price);
                // Only the date part of the current time is stored, as text in the current
                // culture's format.
                cmd.SetColumnValue("PaymentDate", DateTime.Now.Date.ToString());
                cmd.Execute();

                // This runs after the insert, so the new payment is included in the total.
                UpdateCampaignIncome();

                addPaymentMask.Dispose();
                // Payments reload first, then the campaign list, so the new payment and the new
                // Costs total both appear.
                FillPaymentsView();
                FillView();
            }
            catch (Exception ex)
            {
                MessageDialog.Error(ex);
            }
        }

        private void EditPaymentItem(object sender, EventArgs e)
        {
            try
            {
                PublisherModel pm = new PublisherModel();
                pm = editPaymentMask.GetModel();

                // Only Month and Income change; CampaignID and PaymentDate keep their stored
                // values.
                SQLUpdate cmd = new SQLUpdate();
                cmd.Source("PublisherPayments");
                cmd.SetColumnValue("Month", pm.Month);
                cmd.SetColumnValue("Income", pm.Price);
                cmd.Where("ID", pm.ID.ToString());
                cmd.Execute();

                // Recomputes the total for the campaign currently selected in the view.
                UpdateCampaignIncome();

                editPaymentMask.Dispose();
                FillPaymentsView();
                FillView();
            }
            catch (Exception ex)
            {
                MessageDialog.Error(ex);
            }
        }

        private void FillView()
        {
            try
            {
                DataTable dt = new DataTable();

                // Reads all campaigns with no Where, whatever the filter state. The column order
                // matters to FillCustom.
                SQLSelect sm = new SQLSelect();
                sm.Select("ID");
                sm.Select("CampaignName");
                sm.Select("CampaignType");
                sm.Select("YourWebsite");
                sm.Select("Costs");
                sm.Select("Running");
                sm.Select("Client");
                sm.Select("StartDate");
                sm.Select("EndDate");
                sm.Select("PayDay");
                sm.Select("AdUnits");
                sm.From("Publisher");

                dt = sm.GetDataTable();
                FillCustom(dt);
            }
            catch (Exception ex)
            {
                MessageDialog.Error(ex);
            }
        }

        private void FillCustom(DataTable dt)
        {
            try
            {
                // The list is cleared before the empty check, so an empty table leaves it empty.
                view.ListPublisher.Items.Clear();
                if (dt.Rows.Count == 0)
                {
                    return;
                }

                foreach (DataRow rowItem in dt.Rows)
                {
                    ListViewItem item = new ListViewItem(rowItem[0].ToString());
                    for (int i = 1; i < dt.Columns.Count; i++)
                    {
                        item.SubItems.Add(rowItem[i].ToString());
                    }

                    // An empty cell gives DBNull rather than null. Its text is then "", no branch
                    // matches, and the raw value stays in the column.
                    if (rowItem["Running"] != null)
                    {
                        if (rowItem["Running"].ToString() == "0")
                        {
                            // SubItems[0] is the item text (ID), so index 5 is the sixth selected
                            // column, Running: ID, CampaignName, CampaignType, YourWebsite, Costs,
                            // Running. The status code is replaced by a word and the row is
                            // coloured.
                            item.SubItems[5].Text = "Stopped";
                            item.BackColor = Color.Beige;
                        }
                        else if (rowItem["Running"].ToString() == "1")
                        {
                            item.SubItems[5].Text = "Active";
                            item.BackColor = Color.White;
                        }
                        else if (rowItem["Running"].ToString() == "2")
                        {
                            item.SubItems[5].Text = "Closed";
                            item.BackColor = Color.LightBlue;
                        }
                    }
                    view.ListPublisher.Items.Add(item);
                }
            }
            catch (Exception ex)
            {
                MessageDialog.Error(ex);
            }
        }

        private void FillPaymentsView()
        {
            try
            {
                DataTable dt = new DataTable();

                SQLSelect sm = new SQLSelect();
                sm.Select("ID");
                sm.Select("CampaignID");
                sm.Select("Month");
                sm.Select("Income");
                sm.Select("PaymentDate");
                sm.From("PublisherPayments");
                sm.Where("CampaignID='" + view.CurrentID.ToString() + "'");

                dt = sm.GetDataTable();

                // The list is cleared only after the query returns, so if the query throws, the
                // previous payments stay visible.
                view.ListPayments.Items.Clear();

                if (dt.Rows.Count == 0)
                {
                    return;
                }

                foreach (DataRow rowItem in dt.Rows)
                {
                    ListViewItem item = new ListViewItem(rowItem[0].ToString());
                    for (int i = 1; i < dt.Columns.Count; i++)
                    {
                        item.SubItems.Add(rowItem[i].ToString());
                    }
                    view.ListPayments.Items.Add(item);
                }
            }
            catch (Exception ex)
            {
                MessageDialog.Error(ex);
            }
        }

        /// <summary>
        /// Sums Income over every payment of the selected campaign and writes the total to that
        /// campaign's Costs column. For example, payments of 100 and 250.5 give "350.5", and no
        /// payments give "0".
        /// </summary>
        private void UpdateCampaignIncome()
        {
            double TotalIncome = 0d;

            SQLSelect cmd = new SQLSelect();
            cmd.Select("*");
            cmd.From("PublisherPayments");
            cmd.Where("CampaignID='" + view.CurrentID.ToString() + "'");

            // This method has no try/catch, so errors reach the catch of the handler that called
            // it.
            DataTable dt = cmd.GetDataTable();

            if (dt.Rows.Count > 0)
            {
                foreach (DataRow rowItem in dt.Rows)
                {
                    TotalIncome += Convert.ToDouble(rowItem["Income"]);
                }
            }

            SQLUpdate sm = new SQLUpdate();
            sm.Source("Publisher");
            // The total is written as text in the current culture's number format.
            sm.SetColumnValue("Costs", TotalIncome.ToString());
            sm.Where("ID", view.CurrentID.ToString());
            sm.Execute();
        }
    }
}
