/*
 * Runs the ad-unit list. It subscribes to the view's events, reads the AdUnits table into the
 * list, and opens an AddUnit sub mask to add or edit a unit. When that mask raises AddNew or Edit,
 * the presenter reads the mask's model, writes it with an insert or update, disposes the mask and
 * refills the list. The edit and delete buttons follow the view's CurrentID, where -1 means no row
 * is selected, and every refill turns them off. Handlers that touch the database catch exceptions
 * and show them with MessageDialog.Error instead of letting them escape.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Cube.Data;
using Cube.Modules;
using Cube.User;
using Mod.Advertising.View;
using Mod.Advertising.Model;
using Mod.Advertising.Masks.SubMasks;


namespace Mod.Advertising.Presenter
{
    public class ManageAdUnitsPresenter : Cube.Modules.Presenter
    {
        /// <summary>
        /// Set once in the constructor; every handler reads the selected ID from it and writes
        /// button states and list rows to it.
        /// </summary>
        private IManageAdUnitsView view;
        /// <summary>
        /// Each click on New or Edit replaces the stored mask with a fresh one; AddNewItem and
        /// EditItem read the model back from it and then dispose it.
        /// </summary>
        private AddUnit addNewMask;
        private AddUnit editMask;
        /// <summary>
        /// Replaced in OnEditButtonClick by the row being edited and handed to the edit mask;
        /// AddNewItem and EditItem use their own local models instead.
        /// </summary>
        private AdUnitsModel model = new AdUnitsModel();

        public ManageAdUnitsPresenter(IManageAdUnitsView view)
        {
            this.view = view;	
		    // The handlers are attached here, so the presenter has to exist before the view raises
		    // MaskLoad or any click.
		    SubscribeToViewEvents();
            

        }

        #region EventHandler
        private void OnMaskLoad(object sender, EventArgs e)
        {
            this.FillView();

            // FillView has just turned both buttons off, so they come back on only if the view
            // still reports a selected row.
            if (this.view.CurrentID != -1)
            {
                this.view.EditButtonEnabled = true;
                this.view.DeleteButtonEnabled = true;
            }
            else
            {
                this.view.EditButtonEnabled = false;
                this.view.DeleteButtonEnabled = false;
            }
        }

        private void OnAdUnitsClick(object sender, EventArgs e)
        {
            // Follows the same rule as OnMaskLoad: a click that leaves no row selected (-1)
            // disables edit and delete.
            if (this.view.CurrentID != -1)
            {
                this.view.EditButtonEnabled = true;
                this.view.DeleteButtonEnabled = true;
            }
            else
            {
                this.view.EditButtonEnabled = false;
                this.view.DeleteButtonEnabled = false;
            }
        }

        private void OnNewButtonClick(object sender, EventArgs e)
        {
            try
            {
                // Edit and delete stay off while the add mask is open, until a later list click
                // sets them again.
                this.view.EditButtonEnabled = false;
                this.view.DeleteButtonEnabled = false;
                this.addNewMask = new AddUnit(true);
                // Only AddNew is subscribed, so saving this mask reaches AddNewItem and nothing
                // else.
                this.addNewMask.AddNew += new EventHandler(this.AddNewItem);

                SQLSelect sql = new SQLSelect();
                sql.Select("*");
                sql.From("Websites");

                DataTable dt = new DataTable();
                dt = sql.GetDataTable();

                // Fills the mask's website list with the Link column of each Websites row, in the
                // order the table returns them.
                foreach (DataRow dr in dt.Rows)
                {
                    this.addNewMask.Websites.Items.Add(dr["Link"].ToString());
                }

                this.ShowSubMask(this.addNewMask, this.view.Mask);
            }
            catch (Exception ex)
            {
                MessageDialog.Error(ex);
            }
        }

        private void OnEditButtonClick(object sender, EventArgs e)
        {
            try
            {
                this.editMask = new AddUnit(false);
                // Only Edit is subscribed, so saving this mask reaches EditItem.
                this.editMask.Edit += new EventHandler(this.EditItem);

                SQLSelect sql;
                sql = new SQLSelect();
                sql.Select("*");
                sql.From("AdUnits");
                // The ID is compared as quoted text, and only the first matching row is read
                // below.
                sql.Where("ID='" + this.view.CurrentID.ToString() + "'");

                DataTable dt = new DataTable();
                dt = sql.GetDataTable();

                // If no row matches, the mask still opens, with no fields set and no websites
                // listed.
                if (dt.Rows.Count > 0)
                {
                    this.model = new AdUnitsModel();

                    this.model.UnitName = dt.Rows[0]["UnitName"].ToString();
                    this.model.UnitSize = dt.Rows[0]["AdSize"].ToString();
                    // A null Price cannot be converted to double, so the call throws and ends in
                    // the catch below, and the mask is not shown.
                    this.model.Price = Convert.ToDouble(dt.Rows[0]["Price"]);
                    this.model.Comments = dt.Rows[0]["Comments"].ToString();
                    // The ID is taken from the view's selection rather than from the row.
                    this.model.ID = this.view.CurrentID;

                    this.editMask.SetFields(this.model);

                    SQLSelect sqlSelect;
                    sqlSelect = new SQLSelect();
                    sqlSelect.Select("*");
                    sqlSelect.From("Websites");

                    DataTable dtable = new DataTable();
                    dtable = sqlSelect.GetDataTable();

                    foreach (DataRow dr in dtable.Rows)
                    {
                        this.editMask.Websites.Items.Add(dr["Link"].ToString());
                    }

                    // Selects the stored website by its exact text. If that site is no longer in
                    // Websites, IndexOf returns -1, and the combo box is left with no selection.
                    this.editMask.Websites.SelectedIndex = this.editMask.Websites.Items.IndexOf(dt.Rows[0]["Website"].ToString());
                }

                this.ShowSubMask(this.editMask, this.view.Mask);
            }
            catch (Exception ex)
            {
                MessageDialog.Error(ex);
            }
        }

        private void OnDeleteButtonClick(object sender, EventArgs e)
        {
            try
            {
                SQLSelect sql = new SQLSelect();
                sql.Select("*");
                sql.From("AdUnits");
                // Only a unit whose Available column is 'True' can be deleted; a unit that is
                // missing or unavailable gets the RES0003 notice instead.
                sql.Where("ID='" + this.view.CurrentID.ToString() + "' AND Available='True'");

                DataTable dt = new DataTable();
                dt = sql.GetDataTable();

                if (dt.Rows.Count == 0)
                {
                    MessageDialog.Info("RES0003");
                }
                else
                {
                    // The delete runs only after the user confirms, and it filters on the selected
                    // ID alone.
                    bool answer = MessageDialog.Question("RES0002");
                    if (answer == true)
                    {
                        SQLDelete sqlDelete = new SQLDelete();
                        sqlDelete.Source("AdUnits");
                        sqlDelete.Filter("ID", this.view.CurrentID.ToString());
                        sqlDelete.Execute();

                        // The refill also turns edit and delete off, since the removed row was the
                        // selection.
                        this.FillView();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageDialog.Error(ex);
            }
        }

        private void OnRefreshButtonClick(object sender, EventArgs e)
        {
            this.FillView();
        }

        private void AddNewItem(object sender, EventArgs e)
        {
            try
            {
                AdUnitsModel model = new AdUnitsModel();
                // The mask's model supplies the target table through Table as well as every column
                // value written below.
                model = this.addNewMask.GetModel();

                SQLInsert sql = new SQLInsert();
                sql.Into(model.Table);
                sql.SetColumnValue("UnitName", model.UnitName);
                sql.SetColumnValue("AdSize", model.UnitSize);
                sql.SetColumnValue("Price", model.Price.ToString());
                sql.SetColumnValue("Website", model.Website);
                sql.SetColumnValue("Comments", model.Comments);
                // A new unit always starts as available, which makes it deletable later and shows
                // it white in the list.
                sql.SetColumnValue("Available", "True");
                sql.Execute();

                // The mask is disposed only after a successful insert; when an exception is
                // thrown, it is not disposed.
                this.addNewMask.Dispose();

                this.FillView();
            }
            catch (Exception ex)
            {
                MessageDialog.Error(ex);
            }
        }

        private void EditItem(object sender, EventArgs e)
        {
            try
            {
                AdUnitsModel model = new AdUnitsModel();
                model = this.editMask.GetModel();

                SQLUpdate sql = new SQLUpdate();
                sql.Source(model.Table);
                sql.SetColumnValue("UnitName", model.UnitName);
                sql.SetColumnValue("AdSize", model.UnitSize);
                sql.SetColumnValue("Price", model.Price.ToString());
                sql.SetColumnValue("Website", model.Website);
                sql.SetColumnValue("Comments", model.Comments);
                // Available is not among the updated columns, so an edit leaves it unchanged.
                sql.Where("ID", model.ID.ToString());
                sql.Execute();

                // As in AddNewItem, the mask is disposed only when the update does not throw.
                this.editMask.Dispose();

                this.FillView();
            }
            catch (Exception ex)
            {
                MessageDialog.Error(ex);
            }
        }
        #endregion

        #region Members
        /// <summary>
        /// Attaches each view event to its handler. Subscribing twice would run every handler
        /// twice, so this is called only once, from the constructor.
        /// </summary>
        private void SubscribeToViewEvents()
        {
            this.view.MaskLoad += new EventHandler(this.OnMaskLoad);
            this.view.NewButtonClick += new EventHandler(this.OnNewButtonClick);
            this.view.EditButtonClick += new EventHandler(this.OnEditButtonClick);
            this.view.DeleteButtonClick += new EventHandler(this.OnDeleteButtonClick);
            this.view.RefreshButtonClick += new EventHandler(this.OnRefreshButtonClick);
            this.view.ListAdUnitsClick += new EventHandler(this.OnAdUnitsClick);
        }

        /// <summary>
        /// Fills the view with a datatable from the database
        /// </summary>
        private void FillView()
        {
            try
            {
                DataTable dt = new DataTable();

                SQLSelect sqlSelect = new SQLSelect();
                // FillCustom depends on this column order: ID becomes the item text, and UnitName
                // through Comments become its subitems, in this sequence.
                sqlSelect.Select("ID");
                sqlSelect.Select("UnitName");
                sqlSelect.Select("AdSize");
                sqlSelect.Select("Price");
                sqlSelect.Select("Website");
                sqlSelect.Select("Available");
                sqlSelect.Select("Comments");
                sqlSelect.From("AdUnits");

                dt = sqlSelect.GetDataTable();

                this.FillCustom(dt);
                // The refilled list has no selection, so edit and delete wait for the next click.
                this.view.EditButtonEnabled = false;
                this.view.DeleteButtonEnabled = false;
            }
            catch (Exception ex)
            {
                MessageDialog.Error(ex);
            }
        }

        /// <summary>
        /// Fills the custom items with a datatable from the database
        /// </summary>
        private void FillCustom(DataTable dt)
        {
            try
            {
                // The list is cleared before the empty check, so an empty table leaves an empty
                // list rather than stale rows.
                view.ListAdUnits.Items.Clear();
                if (dt.Rows.Count == 0)
                {
                    return;
                }

                foreach (DataRow dr in dt.Rows)
                {
                    ListViewItem li;
                    // Column 0 is the item's text; each later column is added as a subitem, so the
                    // list columns must match the select order.
                    li = new ListViewItem(dr[0].ToString());
                    for (int i = 1; i < dt.Columns.Count; i++)
                    {
                        li.SubItems.Add(dr[i].ToString());
                    }
                    // Available is compared as text: 'True' rows are white, 'False' rows light
                    // gray, and any other value, such as the empty text of a DBNull cell, keeps
                    // the default colour.
                    if (dr["Available"] != null)
                    {
                        if (dr["Available"].ToString() == "True")
                        {
                            li.BackColor = Color.White;
                        }
                        else if (dr["Available"].ToString() == "False")
                        {
                            li.BackColor = Color.LightGray;
                        }
                    }
                    view.ListAdUnits.Items.Add(li);
                }
            }
            catch (Exception ex)
            {
                MessageDialog.Error(ex);
            }
        }
        #endregion
    }
}
