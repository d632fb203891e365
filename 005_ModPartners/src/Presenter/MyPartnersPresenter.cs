/*
 * Drives the partners screen. The constructor subscribes to the view's events, and each handler
 * reads or writes the Partners table through the Cube.Data query builders, then redraws the list
 * with FillMyPartnersListView. Add and edit open AddPartnerMask sub-masks kept in fields, so that
 * the AddNewItem and EditItem callbacks can read the entered model back, save it and dispose the
 * mask. The link check shares the worker, the progress sub-mask and two counters across
 * OnCheckLinksClick and the worker callbacks. Worker_Cancel clears the worker so that late
 * progress reports are ignored.
 */
using System;
using Cube.Modules;
using System.ComponentModel;
using System.Windows;
using System.Windows.Forms;

namespace Mod.Partners.Presenter
{
    public class MyPartnersPresenter : Cube.Modules.Presenter
    {
        #region Variables
        /// <summary>
        /// Set once in the constructor; every handler reads the current selection and the list
        /// through it.
        /// </summary>
        private View.IMyPartnersView view;
        /// <summary>
        /// Kept in a field because AddNewItem reads the entered data from this mask when it raises
        /// AddNew.
        /// </summary>
        private Masks.SubMasks.AddPartnerMask addNewMask;
        /// <summary>
        /// Likewise kept so EditItem can read the changed model from it when it raises Edit.
        /// </summary>
        private Masks.SubMasks.AddPartnerMask editMask;
        private Masks.SubMasks.CheckLinksProgress checkProgress;
        private Model.MyPartnersModel model = new Model.MyPartnersModel();
        /// <summary>
        /// Starts as the number of partner rows and is counted down per progress report, so during
        /// a check it holds the remaining count.
        /// </summary>
        private int intTotalItems;
        /// <summary>
        /// Reset to zero at the start of each check and counted up per progress report.
        /// </summary>
        private int intCheckedItems;
        /// <summary>
        /// Null before the first check and after a cancel; Worker_ProgressChanged tests it to drop
        /// reports.
        /// </summary>
        private CheckLinksWorker worker;
        #endregion

        public MyPartnersPresenter(View.IMyPartnersView view)
        {
            this.view = view;
            // Subscribing here means every handler is live from the view's first MaskLoad on.
            this.SubscribeToViewEvents();
        }
        
        private void OnMaskLoad(object sender, EventArgs e)
        {
            FillMyPartnersListView();

            // Nothing is selected right after a fill, so the per-partner buttons start disabled.
            view.EditButtonEnabled = false;
            view.DeleteButtonEnabled = false;
            view.WebsiteButtonEnabled = false;
            view.EmailButtonEnabled = false;
            view.DetailsButtonEnabled = false;

            return;
        }

        private void OnListPartnersClick(object sender, EventArgs e)
        {
            // A CurrentID of -1 is treated as no selection; both branches switch the same five
            // per-partner buttons together.
            if (view.CurrentID != -1)
            {
                view.EditButtonEnabled = true;
                view.DeleteButtonEnabled = true;
                view.WebsiteButtonEnabled = true;
                view.EmailButtonEnabled = true;
                view.DetailsButtonEnabled = true;
            }
            else
            {
                view.EditButtonEnabled = false;
                view.DeleteButtonEnabled = false;
                view.WebsiteButtonEnabled = false;
                view.EmailButtonEnabled = false;
                view.DetailsButtonEnabled = false;
            }
        }

