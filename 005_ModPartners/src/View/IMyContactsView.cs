/*
 * The contract a contacts screen gives its presenter: events for mask load, list clicks and the
 * new, edit, delete and e-mail buttons, write-only button switches, the selected contact's ID, and
 * the list.
 */
using System;
using System.Windows.Forms;

using Mod.Partners.Masks;

namespace Mod.Partners.View
{
    public interface IMyContactsView
    {
        event EventHandler MaskLoad;
        event EventHandler NewButtonClick;
        event EventHandler EditButtonClick;
        event EventHandler DeleteButtonClick;
        event EventHandler EmailButtonClick;
        event EventHandler ListContactsClick;

        MyContactsMask Mask { get; set; }

        bool NewButtonEnabled { set; }
        bool EditButtonEnabled { set; }
        bool DeleteButtonEnabled { set; }
        bool EmailButtonEnabled { set; }

        int CurrentID { get; }

        ListView ListContacts { get; set; }
    }
}
