/*
 * A dialog that first has the user validate a cell phone number with the server and then sends a
 * link to the current video to that phone. When the dialog is shown it loads the saved number and
 * picks its starting state from the saved validity flag. The validate button asks the server for a
 * code, and the confirm button checks that code and saves the phone as valid. The send button
 * first tries a quick call that needs only the file hash; if that call fails and the account is
 * not limited, it uploads the whole file asynchronously and handles the reply in
 * ds_Send3gpFullCompleted. A timer animates the progress bar until a reply arrives, and closing
 * the dialog sets that timer to null, which the completion handler treats as the sign that the
 * form is gone.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MyTubePlayer
{
    public partial class SendToCell : Form
    {
        /// <summary>
        /// Assign the state through this property, not through the field, so that control
        /// visibility stays in step with the state.
        /// </summary>
        public FormState CurrentState
        {
            set { _CurrentState = value; ShowControls(value); }
            get { return _CurrentState; }
        }

        /// <summary>
        /// Read by the send button, both to hash the file and to load its bytes for the full
        /// upload.
        /// </summary>
        public string _CurrentFilePath = "";

        public string _CurrentFileTitle = "";

        /// <summary>
        /// Created anew on each send click, and null before the first send and after the form
        /// closes; ds_Send3gpFullCompleted relies on that null.
        /// </summary>
        private System.Timers.Timer timerProgressBar;

        FormState _CurrentState;

        public SendToCell()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only the validation and send controls are toggled; SendingInProgress leaves every
        /// control as it is.
        /// </summary>
        private void ShowControls(FormState st)
        {
            switch (st)
            {
                case FormState.Needvalidation:
                    buttonSendVideo.Visible = false;
                    buttonSendvalidation.Visible = true;
                    labelNotValidated.Visible = true;
                    labelEnterCodePhone.Visible = false;
                    textBoxPhoneCode.Visible = false;
                    labelEnterCodePhone.Visible = false;
                    buttonConfirmCode.Visible = false;
                    break;
                case FormState.ValidationCodeSent:
                    buttonSendVideo.Visible = false;
                    buttonSendvalidation.Visible = false;
                    labelNotValidated.Visible = false;
                    labelEnterCodePhone.Visible = true;
                    textBoxPhoneCode.Visible = true;
                    buttonConfirmCode.Visible = true;
                    break;
                case FormState.ValidationDone:
                    buttonSendVideo.Visible = true;
                    buttonSendvalidation.Visible = false;
                    labelNotValidated.Visible = false;
                    labelEnterCodePhone.Visible = false;
                    textBoxPhoneCode.Visible = false;
                    buttonConfirmCode.Visible = false;
                    break;
                case FormState.SendingInProgress:
                    break;
            }
        }

        private void buttonSendVideo_Click(object sender, EventArgs e)
        {
            try
            {
                MessageBox.Show("Process of sending video to your cell phone will take few minutes.", "Please be patient");

                // The button stays disabled for the rest of this dialog, unless the send fails to
                // start.
                buttonSendVideo.Enabled = false;

                // Elapsed fires on a thread-pool thread every 100 ms, so each tick has to reach
                // the progress bar through BeginInvoke.
                timerProgressBar = new System.Timers.Timer();
                timerProgressBar.Interval = 100;
                timerProgressBar.Enabled = true;
                timerProgressBar.Elapsed += new System.Timers.ElapsedEventHandler(timerProgressBar_Elapsed);
                timerProgressBar.Start();

                progressBarSendVideo.Value = 1;
                progressBarSendVideo.Maximum = 100;
                progressBarSendVideo.Step = 1;

                // The same hash goes to both the quick call and the full upload, so the server can
                // identify the file.
                string HashOfFile = MTPWebSite.HASHer.GetSHA1Hash(_CurrentFilePath);

                string UserMessage = textBoxCustomMessage.Text;

                Statistics.DownloadStatistics ds = new MyTubePlayer.Statistics.DownloadStatistics();
                string ResultStr = "";
                string ErrorStr = "";
                int Size = 0;
                bool AccountLimited = false;
                bool AccountFound = false;
                // A blocking call that passes the phone number as two arguments; its out values
                // decide whether the full upload is needed.
                bool Result = ds.Send3gp(textBoxPhoneNumber.Text, SettingsBuilder.settings.ProgGuid, HashOfFile,
                    textBoxPhoneNumber.Text, "Cool video: ", _CurrentFileTitle, UserMessage, 
                    out ResultStr, out ErrorStr, out Size, out AccountLimited, out AccountFound);

                // When the account is limited, the timer stops and the send button stays disabled.
                if(AccountLimited)
                {
                    MessageBox.Show(ResultStr,"Cell phone account limit");
                    timerProgressBar.Stop();
                    progressBarSendVideo.Step = 1;
                    return;
                }

                //we are done
                if(Result)
                {
                    // The third out value fills the URL line of the result text.
                    ShowUploadResults(Result, ResultStr, ErrorStr, Size);
                    timerProgressBar.Stop();
                    progressBarSendVideo.Step = 1;
                    return;
                }

                // A separate client instance carries the asynchronous upload; its completed event
                // is subscribed before the call starts.
                Statistics.DownloadStatistics dss = new MyTubePlayer.Statistics.DownloadStatistics();
                dss.Send3gpFullCompleted += new Statistics.Send3gpFullCompletedEventHandler(
                    ds_Send3gpFullCompleted);

                // The whole file is held in memory and then base64-encoded, which grows it by a
                // third: a 3,000,000-byte file becomes a 4,000,000-character string.
                System.IO.FileStream fsSource = System.IO.File.OpenRead(_CurrentFilePath);

                byte[] fileBytes = new byte[fsSource.Length];
                fsSource.Read(fileBytes, 0, (int)fsSource.Length);
                fsSource.Close();

                string contentAsString = System.Convert.ToBase64String(fileBytes);

                dss.Send3gpFullAsync(textBoxPhoneNumber.Text, SettingsBuilder.settings.ProgGuid, HashOfFile,
                    textBoxPhoneNumber.Text, "Cool video: ", contentAsString, _CurrentFileTitle, UserMessage);
            }
            catch (Exception)
            {
                // Any failure up to and including starting the upload lands here; the timer
                // already exists at this point, and the button is re-enabled so the user can
                // retry.
                timerProgressBar.Stop();
                buttonSendVideo.Enabled = true;
                MessageBox.Show("Unable to start sending file to server.", "Error", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// The reply values are copied out of the event args before the UI work is queued to the
        /// form's thread.
        /// </summary>
        private void ds_Send3gpFullCompleted(object sender, Statistics.Send3gpFullCompletedEventArgs e)
        {
            bool Result = e.Result;
            string ResStr = e.Error;
            string Link3GP = e.LinkTo3GP;
            int Size3GP = e.Size3GP;
            bool AccountLimitExceeded = e.AccountLimitReached;
            bool AccountFound = e.AccountFound;

            // A closed dialog has let go of its timer and has no window left to show the result.
            if (timerProgressBar == null) return;

            this.BeginInvoke((MethodInvoker)delegate
            {
                timerProgressBar.Stop();

                progressBarSendVideo.Step = 1;

                // A missing account clears the saved validity and returns the form to validation.
                // The results are still shown afterward.
                if (!AccountFound)//go back to activation if we delete account on the server
                {
                    MessageBox.Show("Your phone account was not found on server.", "Error");
                    SettingsBuilder.settings.PhoneIsValid = false;
                    CurrentState = FormState.Needvalidation;
                    SettingsBuilder.Save();
                }

                if(AccountLimitExceeded)
                {
                    MessageBox.Show(ResStr, "Account limit error");
                }

                ShowUploadResults(Result, ResStr, Link3GP, Size3GP);

                if (Result) MessageBox.Show("File uploaded, you will get SMS with link in few seconds.", "Success");
            });

        }

        /// <summary>
        /// A failed result shows the message; a successful one replaces the info text. The progress
        /// bar is hidden in both cases.
        /// </summary>
        private void ShowUploadResults(bool Result, string ResStr, string Link3GP, int Size3GP)
        {
            if (!Result)
                MessageBox.Show(ResStr, "", MessageBoxButtons.OK);
            else
            {
                textBoxBig.Text = "Video have been uploaded to server." + Environment.NewLine
                    + "URL: " + Link3GP + " " + Environment.NewLine
                    + "File size: " + Size3GP.ToString() + " bytes" + Environment.NewLine
                    + "You will get video link to mobile in few seconds.";
            }

            progressBarSendVideo.Visible = false;
        }

        /// <summary>
        /// With Step 1, the bar is reset to 1 whenever it reaches 99, so it loops forever: 98 ticks
        /// of 100 ms, about 9.8 seconds per cycle.
        /// </summary>
        private void timerProgressBar_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                // Exceptions from BeginInvoke, such as one raised after the window handle is
                // destroyed, are swallowed by the empty catch.
                this.BeginInvoke((MethodInvoker)delegate
                {
                    progressBarSendVideo.PerformStep();
                    if (progressBarSendVideo.Value == 99)
                    {
                        progressBarSendVideo.Value = 1;
                    }
                });
            }
            catch
            {
            }
        }

        private void SendToCell_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The number is copied into the settings object here, but SettingsBuilder.Save is not
            // called.
            SettingsBuilder.settings.PhoneNumber = textBoxPhoneNumber.Text;

            if(timerProgressBar != null)
            {
                timerProgressBar.Stop();
                timerProgressBar.Enabled = false;
                timerProgressBar = null;
            }
        }

        private void SendToCell_Shown(object sender, EventArgs e)
        {
            textBoxPhoneNumber.Text = SettingsBuilder.settings.PhoneNumber;
            // The state is first set to Needvalidation and then raised to ValidationDone if the
            // saved flag allows it, so the controls always pass through a defined state.
            CurrentState = FormState.Needvalidation;
            if(SettingsBuilder.settings.PhoneIsValid)
            {
                CurrentState = FormState.ValidationDone;
            }

            // {0} is replaced by the video title.
            string str = "You are going to send 3GP link to this video '{0}' to your cell phone." + Environment.NewLine +
                Environment.NewLine + "The whole process may take few minutes, please be patient.";
            textBoxBig.Text = string.Format(str, _CurrentFileTitle);
        }

        private void buttonSendvalidation_Click(object sender, EventArgs e)
        {
            MyTubePlayer.Statistics.DownloadStatistics ds = new MyTubePlayer.Statistics.DownloadStatistics();
            string ErrStr = "";
            // A blocking server call; ErrStr is shown as the message text whether the call
            // succeeds or fails.
            bool Result = ds.SendActivationCode(textBoxPhoneNumber.Text, SettingsBuilder.settings.ProgGuid, out ErrStr);

            if (!Result)
            {
                MessageBox.Show(ErrStr, "Fatal Error", MessageBoxButtons.OK);
                return;
            }
            else
            {
                MessageBox.Show(ErrStr, "Success", MessageBoxButtons.OK);
            }

            CurrentState = FormState.ValidationCodeSent;
        }

        private void buttonConfirmCode_Click(object sender, EventArgs e)
        {
            MyTubePlayer.Statistics.DownloadStatistics ds = new MyTubePlayer.Statistics.DownloadStatistics();
            string ErrStr = "";
            // Sends the phone number, the program GUID and the code the user typed; the state
            // changes only if the server accepts the code.
            bool Result = ds.CheckActivationCode(textBoxPhoneNumber.Text, SettingsBuilder.settings.ProgGuid, textBoxPhoneCode.Text, out ErrStr);

            if (!Result)
            {
                MessageBox.Show(ErrStr, "Fatal Error", MessageBoxButtons.OK);
                return;
            }
            else
            {
                MessageBox.Show(ErrStr, "Success", MessageBoxButtons.OK);
            }

            // The validity flag is saved to disk, so later openings of the dialog start in
            // ValidationDone.
            CurrentState = FormState.ValidationDone;
            SettingsBuilder.settings.PhoneIsValid = true;
            SettingsBuilder.Save();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
