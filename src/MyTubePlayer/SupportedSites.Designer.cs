namespace MyTubePlayer
{
    partial class SupportedSites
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
            this.labelSites = new System.Windows.Forms.Label();
            this.buttonClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelSites
            // 
            this.labelSites.Location = new System.Drawing.Point(12, 9);
            this.labelSites.Name = "labelSites";
            this.labelSites.Size = new System.Drawing.Size(360, 80);
            this.labelSites.TabIndex = 0;
            this.labelSites.Text = "Videos are downloaded from a direct web address of the video file itself, over HTTP or HTTPS, " +
                "for example http://www.example.com/videos/clip.flv\r\n\r\n" +
                "Check the address and the proxy settings, then try again.";
            // 
            // buttonClose
            // 
            this.buttonClose.Location = new System.Drawing.Point(297, 96);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 23);
            this.buttonClose.TabIndex = 1;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // SupportedSites
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 131);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.labelSites);
            this.Name = "SupportedSites";
            this.Text = "Supported Sites";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label labelSites;
        private System.Windows.Forms.Button buttonClose;
    }
}
