/*
 * Drives the main window's download path end to end against a local server from UI.Serve: the
 * address goes into the URL box, Download is clicked, and the forms thread pumps messages until
 * the library raises LoadingEnded. StartWithEmptyLibrary deletes the saved library file first, so
 * each test starts with no rows. Download is shared with ProxyTests and returns the titles of the
 * modal dialogs it closed, which is how a failed download is detected.
 */
using System.IO;
using System.Net;
using System.Windows.Forms;
using TubePlayer.Classes;
using Xunit;

namespace MyTubePlayer.Tests
{
    public class DownloadTests
    {
        /// <summary>
        /// Deletes Videos.xml under UI.DataDir before the form is built, so the library it loads is
        /// empty; File.Delete does not throw when the file is absent.
        /// </summary>
        internal static MainForm StartWithEmptyLibrary()
        {
            File.Delete(Path.Combine(UI.DataDir, "Videos.xml"));
            MainForm main = new MainForm();
            main.Show();
            return main;
        }

        /// <summary>
        /// Types the address and clicks Download; gives the titles of the dialogs closed on the way.
        /// </summary>
        internal static System.Collections.Generic.List<string> Download(MainForm main, string url)
        {
            bool ended = false, offTheFormsThread = false;
            // Records whether either library event is raised off the forms thread, where
            // InvokeRequired is true; the |= keeps a single true across both events and any
            // repeats.
            main.Videos.LoadingStarted += delegate { offTheFormsThread |= main.InvokeRequired; };
            main.Videos.LoadingEnded += delegate { ended = true; offTheFormsThread |= main.InvokeRequired; };
            UI.Get<TextBox>(main, "textBoxURL").Text = url;
            System.Collections.Generic.List<string> closed = UI.Dismissing(delegate
            {
                UI.Get<Button>(main, "buttonDownload").PerformClick();
                // Waits only until LoadingEnded fires, or fails after UI.PumpUntil's 20-second
                // limit; the extra DoEvents lets messages posted as loading ended run while
                // dialogs are still being closed.
                UI.PumpUntil(() => ended);
                Application.DoEvents();
            });
            Assert.False(offTheFormsThread);
            return closed;
        }

        [Fact]
        public void DownloadAddsTheVideoToTheLibrary()
        {
            UI.Run(delegate
            {
                // The seeded Random gives the same bytes on every run, and the last assert
                // compares the saved file with them byte for byte.
                byte[] content = new byte[300000];
                new System.Random(1).NextBytes(content);
                int port;
                HttpListener server = UI.Serve(content, out port);
                MainForm main = StartWithEmptyLibrary();

                Download(main, "http://127.0.0.1:" + port + "/videos/clip.flv");
                main.Close();
                server.Close();

                // The bar is read after Close; it must have ended at 100.
                Assert.Equal(100, UI.Get<ProgressBar>(main, "progressBarDownload").Value);
                // A new VideosDB reads Videos.xml back, so these asserts check what was saved and
                // not only the in-memory table; the title is the URL's file name without its
                // extension.
                VideosDB saved = new VideosDB("Videos.xml");
                Assert.Equal(1, saved.Tables[0].Rows.Count);
                int id = System.Convert.ToInt32(saved.Tables[0].Rows[0]["ID"]);
                Assert.Equal("clip", saved.getVideoTitle(id));
                Assert.Equal(content, File.ReadAllBytes(saved.getVideoPath(id)));
            });
        }

        [Fact]
        public void FailedDownloadShowsSupportedSitesAndAddsNothing()
        {
            UI.Run(delegate
            {
                int port;
                HttpListener server = UI.Serve(new byte[100000], out port);
                MainForm main = StartWithEmptyLibrary();

                // UI.Serve answers paths containing "missing" with 404; the failure shows up as a
                // "Supported Sites" dialog, which Download closes and reports by title.
                System.Collections.Generic.List<string> closed = Download(main, "http://127.0.0.1:" + port + "/missing.flv");
                Assert.Contains("Supported Sites", closed);
                Assert.Empty(main.Videos.Tables[0].Rows);

                // This one breaks off after it started.
                Assert.Contains("Supported Sites", Download(main, "http://127.0.0.1:" + port + "/broken.flv"));
                // The check is repeated after Close, so a download that was cut off halfway must
                // not be added when the form shuts down either.
                main.Close();
                server.Close();
                Assert.Empty(main.Videos.Tables[0].Rows);
            });
        }
    }
}
