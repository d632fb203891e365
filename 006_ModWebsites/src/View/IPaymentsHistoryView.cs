/*
 * Load event and payments list that PaymentsHistoryPresenter rebuilds on each load.
 */
using System;
using System.Windows.Forms;

namespace Mod.Websites.View
{
    public interface IPaymentsHistoryView
    {
        event EventHandler MaskLoad;

        ListView ListPayments { get; set; }
    }
}