        private void OnNewButtonClick(object sender, EventArgs e)
        {
            try
            {
                // Only edit and delete are turned off while the add mask is open; the other
                // buttons keep their state.
                view.EditButtonEnabled = false;
                view.DeleteButtonEnabled = false;

                // The constructor argument is true here and false in OnEditButtonClick; this
                // presenter attaches to AddNew here and to Edit there.
                addNewMask = new Masks.SubMasks.AddPartnerMask(true);
                addNewMask.AddNew += AddNewItem;

                Cube.Data.SQLSelect s = new Cube.Data.SQLSelect();
                s.Select("*");
                s.From("Websites");
                System.Data.DataTable dt = new System.Data.DataTable();
                dt = s.GetDataTable();
                // Every Link value of the Websites table becomes a choice for the partner's link
                // target, in table order.
                foreach(System.Data.DataRow dr in dt.Rows)
                {
                    addNewMask.YourWebsite.Items.Add(dr["Link"].ToString());
                }

                // Any failure in the query or the display ends in the error dialog below rather
                // than leaving the handler.
                this.ShowSubMask(addNewMask, view.Mask);
            }
            catch (System.Exception ex)
            {
                Cube.User.MessageDialog.Error(ex);
            }
        }

        private void OnEditButtonClick(object sender, EventArgs e)
        {
            try
            {
                editMask = new Masks.SubMasks.AddPartnerMask(false);
                editMask.Edit += EditItem;

                Cube.Data.SQLSelect s = new Cube.Data.SQLSelect();
                s.Select("*");
                s.From("Partners");
                // The filter uses the selected partner's ID; a CurrentID of -1 matches no row.
                s.Where("ID='" + view.CurrentID.ToString() + "'");

                System.Data.DataTable dt = new System.Data.DataTable();
                dt = s.GetDataTable();
                // With no matching row the mask is still shown below, but with empty fields and no
                // website choices.
                if (dt.Rows.Count > 0)
                {
                    Model.MyPartnersModel mdl = new Model.MyPartnersModel();
                    mdl.Company = dt.Rows[0]["Company"].ToString();
                    mdl.PartnerLink = dt.Rows[0]["PartnerLink"].ToString();
                    mdl.YourLink = dt.Rows[0]["YourLink"].ToString();
                    mdl.Email = dt.Rows[0]["Email"].ToString();
                    // Kept in the model so EditItem can use it as the update filter.
                    mdl.ID = Convert.ToInt32(dt.Rows[0]["ID"]);
                    editMask.SetFields(mdl);

                    Cube.Data.SQLSelect s2 = new Cube.Data.SQLSelect();
                    s2.Select("*");
                    s2.From("Websites");
                    System.Data.DataTable dt2 = new System.Data.DataTable();
                    dt2 = s2.GetDataTable();
                    foreach (System.Data.DataRow dr in dt2.Rows)
                    {
                        editMask.YourWebsite.Items.Add(dr["Link"].ToString());
                    }
                    // Selects the website that matches the stored YourLink; when that link is not
                    // among the Websites rows, IndexOf returns -1 and nothing is selected.
                    editMask.YourWebsite.SelectedIndex = editMask.YourWebsite.Items.IndexOf(dt.Rows[0]["YourLink"].ToString());
                }

                this.ShowSubMask(editMask, view.Mask);
            }
            catch (System.Exception ex)
            {
                Cube.User.MessageDialog.Error(ex);
            }
        }

        private void OnDeleteButtonClick(object sender, EventArgs e)
        {
            try
            {
                // The delete only runs when the question dialog, looked up by a resource key,
                // returns true.
                if (Cube.User.MessageDialog.Question("RES0006") == true)
                {
                    Cube.Data.SQLDelete d = new Cube.Data.SQLDelete();
                    d.Source("Partners");
                    d.Filter("ID", view.CurrentID.ToString());
                    d.Execute();

                    // Refilling afterwards removes the deleted row from the list and clears the
                    // selection.
                    FillMyPartnersListView();
                }
            }
            catch (System.Exception ex)
            {
                Cube.User.MessageDialog.Error(ex);
            }
        }

