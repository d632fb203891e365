/*
 * Runs the contacts screen. The constructor subscribes to the view's events, and the handlers
 * answer them by querying and changing the Contacts table, refilling the view's list and opening
 * sub-masks over the view's Mask. Adding and editing happen in two steps. First the button handler
 * opens an AddContactMask and keeps it in a field. When that mask raises AddNew or Edit, the
 * matching handler reads its model, writes the row, disposes the mask and reloads the list.
 * Database work and mask opening are wrapped in try/catch blocks that report through
 * MessageDialog.Error.
 */
namespace Mod.Partners.Presenter {
    using System;
    using System.Data;
    using System.Windows.Forms;
    using Mod.Partners.Masks.SubMasks;
    using Mod.Partners.Model;
    using Mod.Partners.View;
    using Cube.Modules;
    using Cube.Modules.Email;
    using Cube.Data;
    using Cube.User;

    public class MyContactsPresenter: Presenter {
        IMyContactsView view;
        /// <summary>
        /// Kept so AddNewItem and EditItem can call GetModel on the mask that raised the event;
        /// each New or Edit click replaces it with a fresh mask.
        /// </summary>
        AddContactMask addNewMask;
        AddContactMask editMask;
        MyContactsModel model = new MyContactsModel();

        public MyContactsPresenter(IMyContactsView view){
            this.view = view;
            this.SubscribeToViewEvents();
        }

        /// <summary>
        /// On first display the list is filled and Edit, Delete and Email start disabled, as
        /// nothing is selected yet.
        /// </summary>
        private void OnMaskLoad(object sender, EventArgs e){
            this.FillContactsListView();
            this.view.EditButtonEnabled = false;
            this.view.DeleteButtonEnabled = false;
            this.view.EmailButtonEnabled = false;
        }
        
        private void OnListContactsClick(object sender, EventArgs e){
            // -1 is treated as no selection, so these three buttons follow the selection after
            // each list click.
            if(this.view.CurrentID != -1) {
                    this.view.EditButtonEnabled = true;
                    this.view.DeleteButtonEnabled = true;
                    this.view.EmailButtonEnabled = true;
            } else {
                this.view.EditButtonEnabled = false;
                this.view.DeleteButtonEnabled = false;
                this.view.EmailButtonEnabled = false;
            }
        }
        
        private void OnNewButtonClick(object sender, EventArgs e){
            try {
                // New leaves Email's state as it was; only Edit and Delete are turned off when the
                // add mask opens.
                this.view.EditButtonEnabled = false;
                this.view.DeleteButtonEnabled = false;
                //call interface to add contact
                this.addNewMask = new AddContactMask(true);
                // The mask reports completion through AddNew, and AddNewItem then does the insert.
                this.addNewMask.AddNew += new EventHandler(this.AddNewItem);
                this.ShowSubMask((UserControl)this.addNewMask, (UserControl)this.view.Mask);
            } catch(Exception ex) {
                MessageDialog.Error(ex);
            }
        }
        
        private void OnEditButtonClick(object sender, EventArgs e){
            try {
                this.editMask = new AddContactMask(false);
                this.editMask.Edit +=new EventHandler(this.EditItem);
                SQLSelect q = new SQLSelect();
                q.Select("*");
                q.From("Contacts");
                // The ID goes into the WHERE text as a quoted string, for example CurrentID 7
                // gives ID='7', and with no selection it becomes ID='-1'.
                q.Where("ID='" + this.view.CurrentID.ToString() + "'");
                DataTable table = new DataTable();
                table = q.GetDataTable();
                // If no row matches, SetFields is skipped and the edit mask still opens with its
                // default fields.
                if(table.Rows.Count > 0){
                    MyContactsModel model = new MyContactsModel();
                    model.ContactName = table.Rows[0]["ContactName"].ToString();
                    model.Company = table.Rows[0]["Company"].ToString();
                    model.Phone = table.Rows[0]["Phone"].ToString();
                    model.Email = table.Rows[0]["Email"].ToString();
                    model.Info = table.Rows[0]["Info"].ToString();
                    // The ID travels in the model so that EditItem can update the same row when
                    // the mask raises Edit.
                    model.ID = Convert.ToInt32(table.Rows[0]["ID"]);
                    this.editMask.SetFields(model);
                }
                this.ShowSubMask((UserControl)this.editMask, (UserControl)this.view.Mask);
            } catch(Exception ex) {
                MessageDialog.Error(ex);
            }
        }
        
        private void OnDeleteButtonClick(object sender, EventArgs e){
            try {
                // Only a true answer from the question dialog deletes; the row is matched by
                // CurrentID and the list is reloaded afterwards.
                bool res = MessageDialog.Question("RES0013");
                if(res){
                    SQLDelete d = new SQLDelete();
                    d.Source("Contacts");
                    d.Filter("ID", this.view.CurrentID.ToString());
                    d.Execute();
                    this.FillContactsListView();
                }
            } catch(Exception ex) {
                MessageDialog.Error(ex);
            }
        }
        
