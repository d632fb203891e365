/*
 * Drives an advertiser campaign screen. It subscribes to the view's events, reads and writes the
 * Advertiser and AdvertiserPayments tables through Cube.Data query builders, and pushes the
 * results back into the view's two list controls and button states. Each campaign row carries a
 * Running code of 0, 1 or 2, which decides the list text and colour and whether payments may be
 * added or changed. New and edit actions open sub-masks whose AddNew or Edit events call back
 * here; the callback saves the mask's model, disposes the mask and reloads the lists. Every
 * payment insert, edit or delete is followed by UpdateCampaignCosts, which rewrites the campaign's
 * Price as the sum of its payment Costs.
 */
namespace Mod.Advertising.Presenter
{
    using Cube.Modules;
    using Cube.User;
    using Mod.Advertising.Masks.SubMasks;
    using Mod.Advertising.Model;
    using Mod.Advertising.View;
    using System;
    using System.Data;
    using System.Windows.Forms;

    /// <summary>
    /// Holds no list data of its own, only the open sub-masks, the filter toggle and a model used
    /// for its table name; every action reads the view's CurrentID (selected campaign, -1 when
    /// none) or CurrentPaymentID at the moment it runs.
    /// </summary>
    public class AdvertiserPresenter : Presenter
    {
        /// <summary>
        /// Kept so AddNewItem can read and dispose the mask that OnNewButtonClick opened; each New
        /// click replaces it.
        /// </summary>
        private AddAdvertiserCampaignMask addNewMask;
        /// <summary>
        /// Filter toggle that starts false, so the first filter click lists only Running = 1
        /// campaigns and the second lists all of them again.
        /// </summary>
        private bool blnFilter;
        /// <summary>
        /// Kept so EditItem can read and dispose the mask that OnEditButtonClick filled.
        /// </summary>
        private AddAdvertiserCampaignMask editMask;
        /// <summary>
        /// Kept so EditPaymentItem can read and dispose the payment mask that
        /// OnEditPaymentButtonClick filled.
        /// </summary>
        private AddAdvertiserPaymentsMask editPaymentMask;
        /// <summary>
        /// Kept so AddNewPaymentItem can read and dispose the payment mask that
        /// OnNewPaymentButtonClick opened.
        /// </summary>
        private AddAdvertiserPaymentsMask addPaymentMask;
        private IAdvertiserView view;
        /// <summary>
        /// Read only for its Table name in CloseCampaign; the handlers that build a model declare
        /// their own local of the same name.
        /// </summary>
        private AdvertiserModel model = new AdvertiserModel();

        /// <summary>
        /// Wires every view event at construction, so an event the view raises before this runs
        /// reaches no handler.
        /// </summary>
        public AdvertiserPresenter(IAdvertiserView view)
        {
            this.view = view;
            this.SubscribeToViewEvents();
        }

        /// <summary>
        /// Reloads the campaign list, then sets the buttons from the current selection. With a
        /// selection, NewPayment is left as it was until a campaign click decides it by Running.
        /// </summary>
        private void OnMaskLoad(object sender, EventArgs e)
        {
            this.FillView();
            if (this.view.CurrentID != -1)
            {
                this.view.EditButtonEnabled = true;
                this.view.DeleteButtonEnabled = true;
                this.view.CloseCampaignButtonEnabled = true;
            }
            else
            {
                this.view.EditButtonEnabled = false;
                this.view.DeleteButtonEnabled = false;
                this.view.CloseCampaignButtonEnabled = false;
                this.view.NewPaymentButtonEnabled = false;
                this.view.EditPaymentButtonEnabled = false;
                this.view.DeletePaymentButtonEnabled = false;
            }
        }

