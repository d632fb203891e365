using System;
using System.Windows.Forms;

using Cube.Masks;

namespace Cube.View
{
    /// <summary>
    /// Contract between the email accounts mask and its presenter; the presenter subscribes to the
    /// events and drives the button flags.
    /// </summary>
    public interface IEmailAccountsView
    {
        event EventHandler MaskLoad;
        event EventHandler NewButtonClick;
        event EventHandler EditButtonClick;
        event EventHandler DeleteButtonClick;
        event EventHandler ListAccountsClick;

        EmailAccountsMask Mask { get; set; }

        bool EditButtonEnabled { set; }
        bool DeleteButtonEnabled { set; }

        /// <summary>
        /// ID of the account selected in ListAccounts; -1 when no row is selected.
        /// </summary>
        int CurrentID { get; }

        ListView ListAccounts { get; set; }
    }
}