        private void OnEmailClick(object sender, EventArgs e){
            try {
                SendEmailMask mask = new SendEmailMask();
                DataTable table = new DataTable();
                SQLSelect q = new SQLSelect();
                q.Select("Email");
                q.Select("ID");
                q.From("Contacts");
                q.Where("ID = '" + this.view.CurrentID.ToString() + "'");
                // The query is built before this test but runs only when something is selected;
                // otherwise the send mask opens with no address set.
                if(this.view.CurrentID != -1){
                    table = q.GetDataTable();
                    // A selected ID with no matching row makes Rows[0] throw, and the catch below
                    // reports it.
                    string email = table.Rows[0]["Email"].ToString();
                    // An empty Email leaves the mask's address unset instead of assigning an empty
                    // one.
                    if(email != String.Empty){
                        mask.SetEmail = email;
                    }
                }
                this.ShowSubMask((UserControl)mask, (UserControl)this.view.Mask);
            } catch(Exception ex) {
                MessageDialog.Error(ex);
            }
        }

        // assign handlers for window events and send events
        private void SubscribeToViewEvents(){
            // assign presenters handlers for events sent by the view
            this.view.MaskLoad += new System.EventHandler(this.OnMaskLoad);
            this.view.NewButtonClick += new System.EventHandler(this.OnNewButtonClick);
            this.view.EditButtonClick += new System.EventHandler(this.OnEditButtonClick);
            this.view.DeleteButtonClick += new System.EventHandler(this.OnDeleteButtonClick);
            this.view.ListContactsClick += new System.EventHandler(this.OnListContactsClick);
            this.view.EmailButtonClick += new System.EventHandler(this.OnEmailClick);
        }

        // edit item
        private void EditItem(object sender, EventArgs e){
            try {
                MyContactsModel model = new MyContactsModel();
                // The model comes from the edit mask and includes the ID that SetFields put there
                // in OnEditButtonClick, which picks the row to update.
                model = this.editMask.GetModel();
                SQLUpdate u = new SQLUpdate();
                u.Source("Contacts");
                u.SetColumnValue("ContactName", model.ContactName);
                u.SetColumnValue("Company", model.Company);
                u.SetColumnValue("Phone", model.Phone);
                u.SetColumnValue("Email", model.Email);
                u.SetColumnValue("Info", model.Info);
                u.Where("ID", model.ID.ToString());
                u.Execute();
                // The mask is disposed only after a successful update; if Execute throws, the
                // catch reports it and the mask is kept.
                this.editMask.Dispose();
                this.FillContactsListView();
            } catch(Exception ex) {
                MessageDialog.Error(ex);
            }
        }
        
        // add new item
        private void AddNewItem(object sender, EventArgs e){
            try {
                MyContactsModel model = new MyContactsModel();
                model = this.addNewMask.GetModel();
                // The insert sets no ID column; only the five text fields are written.
                SQLInsert i = new SQLInsert();
                i.Into("Contacts");
                i.SetColumnValue("ContactName", model.ContactName);
                i.SetColumnValue("Company", model.Company);
                i.SetColumnValue("Phone", model.Phone);
                i.SetColumnValue("Email", model.Email);
                i.SetColumnValue("Info", model.Info);
                i.Execute();
                this.addNewMask.Dispose();
                this.FillContactsListView();
            } catch(Exception ex) {
                MessageDialog.Error(ex);
            }
        }

        // populate view
        private void FillContactsListView(){
            try {
                DataTable table = new DataTable();
                SQLSelect q = new SQLSelect();
                // ID is selected first so it becomes each item's Text, and the other columns
                // become sub-items in select order: ContactName, Company, Phone, Email, Info.
                q.Select("ID");
                q.Select("ContactName");
                q.Select("Company");
                q.Select("Phone");
                q.Select("Email");
                q.Select("Info");
                q.From("Contacts");
                table = q.GetDataTable();
                // The list is cleared before the null check, so a null table leaves it empty
                // instead of showing old rows.
                this.view.ListContacts.Items.Clear();
                if(table == null){
                    return;
                }
                foreach(DataRow row in table.Rows){
                    ListViewItem listItem = new ListViewItem(row[0].ToString());
                    // Starting at 1 skips column 0, which is already the item text; a six-column
                    // row gives one item with five sub-items.
                    for(int i = 1; i < table.Columns.Count; i++){
                        listItem.SubItems.Add(row[i].ToString());
                    }
                    this.view.ListContacts.Items.Add(listItem);
                }
            } catch(Exception ex) {
                MessageDialog.Error(ex);
            }
        }
    }
}