        /// <summary>
        /// Re-reads the selected campaign to decide whether payments may be added: only Running "1"
        /// enables New Payment, and any other code disables it.
        /// </summary>
        private void OnListCampainsClick(object sender, EventArgs e)
        {
            DataTable dt = new DataTable();
            if (this.view.CurrentID != -1)
            {
                this.view.EditButtonEnabled = true;
                this.view.DeleteButtonEnabled = true;
                this.view.CloseCampaignButtonEnabled = true;
                string Running = "";
                Cube.Data.SQLSelect s = new Cube.Data.SQLSelect();
                s.Select("*");
                s.From("Advertiser");
                s.Where("ID='" + this.view.CurrentID.ToString() + "'");
                dt = new DataTable();
                dt = s.GetDataTable();
                // When no row matches CurrentID, New Payment keeps its previous state, but the
                // payment list is still reloaded.
                if (dt.Rows.Count > 0)
                {
                    Running = dt.Rows[0]["Running"].ToString();
                    if (Running == "1")
                    {
                        this.view.NewPaymentButtonEnabled = true;
                    }
                    else
                    {
                        this.view.NewPaymentButtonEnabled = false;
                    }
                }
                // Loads the payments whose CampaignID matches the new selection.
                this.FillPaymentsView();
            }
            else
            {
                this.view.EditButtonEnabled = false;
                this.view.DeleteButtonEnabled = false;
                this.view.CloseCampaignButtonEnabled = false;
                this.view.NewPaymentButtonEnabled = false;
                // With no campaign selected, the payment list is emptied rather than queried.
                this.view.ListPayments.Items.Clear();
            }
            // No payment is selected right after a campaign click, so payment edit and delete
            // start off in both branches.
            this.view.EditPaymentButtonEnabled = false;
            this.view.DeletePaymentButtonEnabled = false;
        }

        /// <summary>
        /// Looks up the campaign by CurrentID, not by the payment, and enables payment edit and
        /// delete only when that campaign is Running "1". For a stopped or closed campaign the
        /// buttons keep whatever state they had.
        /// </summary>
        private void OnListPaymentsClick(object sender, EventArgs e)
        {
            if (this.view.CurrentPaymentID != -1)
            {

                string Running = "";
                Cube.Data.SQLSelect s = new Cube.Data.SQLSelect();
                s.Select("*");
                s.From("Advertiser");
                s.Where("ID='" + this.view.CurrentID.ToString() + "'");
                DataTable dt = new DataTable();
                dt = s.GetDataTable();
                if (dt.Rows.Count > 0)
                {
                    Running = dt.Rows[0]["Running"].ToString();
                    if (Running == "1")
                    {
                        this.view.EditPaymentButtonEnabled = true;
                        this.view.DeletePaymentButtonEnabled = true;
                    }
                }
            }
            else
            {
                this.view.EditPaymentButtonEnabled = false;
                this.view.DeletePaymentButtonEnabled = false;
            }
        }

        /// <summary>
        /// Edit and Delete are turned off while the add mask is open. The mask's AddNew event calls
        /// AddNewItem.
        /// </summary>
        private void OnNewButtonClick(object sender, EventArgs e)
        {
            try
            {
                this.view.EditButtonEnabled = false;
                this.view.DeleteButtonEnabled = false;
                this.addNewMask = new AddAdvertiserCampaignMask(true);
                this.addNewMask.AddNew += new EventHandler(this.AddNewItem);
                this.ShowSubMask(this.addNewMask, this.view.Mask);
                // The website choices are filled from every Websites row's Link after the mask is
                // already shown.
                Cube.Data.SQLSelect s = new Cube.Data.SQLSelect();
                s.Select("*");
                s.From("Websites");
                DataTable dt = new DataTable();
                dt = s.GetDataTable();
                foreach (DataRow d in dt.Rows)
                {
                    this.addNewMask.YourWebsite.Items.Add(d["Link"].ToString());
                }
            }
            catch (Exception ex)
            {
                MessageDialog.Error(ex);
            }
        }

