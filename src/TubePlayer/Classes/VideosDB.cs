using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Data;
using System.Threading;
using MyTubePlayer;

namespace TubePlayer.Classes
{
    /// <summary>
    /// XML-backed video library. Table 0 holds one row per video: ID, Title, Description, URL,
    /// DateAdded, FileName.
    /// </summary>
    internal class VideosDB : DataSet
    {
        private string _Location;
        private static string VideoExt = "vf"; //Ext of Tube Player Files.

        // Background Downloader Delegate
        private delegate bool DownloaderDelegate(string URL);

        public VideoDownloaderCollection Downloads; //Sequence of Downloads for manage 

        // Context of the thread that made the library: its rows and dialogs belong there.
        private SynchronizationContext uiContext = SynchronizationContext.Current ?? new SynchronizationContext();

        // Load Progress Events
        public event LoadProgressEventHandler LoadingProgressChanged; 
        public event LoadEndEventHandler LoadingEnded;
        public event LoadStartEventHandler LoadingStarted;


       

        public string Location
        {
            get
            {
                return _Location;
            }
            set
            {
                _Location = value;
            }
        }

        /// <summary>
        /// Constructor of VideosDB
        /// </summary>
        /// <param name="DBFile">Database File</param>
        public VideosDB(string DBFile)
        {
            _Location = DBFile;
            FileInfo fi = new FileInfo(Application.ExecutablePath);
            // The schema must be loaded before WriteXml so that a new file gets the table
            // structure.
            this.ReadXmlSchema(fi.DirectoryName + "\\Data\\" + "Videos.xsd");

            string FileName = "";
            // A name with a backslash is taken as a full path. Otherwise it is resolved to the
            // Data folder beside the executable.
            if (DBFile.IndexOf("\\") > -1)
            {
                FileName = DBFile;
            }
            else
            {
                FileName = fi.DirectoryName + "\\Data\\" + _Location;
            }
            _Location = FileName;

            // A missing file is created empty first, so ReadXml always has something to read.
            if (!File.Exists(_Location)) this.WriteXml(_Location);                
            this.ReadXml(_Location);
            //Set The Primary Key
            this.Tables[0].Columns[0].AutoIncrement = true;
            
            Downloads = new VideoDownloaderCollection();
          
        }
        /// <summary>
        /// Any constructor failure gives false. As a side effect, a missing file gets created.
        /// </summary>
        public bool CheckOrCreateVideoFile(string DBFile)
        {
            try
            {
                new VideosDB(DBFile);
            }
            catch
            {
                return false;
            }
            return true;
        }

        void vd_LoadingStarted(object sender)
        {
            VideoDownloader vd = sender as VideoDownloader;
            // The row is added when the download starts, not when it finishes. FileLocation goes
            // into FileName.
            this.Add(vd.FileTitle, "", vd.FileURL, vd.FileLocation);
            
            Downloads.Add(vd);
            if (LoadingStarted != null) LoadingStarted(sender);
        }
        void vd_LoadingEnded(object sender, bool IsSucess)
        {
            VideoDownloader vd = sender as VideoDownloader;           
            // Removed whether or not the download succeeded.
            Downloads.Remove(vd);
            if (!IsSucess)
            {
                // A row added at the start goes again with its failed download.
                foreach (DataRow Row in this.Tables[0].Select())
                    if (vd.FileLocation != "" && Row["FileName"].ToString() == vd.FileLocation) this.Tables[0].Rows.Remove(Row);
                MessageBox.Show("Download failed!");
                SupportedSites formSites = new SupportedSites();
                // ShowDialog blocks, so LoadingEnded is raised only after the dialog is closed.
                formSites.ShowDialog();
                formSites.Dispose();
            }
            if (LoadingEnded != null) LoadingEnded(sender,IsSucess);
        }
        void vd_LoadingProgressChanged(object sender, int currPercent)
        {
            if (LoadingProgressChanged != null) LoadingProgressChanged(sender, currPercent);
        }

        /// <summary>
        /// Save Database file.
        /// </summary>
        public void Save()
        {
            WriteXml(_Location);
        }

        /// <summary>
        /// Finds the last row ID
        /// </summary>
        /// <returns>Last ID</returns>
        private int MaxID()
        {
            int maxID = 0;
            foreach (DataRow Row in this.Tables[0].Rows)
            {
                // An empty table gives 0, so the first ID is 1.
                if (Convert.ToInt32(Row["ID"]) > maxID) maxID = Convert.ToInt32(Row["ID"]);                
            }
            return maxID;
        }

        /// <summary>
        /// Is this URL points to file that is exists in the DB
        /// </summary>
        /// <param name="url">URL that relevant to the file.</param>
        /// <returns>true if exists and false if not</returns>
        public bool ContainsUrl(string url)
        {
            foreach (DataRow Row in this.Tables[0].Rows)
            {
                // Case-insensitive match. A null url throws NullReferenceException.
                if (Row["URL"].ToString().ToLower() == url.ToLower()) return true;
            }
            return false;
        }

