/*
 * Describes the publisher mask to its presenter. It offers events for loading, the campaign and
 * payment buttons, filtering and clicks in both lists, plus switches for each button's enabled
 * state and the IDs selected in the lists. A presenter fills ListPublisher and ListPayments
 * directly through these properties.
 */
using System;
using System.Windows.Forms;
using Mod.Advertising.Masks;

namespace Mod.Advertising.View
{
    public interface IPublisherView
    {
        event EventHandler MaskLoad;
        event EventHandler NewButtonClick;
        event EventHandler EditButtonClick;
        event EventHandler DeleteButtonClick;
        event EventHandler CloseCampaignButtonClick;
        event EventHandler FilterButtonClick;
        event EventHandler NewPaymentButtonClick;
        event EventHandler EditPaymentButtonClick;
        event EventHandler DeletePaymentButtonClick;
        event EventHandler ListPublisherClick;
        event EventHandler ListPaymentsClick;

        PublisherMask Mask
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

        ListView ListPublisher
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
