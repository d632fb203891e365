/*
 * Runs five database checks on a BackgroundWorker and stores the answers in one ValidatorModel.
 * The checks ask whether any website or email account exists, whether no partner has
 * LinkFound='0', and whether the advertiser and publisher tables are empty. Start launches a run
 * unless one is active. Completion is forwarded to the public JobIsDone delegate, after which
 * GetModel returns the filled model. The same model instance is reused, so each run overwrites the
 * last answers.
 */
using Cube.Data;
using Cube.Model;
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;

namespace Cube
{
    public class ValidatorWorker
    {
        private BackgroundWorker worker;
        private ValidatorModel model;

        /// <summary>
        /// JobIsDone is invoked without a null check, so it must be assigned before Start.
        /// </summary>
        public RunWorkerCompletedEventHandler JobIsDone;
        public ProgressChangedEventHandler ProgressChanged;

        public ValidatorWorker()
        {
            worker = new BackgroundWorker();
            worker.WorkerReportsProgress = true;
            worker.WorkerSupportsCancellation = true;
            worker.DoWork += new DoWorkEventHandler(worker_DoWork);
            worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker1_RunWorkerCompleted);
            worker.ProgressChanged += new ProgressChangedEventHandler(backgroundWorker1_ProgressChanged);

            model = new ValidatorModel();
        }

        public void Start()
        {
            // A Start while a run is active is ignored, not queued.
            if (!worker.IsBusy) {
                worker.RunWorkerAsync();
            }
        }

        public void Cancel()
        {
            if (worker.WorkerSupportsCancellation) {
                worker.CancelAsync();
            }
        }

        private void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Cancellation is checked only once, before the queries; a cancel that arrives during
            // them does not stop them.
            if (worker.CancellationPending) {
                // The completed args then report Cancelled, and the model keeps the previous run's
                // values.
                e.Cancel = true;
            }
            else {
                // The queries run in this order on the worker thread. An exception in any one
                // skips the rest, keeps the values already set, and reaches JobIsDone through the
                // completed args' Error.
                model.WebsiteAdded         = WebsiteAdded();
                model.EmailAccountSet      = EmailAccountSet();
                model.PartnerLinksAreOK    = PartnerLinksAreOK();
                model.NoAdvertisingCampaign = NoAdvertisingCampaign();
                model.NoPublisherCampaign = NoPublisherCampaign();
            }
        }

        public void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            ProgressChanged(sender, e);
        }

        public void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // BackgroundWorker raises this on the thread that called Start when that thread has a
            // synchronization context, such as the UI thread.
            JobIsDone(sender, e);
        }

        public ValidatorModel GetModel
        {
            // Read this after JobIsDone; during a run, some fields may hold new answers and others
            // old ones.
            get { return this.model; }
        }

        #region methods

        private Boolean WebsiteAdded()
        {
            DataTable table = new DataTable();
            SQLSelect select = new SQLSelect();
            select.Select("*");
            select.From("Websites");
            table = select.GetDataTable();

            // Any row at all gives true; the fetched columns are not inspected.
            if (table.Rows.Count > 0) {
                return true;
            }

            return false;
        }

        private Boolean EmailAccountSet()
        {
            DataTable table = new DataTable();
            SQLSelect select = new SQLSelect();
            select.Select("*");
            select.From("EmailAccounts");
            table = select.GetDataTable();

            if (table.Rows.Count > 0) {
                return true;
            }

            return false;
        }

        private Boolean PartnerLinksAreOK()
        {
            DataTable table = new DataTable();
            SQLSelect select = new SQLSelect();
            select.Select("*");
            select.From("Partners");
            // A single partner with LinkFound='0' gives false; an empty Partners table gives true.
            select.Where("LinkFound='0'");
            table = select.GetDataTable();

            if (table.Rows.Count > 0) {
                return false;
            }

            return true;
        }

        private Boolean NoAdvertisingCampaign()
        {
            DataTable table = new DataTable();
            SQLSelect select = new SQLSelect();
            select.Select("*");
            select.From("Advertiser");
            table = select.GetDataTable();

            // True means the table has no rows, so a single advertiser campaign gives false; the
            // publisher check below works the same way.
            if (table.Rows.Count > 0) {
                return false;
            }

            return true;
        }

        private Boolean NoPublisherCampaign()
        {
            DataTable table = new DataTable();
            SQLSelect select = new SQLSelect();
            select.Select("*");
            select.From("Publisher");
            table = select.GetDataTable();

            if (table.Rows.Count > 0) {
                return false;
            }

            return true;
        }

        #endregion methods
    }
}
