namespace MyTubePlayer
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.toolStripLibrary = new System.Windows.Forms.ToolStrip();
            this.buttonAddFiles = new System.Windows.Forms.ToolStripButton("Add files", Properties.Resources.nav_add, this.buttonAddFiles_Click);
            this.buttonAddFolder = new System.Windows.Forms.ToolStripButton("Add folder", Properties.Resources.find, this.buttonAddFolder_Click);
            this.buttonRemove = new System.Windows.Forms.ToolStripButton("Remove", Properties.Resources.trash, this.buttonRemove_Click);
            this.buttonRename = new System.Windows.Forms.ToolStripButton("Rename", Properties.Resources.save, this.buttonRename_Click);
            this.buttonSendToCell = new System.Windows.Forms.ToolStripButton("Send to cell", Properties.Resources.mobilephone1, this.buttonSendToCell_Click);
            this.buttonProxy = new System.Windows.Forms.ToolStripButton("Proxy settings", Properties.Resources.tools, this.buttonProxy_Click);
            this.panelDownload = new System.Windows.Forms.Panel();
            this.textBoxURL = new System.Windows.Forms.TextBox();
            this.buttonDownload = new System.Windows.Forms.Button();
            this.progressBarDownload = new System.Windows.Forms.ProgressBar();
            this.listViewVideos = new System.Windows.Forms.ListView();
            this.toolStripLibrary.SuspendLayout();
            this.panelDownload.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripLibrary
            // 
            this.toolStripLibrary.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.buttonAddFiles, this.buttonAddFolder, this.buttonRemove, this.buttonRename, this.buttonSendToCell, this.buttonProxy});
            this.toolStripLibrary.Name = "toolStripLibrary";
            // 
            // panelDownload
            // 
            this.panelDownload.Controls.Add(this.textBoxURL);
            this.panelDownload.Controls.Add(this.buttonDownload);
            this.panelDownload.Controls.Add(this.progressBarDownload);
            this.panelDownload.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelDownload.Name = "panelDownload";
            this.panelDownload.Size = new System.Drawing.Size(680, 30);
            // 
            // textBoxURL
            // 
            this.textBoxURL.Location = new System.Drawing.Point(4, 4);
            this.textBoxURL.Name = "textBoxURL";
            this.textBoxURL.Size = new System.Drawing.Size(380, 20);
            // 
            // buttonDownload
            // 
            this.buttonDownload.Image = Properties.Resources.nav_down;
            this.buttonDownload.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonDownload.Location = new System.Drawing.Point(390, 3);
            this.buttonDownload.Name = "buttonDownload";
            this.buttonDownload.Size = new System.Drawing.Size(100, 23);
            this.buttonDownload.Text = "Download";
            this.buttonDownload.Click += new System.EventHandler(this.buttonDownload_Click);
            // 
            // progressBarDownload
            // 
            this.progressBarDownload.Location = new System.Drawing.Point(496, 6);
            this.progressBarDownload.Name = "progressBarDownload";
            this.progressBarDownload.Size = new System.Drawing.Size(176, 17);
            // 
            // listViewVideos
            // 
            this.listViewVideos.Columns.Add("Title", 200);
            this.listViewVideos.Columns.Add("URL", 300);
            this.listViewVideos.Columns.Add("Date added", 140);
            this.listViewVideos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewVideos.FullRowSelect = true;
            this.listViewVideos.HideSelection = false;
            this.listViewVideos.LabelEdit = true;
            this.listViewVideos.MultiSelect = false;
            this.listViewVideos.Name = "listViewVideos";
            this.listViewVideos.View = System.Windows.Forms.View.Details;
            this.listViewVideos.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.listViewVideos_AfterLabelEdit);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(680, 400);
            this.Controls.Add(this.listViewVideos);
            this.Controls.Add(this.panelDownload);
            this.Controls.Add(this.toolStripLibrary);
            this.Name = "MainForm";
            this.Text = "MyTubePlayer";
            this.toolStripLibrary.ResumeLayout(false);
            this.panelDownload.ResumeLayout(false);
            this.panelDownload.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStripLibrary;
        private System.Windows.Forms.ToolStripButton buttonAddFiles;
        private System.Windows.Forms.ToolStripButton buttonAddFolder;
        private System.Windows.Forms.ToolStripButton buttonRemove;
        private System.Windows.Forms.ToolStripButton buttonRename;
        private System.Windows.Forms.ToolStripButton buttonSendToCell;
        private System.Windows.Forms.ToolStripButton buttonProxy;
        private System.Windows.Forms.Panel panelDownload;
        private System.Windows.Forms.TextBox textBoxURL;
        private System.Windows.Forms.Button buttonDownload;
        private System.Windows.Forms.ProgressBar progressBarDownload;
        private System.Windows.Forms.ListView listViewVideos;
    }
}
