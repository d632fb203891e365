/*
 * Loads every row of the WebsitesPayments table into the payments list of an IPaymentsHistoryView.
 * The constructor subscribes to the view's MaskLoad event. Each time that event fires, the list is
 * cleared and rebuilt from a fresh query, so repeated loads do not duplicate items.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Cube.Data;
using Cube.User;
using Mod.Websites.View;

namespace Mod.Websites.Presenter
{
    public class PaymentsHistoryPresenter
    {
        // Create a variable for the view
        private IPaymentsHistoryView view;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="view"></param>
        public PaymentsHistoryPresenter(IPaymentsHistoryView view)
        {
            this.view = view;
            SubscribeToViewEvents();
        }

        /// <summary>
        /// Mask load event
        /// fill Payments Grid
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnMaskLoad(
            Object sender,
            EventArgs e)
        {
            this.FillPaymentsView();
        }

        /// <summary>
        /// Subscribe view events to handling functions
        /// </summary>
        private void SubscribeToViewEvents()
        {
            // Only MaskLoad is handled; the presenter reacts to nothing else from the view.
            this.view.MaskLoad +=
                new EventHandler(this.OnMaskLoad);
        }

        /// <summary>
        /// Fill Payments grid
        /// </summary>
        private void FillPaymentsView()
        {
            try
            {
                DataTable dataTable = new DataTable();
                SQLSelect sqlRecipient = new SQLSelect();
                sqlRecipient.Select("ID");
                sqlRecipient.Select("Description");
                sqlRecipient.Select("PayedUntil");
                sqlRecipient.Select("Costs");
                sqlRecipient.Select("PaymentDate");
                sqlRecipient.Select("PayedFor");
                sqlRecipient.From("WebsitesPayments");

                dataTable = sqlRecipient.GetDataTable();

                // The list is cleared before the empty check, so an empty table leaves an empty
                // list rather than stale items.
                this.view.ListPayments.Items.Clear();

                if (dataTable.Rows.Count == 0)
                {
                    return;
                }

                foreach (DataRow dataRow in dataTable.Rows)
                {
                    // Column 0 (ID) becomes the item text and the other columns become sub-items
                    // in select order; for example, a row with ID 7 gives item "7" followed by
                    // Description, PayedUntil, Costs, PaymentDate and PayedFor.
                    ListViewItem listViewItem = new ListViewItem(dataRow[0].ToString());

                    for (int i = 1; i < dataTable.Columns.Count; i++)
                    {
                        listViewItem.SubItems.Add(dataRow[i].ToString());
                    }

                    this.view.ListPayments.Items.Add(listViewItem);
                }
            }
            catch (Exception ex)
            {
                // Any query or list error is shown to the user, and the list keeps whatever items
                // were added before the failure.
                MessageDialog.Error(ex);
            }
        }
    }
}