        /// <summary>
        /// Builds an edit mask pre-filled from the selected campaign row. Its Edit event calls
        /// EditItem.
        /// </summary>
        private void OnEditButtonClick(object sender, EventArgs e)
        {
            try
            {
                this.editMask = new AddAdvertiserCampaignMask(false);
                this.editMask.Edit += new EventHandler(this.EditItem);
                Cube.Data.SQLSelect select = new Cube.Data.SQLSelect();
                select.Select("*");
                select.From("Advertiser");
                select.Where("ID='" + this.view.CurrentID.ToString() + "'");
                DataTable campaign = new DataTable();
                campaign = select.GetDataTable();
                // If no row matches CurrentID, the mask is still shown, but its fields are not set
                // and no websites are loaded.
                if (campaign.Rows.Count > 0)
                {
                    AdvertiserModel model = new AdvertiserModel {
                        Campaign = campaign.Rows[0]["Campain"].ToString(),
                        Price = Convert.ToDouble(campaign.Rows[0]["Price"]),
                        CostsModel = campaign.Rows[0]["CostsModel"].ToString(),
                        BannerType = campaign.Rows[0]["BannerType"].ToString(),
                        StartDate = Convert.ToDateTime(campaign.Rows[0]["StartDate"]),
                        EndDate = Convert.ToDateTime(campaign.Rows[0]["EndDate"]),
                        ID = this.view.CurrentID,
                        PayDay = Convert.ToInt32(campaign.Rows[0]["PayDay"]),
                        Running = Convert.ToInt32(campaign.Rows[0]["Running"])
                    };
                    this.editMask.SetFields(model);
                    Cube.Data.SQLSelect s = new Cube.Data.SQLSelect();
                    s.Select("*");
                    s.From("Websites");
                    DataTable dt = new DataTable();
                    dt = s.GetDataTable();
                    foreach (DataRow d in dt.Rows)
                    {
                        this.editMask.YourWebsite.Items.Add(d["Link"].ToString());
                    }
                    // The stored YourWebsite is matched by exact text. For a link not among the
                    // Websites rows, IndexOf gives -1 as the SelectedIndex.
                    this.editMask.YourWebsite.SelectedIndex = this.editMask.YourWebsite.Items.IndexOf(campaign.Rows[0]["YourWebsite"].ToString());
                }
                this.ShowSubMask(this.editMask, this.view.Mask);
            }
            catch (Exception exception)
            {
                MessageDialog.Error(exception);
            }
        }

        private void OnDeleteButtonClick(object sender, EventArgs e)
        {
            try
            {
                // Deletes nothing unless the user confirms the question.
                if (MessageDialog.Question("RES0007"))
                {
                    // Payments go first, by CampaignID, so no AdvertiserPayments row is left
                    // pointing at the campaign removed next.
                    Cube.Data.SQLDelete d = new Cube.Data.SQLDelete();
                    d.Source("AdvertiserPayments");
                    d.Filter("CampaignID", this.view.CurrentID.ToString());
                    d.Execute();
                    Cube.Data.SQLDelete dd = new Cube.Data.SQLDelete();
                    dd.Source("Advertiser");
                    dd.Filter("ID", this.view.CurrentID.ToString());
                    dd.Execute();
                    this.FillView();
                }
            }
            catch (Exception exception)
            {
                MessageDialog.Error(exception);
            }
        }

        /// <summary>
        /// Opens a ReportMask whose Generate event is routed to GenerateReport.
        /// </summary>
        private void OnReportButtonClick(object sender, EventArgs e)
        {
            ReportMask mask = new ReportMask();
            mask.Generate += new EventHandler(this.GenerateReport);
            this.ShowSubMask(mask, this.view.Mask);
        }

        private void OnFilterCampainsClick(object sender, EventArgs e)
        {
            try
            {
                // Flips the toggle before querying, so the state after this click decides the
                // query.
                if (this.blnFilter)
                {
                    this.blnFilter = false;
                }
                else
                {
                    this.blnFilter = true;
                }
                DataTable dt = new DataTable();
                Cube.Data.SQLSelect s = new Cube.Data.SQLSelect();
                s.Select("ID");
                s.Select("Campain");
                s.Select("YourWebsite");
                s.Select("Price");
                s.Select("CostsModel");
                s.Select("BannerType");
                s.Select("Running");
                s.Select("StartDate");
                s.Select("EndDate");
                s.Select("PayDay");
                s.From("Advertiser");
                // When filtering, only Running = 1 rows are loaded. FillView does not read or
                // reset this flag, so a later reload after a save lists all campaigns while the
                // flag stays true.
                if (this.blnFilter)
                {
                    s.Where("Running = 1");
                }
                dt = s.GetDataTable();
                this.FillCustom(dt);
            }
            catch (Exception exception)
            {
                Cube.User.MessageDialog.Error(exception);
            }
        }

