/*
 * Exercises the send-to-phone form against a local web service, started once per class by
 * ServiceFixture. A phone is validated with a code read from the service's SMS log. A video is
 * then sent, and the returned text must hold a link built from the file's SHA-1 hash. Handlers are
 * invoked by name through UI.Call, and UI.Dismissing collects the titles of message boxes closed
 * along the way for comparison. Repeat sends, an unknown account, a wrong code and the per-account
 * limit are also covered. The service client is called directly against a listener that answers
 * with a single byte.
 */
extern alias stub;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace MyTubePlayer.Tests
{
    /// <summary>
    /// Starts the service's stand-in where the tests' App.config points.
    /// </summary>
    public class ServiceFixture : IDisposable
    {
        /// <summary>
        /// The port is fixed because the program's client takes the service address from its
        /// configuration, not from the test. The service keeps its files, including the SMS log
        /// that Validate reads, in a new folder.
        /// </summary>
        public stub::StatsService.Service Service = new stub::StatsService.Service("http://127.0.0.1:18085/", UI.NewFolder());

        public ServiceFixture() { Service.Start(); }

        public void Dispose() { Service.Stop(); }
    }

    public class SendToCellTests : IClassFixture<ServiceFixture>
    {
        stub::StatsService.Service service;

        /// <summary>
        /// xUnit makes a new instance for each test but passes the same fixture, so every test
        /// shares one running service and its per-account counts. The default proxy is set so
        /// service calls do not use a manual proxy saved by another test.
        /// </summary>
        public SendToCellTests(ServiceFixture fixture)
        {
            service = fixture.Service;
            SettingsBuilder.settings.UseDefaultProxy = true;
        }

        static string MadeVideo(string text)
        {
            string path = Path.Combine(UI.NewFolder(), "video.flv");
            File.WriteAllText(path, text);
            return path;
        }

        /// <summary>
        /// The phone number is set in the shared settings before the form is built, so the form
        /// sees it when it loads; a phone already marked valid makes it open in ValidationDone.
        /// </summary>
        static SendToCell Open(string phone, string file)
        {
            SettingsBuilder.settings.PhoneNumber = phone;
            SendToCell form = new SendToCell();
            form._CurrentFilePath = file;
            form._CurrentFileTitle = "My clip";
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// Requests a code, then enters either the last "code: N" that the service appended to its
        /// SMS log or 000000. The list holds the dialog titles from both steps in order; a wrong
        /// code gives Success then Fatal Error.
        /// </summary>
        List<string> Validate(SendToCell form, bool withRightCode)
        {
            List<string> closed = UI.Dismissing(() => UI.Call(form, "buttonSendvalidation_Click"));
            Assert.Equal(FormState.ValidationCodeSent, form.CurrentState);
            MatchCollection codes = Regex.Matches(File.ReadAllText(service.SmsLog), @"code: (\d+)");
            UI.Get<TextBox>(form, "textBoxPhoneCode").Text = withRightCode ? codes[codes.Count - 1].Groups[1].Value : "000000";
            closed.AddRange(UI.Dismissing(() => UI.Call(form, "buttonConfirmCode_Click")));
            return closed;
        }

        /// <summary>
        /// When waitForUpload is true, pumps until the big text box shows "URL:", because the first
        /// send of a file uploads before answering; a repeat send answers at once.
        /// </summary>
        static string Send(SendToCell form, bool waitForUpload)
        {
            TextBox big = UI.Get<TextBox>(form, "textBoxBig");
            UI.Dismissing(delegate
            {
                UI.Call(form, "buttonSendVideo_Click");
                if (waitForUpload) UI.PumpUntil(() => big.Text.Contains("URL:"));
            });
            return big.Text;
        }

        [Fact]
        public void ValidatedPhoneGetsTheLinkUploadedOnceThenByHash()
        {
            UI.Run(delegate
            {
                string video = MadeVideo("a video to send");
                SendToCell form = Open("001-(555) 100-0001", video);
                Assert.Equal(new[] { "Success", "Success" }, Validate(form, true).ToArray());
                Assert.Equal(FormState.ValidationDone, form.CurrentState);
                Assert.True(SettingsBuilder.Load().PhoneIsValid);

                // The expected link is built from the file's SHA-1 as HASHer computes it, so
                // sending the same file again must give the same link.
                string link = "3gp/" + MTPWebSite.HASHer.GetSHA1Hash(video) + ".3gp";
                Assert.Contains(link, Send(form, true));
                form.Close();

                form = Open("001-(555) 100-0001", video);
                Assert.Equal(FormState.ValidationDone, form.CurrentState);
                string shown = Send(form, false);
                Assert.Contains(link, shown);
                // The text "a video to send" is 15 characters, which File.WriteAllText writes as
                // 15 bytes.
                Assert.Contains("File size: 15 bytes", shown);
                form.Close();
            });
        }

        [Fact]
        public void WrongCodeKeepsThePhoneUnvalidated()
        {
            UI.Run(delegate
            {
                SettingsBuilder.settings.PhoneIsValid = false;
                SendToCell form = Open("001-(555) 100-0002", MadeVideo("x"));
                Assert.Equal(new[] { "Success", "Fatal Error" }, Validate(form, false).ToArray());
                Assert.Equal(FormState.ValidationCodeSent, form.CurrentState);
                Assert.False(SettingsBuilder.settings.PhoneIsValid);
                form.Close();
            });
        }

        [Fact]
        public void UnknownAccountSendsTheFormBackToValidation()
        {
            UI.Run(delegate
            {
                // The flag marks the phone as valid, but the service has never validated this
                // number. The send must be refused, PhoneIsValid must be cleared in the stored
                // settings, and the form must return to Needvalidation.
                SettingsBuilder.settings.PhoneIsValid = true;
                SendToCell form = Open("001-(555) 100-0003", MadeVideo("never validated"));
                Assert.Equal(FormState.ValidationDone, form.CurrentState);
                List<string> closed = UI.Dismissing(delegate
                {
                    UI.Call(form, "buttonSendVideo_Click");
                    UI.PumpUntil(() => form.CurrentState == FormState.Needvalidation);
                });
                Assert.False(SettingsBuilder.Load().PhoneIsValid);
                Assert.DoesNotContain("Success", closed);
                form.Close();
            });
        }

        [Fact]
        public void SendsPastTheAccountLimitAreRefused()
        {
            UI.Run(delegate
            {
                string video = MadeVideo("limited");
                SendToCell form = Open("001-(555) 100-0004", video);
                Validate(form, true);
                form.Close();
                // Only the first send waits for the upload; once the service knows the hash, later
                // sends answer at once. AccountLimit sends succeed, and the next one is refused
                // with a dialog.
                for (int i = 0; i < stub::StatsService.Service.AccountLimit; i++)
                {
                    form = Open("001-(555) 100-0004", video);
                    Assert.Contains("URL:", Send(form, i == 0));
                    form.Close();
                }
                form = Open("001-(555) 100-0004", video);
                List<string> closed = UI.Dismissing(() => UI.Call(form, "buttonSendVideo_Click"));
                Assert.Contains("Cell phone account limit", closed);
                form.Close();
            });
        }

        [Fact]
        public void UploadThatFailsOnTheWayEndsAsAFailedSend()
        {
            int port;
            System.Net.HttpListener server = UI.Serve(new byte[1], out port);
            // The client is called directly against a listener that answers every GET with one
            // byte and every other method with 404. The completed event must report a false result
            // and a non-empty error.
            Statistics.DownloadStatistics dss = new Statistics.DownloadStatistics();
            dss.Url = "http://127.0.0.1:" + port + "/WS/DownloadStatistics.asmx";
            System.Threading.ManualResetEvent ended = new System.Threading.ManualResetEvent(false);
            bool result = true;
            string error = "";
            dss.Send3gpFullCompleted += delegate (object sender, Statistics.Send3gpFullCompletedEventArgs e)
            {
                // The event is set in finally so the wait below ends even if reading the event
                // arguments throws; the 20-second timeout fails the test instead of hanging it.
                try { result = e.Result; error = e.Error; }
                finally { ended.Set(); }
            };
            dss.Send3gpFullAsync("1", "guid", "HASH", "1", "Cool video: ", "", "My clip", "");
            Assert.True(ended.WaitOne(20000));
            server.Close();
            Assert.False(result);
            Assert.NotEqual("", error);
        }

        [Fact]
        public void HasherGivesTheSha1OfAFileOrEmpty()
        {
            Assert.Equal("A9993E364706816ABA3E25717850C26C9CD0D89D", MTPWebSite.HASHer.GetSHA1Hash(MadeVideo("abc")));
            // A path with no file gives an empty string, not an exception.
            Assert.Equal("", MTPWebSite.HASHer.GetSHA1Hash(Path.Combine(UI.NewFolder(), "missing.flv")));
        }
    }
}
