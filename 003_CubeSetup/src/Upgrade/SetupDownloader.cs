/*
 * Downloads the files of a new setup into a local folder on a background thread and signals when
 * all of them are in. Callers fill Files and LocalDirectory, subscribe to FileDownloadSucceeded
 * and then call Start. Download runs on the worker thread, and Downloaded runs when it ends,
 * reporting either the error or the success.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Net;

namespace Cube.Setup.Upgrade
{
    /// <summary>
    /// Downloads the files of a new setup into LocalDirectory on a background thread and raises
    /// FileDownloadSucceeded once all of them are there.
    /// </summary>
    public class SetupDownloader
    {
        public class FileInfo
        {
            private string url;

            public FileInfo(string url)
            {
                this.url = url;
            }

            public string Url
            {
                get { return url; }
            }
        }

        public List<FileInfo> Files = new List<FileInfo>();
        /// <summary>
        /// Must end in a directory separator, because file names are appended to it directly.
        /// </summary>
        public string LocalDirectory;
        public event EventHandler FileDownloadSucceeded;

        public void Start()
        {
            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += new DoWorkEventHandler(Download);
            worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(Downloaded);
            worker.RunWorkerAsync();
        }

        private void Download(object sender, DoWorkEventArgs e)
        {
            Directory.CreateDirectory(LocalDirectory);
            using (WebClient client = new WebClient()) {
                // Files are fetched one after another; the first failing download ends the loop
                // and arrives in Downloaded as e.Error.
                foreach (FileInfo file in Files) {
                    // The local name is the last segment of the URL's path, so a path of
                    // /setup/a.msi is saved as LocalDirectory + a.msi. The query string is
                    // dropped, and a later file with the same name overwrites an earlier one.
                    client.DownloadFile(file.Url, LocalDirectory + Path.GetFileName(new Uri(file.Url).LocalPath));
                }
            }
        }

        private void Downloaded(object sender, RunWorkerCompletedEventArgs e)
        {
            // Success is raised only when every file finished; otherwise a single error dialog is
            // shown.
            if (e.Error != null) {
                Cube.User.MessageDialog.Error(e.Error);
            }
            else {
                FileDownloadSucceeded(this, EventArgs.Empty);
            }
        }
    }
}
