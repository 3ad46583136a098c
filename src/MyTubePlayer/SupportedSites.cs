using System;
using System.Windows.Forms;

namespace MyTubePlayer
{
    /// <summary>
    /// Shown after a failed download: says which web addresses the downloader takes.
    /// </summary>
    public partial class SupportedSites : Form
    {
        public SupportedSites()
        {
            InitializeComponent();
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