        /// <summary>
        /// Remove Row of DB by the Row ID
        /// </summary>
        /// <param name="ID">ID of the Removed Row.</param>
        public void RemoveByID(int ID)
        {
            for (int i = 0; i < this.Tables[0].Rows.Count; i++)
            {
                if (ID == Convert.ToInt32(Tables[0].Rows[i]["ID"].ToString()))
                {                                      
                    Tables[0].Rows.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// Add video file to the DB
        /// </summary>
        /// <param name="Title">Title of the video</param>
        /// <param name="Description">Video Description</param>
        /// <param name="URL">A URL that points to the video location</param>
        /// <param name="FileName">Video File Name</param>
        public void Add(string Title, string Description, string URL, string FileName)
        {

           
            // Rows only live in memory until Save is called.
            DataRow dr = this.Tables[0].Rows.Add();
            dr["Title"] = Title;
            dr["Description"] = Description;
            dr["URL"] = URL;
            // Largest ID plus one. With rows 1, 2, 5 the new ID is 6. If 6 is removed, the next
            // add gets 6 again.
            dr["ID"] = MaxID() + 1;
            dr["DateAdded"] = DateTime.Now;
            dr["FileName"] = FileName;

            // Statistics errors are swallowed, so a failed registration never stops a video being
            // added.
            try
            { //Register Downloads for stat...
                using (MyTubePlayer.Statistics.DownloadStatistics downStat = new MyTubePlayer.Statistics.DownloadStatistics())
                {
                    downStat.Url = "http://www.stats-service.example/WS/DownloadStatistics.asmx";
                    downStat.RegisterEndDownloadingAsync(Convert.ToInt32(dr["ID"].ToString()), DateTime.Now);
                }
            }
            catch
            {
            }
        }

        public bool DownloadFromRemoteLocation(string URL)
        {
            DownloaderDelegate DownloadFromRemote = DownloadProxy;
       
            // DownloadProxy runs on a thread-pool thread. The result is never collected, so true
            // only means the download was queued.
            DownloadFromRemote.BeginInvoke(URL, null, null);
            return true;
        }

        public bool DownloadProxy(string URL)
        {
            VideoDownloader vd = new VideoDownloader();
            vd.LoadingProgressChanged += new LoadProgressEventHandler(vd_LoadingProgressChanged);
            // Start and end come on this worker thread; they are handled on the library's own.
            vd.LoadingEnded += delegate(object s, bool ok) { uiContext.Send(delegate { vd_LoadingEnded(s, ok); }, null); };
            vd.LoadingStarted += delegate(object s) { uiContext.Send(delegate { vd_LoadingStarted(s); }, null); };
            vd.Download(URL);
            return true;
        }
        /// <summary>
        /// Returns the path of video file by his ID.
        /// </summary>
        public string getVideoPath(int ID)
        {
            string result="";
            string url = "";
            foreach (DataRow Row in this.Tables[0].Rows)
            {
                if (Convert.ToInt32(Row["ID"]) == ID)
                {
                    result = Row["FileName"].ToString();
                    url = Row["URL"].ToString();
                    break;
                }
            }
            // An unknown ID or an empty FileName gives "".
            if (result == "") return "";
            // A URL that is not a local path (no backslash, not rooted) means a web download
            // stored under Data. Otherwise the URL is the local path, as AddFLVFile stores it.
            if (url.IndexOf("\\")<0 && !Path.IsPathRooted(url))
            {
                result = System.AppDomain.CurrentDomain.BaseDirectory + "Data\\" + result;
            }
            else
            {
                result = url;
            }
            return result;
        }

        /// <summary>
        /// Returns the tilte of video file by his ID.
        /// </summary>
        /// <param name="ID">Video file ID for search</param>
        /// <returns>Video title</returns>
        public string getVideoTitle(int ID)
        {                   
            string result = "";
            foreach (DataRow Row in this.Tables[0].Rows)
            {
                if (Convert.ToInt32(Row["ID"]) == ID)
                {
                    result = Row["Title"].ToString();
                    break;
                }
            }
            // Gives "" when no row has this ID.
            return result;
        }
        /// <summary>
        /// Returns Title even if no row matched. The change is not saved to disk.
        /// </summary>
        public string setVideoTitle(int ID, string Title)
        {
            foreach (DataRow Row in this.Tables[0].Rows)
            {
                if (Convert.ToInt32(Row["ID"]) == ID)
                {
                   Row["Title"] = Title;
                    break;
                }
            }
            return Title;
        }

        /// <summary>
        /// Open Dialog that allow to choose local FLV files
        /// and then call the this.AddFLVFile for add them by one.
        /// </summary>
        internal void AddFiles()
        {
            OpenFileDialog OFD = new OpenFileDialog();
            OFD.DefaultExt = "flv";
            OFD.Filter = "FLV files (*.flv)|*.flv";
            OFD.Multiselect = true;


            DialogResult Result = OFD.ShowDialog();
            // Cancel adds nothing. Each chosen file becomes its own row.
            if (Result == DialogResult.OK)
            {
                string[] FileNames = OFD.FileNames;
                foreach (string FileName in FileNames)
                {
                    AddFLVFile(FileName);
                }
            }
        }

        /// <summary>
        /// Get FLV file and add it to the DB
        /// </summary>
        /// <param name="FileName">FLV file name</param>
        internal void AddFLVFile(string FileName)
        {
            FileInfo fi = new FileInfo(FileName);
            // The title is the file name with its extension. URL keeps the full path, which
            // getVideoPath relies on.
            this.Add(fi.Name, "", FileName, fi.Name);
        }

        /// <summary>
        /// Show FolderBrowser and add all FLV files from directory
        /// and sub directories.
        /// </summary>
        internal void AddDirectory()
        {
            FolderBrowserDialog FBD = new FolderBrowserDialog();
            DialogResult Result = FBD.ShowDialog();
            if (Result == DialogResult.OK)
            {
                // Scanning and adding are left to DirScan, which gets this DB to add rows to.
                DirScan DS = new DirScan();
                DS.InitialDir = FBD.SelectedPath;
                DS.VideoDB = this;
                DS.Run();
            }
        }

    }
}