        private void OnWebsiteClick(object sender, EventArgs e)
        {
            try
            {
                System.Data.DataTable dt = new System.Data.DataTable();
                Cube.Data.SQLSelect s1 = new Cube.Data.SQLSelect();
                s1.Select("PartnerLink");
                s1.Select("ID");
                s1.From("Partners");
                s1.Where("ID = '" + view.CurrentID.ToString() + "'");
                dt = s1.GetDataTable();
                // With no matching row, Rows[0] throws and the catch shows the error.
                string PartnerLink = dt.Rows[0]["PartnerLink"].ToString();
                if (PartnerLink != String.Empty)
                {
                    // Process.Start hands the stored text to the shell, which opens it with its
                    // default handler, for example a browser for an http address.
                    System.Diagnostics.Process.Start(PartnerLink);
                }
            }
            catch (System.Exception ex)
            {
                Cube.User.MessageDialog.Error(ex);
            }
        }

        private void OnEmailClick(object sender, EventArgs e)
        {
            try
            {
                Cube.Modules.Email.SendEmailMask sendEmailMask = new Cube.Modules.Email.SendEmailMask();

                System.Data.DataTable dt = new System.Data.DataTable();
                Cube.Data.SQLSelect s1 = new Cube.Data.SQLSelect();
                s1.Select("Email");
                s1.Select("ID");
                s1.From("Partners");
                s1.Where("ID = '" + view.CurrentID.ToString() + "'");
                // The query only runs for a real selection; with -1 the email mask still opens,
                // with no address filled in.
                if (view.CurrentID != -1)
                {
                    dt = s1.GetDataTable();
                    string Email = dt.Rows[0]["Email"].ToString();
                    // An empty stored email leaves the mask's address as it was.
                    if (Email != String.Empty)
                    {
                        sendEmailMask.SetEmail = Email;
                    }
                }

                this.ShowSubMask(sendEmailMask, view.Mask);
            }
            catch (System.Exception ex)
            {
                Cube.User.MessageDialog.Error(ex);
            }
        }

        private void OnCheckLinksClick(object sender, EventArgs e)
        {
            try
            {
                System.Data.DataTable dt = new System.Data.DataTable();
                Cube.Data.SQLSelect s1 = new Cube.Data.SQLSelect();
                s1.Select("*");
                s1.From("Partners");
                dt = s1.GetDataTable();

                // Both counters are reset per run; Worker_ProgressChanged then counts the total
                // down as the remaining count.
                this.intTotalItems = dt.Rows.Count;
                this.intCheckedItems = 0;

                if (dt.Rows.Count > 0)
                {
                    // set worker and progress
                    worker = new CheckLinksWorker();
                    worker.ProgressChanged += new ProgressChangedEventHandler(Worker_ProgressChanged);
                    worker.JobIsDone += new RunWorkerCompletedEventHandler(Worker_Done);

                    checkProgress = new Masks.SubMasks.CheckLinksProgress();
                    // Starts the bar at 1 and shows the first row's company before the worker has
                    // reported anything.
                    checkProgress.SetProgressValue = 1;
                    checkProgress.TotalWebsites = intTotalItems;
                    checkProgress.CurrentWebsite = dt.Rows[0]["Company"].ToString();
                    // CancelCheck fires when the progress sub-mask is disposed, which routes
                    // closing it to Worker_Cancel.
                    checkProgress.CancelCheck += Worker_Cancel;

                    // The worker receives the whole partner table; the progress sub-mask is shown
                    // right after the start.
                    worker.Start(dt);

                    this.ShowSubMask(checkProgress, view.Mask);
                }
                else
                    Cube.User.MessageDialog.Info("RES0014");
            }
            catch (System.Exception ex)
            {
                Cube.User.MessageDialog.Error(ex);
            }
        }

        private void OnDetailsClick(object sender, EventArgs e)
        {
            try
            {
                Mod.Partners.Masks.SubMasks.DetailsMask detailsMask = new Mod.Partners.Masks.SubMasks.DetailsMask();

                this.ShowSubMask(detailsMask, view.Mask);
            }
            catch(Exception ex)
            {
                Cube.User.MessageDialog.Error(ex);
            }
        }

        #region Check links