        private void OnCloseCampaignClick(object sender, EventArgs e)
        {
            try
            {
                // CloseCampaign asks for confirmation and catches its own errors. The list is
                // reloaded whether or not the user confirmed.
                this.CloseCampaign();
                this.FillView();
            }
            catch (Exception exception)
            {
                Cube.User.MessageDialog.Error(exception);
            }
        }

        private void OnNewPaymentButtonClick(object sender, EventArgs e)
        {
            try
            {
                // CurrentID -1 means no campaign is selected, so an info message is shown and no
                // mask opens.
                if (this.view.CurrentID == -1)
                {
                    Cube.User.MessageDialog.Info("RES0016");
                    return;
                }
                this.addPaymentMask = new AddAdvertiserPaymentsMask(true);
                this.addPaymentMask.AddNew += new EventHandler(this.AddNewPaymentItem);
                this.ShowSubMask(this.addPaymentMask, this.view.Mask);
            }
            catch (Exception exception)
            {
                Cube.User.MessageDialog.Error(exception);
            }
        }

        /// <summary>
        /// Opens the payment edit mask unless the selected campaign is Running "0". A code of 1 or
        /// 2, or a missing campaign row, lets it go on.
        /// </summary>
        private void OnEditPaymentButtonClick(object sender, EventArgs e)
        {
            string Running = "";
            Cube.Data.SQLSelect s = new Cube.Data.SQLSelect();
            s.Select("*");
            s.From("Advertiser");
            s.Where("ID='" + this.view.CurrentID.ToString() + "'");
            DataTable dt = new DataTable();
            dt = s.GetDataTable();
            if (dt.Rows.Count > 0)
            {
                Running = dt.Rows[0]["Running"].ToString();
                if (Running == "0")
                {
                    return;
                }
            }
            this.editPaymentMask = new AddAdvertiserPaymentsMask(false);
            this.editPaymentMask.Edit += new EventHandler(this.EditPaymentItem);
            Cube.Data.SQLSelect ss = new Cube.Data.SQLSelect();
            ss.Select("*");
            ss.From("AdvertiserPayments");
            ss.Where("ID='" + this.view.CurrentPaymentID.ToString() + "'");
            DataTable ddt = new DataTable();
            ddt = ss.GetDataTable();
            // When no payment row matches CurrentPaymentID, the mask is shown with its fields
            // unset.
            if (ddt.Rows.Count > 0)
            {
                // The payment's Costs travel in the model's Price, and its own ID goes in ID, so
                // EditPaymentItem can target the row.
                AdvertiserModel model = new AdvertiserModel();
                model.Month = ddt.Rows[0]["Month"].ToString();
                model.Price = Convert.ToDouble(ddt.Rows[0]["Costs"]);
                model.ID = Convert.ToInt32(ddt.Rows[0]["ID"]);
                this.editPaymentMask.SetFields(model);
            }
            this.ShowSubMask(this.editPaymentMask, this.view.Mask);
        }

        private void OnDeletePaymentButtonClick(object sender, EventArgs e)
        {
            try
            {
                if (MessageDialog.Question("RES0009"))
                {
                    Cube.Data.SQLDelete d = new Cube.Data.SQLDelete();
                    d.Source("AdvertiserPayments");
                    d.Filter("ID", this.view.CurrentPaymentID.ToString());
                    d.Execute();
                    // The row is deleted before the campaign total is recomputed, so the sum
                    // leaves it out. Both lists then reload so the new Price shows.
                    this.UpdateCampaignCosts();
                    this.FillPaymentsView();
                    this.FillView();
                }
            }
            catch (Exception exception)
            {
                MessageDialog.Error(exception);
            }
        }

