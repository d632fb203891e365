/*
 * Drives the websites screen. It subscribes to the view's events and reads and writes the Websites
 * and WebsitesPayments tables through the SQLSelect, SQLInsert, SQLUpdate and SQLDelete builders.
 * After each change it refills the matching list view. Selecting a website enables the website
 * buttons and reloads the payments filtered by the view's CurrentID; selecting a payment enables
 * payment edit and delete. The add and edit actions open an AddWebsiteMask or AddPaymentsMask in a
 * field and save when that mask raises AddNew or Edit. Exceptions are caught per handler and shown
 * with MessageDialog.Error, except in OnEditPaymentButtonClick.
 */
using System;
using System.Windows.Forms;
using Mod.Websites.View;
using Cube.Modules;
using Cube.Data;
using Cube.Modules.Masks;
using Cube.User;
using Mod.Websites.Masks.SubMasks;
using Mod.Partners.Masks.SubMasks;
using Mod.Websites.Model;

namespace Mod.Websites.Presenter
{
    public class MyWebsitesPresenter : Cube.Modules.Presenter
    {
        /// <summary>
        /// Everything goes through this view, set once in the constructor: CurrentID,
        /// CurrentPaymentID, both list views, the host Mask and every button flag.
        /// </summary>
        private IMyWebsitesView view;
        /// <summary>
        /// Each sub-mask is kept in a field so that the matching save handler calls GetModel on the
        /// instance that raised the event. Opening the mask again replaces the field with a new
        /// instance.
        /// </summary>
        private Mod.Websites.Masks.SubMasks.AddWebsiteMask addNewMask;
        private Mod.Websites.Masks.SubMasks.AddWebsiteMask editMask;
        private Mod.Websites.Masks.SubMasks.AddPaymentsMask addPaymentMask;
        private Mod.Websites.Masks.SubMasks.AddPaymentsMask editPaymentMask;
        private MyWebsitesModel model = new MyWebsitesModel();