        /// <summary>
        /// Each report is treated as one finished partner. The percentage itself comes from the
        /// worker. Reports still queued when the check was cancelled are dropped.
        /// </summary>
        private void Worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (worker == null)
            {
                return;
            }

            // Example: with three partners, the first report leaves remaining 2 and checked 1, and
            // the third leaves remaining 0 and checked 3.
            intTotalItems--;
            intCheckedItems++;

            this.checkProgress.SetProgressValue = e.ProgressPercentage;
            this.checkProgress.RemainingWebsites = intTotalItems;
            this.checkProgress.CheckedWebsites = intCheckedItems;
            // The website name is read from the worker at the moment the report is handled.
            this.checkProgress.CurrentWebsite = worker.CurrentWebsite;
        }

        private void Worker_Done(object sender, RunWorkerCompletedEventArgs e)
        {
            // A cancelled run shows a plain message box and an error shows its full text. Only a
            // run that finished normally sets the bar to 100, refreshes the list and shows the
            // info message.
            if (e.Cancelled == true)
            {
                System.Windows.Forms.MessageBox.Show("The task has been cancelled");
            }
            else if (e.Error != null)
            {
                System.Windows.Forms.MessageBox.Show("Error. Details: " + (e.Error).ToString());
            }
            else
            {
                // Setting exactly 100 also switches the progress label to "Done!"; the refill then
                // shows the LinkFound values as they are now in the table.
                this.checkProgress.SetProgressValue = 100;
                this.FillMyPartnersListView();
                Cube.User.MessageDialog.Info("RES0019");
            }
        }

        private void Worker_Cancel(object sender, EventArgs e)
        {
            // Clearing the field after Cancel makes Worker_ProgressChanged ignore any report still
            // queued.
            worker.Cancel();
            worker = null;
        }

        #endregion

        /// <summary>
        /// Called once from the constructor; a second call would attach every handler again, and
        /// each one would then run twice per event.
        /// </summary>
        private void SubscribeToViewEvents()
        {
            view.MaskLoad += OnMaskLoad;

            view.NewButtonClick += OnNewButtonClick;
            view.EditButtonClick += OnEditButtonClick;
            view.DeleteButtonClick += OnDeleteButtonClick;
            view.ListPartnersClick += OnListPartnersClick;
            view.WebsiteButtonClick += OnWebsiteClick;
            view.EmailButtonClick += OnEmailClick;
            view.CheckLinksButtonClick += OnCheckLinksClick;
            view.DetalisButtonClick += OnDetailsClick;
        }

        private void EditItem(object sender, EventArgs e)
        {
            try
            {
                Model.MyPartnersModel mdl = new Model.MyPartnersModel();
                // The model comes from the open edit mask; its ID, set when the mask was filled,
                // selects the row to update.
                mdl = editMask.GetModel();

                Cube.Data.SQLUpdate s = new Cube.Data.SQLUpdate();
                s.Source("Partners");
                s.SetColumnValue("Company", mdl.Company);
                s.SetColumnValue("PartnerLink", mdl.PartnerLink);
                s.SetColumnValue("YourLink", mdl.YourLink);
                s.SetColumnValue("Email", mdl.Email);
                s.Where("ID", mdl.ID.ToString());
                s.Execute();

                // The mask is disposed once the update has run, which removes it from its parent,
                // before the list is refilled.
                editMask.Dispose();

                FillMyPartnersListView();
            }
            catch (Exception ex)
            {
                Cube.User.MessageDialog.Error(ex);
            }
        }

        private void AddNewItem(object sender, EventArgs e)
        {
            try
            {
                Model.MyPartnersModel mdl = new Model.MyPartnersModel();
                // Only these four columns are set on the new row; ID, LinkFound and NoFollow are
                // not given values here.
                mdl = addNewMask.GetModel();

                Cube.Data.SQLInsert i = new Cube.Data.SQLInsert();
                i.Into("Partners");
                i.SetColumnValue("Company", mdl.Company);
                i.SetColumnValue("PartnerLink", mdl.PartnerLink);
                i.SetColumnValue("YourLink", mdl.YourLink);
                i.SetColumnValue("Email", mdl.Email);
                i.Execute();

                // Disposed only after a successful insert; when the insert throws, the mask stays
                // open and the error dialog is shown.
                addNewMask.Dispose();

                FillMyPartnersListView();
            }
            catch(Exception ex)
            {
                Cube.User.MessageDialog.Error(ex);
            }
        }

