using System;
using System.Data;
using System.Windows.Forms;
using TubePlayer.Classes;

namespace MyTubePlayer
{
    /// <summary>
    /// The main window: lists the video library and holds its actions.
    /// </summary>
    public partial class MainForm : Form
    {
        internal VideosDB Videos;

        public MainForm()
        {
            InitializeComponent();
            Videos = new VideosDB("Videos.xml");
            Videos.LoadingProgressChanged += new LoadProgressEventHandler(Videos_LoadingProgressChanged);
            Videos.LoadingEnded += new LoadEndEventHandler(Videos_LoadingEnded);
            ShowVideos();
        }

        //Fill the list from the library, the row's ID in each item's Tag
        private void ShowVideos()
        {
            listViewVideos.Items.Clear();
            foreach (DataRow Row in Videos.Tables[0].Rows)
            {
                ListViewItem item = listViewVideos.Items.Add(Row["Title"].ToString());
                item.SubItems.Add(Row["URL"].ToString());
                item.SubItems.Add(Row["DateAdded"].ToString());
                item.Tag = Convert.ToInt32(Row["ID"]);
            }
        }

        /// <summary>
        /// ID of the selected video, or 0 when none is selected.
        /// </summary>
        private int SelectedID()
        {
            if (listViewVideos.SelectedItems.Count == 0) return 0;
            return (int)listViewVideos.SelectedItems[0].Tag;
        }

        private void SaveAndShow()
        {
            Videos.Save();
            ShowVideos();
        }

        private void buttonAddFiles_Click(object sender, EventArgs e)
        {
            Videos.AddFiles();
            SaveAndShow();
        }

        private void buttonAddFolder_Click(object sender, EventArgs e)
        {
            Videos.AddDirectory();
            SaveAndShow();
        }

        private void buttonRemove_Click(object sender, EventArgs e)
        {
            Videos.RemoveByID(SelectedID());
            SaveAndShow();
        }

        //The title is edited in the list; AfterLabelEdit keeps it
        private void buttonRename_Click(object sender, EventArgs e)
        {
            if (listViewVideos.SelectedItems.Count > 0) listViewVideos.SelectedItems[0].BeginEdit();
        }

        private void listViewVideos_AfterLabelEdit(object sender, LabelEditEventArgs e)
        {
            if (e.Label == null) return;
            Videos.setVideoTitle((int)listViewVideos.Items[e.Item].Tag, e.Label);
            Videos.Save();
        }

        private void buttonDownload_Click(object sender, EventArgs e)
        {
            progressBarDownload.Value = 0;
            Videos.DownloadFromRemoteLocation(textBoxURL.Text);
        }

        // Progress comes on the download's worker thread, its end on the window's thread
        private void Videos_LoadingProgressChanged(object sender, int currPercent)
        {
            this.BeginInvoke((MethodInvoker)delegate { progressBarDownload.Value = currPercent; });
        }

        private void Videos_LoadingEnded(object sender, bool IsSucess)
        {
            this.BeginInvoke((MethodInvoker)delegate { SaveAndShow(); });
        }

        private void buttonSendToCell_Click(object sender, EventArgs e)
        {
            int ID = SelectedID();
            if (ID == 0) return;
            // Dialogs are disposed here: under Mono a finalized dialog can bring the program down.
            using (SendToCell formSend = new SendToCell())
            {
                formSend._CurrentFilePath = Videos.getVideoPath(ID);
                formSend._CurrentFileTitle = Videos.getVideoTitle(ID);
                formSend.ShowDialog();
            }
        }

        private void buttonProxy_Click(object sender, EventArgs e)
        {
            using (Proxy formProxy = new Proxy())
            {
                formProxy.ShowDialog();
            }
        }
    }
}
