using System;
using System.Linq;
using System.Windows.Forms;

using Cube.Data;
using Cube.Modules;
using Cube.Modules.Masks;
using Cube.User;
using Mod.Advertising.Presenter;
using Mod.Advertising.Model;


namespace Mod.Advertising.Masks.SubMasks
{
    public partial class AddAdvertiserCampaignMask : BaseSubMask
    {
        /// <summary>
        /// Zero until SetFields runs, so a new campaign carries ID 0 into the model.
        /// </summary>
        private int id;
        /// <summary>
        /// The stored state of the edited campaign; zero for a new one.
        /// </summary>
        private int running;
        /// <summary>
        /// Null until Save passes validation, so GetModel returns null before that.
        /// </summary>
        private AdvertiserModel model;

        public AddAdvertiserCampaignMask(bool isNew)
        {
            InitializeComponent();

            this.IsNew = isNew;

            if (isNew == true)
            {
                lblTitle.Text = "Add new campaign";
            }
            else
            {
                lblTitle.Text = "Edit campaign";
            }

            // Save runs on the base mask's OnSave; AddNew or Edit is raised only after validation
            // passes.
            OnSave += new EventHandler(Save);
            lblCurrency.Text = Cube.User.Settings.Instance.GetSetting("Currency", "EUR");
        }

        public event EventHandler AddNew;
        public event EventHandler Edit;
        public bool IsNew;

        /// <summary>
        /// Save the changes to the datatable
        /// </summary>
        /// <param name="sender">Calling object</param>
        /// <param name="e">Events</param>
        private void Save(object sender, EventArgs e)
        {
            if (this.Validation == false)
            {
                // Missing fields return here before any model is built, so neither AddNew nor Edit
                // is raised.
                MessageDialog.Info("RES0004");

                return;
            }

            // A fresh model on each save means GetModel reflects only the last valid save.
            this.model = new AdvertiserModel();

            this.model.Campaign = this.txtCampain.Text;
            this.model.CostsModel = this.cmbCostsModel.Text;
            this.model.BannerType = this.cmbAdvertisingType.Text;
            this.model.StartDate = this.StartDatePicker.Value;
            this.model.EndDate = this.EndDatePicker.Value;
            this.model.ID = this.id;
            // An empty pay day is stored as 0; Validation has refused any other text that is no
            // whole number.
            if (this.txtPayDay.Text != string.Empty)
            {
                this.model.PayDay = Convert.ToInt32(this.txtPayDay.Text);
            }
            else
            {
                this.model.PayDay = 0;
            }
            // The price box is hidden, so a new campaign's price is 0; an edit keeps the stored total.
            this.model.Price = 0;
            this.model.YourWebsite = this.cmbYourWebsite.Text;

            // A closed campaign (2) stays closed. Otherwise a start at or before now marks the
            // campaign as running (1), a future start as 0.
            if (this.running == 2)
            {
                this.model.Running = 2;
            }
            else if (this.StartDatePicker.Value <= DateTime.Now)
            {
                this.model.Running = 1;
            }
            else
            {
                this.model.Running = 0;
            }

            // Only the event matching IsNew is raised; it throws if no handler is subscribed.
            if (IsNew == true)
            {
                AddNew(sender, e);
            }
            else
            {
                Edit(sender, e);
            }
        }

        public ComboBox YourWebsite
        {
            get { return this.cmbYourWebsite; }
            set { this.cmbYourWebsite = value; }
        }

        /// <summary>
        /// Fills the fields in this Mask with the specified model values
        /// </summary>
        /// <param name="dataElement">An object of AdvertiserModel containing the data to fill fields with, set properly!</param>
        public void SetFields(AdvertiserModel dataElement)
        {
            this.txtCampain.Text = dataElement.Campaign;
            this.cmbCostsModel.Text = dataElement.CostsModel;
            this.cmbAdvertisingType.Text = dataElement.BannerType;
            this.StartDatePicker.Value = dataElement.StartDate;
            this.EndDatePicker.Value = dataElement.EndDate;
            // A stored pay day of -1 is shown as "1" in the field.
            if (dataElement.PayDay != -1)
            {
                this.txtPayDay.Text = dataElement.PayDay.ToString();
            }
            else
            {
                this.txtPayDay.Text = "1";
            }
            this.txtCosts.Text = dataElement.Price.ToString();
            this.cmbYourWebsite.Text = dataElement.YourWebsite;
            // Keeps the edited record's ID and state so Save can write them back into the model.
            this.id = dataElement.ID;
            this.running = dataElement.Running;
        }

        /// <summary>
        /// Gets model from this Mask
        /// </summary>
        /// <returns>An AdvertiserModel with data set to Mask values</returns>
        public AdvertiserModel GetModel()
        {
            return this.model;
        }

        /// <summary>
        /// Checks if fields are set properly
        /// </summary>
        private bool Validation
        {
            get
            {
                // A pay day may be empty; dates and cost model are not checked here.
                int payDay;
                if (this.txtCampain.Text == string.Empty || this.cmbAdvertisingType.Text == string.Empty
                    || this.cmbYourWebsite.Text == string.Empty
                    || (this.txtPayDay.Text != string.Empty && !int.TryParse(this.txtPayDay.Text, out payDay)))
                {
                    return false;
                }

                return true;
            }
        }
    }
}
