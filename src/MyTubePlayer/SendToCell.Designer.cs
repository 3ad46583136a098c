namespace MyTubePlayer
{
    partial class SendToCell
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SendToCell));
            this.buttonSendVideo = new System.Windows.Forms.Button();
            this.labelPhoneNumber = new System.Windows.Forms.Label();
            this.textBoxBig = new System.Windows.Forms.TextBox();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.progressBarSendVideo = new System.Windows.Forms.ProgressBar();
            this.labelCommunicating = new System.Windows.Forms.Label();
            this.textBoxPhoneCode = new System.Windows.Forms.TextBox();
            this.buttonConfirmCode = new System.Windows.Forms.Button();
            this.labelEnterCodePhone = new System.Windows.Forms.Label();
            this.labelNotValidated = new System.Windows.Forms.Label();
            this.buttonSendvalidation = new System.Windows.Forms.Button();
            this.textBoxCustomMessage = new System.Windows.Forms.TextBox();
            this.labelCustomMessage = new System.Windows.Forms.Label();
            this.textBoxPhoneNumber = new System.Windows.Forms.MaskedTextBox();
            this.SuspendLayout();
            // 
            // buttonSendVideo
            // 
            this.buttonSendVideo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.buttonSendVideo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.buttonSendVideo.Location = new System.Drawing.Point(18, 104);
            this.buttonSendVideo.Name = "buttonSendVideo";
            this.buttonSendVideo.Size = new System.Drawing.Size(191, 23);
            this.buttonSendVideo.TabIndex = 5;
            this.buttonSendVideo.Text = "Send Video To My Cell";
            this.buttonSendVideo.UseVisualStyleBackColor = false;
            this.buttonSendVideo.Click += new System.EventHandler(this.buttonSendVideo_Click);
            // 
            // labelPhoneNumber
            // 
            this.labelPhoneNumber.AutoSize = true;
            this.labelPhoneNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelPhoneNumber.Location = new System.Drawing.Point(15, 9);
            this.labelPhoneNumber.Name = "labelPhoneNumber";
            this.labelPhoneNumber.Size = new System.Drawing.Size(420, 26);
            this.labelPhoneNumber.TabIndex = 2;
            this.labelPhoneNumber.Text = "Your cell phone number [country-(area)-phone, USA country code is 001]\r\n\r\n";
            // 
            // textBoxBig
            // 
            this.textBoxBig.BackColor = System.Drawing.Color.Gainsboro;
            this.textBoxBig.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxBig.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxBig.Location = new System.Drawing.Point(12, 238);
            this.textBoxBig.Margin = new System.Windows.Forms.Padding(5);
            this.textBoxBig.Multiline = true;
            this.textBoxBig.Name = "textBoxBig";
            this.textBoxBig.Size = new System.Drawing.Size(459, 97);
            this.textBoxBig.TabIndex = 3;
            this.textBoxBig.Text = "You are going to send link to this video \"Test video\" to your cell phone. \r\n\r\nThe" +
                " whole process make take few minutes, please be patient.\r\n";
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(294, 373);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(177, 23);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "Close";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // progressBarSendVideo
            // 
            this.progressBarSendVideo.Location = new System.Drawing.Point(154, 354);
            this.progressBarSendVideo.Name = "progressBarSendVideo";
            this.progressBarSendVideo.Size = new System.Drawing.Size(317, 13);
            this.progressBarSendVideo.Step = 1;
            this.progressBarSendVideo.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBarSendVideo.TabIndex = 5;
            // 
            // labelCommunicating
            // 
            this.labelCommunicating.AutoSize = true;
            this.labelCommunicating.Location = new System.Drawing.Point(12, 354);
            this.labelCommunicating.Name = "labelCommunicating";
            this.labelCommunicating.Size = new System.Drawing.Size(133, 13);
            this.labelCommunicating.TabIndex = 6;
            this.labelCommunicating.Text = "Communicating with server";
            // 
            // textBoxPhoneCode
            // 
            this.textBoxPhoneCode.Location = new System.Drawing.Point(18, 90);
            this.textBoxPhoneCode.Name = "textBoxPhoneCode";
            this.textBoxPhoneCode.Size = new System.Drawing.Size(191, 20);
            this.textBoxPhoneCode.TabIndex = 3;
            // 
            // buttonConfirmCode
            // 
            this.buttonConfirmCode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.buttonConfirmCode.Location = new System.Drawing.Point(232, 87);
            this.buttonConfirmCode.Name = "buttonConfirmCode";
            this.buttonConfirmCode.Size = new System.Drawing.Size(177, 23);
            this.buttonConfirmCode.TabIndex = 4;
            this.buttonConfirmCode.Text = "Confirm Code";
            this.buttonConfirmCode.UseVisualStyleBackColor = false;
            this.buttonConfirmCode.Click += new System.EventHandler(this.buttonConfirmCode_Click);
            // 
            // labelEnterCodePhone
            // 
            this.labelEnterCodePhone.AutoSize = true;
            this.labelEnterCodePhone.Location = new System.Drawing.Point(15, 74);
            this.labelEnterCodePhone.Name = "labelEnterCodePhone";
            this.labelEnterCodePhone.Size = new System.Drawing.Size(197, 13);
            this.labelEnterCodePhone.TabIndex = 9;
            this.labelEnterCodePhone.Text = "Please enter your phone validation code";
            // 
            // labelNotValidated
            // 
            this.labelNotValidated.AutoSize = true;
            this.labelNotValidated.Location = new System.Drawing.Point(12, 54);
            this.labelNotValidated.Name = "labelNotValidated";
            this.labelNotValidated.Size = new System.Drawing.Size(265, 13);
            this.labelNotValidated.TabIndex = 10;
            this.labelNotValidated.Text = "Your phone is not validated yet, click \"Validate\" button";
            // 
            // buttonSendvalidation
            // 
            this.buttonSendvalidation.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.buttonSendvalidation.Location = new System.Drawing.Point(232, 28);
            this.buttonSendvalidation.Name = "buttonSendvalidation";
            this.buttonSendvalidation.Size = new System.Drawing.Size(177, 23);
            this.buttonSendvalidation.TabIndex = 2;
            this.buttonSendvalidation.Text = "Validate cell phone";
            this.buttonSendvalidation.UseVisualStyleBackColor = false;
            this.buttonSendvalidation.Click += new System.EventHandler(this.buttonSendvalidation_Click);
            // 
            // textBoxCustomMessage
            // 
            this.textBoxCustomMessage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.textBoxCustomMessage.Location = new System.Drawing.Point(18, 185);
            this.textBoxCustomMessage.Name = "textBoxCustomMessage";
            this.textBoxCustomMessage.Size = new System.Drawing.Size(453, 20);
            this.textBoxCustomMessage.TabIndex = 12;
            // 
            // labelCustomMessage
            // 
            this.labelCustomMessage.AutoSize = true;
            this.labelCustomMessage.Location = new System.Drawing.Point(15, 169);
            this.labelCustomMessage.Name = "labelCustomMessage";
            this.labelCustomMessage.Size = new System.Drawing.Size(243, 13);
            this.labelCustomMessage.TabIndex = 13;
            this.labelCustomMessage.Text = "Custom messsage for the SMS recipient (optional):";
            // 
            // textBoxPhoneNumber
            // 
            this.textBoxPhoneNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.textBoxPhoneNumber.Location = new System.Drawing.Point(18, 28);
            this.textBoxPhoneNumber.Mask = "000-(999) 000-0000";
            this.textBoxPhoneNumber.Name = "textBoxPhoneNumber";
            this.textBoxPhoneNumber.Size = new System.Drawing.Size(191, 23);
            this.textBoxPhoneNumber.TabIndex = 1;
            this.textBoxPhoneNumber.Text = "0012222222222";
            // 
            // SendToCell
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(489, 406);
            this.Controls.Add(this.textBoxPhoneNumber);
            this.Controls.Add(this.buttonSendVideo);
            this.Controls.Add(this.labelCustomMessage);
            this.Controls.Add(this.textBoxCustomMessage);
            this.Controls.Add(this.buttonSendvalidation);
            this.Controls.Add(this.labelNotValidated);
            this.Controls.Add(this.labelEnterCodePhone);
            this.Controls.Add(this.buttonConfirmCode);
            this.Controls.Add(this.textBoxPhoneCode);
            this.Controls.Add(this.labelCommunicating);
            this.Controls.Add(this.progressBarSendVideo);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.textBoxBig);
            this.Controls.Add(this.labelPhoneNumber);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SendToCell";
            this.Text = "Send video link to cell phone";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SendToCell_FormClosing);
            this.Shown += new System.EventHandler(this.SendToCell_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button buttonSendVideo;
        private System.Windows.Forms.Label labelPhoneNumber;
        private System.Windows.Forms.TextBox textBoxBig;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.ProgressBar progressBarSendVideo;
        private System.Windows.Forms.Label labelCommunicating;
        private System.Windows.Forms.Button buttonConfirmCode;
        private System.Windows.Forms.Label labelEnterCodePhone;
        private System.Windows.Forms.Label labelNotValidated;
        private System.Windows.Forms.Button buttonSendvalidation;
        private System.Windows.Forms.TextBox textBoxPhoneCode;
        private System.Windows.Forms.TextBox textBoxCustomMessage;
        private System.Windows.Forms.Label labelCustomMessage;
        private System.Windows.Forms.MaskedTextBox textBoxPhoneNumber;
    }
}
