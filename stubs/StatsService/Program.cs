// STAND-IN, not the real service: a small replacement of the DownloadStatistics web service
// (/WS/DownloadStatistics.asmx) and of the SMS gateway behind it, for running and testing
// MyTubePlayer on this machine. It answers the SOAP 1.1 messages that MyTubePlayer's client sends,
// keeps accounts in memory and stored files in its Data folder, and "texts" by writing each SMS to
// the console and to Data/sms.log.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Security;
using System.Text;
using System.Threading;
using System.Xml;

namespace StatsService
{
    public class Service
    {
        public const int AccountLimit = 5;
        const string SoapNs = "http://schemas.xmlsoap.org/soap/envelope/";
        const string Ns = "http://tempuri.org/";

        readonly HttpListener listener = new HttpListener();
        readonly string prefix, dataDir;
        readonly Random random = new Random();
        readonly Dictionary<string, string> codes = new Dictionary<string, string>();
        readonly Dictionary<string, int> sendsByAccount = new Dictionary<string, int>();

        public string SmsLog { get { return Path.Combine(dataDir, "sms.log"); } }

        public Service(string prefix, string dataDir)
        {
            this.prefix = prefix;
            this.dataDir = dataDir;
            Directory.CreateDirectory(Path.Combine(dataDir, "files"));
            listener.Prefixes.Add(prefix);
        }

        public void Start()
        {
            listener.Start();
            Thread loop = new Thread(Loop);
            loop.IsBackground = true;
            loop.Start();
        }

        public void Stop()
        {
            listener.Close();
        }

        void Loop()
        {
            while (true)
            {
                HttpListenerContext ctx;
                try { ctx = listener.GetContext(); }
                catch (Exception) { return; }
                try { Handle(ctx); }
                catch (Exception ex)
                {
                    Console.WriteLine("Bad request: " + ex.Message);
                    // A failed request gets status 500 with an empty body in this stub, whereas an
                    // ASMX web service sends a SOAP fault message along with its 500.
                    ctx.Response.StatusCode = 500;
                }
                ctx.Response.Close();
            }
        }

        void Handle(HttpListenerContext ctx)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(ctx.Request.InputStream);
            XmlElement call = (XmlElement)doc.GetElementsByTagName("Body", SoapNs)[0].SelectSingleNode("*");
            Dictionary<string, string> args = new Dictionary<string, string>();
            foreach (XmlNode node in call.ChildNodes)
                if (node is XmlElement) args[node.LocalName] = node.InnerText;

            string method = call.LocalName;
            List<string[]> outs = new List<string[]>();
            switch (method)
            {
                case "SendActivationCode": SendActivationCode(args["phone"], outs); break;
                case "CheckActivationCode": CheckActivationCode(args["phone"], args["code"], outs); break;
                case "Send3gp": Send3gp(args, null, outs); break;
                case "Send3gpFull": Send3gp(args, args["base64Content"], outs); break;
                case "RegisterEndDownloading":
                    File.AppendAllText(Path.Combine(dataDir, "downloads.log"), args["videoID"] + " " + args["endDate"] + Environment.NewLine);
                    break;
                default: throw new InvalidOperationException("unknown method " + method);
            }

