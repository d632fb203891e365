/*
 * A presenter that lets the user list, add, edit and delete email accounts stored in the
 * EmailAccounts table. It reacts only to events from the view. Load fills the list and disables
 * Edit and Delete, and selecting a row enables them. New and Edit open an AddEmailAccountMask
 * whose AddNew or Edit event writes the row back and refreshes the list. Passwords are encrypted
 * before they are stored and decrypted when an account is loaded for editing.
 */
using System;
using System.Windows.Forms;
using Cube.User;
using System.Data;
using Cube.Masks.SubMasks;
using Cube.Forms;
using Cube.Controls;
using Cube.Data;
using Cube.Model;
using Cube.View;
using Cube.Modules.Email;

namespace Cube.Presenter{
	public class EmailAccountsPresenter : Cube.Modules.Presenter
	{
		private IEmailAccountsView view;
		private AddEmailAccountMask addNewMask;
		private AddEmailAccountMask editMask;
		private EmailAccountsModel model = new EmailAccountsModel();
		/// <summary>
		/// Subscribes at once; nothing is read from the database until the view raises MaskLoad.
		/// </summary>
		public EmailAccountsPresenter(IEmailAccountsView view)
		{
			this.view = view;
			SubscribeToViewEvents();
		}
		private void OnMaskLoad(object sender, EventArgs e)
		{
			FillAccountsListView();
			view.EditButtonEnabled=false;
			view.DeleteButtonEnabled=false;
		}
		private void OnListAccountsClick(object sender, EventArgs e)
		{
			// A CurrentID of -1 is treated as no selection and disables both buttons.
			if(view.CurrentID!=-1){
				view.EditButtonEnabled=true;
				view.DeleteButtonEnabled=true;
			}else{
				view.EditButtonEnabled=false;
				view.DeleteButtonEnabled=false;
			}
		}
		private void OnNewButtonClick(object sender, EventArgs e)
		{
			try 
			{
				view.EditButtonEnabled=false;
				view.DeleteButtonEnabled=false;
				
				// true opens the mask in add mode. Each click creates a new mask and handler, and
				// AddNew is routed to AddNewItem, which reads the mask through addNewMask.
				addNewMask=new AddEmailAccountMask (true );
				addNewMask.AddNew += new EventHandler (AddNewItem);
				ShowSubMask (addNewMask,view.Mask );
			}
			catch(Exception ex)
			{
				MessageDialog.Error(ex);
			}
		}
		private void OnEditButtonClick(object sender, EventArgs e){
			try 
			{
				// false opens the mask in edit mode, and its Edit event is routed to EditItem.
				editMask=new AddEmailAccountMask (false);
				editMask.Edit += new EventHandler (EditItem);
				SQLSelect select=new SQLSelect();
				select.Select("*");
				select.From ("EmailAccounts");
				select.Where("ID='"+view.CurrentID.ToString()+"'");
				
				DataTable accountsDataTable=new DataTable();
				accountsDataTable=select.GetDataTable();
				// If no row matches the ID, the mask is still shown but its fields are not filled.
				if(accountsDataTable.Rows.Count>0)
				{
					EmailAccountsModel model=new EmailAccountsModel();
					model.Name=accountsDataTable.Rows[0]["Name"].ToString();
					model.EmailAddress=accountsDataTable.Rows[0]["EmailAddress"].ToString();
					model.Host=accountsDataTable.Rows[0]["Host"].ToString();
					// The same key string must be used here and in EditItem and AddNewItem, or the
					// decrypted password will not match.
					model.Password=Security.DecryptString(accountsDataTable.Rows[0]["Password"].ToString(),"ENCRYPTION_KEY_PLACEHOLDER");
					// A NULL Port or ID makes Convert.ToInt32 throw. The catch then shows an error
					// and the mask is not shown.
					model.Port=Convert.ToInt32(accountsDataTable.Rows[0]["Port"]);
					model.ID=Convert.ToInt32(accountsDataTable.Rows[0]["ID"]);
					editMask.SetFields(model);
				}
				
				ShowSubMask (editMask,view.Mask );
			}
			catch(Exception ex)
			{
				MessageDialog.Error(ex);
			}
		}
		private void OnDeleteButtonClick(object sender, EventArgs e){
			try 
			{
				// Nothing is deleted unless Question returns true.
				bool answer=MessageDialog.Question ("RES0010");
				if(answer){
					SQLDelete del=new SQLDelete();
					del.Source ("EmailAccounts");
					// Deletes the row with the current ID, so the list is refreshed only after
					// Execute succeeds.
					del.Filter ("ID",view.CurrentID.ToString ());
					del.Execute ();
					FillAccountsListView ();
				}
			}
			catch(Exception ex)
			{
				MessageDialog.Error(ex);
			}
		}
		private void SubscribeToViewEvents()
		{
			view.MaskLoad += new EventHandler (OnMaskLoad);
			view.NewButtonClick += new EventHandler (OnNewButtonClick);
			view.EditButtonClick += new EventHandler (OnEditButtonClick);
			view.DeleteButtonClick += new EventHandler (OnDeleteButtonClick);
			view.ListAccountsClick+= new EventHandler (OnListAccountsClick); 
		}
		private void EditItem(object sender, EventArgs e){
			try 
			{
				EmailAccountsModel model=new EmailAccountsModel();
				// The ID returned by GetModel selects the row to update.
				model=editMask.GetModel ();
				SQLUpdate update=new SQLUpdate();
				update.Source("EmailAccounts");
				update.SetColumnValue("Name",model.Name);
				update.SetColumnValue ("EmailAddress",model.EmailAddress);
				// Encrypted with the same key string that OnEditButtonClick decrypts with.
				string password=Security.EncryptString(model.Password,"ENCRYPTION_KEY_PLACEHOLDER");
				update.SetColumnValue ("Password",password);
				update.SetColumnValue ("Host",model.Host);
				update.SetColumnValue ("Port",model.Port.ToString ());
				update.Where("ID",model.ID.ToString ());
				update.Execute();
				// The mask is disposed only after a successful update. If Execute throws, the
				// error is shown and the mask stays open.
				editMask.Dispose ();
				FillAccountsListView ();
			}
			catch(Exception ex)
			{
				MessageDialog.Error(ex);
			}
		}
		private void AddNewItem(object sender, EventArgs e){
			try 
			{
				EmailAccountsModel model=new EmailAccountsModel();
				model=addNewMask.GetModel ();
				SQLInsert insert=new SQLInsert();
				insert.Into ("EmailAccounts");
				insert.SetColumnValue("Name",model.Name);
				insert.SetColumnValue ("EmailAddress",model.EmailAddress);
				string password=Security.EncryptString(model.Password,"ENCRYPTION_KEY_PLACEHOLDER");
				insert.SetColumnValue ("Password",password);
				insert.SetColumnValue ("Host",model.Host);
				insert.SetColumnValue ("Port",model.Port.ToString ());
				insert.Execute();
				
				// As in EditItem, the mask closes only when the insert succeeded.
				addNewMask.Dispose();
				FillAccountsListView();
			}
			catch(Exception ex)
			{
				MessageDialog.Error(ex);
			}
		}
		private void FillAccountsListView()
		{
			try 
			{
				DataTable dt=new DataTable();
				SQLSelect select=new SQLSelect();
				select.Select ("ID");
				select.Select ("Name");
				select.Select ("EmailAddress");
				select.From ("EmailAccounts");
				dt=select.GetDataTable();
				// The list is cleared before the null check, so a null result leaves it empty.
				view.ListAccounts.Items.Clear ();
				if(dt==null){
					return;
				}
				foreach(DataRow dr in dt.Rows)
				{
					// Column 0 (ID) becomes the item text and the later columns become subitems.
					// For example, the row (3, Work, x) gives text "3" and subitems "Work" and
					// "x".
					ListViewItem lvItem=new ListViewItem(dr[0].ToString ());
					for(int i=1;i<dt.Columns.Count ;i++)
					{
						lvItem.SubItems.Add(dr[i].ToString ());
					}
					view.ListAccounts.Items.Add (lvItem);
				}
			}
			catch(Exception ex)
			{
				MessageDialog.Error(ex);
			}
		}
	}
}
