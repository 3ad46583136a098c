namespace MyTubePlayer
{
    partial class Proxy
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Proxy));
            this.labelAddress = new System.Windows.Forms.Label();
            this.labelPort = new System.Windows.Forms.Label();
            this.tbProxyAddress = new System.Windows.Forms.TextBox();
            this.tbProxyPort = new System.Windows.Forms.TextBox();
            this.buttonSave = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.checkBoxDefaultProxy = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // labelAddress
            // 
            this.labelAddress.AutoSize = true;
            this.labelAddress.Location = new System.Drawing.Point(13, 54);
            this.labelAddress.Name = "labelAddress";
            this.labelAddress.Size = new System.Drawing.Size(74, 13);
            this.labelAddress.TabIndex = 0;
            this.labelAddress.Text = "Proxy Address";
            // 
            // labelPort
            // 
            this.labelPort.AutoSize = true;
            this.labelPort.Location = new System.Drawing.Point(61, 80);
            this.labelPort.Name = "labelPort";
            this.labelPort.Size = new System.Drawing.Size(26, 13);
            this.labelPort.TabIndex = 1;
            this.labelPort.Text = "Port";
            // 
            // tbProxyAddress
            // 
            this.tbProxyAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbProxyAddress.Location = new System.Drawing.Point(95, 51);
            this.tbProxyAddress.Name = "tbProxyAddress";
            this.tbProxyAddress.Size = new System.Drawing.Size(156, 20);
            this.tbProxyAddress.TabIndex = 2;
            // 
            // tbProxyPort
            // 
            this.tbProxyPort.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbProxyPort.Location = new System.Drawing.Point(95, 77);
            this.tbProxyPort.Name = "tbProxyPort";
            this.tbProxyPort.Size = new System.Drawing.Size(75, 20);
            this.tbProxyPort.TabIndex = 3;
            // 
            // buttonSave
            // 
            this.buttonSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonSave.Location = new System.Drawing.Point(76, 103);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(75, 23);
            this.buttonSave.TabIndex = 4;
            this.buttonSave.Text = "Save";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCancel.Location = new System.Drawing.Point(157, 103);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 5;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // checkBoxDefaultProxy
            // 
            this.checkBoxDefaultProxy.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxDefaultProxy.AutoSize = true;
            this.checkBoxDefaultProxy.Checked = true;
            this.checkBoxDefaultProxy.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxDefaultProxy.Location = new System.Drawing.Point(95, 22);
            this.checkBoxDefaultProxy.Name = "checkBoxDefaultProxy";
            this.checkBoxDefaultProxy.Size = new System.Drawing.Size(134, 23);
            this.checkBoxDefaultProxy.TabIndex = 6;
            this.checkBoxDefaultProxy.Text = "Use default system proxy";
            this.checkBoxDefaultProxy.UseVisualStyleBackColor = true;
            this.checkBoxDefaultProxy.CheckStateChanged += new System.EventHandler(this.checkBoxDefaultProxy_CheckStateChanged);
            // Mono raises only CheckedChanged when Checked is set in code, as Proxy_Shown does.
            this.checkBoxDefaultProxy.CheckedChanged += new System.EventHandler(this.checkBoxDefaultProxy_CheckStateChanged);
            // 
            // Proxy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Silver;
            this.ClientSize = new System.Drawing.Size(293, 149);
            this.Controls.Add(this.checkBoxDefaultProxy);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.tbProxyPort);
            this.Controls.Add(this.tbProxyAddress);
            this.Controls.Add(this.labelPort);
            this.Controls.Add(this.labelAddress);
            this.ForeColor = System.Drawing.Color.Black;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Proxy";
            this.Text = "Proxy Settings";
            this.Shown += new System.EventHandler(this.Proxy_Shown);
            this.Load += new System.EventHandler(this.Proxy_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelAddress;
        private System.Windows.Forms.Label labelPort;
        private System.Windows.Forms.TextBox tbProxyAddress;
        private System.Windows.Forms.TextBox tbProxyPort;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.CheckBox checkBoxDefaultProxy;
    }
}
