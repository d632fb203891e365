/*
 * A user control, built on BaseMask, that shows payments in a single-selection, full-row details
 * list view. The constructor creates a PaymentsHistoryPresenter with the control as its view, and
 * the control's Load event is passed on through MaskLoad.
 */
using System;
using System.Windows.Forms;
using Cube.Modules.Masks;

namespace Mod.Websites.Masks
{
    public partial class PaymentsHistory : BaseMask, Mod.Websites.View.IPaymentsHistoryView
    {
        private Mod.Websites.Presenter.PaymentsHistoryPresenter objPresenter;


        public PaymentsHistory()
        {
            InitializeComponent();
            this.objPresenter = new Mod.Websites.Presenter.PaymentsHistoryPresenter(this);
        }

        public event EventHandler MaskLoad;

        public ListView ListPayments
        {
            get { return this.listPayments; }
            set { this.listPayments = value; }
        }

        private void PaymentsHistory_Load(object sender, EventArgs e)
        {
            MaskLoad(sender, e);
        }

    }
}
