/*
 * Shows every row of the PublisherPayments table, with all its columns, in the view's payments
 * list once the view raises MaskLoad. Failures are shown through MessageDialog.Error.
 */
using Cube.Data;
using Cube.User;
using System;
using System.Data;
using System.Windows.Forms;
using Mod.Advertising.Model;
using Mod.Advertising.View;

namespace Mod.Advertising.Presenter
{
    public class PublisherPaymentsPresenter
    {
        private IPublisherPaymentsView view;

        public PublisherPaymentsPresenter(IPublisherPaymentsView view)
        {
            this.view = view;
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
                // Select("*") with no Where returns the payments of every campaign, not just one.
                SQLSelect cmd = new SQLSelect();
                cmd.Select("*");
                cmd.From("PublisherPayments");

                DataTable dt = new DataTable();
                dt = cmd.GetDataTable();

                foreach (DataRow rowItem in dt.Rows)
                {
                    // Column 0 becomes the item text and columns 1 onward become sub-items, so a
                    // row of five values gives one item with four sub-items. Items are added to
                    // whatever the list already holds.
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