        /// <summary>
        /// Each view event gets one handler here; calling this a second time would add every
        /// handler again, so each would run twice.
        /// </summary>
        private void SubscribeToViewEvents()
        {
            this.view.MaskLoad += new EventHandler(this.OnMaskLoad);
            this.view.NewButtonClick += new EventHandler(this.OnNewButtonClick);
            this.view.EditButtonClick += new EventHandler(this.OnEditButtonClick);
            this.view.DeleteButtonClick += new EventHandler(this.OnDeleteButtonClick);
            this.view.ReportButtonClick += new EventHandler(this.OnReportButtonClick);
            this.view.FilterButtonClick += new EventHandler(this.OnFilterCampainsClick);
            this.view.CloseCampaignButtonClick += new EventHandler(this.OnCloseCampaignClick);
            this.view.ListCampainsClick += new EventHandler(this.OnListCampainsClick);
            this.view.ListPaymentsClick += new EventHandler(this.OnListPaymentsClick);
            this.view.NewPaymentButtonClick += new EventHandler(this.OnNewPaymentButtonClick);
            this.view.EditPaymentButtonClick += new EventHandler(this.OnEditPaymentButtonClick);
            this.view.DeletePaymentButtonClick += new EventHandler(this.OnDeletePaymentButtonClick);
        }

        /// <summary>
        /// Writes the edit mask's model back to the row with the model's ID. Price is not among the
        /// columns set, so an edit keeps the stored Price, which payment changes recompute.
        /// </summary>
        private void EditItem(object sender, EventArgs e)
        {
            try
            {
                AdvertiserModel model = new AdvertiserModel();
                model = this.editMask.GetModel();
                Cube.Data.SQLUpdate s = new Cube.Data.SQLUpdate();
                s.Source(model.Table);
                s.SetColumnValue("Campain", model.Campaign);
                s.SetColumnValue("YourWebsite", model.YourWebsite);
                s.SetColumnValue("CostsModel", model.CostsModel);
                s.SetColumnValue("BannerType", model.BannerType);
                // Running, the dates and PayDay are sent as text. The dates use DateTime.ToString
                // with the current culture.
                s.SetColumnValue("Running", model.Running.ToString());
                s.SetColumnValue("StartDate", model.StartDate.ToString());
                s.SetColumnValue("EndDate", model.EndDate.ToString());
                s.SetColumnValue("PayDay", model.PayDay.ToString());
                s.Where("ID", model.ID.ToString());
                s.Execute();
                // The mask is disposed only after a successful update. On an exception it stays
                // open and the error is shown.
                this.editMask.Dispose();
                this.FillView();
            }
            catch (Exception ex)
            {
                MessageDialog.Error(ex);
            }
        }

        /// <summary>
        /// Inserts the add mask's model as a new campaign row with the Price entered in the mask.
        /// The first payment change replaces that Price with the sum of payments.
        /// </summary>
        private void AddNewItem(object sender, EventArgs e)
        {
            try
            {
                AdvertiserModel model = new AdvertiserModel();
                model = this.addNewMask.GetModel();
                Cube.Data.SQLInsert s = new Cube.Data.SQLInsert();
                s.Into(model.Table);
                s.SetColumnValue("Campain", model.Campaign);
                s.SetColumnValue("YourWebsite", model.YourWebsite);
                s.SetColumnValue("Price", model.Price.ToString());
                s.SetColumnValue("CostsModel", model.CostsModel);
                s.SetColumnValue("BannerType", model.BannerType);
                s.SetColumnValue("Running", model.Running.ToString());
                s.SetColumnValue("StartDate", model.StartDate.ToString());
                s.SetColumnValue("EndDate", model.EndDate.ToString());
                s.SetColumnValue("PayDay", model.PayDay.ToString());
                // No ID is set here, so the row's ID comes from the database side.
                s.Execute();
                this.addNewMask.Dispose();
                this.FillView();
            }
            catch (Exception ex)
            {
                MessageDialog.Error(ex);
            }
        }

