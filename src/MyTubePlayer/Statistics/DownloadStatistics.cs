using System;
using System.ComponentModel;
using System.Configuration;
using System.Threading;
using System.Web.Services;
using System.Web.Services.Protocols;

namespace MyTubePlayer.Statistics
{
    /// <summary>
    /// Client of the DownloadStatistics web service (SOAP 1.1, document/literal), written as a
    /// web reference's proxy is. The service's address is the DownloadStatisticsUrl setting.
    /// </summary>
    [WebServiceBinding(Name = "DownloadStatisticsSoap", Namespace = DownloadStatistics.Ns)]
    public class DownloadStatistics : SoapHttpClientProtocol
    {
        public const string Ns = "http://tempuri.org/";

        public event Send3gpFullCompletedEventHandler Send3gpFullCompleted;

        public DownloadStatistics()
        {
            this.Url = ConfigurationManager.AppSettings["DownloadStatisticsUrl"];
            this.Proxy = SettingsBuilder.GetProxy();
        }

        [SoapDocumentMethod(Ns + "SendActivationCode", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public bool SendActivationCode(string phone, string progGuid, out string error)
        {
            object[] results = this.Invoke("SendActivationCode", new object[] { phone, progGuid });
            error = (string)results[1];
            return (bool)results[0];
        }

        [SoapDocumentMethod(Ns + "CheckActivationCode", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public bool CheckActivationCode(string phone, string progGuid, string code, out string error)
        {
            object[] results = this.Invoke("CheckActivationCode", new object[] { phone, progGuid, code });
            error = (string)results[1];
            return (bool)results[0];
        }

        /// <summary>
        /// Asks the service to text a link to a file it already holds under this SHA-1 hash.
        /// </summary>
        [SoapDocumentMethod(Ns + "Send3gp", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public bool Send3gp(string phone, string progGuid, string fileHash, string sendTo, string prefix, string title, string userMessage,
            out string error, out string linkTo3GP, out int size3GP, out bool accountLimitReached, out bool accountFound)
        {
            object[] results = this.Invoke("Send3gp", new object[] { phone, progGuid, fileHash, sendTo, prefix, title, userMessage });
            return SendResults(results, out error, out linkTo3GP, out size3GP, out accountLimitReached, out accountFound);
        }

        /// <summary>
        /// Uploads the whole file as Base64, then texts its link.
        /// </summary>
        [SoapDocumentMethod(Ns + "Send3gpFull", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public bool Send3gpFull(string phone, string progGuid, string fileHash, string sendTo, string prefix, string base64Content, string title, string userMessage,
            out string error, out string linkTo3GP, out int size3GP, out bool accountLimitReached, out bool accountFound)
        {
            object[] results = this.Invoke("Send3gpFull", new object[] { phone, progGuid, fileHash, sendTo, prefix, base64Content, title, userMessage });
            return SendResults(results, out error, out linkTo3GP, out size3GP, out accountLimitReached, out accountFound);
        }

        /// <summary>
        /// Send3gp and Send3gpFull answer the same values, in this order.
        /// </summary>
        private static bool SendResults(object[] results,
            out string error, out string linkTo3GP, out int size3GP, out bool accountLimitReached, out bool accountFound)
        {
            error = (string)results[1];
            linkTo3GP = (string)results[2];
            size3GP = (int)results[3];
            accountLimitReached = (bool)results[4];
            accountFound = (bool)results[5];
            return (bool)results[0];
        }

        public void Send3gpFullAsync(string phone, string progGuid, string fileHash, string sendTo, string prefix, string base64Content, string title, string userMessage)
        {
            this.InvokeAsync("Send3gpFull", new object[] { phone, progGuid, fileHash, sendTo, prefix, base64Content, title, userMessage },
                new SendOrPostCallback(OnSend3gpFullOperationCompleted), null);
        }

        private void OnSend3gpFullOperationCompleted(object arg)
        {
            InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
            // A call that failed on the way, such as a connection lost during the upload, answers
            // as a failed send with the failure's message.
            object[] results = invokeArgs.Error == null ? invokeArgs.Results : new object[] { false, invokeArgs.Error.Message, "", 0, false, true };
            if (Send3gpFullCompleted != null)
                Send3gpFullCompleted(this, new Send3gpFullCompletedEventArgs(results, null, invokeArgs.Cancelled, invokeArgs.UserState));
        }

        [SoapDocumentMethod(Ns + "RegisterEndDownloading", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public void RegisterEndDownloading(int videoID, DateTime endDate)
        {
            this.Invoke("RegisterEndDownloading", new object[] { videoID, endDate });
        }

        public void RegisterEndDownloadingAsync(int videoID, DateTime endDate)
        {
            this.InvokeAsync("RegisterEndDownloading", new object[] { videoID, endDate }, delegate { }, null);
        }
    }

    public delegate void Send3gpFullCompletedEventHandler(object sender, Send3gpFullCompletedEventArgs e);

    /// <summary>
    /// The out values of Send3gpFull. Error is the service's message, as in Send3gp, or that of a
    /// call that failed on the way; it hides the base class's exception.
    /// </summary>
    public class Send3gpFullCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal Send3gpFullCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public bool Result { get { RaiseExceptionIfNecessary(); return (bool)results[0]; } }
        public new string Error { get { RaiseExceptionIfNecessary(); return (string)results[1]; } }
        public string LinkTo3GP { get { RaiseExceptionIfNecessary(); return (string)results[2]; } }
        public int Size3GP { get { RaiseExceptionIfNecessary(); return (int)results[3]; } }
        public bool AccountLimitReached { get { RaiseExceptionIfNecessary(); return (bool)results[4]; } }
        public bool AccountFound { get { RaiseExceptionIfNecessary(); return (bool)results[5]; } }
    }
}
