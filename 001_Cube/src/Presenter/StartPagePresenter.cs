using Cube.Model;
using Cube.View;
using Cube.Modules;
using System;

namespace Cube.Presenter
{
    /// <summary>
    /// Wires the start page view to its handlers; the list filling and navigation handlers have
    /// empty bodies.
    /// </summary>
    public class StartPagePresenter : Cube.Modules.Presenter
    {
        IStartPageView view;
        StartPageModel model = new StartPageModel();

        public StartPagePresenter(IStartPageView view)
        {
            this.view = view;

            SubscribeToViewEvents();
        }

        /// <summary>
        /// Clears all three buttons on load so none stays enabled until a row is clicked.
        /// </summary>
        private void OnMaskLoad(object sender, EventArgs e)
        {
            FillCostsListView();
            FillIncomeListView();

            view.ContactClientButtonEnabled = false;
            view.GoToIncomeButtonEnabled = false;
            view.GoToCostsButtonEnabled = false;
        }

        /// <summary>
        /// Income clicks are gated by CurrentCostsID, the same ID the costs list uses; the view
        /// exposes no income ID.
        /// </summary>
        private void OnListIncomeClick(object sender, EventArgs e)
        {
            // -1 means no row is selected, which disables the buttons again.
            if (view.CurrentCostsID != -1) {
                view.ContactClientButtonEnabled = true;
                view.GoToIncomeButtonEnabled = true;
            } else {
                view.ContactClientButtonEnabled = false;
                view.GoToIncomeButtonEnabled = false;
            }
        }

        private void OnListCostsClick(object sender, EventArgs e)
        {
            if (view.CurrentCostsID != -1) {
                view.GoToCostsButtonEnabled = true;
            } else {
                view.GoToCostsButtonEnabled = false;
            }
        }

        private void OnGoToCostsClick(object sender, EventArgs e)
        {
        }

        private void OnGoToIncomeClick(object sender, EventArgs e)
        {
        }

        private void OnContactClientClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Called once from the constructor; calling it again would subscribe every handler twice.
        /// </summary>
        private void SubscribeToViewEvents()
        {
            view.MaskLoad += new EventHandler(OnMaskLoad);
            view.GoToIncomeButtonClick += new EventHandler(OnGoToIncomeClick);
            view.GoToCostsButtonClick += new EventHandler(OnGoToCostsClick);
            view.ContactClientClick += new EventHandler(OnContactClientClick);
            view.ListIncomeClick += new EventHandler(OnListIncomeClick);
            view.ListCostsClick += new EventHandler(OnListCostsClick);
        }

        private void FillIncomeListView()
        {
        }

        private void FillCostsListView()
        {
        }
    }
}
