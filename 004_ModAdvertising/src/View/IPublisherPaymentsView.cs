/*
 * Lets a presenter learn when the publisher payments mask loads and reach its payment list.
 */
using System;
using System.Windows.Forms;

namespace Mod.Advertising.View
{
    public interface IPublisherPaymentsView
    {
        event EventHandler MaskLoad;

        ListView ListPayments
        {
            get;
            set;
        }
    }
}