            StringBuilder body = new StringBuilder();
            foreach (string[] pair in outs)
                body.Append("<" + pair[0] + ">" + SecurityElement.Escape(pair[1]) + "</" + pair[0] + ">");
            byte[] answer = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"" + SoapNs + "\"><soap:Body>"
                + "<" + method + "Response xmlns=\"" + Ns + "\">" + body + "</" + method + "Response></soap:Body></soap:Envelope>");
            ctx.Response.ContentType = "text/xml; charset=utf-8";
            ctx.Response.ContentLength64 = answer.Length;
            ctx.Response.OutputStream.Write(answer, 0, answer.Length);
        }

        static void Answer(List<string[]> outs, string method, bool result, string error)
        {
            outs.Add(new string[] { method + "Result", result ? "true" : "false" });
            outs.Add(new string[] { "error", error });
        }

        void SendActivationCode(string phone, List<string[]> outs)
        {
            int digits = 0;
            foreach (char c in phone) if (char.IsDigit(c)) digits++;
            if (digits < 10)
            {
                Answer(outs, "SendActivationCode", false, "The phone number is not valid.");
                return;
            }
            codes[phone] = random.Next(100000, 1000000).ToString();
            Sms(phone, "Your validation code: " + codes[phone]);
            Answer(outs, "SendActivationCode", true, "A validation code was sent to " + phone + ".");
        }

        void CheckActivationCode(string phone, string code, List<string[]> outs)
        {
            string sent;
            if (!codes.TryGetValue(phone, out sent) || sent != code.Trim())
            {
                Answer(outs, "CheckActivationCode", false, "Wrong validation code.");
                return;
            }
            codes.Remove(phone);
            if (!sendsByAccount.ContainsKey(phone)) sendsByAccount[phone] = 0;
            Answer(outs, "CheckActivationCode", true, "Your phone is validated.");
        }

        /// <summary>
        /// Sends a stored file by its hash; with content, stores it first once its hash is checked.
        /// </summary>
        void Send3gp(Dictionary<string, string> args, string base64Content, List<string[]> outs)
        {
            string method = base64Content == null ? "Send3gp" : "Send3gpFull";
            string phone = args["phone"], hash = args["fileHash"].ToUpperInvariant();
            string stored = Path.Combine(Path.Combine(dataDir, "files"), hash + ".3gp");
            string error = "", link = "";
            long size = 0;
            bool result = false, limitReached = false, found = sendsByAccount.ContainsKey(phone);

            if (!found)
                error = "No account for this phone.";
            else if (sendsByAccount[phone] >= AccountLimit)
            {
                limitReached = true;
                error = "Account limit reached: " + AccountLimit + " videos per phone.";
            }
            else
            {
                if (base64Content != null)
                {
                    string upload = stored + ".upload";
                    File.WriteAllBytes(upload, Convert.FromBase64String(base64Content));
                    if (MTPWebSite.HASHer.GetSHA1Hash(upload) == hash)
                    {
                        File.Delete(stored);
                        File.Move(upload, stored);
                    }
                    else
                        File.Delete(upload);
                }
                if (hash.Length > 0 && File.Exists(stored))
                {
                    sendsByAccount[phone]++;
                    link = prefix + "3gp/" + hash + ".3gp";
                    size = new FileInfo(stored).Length;
                    Sms(args["sendTo"], args["prefix"] + args["title"] + " " + link + " " + args["userMessage"]);
                    result = true;
                }
                else
                    error = base64Content == null ? "The file is not on the server." : "The uploaded file is damaged.";
            }

            Answer(outs, method, result, error);
            outs.Add(new string[] { "linkTo3GP", link });
            outs.Add(new string[] { "size3GP", size.ToString() });
            outs.Add(new string[] { "accountLimitReached", limitReached ? "true" : "false" });
            outs.Add(new string[] { "accountFound", found ? "true" : "false" });
        }

        /// <summary>
        /// The SMS gateway's stand-in: each text goes to the console and the log.
        /// </summary>
        void Sms(string to, string text)
        {
            string line = DateTime.Now.ToString("s") + " SMS to " + to + ": " + text;
            Console.WriteLine(line);
            File.AppendAllText(SmsLog, line + Environment.NewLine);
        }

        static void Main(string[] args)
        {
            string port = args.Length > 0 ? args[0] : "8085";
            Service service = new Service("http://127.0.0.1:" + port + "/", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data"));
            service.Start();
            Console.WriteLine("DownloadStatistics stand-in listening on http://127.0.0.1:" + port + "/WS/DownloadStatistics.asmx");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
