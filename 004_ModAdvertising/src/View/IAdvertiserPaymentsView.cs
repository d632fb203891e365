/*
 * Lets a presenter learn when the payments mask loads and reach its payment list.
 */
using System;
using System.Windows.Forms;

namespace Mod.Advertising.View
{
    public interface IAdvertiserPaymentsView
    {
        event EventHandler MaskLoad;

        ListView ListPayments
        {
            get;
            set;
        }
    }
}
