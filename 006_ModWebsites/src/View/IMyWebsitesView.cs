/*
 * Contract between the websites mask and its presenter: events for each button and for clicks on
 * the two lists, write-only flags that enable the buttons, the IDs currently selected in each
 * list, and the two list views themselves.
 */
using System;
using System.Windows.Forms;
using Mod.Websites.Masks;

namespace Mod.Websites.View
{
    public interface IMyWebsitesView
    {
        event EventHandler MaskLoad;
        event EventHandler NewButtonClick;
        event EventHandler EditButtonClick;
        event EventHandler DeleteButtonClick;
        event EventHandler WebsiteButtonClick;
        event EventHandler DetalisButtonClick;
        event EventHandler NewPaymentButtonClick;
        event EventHandler EditPaymentButtonClick;
        event EventHandler DeletePaymentButtonClick;
        event EventHandler ListWebsitesClick;
        event EventHandler ListPaymentsClick;

        MyWebsitesMask Mask { get; set; }

        /// <summary>
        /// These flags have setters only, so the presenter can switch buttons on or off but cannot
        /// read their state back.
        /// </summary>
        bool NewButtonEnabled { set; }

        bool EditButtonEnabled { set; }

        bool DeleteButtonEnabled { set; }

        bool WebsiteButtonEnabled { set; }

        bool DetailsButtonEnabled { set; }

        bool NewPaymentButtonEnabled { set; }

        bool EditPaymentButtonEnabled { set; }

        bool DeletePaymentButtonEnabled { set; }

        int CurrentID { get; }

        int CurrentPaymentID { get; }

        ListView ListWebsites { get; set; }

        ListView ListPayments { get; set; }
    }
}
