/*
 * Looks up a remote XML file on a BackgroundWorker and, if it names a newer version and the user
 * agrees, opens its update URL. Start runs worker_DoWork, which calls CheckNow. CheckNow reads the
 * version and url elements into fields, and Compare then checks them against the running
 * assembly's version. When the worker finishes, worker_RunWorkerCompleted forwards the result to
 * JobIsDone. DownloadApplication and DownloadComplete form a separate path that downloads into the
 * Upgrade folder, starts setup.msi and raises ApplicationMustShutDown.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Xml;

namespace Cube.Setup.Upgrade
{
    public class CheckForNewVersion
    {
        #region Variablen
        BackgroundWorker worker;
        /// <summary>
        /// Raised with the worker's completion arguments; it may be left null, which the completion
        /// handler checks.
        /// </summary>
        public RunWorkerCompletedEventHandler JobIsDone;
        private string url = string.Empty;
        public EventHandler ApplicationMustShutDown;
        private SetupDownloader downloader;
        private Version newVersion;
        XmlTextReader reader;
        #endregion

        #region Konstruktor/Destruktor
        public CheckForNewVersion()
        {
            worker = new BackgroundWorker();
            worker.WorkerReportsProgress = true;
            worker.WorkerSupportsCancellation = true;
            worker.DoWork += new DoWorkEventHandler(worker_DoWork);            
            worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(worker_RunWorkerCompleted);
        }
        #endregion

        #region Public Functions
        public void Start()
        {
            // A second Start while a check is running is skipped, because RunWorkerAsync would
            // throw on a busy worker.
            if(!(worker.IsBusy))
            {
                worker.RunWorkerAsync();
            }
        }
        public void Cancel()
        {
            if (worker.WorkerSupportsCancellation == true)
            {
                worker.CancelAsync();
            }
        }
        #endregion

        #region Private Functions
        private void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Cancellation is tested only once, before CheckNow begins, so a cancel requested
            // during the check does not stop it.
            if(worker.CancellationPending)
            {
                e.Cancel = true;
                return;
            }

            CheckNow();

            Cancel();
        }
        private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (JobIsDone != null)
            {
                JobIsDone(sender, e);
            }
        }
        private void CheckNow()
        {
            try
            {
                string webData = "http://www.updates.example/apps/cubeit.xml";
                reader = new XmlTextReader(webData);
                reader.DtdProcessing = DtdProcessing.Ignore;

                reader.MoveToContent();
                string elementname = string.Empty;


                // Only a document whose root element is cubeit is parsed; otherwise Compare still
                // runs with whatever the fields already hold.
                if ((reader.NodeType == XmlNodeType.Element) && (reader.Name == "cubeit"))
                {
                    while (reader.Read())
                    {
                        if (reader.NodeType == XmlNodeType.Element)
                        {
                            // Remembers the latest start tag so that the next text node is matched
                            // to it; text under any other element is ignored.
                            elementname = reader.Name;
                        }
                        else if ((reader.NodeType == XmlNodeType.Text) && (reader.HasValue))
                        {
                            switch(elementname)
                            {
                                case "version":
                                    // If version appears more than once, the last value wins; a
                                    // malformed value makes new Version throw, which ends the
                                    // check in the catch below.
                                    newVersion = new Version(reader.Value);
                                    break;
                                case "url":
                                    url = reader.Value;
                                    break;

                            }
                        }
                    }
                }

                // Compare runs inside the try, so an error while comparing or starting the browser
                // is discarded as well.
                Compare();
            }
            catch (Exception)
            {
            }
            finally
            {
                // Closes the reader on every path, including after a failed download or parse.
                if(reader != null)
                    reader.Close();
            }
        }
        private void Compare()
        {
            Version appVersion = Assembly.GetExecutingAssembly().GetName().Version;

            if(appVersion.CompareTo(newVersion) < 0 && Cube.User.MessageDialog.Question("RES0020") == true)
            {
                Uri target;
                // Only an absolute http or https url is passed to Process.Start; any other scheme
                // or relative text is skipped without a message.
                if (Uri.TryCreate(url, UriKind.Absolute, out target) && (target.Scheme == Uri.UriSchemeHttp || target.Scheme == Uri.UriSchemeHttps))
                {
                    System.Diagnostics.Process webSite = System.Diagnostics.Process.Start(url);
                }
            }
        }
        private void DownloadApplication()
        {
            downloader = new SetupDownloader();
            downloader.Files.Add(new SetupDownloader.FileInfo(url));
            // The Upgrade subfolder of the application path is also where DownloadComplete looks
            // for setup.msi.
            downloader.LocalDirectory = Cube.User.Paths.GetApplicationPath + "Upgrade\\";
            downloader.Start();
            downloader.FileDownloadSucceeded += new EventHandler(DownloadComplete);
        }
        private void DownloadComplete(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process setup = System.Diagnostics.Process.Start(Cube.User.Paths.GetApplicationPath + "Upgrade\\cubeit.zip\\setup.msi");
                // Raised after the installer process has started; if no handler is attached, this
                // call throws and the catch below reports it.
                ApplicationMustShutDown.Invoke(sender, e);
            }
            catch(Exception ex)
            {
                Cube.User.MessageDialog.Error(ex);
            }
        }
        #endregion
    }
}