        private void GenerateReport(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Marks the selected campaign closed, and only after the user confirms. Its errors are
        /// shown here instead of reaching the caller.
        /// </summary>
        private void CloseCampaign()
        {
            try
            {
                if (MessageDialog.Question("RES0008"))
                {
                    Cube.Data.SQLUpdate s = new Cube.Data.SQLUpdate();
                    s.Source(this.model.Table);
                    // Closing sets Running to 2, which the list shows as Closed.
                    s.SetColumnValue("Running", "2");
                    s.Where("ID", this.view.CurrentID.ToString());
                    s.Execute();
                }
            }
            catch (Exception exception)
            {
                MessageDialog.Error(exception);
            }
        }

        /// <summary>
        /// Adds a payment to the currently selected campaign, using the mask's Price as Costs.
        /// </summary>
        private void AddNewPaymentItem(object sender, EventArgs e)
        {
            try
            {
                AdvertiserModel model = new AdvertiserModel();
                model = this.addPaymentMask.GetModel();
                Cube.Data.SQLInsert s = new Cube.Data.SQLInsert();
                s.Into("AdvertiserPayments");
                s.SetColumnValue("CampaignID", this.view.CurrentID.ToString());
                s.SetColumnValue("Month", model.Month);
                s.SetColumnValue("Costs", model.Price.ToString());
                // PaymentDate is today's date at midnight, written as text with the current
                // culture's format.
                s.SetColumnValue("PaymentDate", DateTime.Now.Date.ToString());
                s.Execute();
                // Runs after the insert so the new Costs is part of the campaign's Price. The mask
                // is disposed only when both steps succeed.
                this.UpdateCampaignCosts();
                this.addPaymentMask.Dispose();
                this.FillPaymentsView();
                this.FillView();
            }
            catch (Exception ex)
            {
                MessageDialog.Error(ex);
            }
        }

        /// <summary>
        /// Updates Month and Costs of the payment whose ID the mask's model returns, then
        /// recomputes the campaign total.
        /// </summary>
        private void EditPaymentItem(object sender, EventArgs e)
        {
            try
            {
                AdvertiserModel model = new AdvertiserModel();
                model = this.editPaymentMask.GetModel();
                Cube.Data.SQLUpdate s = new Cube.Data.SQLUpdate();
                s.Source("AdvertiserPayments");
                s.SetColumnValue("Month", model.Month);
                s.SetColumnValue("Costs", model.Price.ToString());
                s.Where("ID", model.ID.ToString());
                s.Execute();
                // The total is taken over CurrentID, so the campaign selected when the mask was
                // opened must still be selected.
                this.UpdateCampaignCosts();
                this.editPaymentMask.Dispose();
                this.FillPaymentsView();
                this.FillView();
            }
            catch (Exception ex)
            {
                MessageDialog.Error(ex);
            }
        }

        /// <summary>
        /// Reloads every campaign, ignoring the filter toggle. The column order here is what
        /// FillCustom's SubItems[6] relies on.
        /// </summary>
        private void FillView()
        {
            try
            {
                DataTable dt = new DataTable();
                Cube.Data.SQLSelect s = new Cube.Data.SQLSelect();
                s.Select("ID");
                s.Select("Campain");
                s.Select("YourWebsite");
                s.Select("Price");
                s.Select("CostsModel");
                s.Select("BannerType");
                s.Select("Running");
                s.Select("StartDate");
                s.Select("EndDate");
                s.Select("PayDay");
                s.From("Advertiser");
                dt = s.GetDataTable();
                this.FillCustom(dt);
            }
            catch (Exception exception)
            {
                Cube.User.MessageDialog.Error(exception);
            }
        }

        /// <summary>
        /// Rebuilds the campaign list from a table whose columns come in the same order as
        /// FillView's select. Column 0 is the item text and every later column becomes a subitem.
        /// </summary>
        private void FillCustom(DataTable dt)
        {
            try
            {
                this.view.ListCampains.Items.Clear();
                if (dt.Rows.Count != 0)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        // For a row with ID 5, Campain "Spring" and so on, the item text is "5"
                        // and subitems 1 to 9 hold Campain through PayDay.
                        ListViewItem item = new ListViewItem(dr[0].ToString());
                        for (int i = 1; i < dt.Columns.Count; i++)
                        {
                            item.SubItems.Add(dr[i].ToString());
                        }
                        // A DBNull Running converts to an empty string and matches no branch, so
                        // its item keeps the raw text and default colour.
                        if (dr["Running"] != null)
                        {
                            if (dr["Running"].ToString() == "0")
                            {
                                // SubItems[6] is the Running column (ID, Campain, YourWebsite,
                                // Price, CostsModel, BannerType, Running), so the numeric code is
                                // replaced with a word.
                                item.SubItems[6].Text = "Stopped";
                                item.BackColor = System.Drawing.Color.Beige;
                            }
                            else if (dr["Running"].ToString() == "1")
                            {
                                item.SubItems[6].Text = "Active";
                                item.BackColor = System.Drawing.Color.White;
                            }
                            else if (dr["Running"].ToString() == "2")
                            {
                                item.SubItems[6].Text = "Closed";
                                item.BackColor = System.Drawing.Color.LightBlue;
                            }
                        }
                        this.view.ListCampains.Items.Add(item);
                    }
                }
            }
            catch (Exception exception)
            {
                Cube.User.MessageDialog.Error(exception);
            }
        }