        private void FillMyPartnersListView()
        {
            try
            {
                System.Data.DataTable dt = new System.Data.DataTable();
                Cube.Data.SQLSelect s = new Cube.Data.SQLSelect();
                    s.Select("Company");
                    s.Select("PartnerLink");
                    s.Select("YourLink");
                    s.Select("Email");
                    s.Select("ID");
                    s.Select("LinkFound");
                    s.Select("NoFollow");
                    s.From("Partners");
                // The order of the selected columns matters: the loop below copies columns by
                // position, so Company becomes the item text and LinkFound lands at SubItems[5].
                dt = s.GetDataTable();

                // The icons are loaded from disk on the first fill only and kept for the refills. A
                // missing file throws before Items.Clear.
                if (view.ListPartners.SmallImageList == null)
                {
                    System.Windows.Forms.ImageList imageList1 = new System.Windows.Forms.ImageList();
                    System.Drawing.Image img_ok = System.Drawing.Image.FromFile(Cube.User.Paths.GetIconsPath + "yes_16.png");
                    System.Drawing.Image img_warn = System.Drawing.Image.FromFile(Cube.User.Paths.GetIconsPath + "warning_16.png");
                    System.Drawing.Image img_error = System.Drawing.Image.FromFile(Cube.User.Paths.GetIconsPath + "delete_16.png");

                    // The add order fixes the image indices used below: 0 is the ok icon, 1 the
                    // warning icon and 2 the error icon.
                    imageList1.Images.Add(img_ok);
                    imageList1.Images.Add(img_warn);
                    imageList1.Images.Add(img_error);

                    view.ListPartners.SmallImageList = imageList1;
                }

                // The list is rebuilt from scratch on every call, so a previous selection does not
                // survive a refill.
                view.ListPartners.Items.Clear();
                if (dt != null)
                {
                    foreach(System.Data.DataRow dr in dt.Rows)
                    {
                        System.Windows.Forms.ListViewItem lv = new System.Windows.Forms.ListViewItem(dr[0].ToString());
                        // Sub-items 1 to 6 hold PartnerLink, YourLink, Email, ID, LinkFound and
                        // NoFollow as text, in that order.
                        for(int i = 1; i < dt.Columns.Count; i++)
                        {
                            lv.SubItems.Add(dr[i].ToString());
                        }
                        
                        if(dr["LinkFound"] != null)
                        {
                            // The raw LinkFound text is replaced: "0" gives "Not found!" with the
                            // error icon, "1" gives "Ok" with the ok icon and "2" gives "Error!"
                            // with the warning icon. Any other value, such as the empty text of a
                            // database null, keeps the raw text and no icon.
                            if(dr["LinkFound"].ToString() == "0")
                            {
                                lv.SubItems[5].Text = "Not found!";
                                lv.ImageIndex = 2;
                            }
                            else if(dr["LinkFound"].ToString() == "1")
                            {
                                lv.SubItems[5].Text = "Ok";
                                lv.ImageIndex = 0;
                            }
                            else if(dr["LinkFound"].ToString() == "2")
                            {
                                lv.SubItems[5].Text = "Error!";
                                lv.ImageIndex = 1;
                            }
                        }
                        view.ListPartners.Items.Add(lv);
                    }
                }
            }
            catch(Exception ex)
            {
                // Any failure while querying or filling is reported through the error dialog
                // instead of reaching the view event that called the fill.
                Cube.User.MessageDialog.Error(ex);
            }
        }
    }
}
