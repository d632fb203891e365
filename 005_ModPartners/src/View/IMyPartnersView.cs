/*
 * The contract a partners screen gives its presenter, like the contacts view but with added
 * website, check-links and details buttons. Button enabling is write-only, CurrentID reports the
 * selected partner, and ListPartners exposes the list control. Check links has an event but no
 * enable switch.
 */
using System;
using System.Windows.Forms;

using Mod.Partners.Masks;

namespace Mod.Partners.View
{
    public interface IMyPartnersView
    {
        event EventHandler MaskLoad;
        event EventHandler NewButtonClick;
        event EventHandler EditButtonClick;
        event EventHandler DeleteButtonClick;
        event EventHandler WebsiteButtonClick;
        event EventHandler EmailButtonClick;
        event EventHandler CheckLinksButtonClick;
        event EventHandler DetalisButtonClick;
        event EventHandler ListPartnersClick;

        MyPartnersMask Mask { get; set; }

        bool NewButtonEnabled { set; }
        bool EditButtonEnabled { set; }
        bool DeleteButtonEnabled { set; }
        bool WebsiteButtonEnabled { set; }
        bool EmailButtonEnabled { set; }
        bool DetailsButtonEnabled { set; }

        int CurrentID { get; }

        ListView ListPartners { get; set; }
    }
   
}
