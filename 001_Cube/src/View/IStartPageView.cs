using System;
using System.Windows.Forms;

using Cube.Masks;

namespace Cube.View
{
    /// <summary>
    /// Contract between the start page mask and its presenter: an income list and a costs list,
    /// each with its own buttons.
    /// </summary>
    public interface IStartPageView
    {
        event EventHandler MaskLoad;
        event EventHandler GoToIncomeButtonClick;
        event EventHandler GoToCostsButtonClick;
        event EventHandler ContactClientClick;
        event EventHandler ListIncomeClick;
        event EventHandler ListCostsClick;

        StartPageMask Mask { get; set; }

        bool ContactClientButtonEnabled { set; }
        bool GoToIncomeButtonEnabled { set; }
        bool GoToCostsButtonEnabled { set; }

        /// <summary>
        /// ID of the campaign selected in ListIncome; -1 when no row is selected.
        /// </summary>
        int CurrentIncomeID { get; }

        /// <summary>
        /// ID of the campaign selected in ListCosts; -1 when no row is selected.
        /// </summary>
        int CurrentCostsID { get; }

        ListView ListIncome { get; set; }
        ListView ListCosts { get; set; }
    }
}
