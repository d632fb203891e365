/*
 * Fills the advertiser payments list when the view raises MaskLoad. Every row and column of the
 * AdvertiserPayments table is read and shown, and any exception is reported through
 * MessageDialog.Error instead of propagating.
 */
using Cube.Data;
using Cube.User;
using System;
using System.Data;
using System.Windows.Forms;
using Mod.Advertising.Masks.SubMasks;
using Mod.Advertising.Model;
using Mod.Advertising.View;

namespace Mod.Advertising.Presenter
{
    public class AdvertiserPaymentsPresenter
    {
        private IAdvertiserPaymentsView view;

        public AdvertiserPaymentsPresenter(IAdvertiserPaymentsView view)
        {
            this.view = view;
            // The subscription is made in the constructor, so the view has to raise MaskLoad after
            // this presenter exists for the list to be filled.
            SubscribeToViewEvents();
        }

        void OnMaskLoad(object sender, EventArgs e)
        {
            FillPaymentsView();
        }

        private void SubscribeToViewEvents()
        {
            view.MaskLoad += OnMaskLoad;
        }

        private void FillPaymentsView()
        {
            try
            {
                SQLSelect cmd = new SQLSelect();
                cmd.Select("*");
                cmd.From("AdvertiserPayments");

                DataTable dt = new DataTable();
                dt = cmd.GetDataTable();

                foreach (DataRow rowItem in dt.Rows)
                {
                    // The first column becomes the item text and each later column a sub-item, in
                    // table order, so the list's columns must match the table's. Rows are appended
                    // without clearing the list first.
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
    }
}
