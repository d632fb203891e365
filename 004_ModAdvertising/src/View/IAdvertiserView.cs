/*
 * Describes the advertiser mask to its presenter. It offers events for loading, the campaign and
 * payment buttons, filtering, reports and clicks in both lists, plus switches for each button's
 * enabled state and the IDs selected in the campaign and payment lists. A presenter fills
 * ListCampains and ListPayments directly through these properties.
 */
using System;
using System.Windows.Forms;
using Mod.Advertising.Masks;

namespace Mod.Advertising.View
{
    public interface IAdvertiserView
    {
        event EventHandler MaskLoad;
        event EventHandler NewButtonClick;
        event EventHandler EditButtonClick;
        event EventHandler DeleteButtonClick;
        event EventHandler ReportButtonClick;
        event EventHandler FilterButtonClick;
        event EventHandler CloseCampaignButtonClick;
        event EventHandler NewPaymentButtonClick;
        event EventHandler EditPaymentButtonClick;
        event EventHandler DeletePaymentButtonClick;
        event EventHandler ListCampainsClick;
        event EventHandler ListPaymentsClick;

        AdvertiserMask Mask
        {
            get;
            set;
        }

        /// <summary>
        /// The enabled switches have setters only, so a presenter cannot read a button's state back
        /// and must decide it from the selection each time.
        /// </summary>
        bool NewButtonEnabled
        {
            set;
        }

        bool EditButtonEnabled
        {
            set;
        }

        bool DeleteButtonEnabled
        {
            set;
        }

        bool CloseCampaignButtonEnabled
        {
            set;
        }

        bool NewPaymentButtonEnabled
        {
            set;
        }

        bool EditPaymentButtonEnabled
        {
            set;
        }

        bool DeletePaymentButtonEnabled
        {
            set;
        }

        int CurrentID
        {
            get;
        }

        int CurrentPaymentID
        {
            get;
        }

        ListView ListCampains
        {
            get;
            set;
        }

        ListView ListPayments
        {
            get;
            set;
        }
    }
}
