/*
 * Describes the ad-unit mask that ManageAdUnitsPresenter drives: the six events it subscribes to,
 * switches for the buttons, the selected unit's ID and the list it fills.
 */
using System;
using System.Windows.Forms;
using Mod.Advertising.Masks;

namespace Mod.Advertising.View
{
    public interface IManageAdUnitsView
    {
        event EventHandler MaskLoad;
        event EventHandler NewButtonClick;
        event EventHandler EditButtonClick;
        event EventHandler DeleteButtonClick;
        event EventHandler RefreshButtonClick;
        event EventHandler ListAdUnitsClick;

        ManageAdUnitsMask Mask
        {
            get;
            set;
        }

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

        /// <summary>
        /// ManageAdUnitsPresenter reads -1 here as no selection and then disables edit and delete.
        /// </summary>
        int CurrentID
        {
            get;
        }

        ListView ListAdUnits
        {
            get;
            set;
        }
    }
}
