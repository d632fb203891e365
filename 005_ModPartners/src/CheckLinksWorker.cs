using System;
using System.Net;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO;
using System.Data;

using Cube.Data;

namespace Mod.Partners
{
    /// <summary>
    /// Checks every partner row on a BackgroundWorker thread and writes one Partners update per
    /// row.
    /// </summary>
    public class CheckLinksWorker
    {
        // Work progress event
        public RunWorkerCompletedEventHandler JobIsDone;
        public ProgressChangedEventHandler ProgressChanged;

        /// <summary>
        /// Written on the worker thread while the UI can read it through CurrentWebsite.
        /// </summary>
        string strCurrentWebsite;

        private BackgroundWorker worker;//the worker thread that performs when "Start" method called
        private int progressValue = 0;  //holds the progress of the task and passed to ReportProgress method of BackgroundWorker on progress change

        DataTable dt; 

        public CheckLinksWorker()
        {
            //create a new BackgroundWorker instance
            worker = new BackgroundWorker();

            //enable progress reporting
            worker.WorkerReportsProgress = true;

            //enable cancel
            worker.WorkerSupportsCancellation = true;

            //Wire-up the events
            worker.DoWork += new DoWorkEventHandler(Worker_DoWork);
            worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(Worker_RunWorkerCompleted);
            worker.ProgressChanged += new ProgressChangedEventHandler(Worker_ProgressChanged);
        }

        public string CurrentWebsite {
            get {
                return strCurrentWebsite;
            }
        }

        /// <summary>
        /// a public property that is accessible through the class reference
        /// used to read the progress value of the thread
        /// </summary>
        public int ProgressValue
        {
            get
            {
                return progressValue;
            }
            set
            {
                progressValue = value;
            }
        }

        /// <summary>
        /// method that starts the thread (BackgroundWorker)
        /// </summary>
        /// <param name="dataTable">passes the partners whose links are checked</param>
        public void Start(DataTable dataTable)
        {
            dt = dataTable;
            if (!(worker.IsBusy))
                worker.RunWorkerAsync();
        }

        public void Cancel()
        {
            //request cancellation of the worker thread
            if (worker.WorkerSupportsCancellation)
                worker.CancelAsync();
        }

        #region Implemenation

        private void Worker_DoWork(object sender, DoWorkEventArgs e)
        {
            int intRowCount = dt.Rows.Count;
            // Rows done so far; each report gives their share of all rows in percent, so with 3
            // rows the reports are 33, 66 and 100.
            int progress = 0;

            string YourLink = "";
            string PartnerLink = "";
            int ID = 0;

            foreach (DataRow row in dt.Rows)
            {
                //if cancel pending, then cancel the operation (thread) on next cycle
                if (worker.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }

                YourLink = row["YourLink"].ToString();
                PartnerLink = row["PartnerLink"].ToString();

                // ID must convert to int, or DoWork throws and the run ends with an error.
                ID = Convert.ToInt32(row["ID"]);

                strCurrentWebsite = row["Company"].ToString();

                SQLUpdate upd = new SQLUpdate(); 
                upd.Source("Partners"); 
 
                // CheckLink codes: 1 link found and followed, 0 not found, 2 page could not be
                // loaded, 3 found but nofollow. Code 3 leaves LinkFound unchanged.
                if (CheckLink(YourLink, PartnerLink) == 1)
                {
                    upd.SetColumnValue("LinkFound", "1"); 
                    upd.SetColumnValue("Nofollow", "No"); 

                }else if (CheckLink(YourLink, PartnerLink) == 0)
                {
                   upd.SetColumnValue("LinkFound", "0"); 
                   upd.SetColumnValue("Nofollow", "-"); 
                   
                }
                else if (CheckLink(YourLink, PartnerLink) == 2)
                {
                   upd.SetColumnValue("LinkFound", "2"); 
                   upd.SetColumnValue("Nofollow", "-"); 
                    
                }
                else if (CheckLink(YourLink, PartnerLink) == 3)
                {
                   upd.SetColumnValue("Nofollow", "Yes"); 
                }

                upd.Where("ID", ID.ToString()); 
                upd.Execute(); 
                
                progress++;
                ProgressValue = progress * 100 / intRowCount;

                //Raise report progress event
                worker.ReportProgress(ProgressValue, DateTime.Now);
            }
        }

        /// <summary>
        /// event handler for the progress changed event of BackgroundWorker control
        /// raises the ProgressChanged event of the containing class
        /// </summary>
        private void Worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Raised on the thread that started the worker; a subscriber must be attached.
            ProgressChanged(sender, e);
        }

        /// <summary>
        /// event handler for the RunWorkerCompleted event of BackgroundWorker control
        /// raises the JobIsDone event of the containing class
        /// </summary>     
        private void Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            //when passing objects between layers, use Invoke method of the delegate
            JobIsDone.Invoke(sender, e);
            worker.CancelAsync();
        }

         private int CheckLink(string strYourLink, string strPartnerLink ){

            try
            {
                strYourLink = strYourLink.Replace("http://", string.Empty);

                // remove any www. leftovers from the domain name
                strYourLink = strYourLink.Replace("www.", string.Empty);

                // Any failure here, such as a bad URL, a network error or a timeout, falls through
                // to code 2.
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(strPartnerLink);
                StreamReader reader = new StreamReader(request.GetResponse().GetResponseStream());

                // read code from webiste
                string htmlCode = reader.ReadToEnd();
                // Closing the reader closes the response and frees its connection to the host.
                reader.Close();
                // GetCode returns "" when no surrounding anchor is found, which counts as not
                // nofollow.
                string strSearchCode = GetCode(htmlCode, strYourLink).ToLower();
            
                // search for a specific text in the webpage source code
                if (htmlCode.Contains(strYourLink))
                {

                    if (strSearchCode.Contains("nofollow"))
                    {
                        return 3;
                    }else
                    {
                        return 1; // info OK (link found and followable)

                    }
                }else
                {
                    return 0; //(Could not find any link on target website)
                }
                
            }catch
            {
                return 2; // Could not check or Timeout !
            }
     
        }

         /// <summary>
         /// Returns the text from the nearest "&lt;a" before the first match of YourLink to the
         /// next "/a&gt;" after it, or "" on any failure.
         /// </summary>
         private string GetCode(string htmlCode, string YourLink) {
             try
             {                 
                     int FindYourLink = htmlCode.IndexOf(YourLink);
                     string FindBracketA = "<a";
                     string FindBracketslashA = "/a>";
                     string CheckBracket;
                     int i = 1;

                     do
                     {
                         // Walks back one character at a time. A link that is not present gives
                         // IndexOf -1, so Substring throws and the catch returns "".
                         CheckBracket = htmlCode.Substring(FindYourLink - i, 2);
                         i++;
                     } while (CheckBracket != FindBracketA);

                     int StartLetter = FindYourLink - i;
                     i = 1;

                     do
                     {
                         // Walks forward the same way. Without a closing "/a>", Substring runs
                         // past the end and the catch returns "".
                         CheckBracket = htmlCode.Substring(FindYourLink + i, 3);
                         i++;
                     } while (CheckBracket != FindBracketslashA);

                     int EndLetter = FindYourLink + i;
                     int Colors = EndLetter - StartLetter + 2;

                     return htmlCode.Substring(StartLetter, Colors);
             }catch
             {
                return "";
             }
         }

        #endregion
    }
}