        /// <summary>
        /// Handlers are attached here, before the view can raise MaskLoad or any click event.
        /// </summary>
        public MyWebsitesPresenter(IMyWebsitesView view)
        {
            this.view = view;
            SubscribeToViewEvents();
        }
        /// <summary>
        /// Fills both lists, then disables every website and payment button because nothing is
        /// selected yet. The payments query uses whatever CurrentID the view reports at load.
        /// </summary>
        private void OnMaskLoad(object sender, EventArgs e)
        {
            this.FillMyWebsitesListView();
            this.FillPaymentsView();
            this.view.EditButtonEnabled = false;
            this.view.DeleteButtonEnabled = false;
            this.view.WebsiteButtonEnabled = false;
            this.view.DetailsButtonEnabled = false;
            this.view.NewPaymentButtonEnabled = false;
            this.view.EditPaymentButtonEnabled = false;
            this.view.DeletePaymentButtonEnabled = false;

        }
        /// <summary>
        /// CurrentID of -1 means no website row is selected. In that case the website buttons are
        /// turned off and the payments list is cleared without a query. Otherwise the payments of
        /// the selected website are reloaded. Payment edit and delete are always turned off
        /// afterwards, since any earlier payment selection belonged to the previous list.
        /// </summary>
        private void OnListWebsitesClick(object sender, EventArgs e)
        {
            if (this.view.CurrentID != -1)
            {
                this.view.EditButtonEnabled = true;
                this.view.DeleteButtonEnabled = true;
                this.view.WebsiteButtonEnabled = true;
                this.view.DetailsButtonEnabled = true;
                this.view.NewPaymentButtonEnabled = true;
                this.FillPaymentsView();
            }
            else
            {
                this.view.EditButtonEnabled = false;
                this.view.DeleteButtonEnabled = false;
                this.view.WebsiteButtonEnabled = false;
                this.view.DetailsButtonEnabled = false;
                this.view.NewPaymentButtonEnabled = false;
                this.view.ListPayments.Items.Clear();
            }
            this.view.EditPaymentButtonEnabled = false;
            this.view.DeletePaymentButtonEnabled = false;
        }
        /// <summary>
        /// Payment edit and delete are enabled only while CurrentPaymentID is not -1.
        /// </summary>
        private void OnListPaymentsClick(object sender, EventArgs e)
        {
            if (this.view.CurrentPaymentID != -1)
            {
                this.view.EditPaymentButtonEnabled = true;
                this.view.DeletePaymentButtonEnabled = true;
            }
            else
            {
                this.view.EditPaymentButtonEnabled = false;
                this.view.DeletePaymentButtonEnabled = false;
            }
        }
        /// <summary>
        /// Opens a fresh AddWebsiteMask in add mode (true). The actual insert happens later in
        /// AddNewItem, when the mask raises AddNew.
        /// </summary>
        private void OnNewButtonClick(object sender, EventArgs e)
        {
            this.view.EditButtonEnabled = false;
            this.view.DeleteButtonEnabled = false;
            this.addNewMask = new AddWebsiteMask(true);
            this.addNewMask.AddNew += new EventHandler(AddNewItem);
            base.ShowSubMask(this.addNewMask, this.view.Mask);
        }
        /// <summary>
        /// Loads the selected website row by ID and pre-fills an AddWebsiteMask in edit mode
        /// (false). EditItem writes the changes when the mask raises Edit.
        /// </summary>
        private void OnEditButtonClick(object sender, EventArgs e)
        {
            try
            {
                this.editMask = new AddWebsiteMask(false);
                this.editMask.Edit += new EventHandler(EditItem);
                SQLSelect selectStatement = new SQLSelect();
                selectStatement.Select("*");
                selectStatement.From("Websites");
                selectStatement.Where("ID='" + this.view.CurrentID.ToString() + "'");
                System.Data.DataTable dt = new System.Data.DataTable();
                dt = selectStatement.GetDataTable();
                // If no row matches, the mask is still shown, just without its fields set.
                if (dt.Rows.Count > 0)
                {
                    MyWebsitesModel editModel = new MyWebsitesModel();
                    editModel.WebsiteLink = dt.Rows[0]["Link"].ToString();
                    editModel.DomainExpiration = dt.Rows[0]["DomainExpiration"].ToString();
                    editModel.Costs = Convert.ToDouble(dt.Rows[0]["Costs"]);
                    editModel.ID = Convert.ToInt32(dt.Rows[0]["ID"]);
                    editMask.SetFields(editModel);
                }
                base.ShowSubMask(this.editMask, this.view.Mask);
            }
            catch (Exception ex)
            {
                MessageDialog.Error(ex);
            }
        }
        /// <summary>
        /// Runs only after the RES0005 question returns true. Payments with this WebsiteID are
        /// deleted first, then the website row, so no payment is left pointing at a removed
        /// website. Only the websites list is refilled afterwards.
        /// </summary>
        private void OnDeleteButtonClick(object sender, EventArgs e)
        {
            try
            {
                bool retVal = MessageDialog.Question("RES0005");
                if (retVal)
                {
                    SQLDelete deletePayments = new SQLDelete();
                    deletePayments.Source("WebsitesPayments");
                    deletePayments.Filter("WebsiteID", this.view.CurrentID.ToString());
                    deletePayments.Execute();
                    SQLDelete deleteStatement = new SQLDelete();
                    deleteStatement.Source("Websites");
                    deleteStatement.Filter("ID", this.view.CurrentID.ToString());
                    deleteStatement.Execute();
                    FillMyWebsitesListView();
                }
            }
            catch (Exception ex)
            {
                MessageDialog.Error(ex);
            }
        }
        /// <summary>
        /// Reads Link for the current website and passes it to Process.Start; an empty link does
        /// nothing. If no row matches, Rows[0] throws and the error is shown.
        /// </summary>
        private void OnWebsiteClick(object sender, EventArgs e)
        {
            try
            {
                System.Data.DataTable dt = new System.Data.DataTable();
                SQLSelect websiteStatement = new SQLSelect();
                websiteStatement.Select("*");
                websiteStatement.From("Websites");
                websiteStatement.Where("ID = '" + this.view.CurrentID.ToString() + "'");
                dt = websiteStatement.GetDataTable();
                string link = dt.Rows[0]["Link"].ToString();
                if (link != string.Empty)
                {
                    System.Diagnostics.Process.Start(link);
                }
            }
            catch (Exception ex)
            {
                MessageDialog.Error(ex);
            }
        }
        /// <summary>
        /// Shows a new DetailsMask on the view's Mask. No website ID is passed to it.
        /// </summary>
        private void OnDetailsClick(object sender, EventArgs e)
        {
            try
            {
                DetailsMask mask = new DetailsMask();
                base.ShowSubMask(mask, this.view.Mask);
            }
            catch (Exception ex)
            {
                MessageDialog.Error(ex);
            }
        }
        /// <summary>
        /// Shows the RES0017 info message and returns when no website is selected; otherwise it
        /// opens a payment add mask.
        /// </summary>
        private void OnNewPaymentButtonClick(object sender, EventArgs e)
        {
            try
            {
                if (this.view.CurrentID == -1)
                {
                    MessageDialog.Info("RES0017");
                    return;
                }
                else
                {
                    this.addPaymentMask = new AddPaymentsMask(true);
                    // AddNewPaymentItem reads CurrentID at save time, so the payment is attached
                    // to whichever website is selected when the mask raises AddNew.
                    this.addPaymentMask.AddNew += AddNewPaymentItem;
                    base.ShowSubMask(this.addPaymentMask, this.view.Mask);
                }
            }
            catch (Exception ex)
            {
                MessageDialog.Error(ex);
            }
        }
        /// <summary>
        /// Pre-fills an AddPaymentsMask in edit mode from the selected payment row. This handler
        /// has no try/catch of its own, so a failing query or conversion leaves the method.
        /// </summary>
        private void OnEditPaymentButtonClick(object sender, EventArgs e)
        {
            this.editPaymentMask = new AddPaymentsMask(false);
            this.editPaymentMask.Edit += EditPaymentItem;
            SQLSelect selectStatement = new SQLSelect();
            selectStatement.Select("*");
            selectStatement.From("WebsitesPayments");
            selectStatement.Where("ID='" + this.view.CurrentPaymentID.ToString() + "'");
            System.Data.DataTable dt = new System.Data.DataTable();
            dt = selectStatement.GetDataTable();
            if (dt.Rows.Count > 0)
            {
                MyWebsitesModel editModel = new MyWebsitesModel();
                editModel.PaymentDescription = dt.Rows[0]["Description"].ToString();
                // PayedUntil is copied only when it is not empty; otherwise the model property
                // stays null.
                if (dt.Rows[0]["PayedUntil"].ToString() != string.Empty)
                {
                    editModel.PayedUntil = dt.Rows[0]["PayedUntil"].ToString();
                }
                // The payment amount goes into Costs, and EditPaymentItem reads it back from
                // Costs.
                editModel.Costs = Convert.ToDouble(dt.Rows[0]["Costs"]);
                editModel.PayedFor = dt.Rows[0]["PayedFor"].ToString();
                // The ID is taken from CurrentPaymentID, the same value the query filtered on.
                // EditPaymentItem uses it as its WHERE key.
                editModel.ID = this.view.CurrentPaymentID;
                editPaymentMask.SetFields(editModel);
            }
            this.ShowSubMask(this.editPaymentMask, this.view.Mask);
        }
        /// <summary>
        /// Deletes the selected payment after the RES0009 question returns true, then reloads only
        /// the payments list.
        /// </summary>
        private void OnDeletePaymentButtonClick(object sender, EventArgs e)
        {
            try
            {
                bool result = MessageDialog.Question("RES0009");
                if (result)
                {
                    SQLDelete deleteStatement = new SQLDelete();
                    deleteStatement.Source("WebsitesPayments");
                    deleteStatement.Filter("ID", this.view.CurrentPaymentID.ToString());
                    deleteStatement.Execute();
                    FillPaymentsView();
                }
            }
            catch (Exception ex)
            {
                MessageDialog.Error(ex);
            }
        }
        /// <summary>
        /// Called once from the constructor. A second call would attach every handler again and run
        /// each one twice per event.
        /// </summary>
        private void SubscribeToViewEvents()
        {
            this.view.MaskLoad += new EventHandler(OnMaskLoad);
            this.view.NewButtonClick += new EventHandler(OnNewButtonClick);
            this.view.EditButtonClick += new EventHandler(OnEditButtonClick);
            this.view.DeleteButtonClick += new EventHandler(OnDeleteButtonClick);
            this.view.WebsiteButtonClick += new EventHandler(OnWebsiteClick);
            this.view.DetalisButtonClick += new EventHandler(OnDetailsClick);
            this.view.ListWebsitesClick += new EventHandler(OnListWebsitesClick);
            this.view.ListPaymentsClick += new EventHandler(OnListPaymentsClick);
            this.view.NewPaymentButtonClick += new EventHandler(OnNewPaymentButtonClick);
            this.view.EditPaymentButtonClick += new EventHandler(OnEditPaymentButtonClick);
            this.view.DeletePaymentButtonClick += new EventHandler(OnDeletePaymentButtonClick);
        }
        /// <summary>
        /// Handles the edit mask's Edit event. It writes Link, DomainExpiration and Costs to the
        /// Websites row whose ID the mask's model carries. Costs is sent as double.ToString(), so
        /// its decimal separator follows the current culture.
        /// </summary>
        private void EditItem(object sender, EventArgs e)
        {
            try
            {
                MyWebsitesModel editModel = new MyWebsitesModel();
                editModel = editMask.GetModel();
                SQLUpdate updateStatment = new SQLUpdate();
                updateStatment.Source("Websites");
                updateStatment.SetColumnValue("Link", editModel.WebsiteLink);
                updateStatment.SetColumnValue("DomainExpiration", editModel.DomainExpiration);
                updateStatment.SetColumnValue("Costs", editModel.Costs.ToString());
                updateStatment.Where("ID", editModel.ID.ToString());
                updateStatment.Execute();
                // Dispose and the list refresh run only after Execute succeeds. If the update
                // throws, both are skipped and the error is shown.
                editMask.Dispose();
                FillMyWebsitesListView();
            }
            catch (Exception ex)
            {
                MessageDialog.Error(ex);
            }
        }
        /// <summary>
        /// Handles the add mask's AddNew event. It inserts Link, DomainExpiration and Costs into
        /// Websites without setting an ID column, then disposes the mask and refills the websites
        /// list.
        /// </summary>
        private void AddNewItem(object sender, EventArgs e)
        {
            try
            {
                MyWebsitesModel model = new MyWebsitesModel();
                model = addNewMask.GetModel();
                SQLInsert insertStatement = new SQLInsert();
                insertStatement.Into("Websites");
                insertStatement.SetColumnValue("Link", model.WebsiteLink);
                insertStatement.SetColumnValue("DomainExpiration", model.DomainExpiration);
                insertStatement.SetColumnValue("Costs", model.Costs.ToString());
                insertStatement.Execute();
                addNewMask.Dispose();
                FillMyWebsitesListView();
            }
            catch (Exception ex)
            {
                MessageDialog.Error(ex);
            }
        }
        /// <summary>
        /// Inserts a WebsitesPayments row tied to the website selected at save time. PaymentDate is
        /// today's date with a zero time part, as text in the current culture's format. Costs comes
        /// from the model's Costs property.
        /// </summary>
        private void AddNewPaymentItem(object sender, EventArgs e)
        {
            try
            {
                MyWebsitesModel model = new MyWebsitesModel();
                model = addPaymentMask.GetModel();
                SQLInsert insertStatement = new SQLInsert();
                insertStatement.Into("WebsitesPayments");
                insertStatement.SetColumnValue("WebsiteID", this.view.CurrentID.ToString());
                insertStatement.SetColumnValue("Description", model.PaymentDescription);
                insertStatement.SetColumnValue("PayedUntil", model.PayedUntil);
                insertStatement.SetColumnValue("PayedFor", model.PayedFor);
                insertStatement.SetColumnValue("Costs", model.Costs.ToString());
                insertStatement.SetColumnValue("PaymentDate", DateTime.Now.Date.ToString());
                insertStatement.Execute();
                // If Execute throws, the mask is not disposed and the payments list is not
                // refreshed.
                addPaymentMask.Dispose();
                FillPaymentsView();
            }
            catch (Exception ex)
            {
                MessageDialog.Error(ex);
            }
        }
        /// <summary>
        /// Updates the payment row whose ID is in the returned model. It depends on GetModel
        /// returning the ID that OnEditPaymentButtonClick passed to SetFields.
        /// </summary>
        private void EditPaymentItem(object sender, EventArgs e)
        {
            try
            {
                MyWebsitesModel model = new MyWebsitesModel();
                model = this.editPaymentMask.GetModel();
                SQLUpdate updateStatement = new SQLUpdate();
                updateStatement.Source("WebsitesPayments");
                updateStatement.SetColumnValue("Description", model.PaymentDescription);
                updateStatement.SetColumnValue("PayedUntil", model.PayedUntil);
                updateStatement.SetColumnValue("PayedFor", model.PayedFor);
                updateStatement.SetColumnValue("Costs", model.Costs.ToString());
                updateStatement.Where("ID", model.ID.ToString());
                updateStatement.Execute();
                editPaymentMask.Dispose();
                FillPaymentsView();
            }
            catch (Exception ex)
            {
                MessageDialog.Error(ex);
            }
        }
        /// <summary>
        /// Reloads all websites. The list is cleared before the null check, so a null table leaves
        /// it empty. For example, a row (3, link, expiry, 12.5) becomes item "3" with sub-items
        /// link, expiry and 12.5.
        /// </summary>
        private void FillMyWebsitesListView()
        {
            try
            {
                System.Data.DataTable dt = new System.Data.DataTable();
                SQLSelect selectStatement = new SQLSelect();
                selectStatement.Select("ID");
                selectStatement.Select("Link");
                selectStatement.Select("DomainExpiration");
                selectStatement.Select("Costs");
                selectStatement.From("Websites");
                dt = selectStatement.GetDataTable();
                this.view.ListWebsites.Items.Clear();
                if (dt == null)
                {
                    return;
                }
                else
                {
                    foreach (System.Data.DataRow dr in dt.Rows)
                    {
                        ListViewItem item = new ListViewItem(dr[0].ToString());
                        // Starts at column 1 because column 0 (ID) is already the item text. The
                        // sub-item order follows the order of the Select calls above.
                        for (int intCounter = 1; intCounter < dt.Columns.Count; intCounter++)
                        {
                            item.SubItems.Add(dr[intCounter].ToString());
                        }
                        this.view.ListWebsites.Items.Add(item);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageDialog.Error(ex);
            }
        }
        /// <summary>
        /// Reloads the payments whose WebsiteID equals the view's CurrentID. ID becomes the item
        /// text, and Description, PayedUntil, Costs, PaymentDate and PayedFor follow as sub-items
        /// in that order.
        /// </summary>
        private void FillPaymentsView()
        {
            try
            {
                System.Data.DataTable dt = new System.Data.DataTable();
                SQLSelect selectstatement = new SQLSelect();
                selectstatement.Select("ID");
                selectstatement.Select("Description");
                selectstatement.Select("PayedUntil");
                selectstatement.Select("Costs");
                selectstatement.Select("PaymentDate");
                selectstatement.Select("PayedFor");
                selectstatement.From("WebsitesPayments");
                selectstatement.Where("WebsiteID='" + this.view.CurrentID.ToString() + "'");
                dt = selectstatement.GetDataTable();
                this.view.ListPayments.Items.Clear();
                // An empty result returns with the list already cleared. This check reads Rows
                // directly, so a null table would throw and be reported by the catch.
                if (dt.Rows.Count == 0)
                {
                    return;
                }
                else
                {
                    foreach (System.Data.DataRow dr in dt.Rows)
                    {
                        ListViewItem item = new ListViewItem(dr[0].ToString());
                        for (int intCounter = 1; intCounter < dt.Columns.Count; intCounter++)
                        {
                            item.SubItems.Add(dr[intCounter].ToString());
                        }
                        this.view.ListPayments.Items.Add(item);
                    }

                }
            }
            catch (Exception ex)
            {
                MessageDialog.Error(ex);
            }
        }
    }
}