        /// <summary>
        /// Lists the payments of the selected campaign, with payment ID as the item text and
        /// CampaignID, Month, Costs and PaymentDate as subitems.
        /// </summary>
        private void FillPaymentsView()
        {
            try
            {
                DataTable dt = new DataTable();
                Cube.Data.SQLSelect s = new Cube.Data.SQLSelect();
                s.Select("ID");
                s.Select("CampaignID");
                s.Select("Month");
                s.Select("Costs");
                s.Select("PaymentDate");
                s.From("AdvertiserPayments");
                // With CurrentID -1, the query matches no campaign and the list ends up empty.
                s.Where("CampaignID='" + this.view.CurrentID.ToString() + "'");
                dt = s.GetDataTable();
                // The list is cleared only after the query succeeded, so a failed query leaves the
                // old rows shown.
                this.view.ListPayments.Items.Clear();
                if (dt.Rows.Count != 0)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        ListViewItem item = new ListViewItem(dr[0].ToString());
                        for (int i = 1; i < dt.Columns.Count; i++)
                        {
                            item.SubItems.Add(dr[i].ToString());
                        }
                        this.view.ListPayments.Items.Add(item);
                    }
                }
            }
            catch (Exception exception)
            {
                Cube.User.MessageDialog.Error(exception);
            }
        }

        /// <summary>
        /// Sums Costs over every payment of the selected campaign and writes the total into the
        /// campaign's Price. There is no try/catch here, so errors reach the calling handler's
        /// catch.
        /// </summary>
        private void UpdateCampaignCosts()
        {
            double price = 0;
            Cube.Data.SQLSelect s = new Cube.Data.SQLSelect();
            s.Select("*");
            s.From("AdvertiserPayments");
            s.Where("CampaignID='" + this.view.CurrentID.ToString() + "'");
            DataTable dt = s.GetDataTable();
            // With no payments the sum stays 0, so the campaign's Price is set to 0.
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    price += Convert.ToDouble(dr["Costs"]);
                }
            }
            // Price is written as text through double.ToString, which uses the current culture.
            Cube.Data.SQLUpdate u = new Cube.Data.SQLUpdate();
            u.Source("Advertiser");
            u.SetColumnValue("Price", price.ToString());
            u.Where("ID", this.view.CurrentID.ToString());
            u.Execute();
        }
    }
}
