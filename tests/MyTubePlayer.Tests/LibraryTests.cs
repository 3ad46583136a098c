/*
 * Checks the video library (VideosDB) directly and through the program's start. Rows that are
 * added, renamed and removed must survive a save and reload. A directory scan must find .flv files
 * in nested folders without adding any twice, and the entry point must list the saved titles.
 * NewLibrary deletes each test's library file first, so no test sees another's rows; MadeFolder
 * builds a small tree with two .flv files and one .txt file.
 */
using System;
using System.IO;
using System.Windows.Forms;
using TubePlayer.Classes;
using Xunit;

namespace MyTubePlayer.Tests
{
    public class LibraryTests
    {
        /// <summary>
        /// The delete uses UI.DataDir while VideosDB gets only the bare name; both must refer to
        /// the same folder for the library to start empty.
        /// </summary>
        static VideosDB NewLibrary(string name)
        {
            File.Delete(Path.Combine(UI.DataDir, name));
            return new VideosDB(name);
        }

        static string MadeFolder()
        {
            string dir = UI.NewFolder();
            Directory.CreateDirectory(Path.Combine(dir, "sub"));
            File.WriteAllText(Path.Combine(dir, "top.flv"), "FLV");
            File.WriteAllText(Path.Combine(dir, "sub", "nested.flv"), "FLV");
            File.WriteAllText(Path.Combine(dir, "notes.txt"), "text");
            return dir;
        }

        [Fact]
        public void StartListsTheLibraryInTheMainWindow()
        {
            UI.Run(delegate
            {
                VideosDB db = NewLibrary("Videos.xml");
                db.Add("First clip", "", "http://video.invalid/first.flv", "first.flv");
                db.Add("Second clip", "", "http://video.invalid/second.flv", "second.flv");
                db.Save();

                string listed = "";
                // A Windows Forms timer ticks on this thread's message loop, which the entry point
                // starts. Its handler can therefore read the list view and close MainForm, which
                // ends the Invoke below.
                Timer timer = new Timer();
                timer.Tick += delegate
                {
                    foreach (Form f in Application.OpenForms)
                        if (f is MainForm)
                        {
                            foreach (ListViewItem item in UI.Get<ListView>(f, "listViewVideos").Items) listed += item.Text + ";";
                            f.Close();
                            break;
                        }
                };
                timer.Start();
                // Invoke runs the program's Main with no arguments and returns only when its
                // message loop ends, that is, after the tick handler closes MainForm.
                typeof(MainForm).Assembly.EntryPoint.Invoke(null, null);
                timer.Stop();

                // Titles are joined in list order with a trailing ";", so the order of the saved
                // rows is checked too.
                Assert.Equal("First clip;Second clip;", listed);
            });
        }

        [Fact]
        public void LibraryKeepsAddedRenamedAndRemovedVideosBetweenStarts()
        {
            // MadeFolder makes a new folder on each call. AddFLVFile keeps the full local path and
            // uses the file name as the title. Add with a bare file name stores a path that
            // resolves under the application's Data folder, as the asserts after reload show.
            string local = Path.Combine(MadeFolder(), "top.flv");
            VideosDB db = NewLibrary("LibraryTest.xml");
            db.AddFLVFile(local);
            db.Add("clip", "", "http://video.invalid/clip.flv", "downloaded.flv");
            db.Add("gone", "", "http://video.invalid/gone.flv", "gone.flv");
            // IDs are read by row position straight after adding, which relies on rows staying in
            // the order they were added.
            int localID = ID(db, 0), downloadedID = ID(db, 1), goneID = ID(db, 2);
            db.setVideoTitle(downloadedID, "renamed clip");
            db.RemoveByID(goneID);
            db.Save();

            VideosDB again = new VideosDB("LibraryTest.xml");
            Assert.Equal(2, again.Tables[0].Rows.Count);
            Assert.Equal(local, again.getVideoPath(localID));
            Assert.Equal("top.flv", again.getVideoTitle(localID));
            Assert.Equal(AppDomain.CurrentDomain.BaseDirectory + "Data\\downloaded.flv", again.getVideoPath(downloadedID));
            Assert.Equal("renamed clip", again.getVideoTitle(downloadedID));
            // A removed ID gives an empty path rather than throwing.
            Assert.Equal("", again.getVideoPath(goneID));
        }

        /// <summary>
        /// Convert accepts whatever numeric type the ID column holds.
        /// </summary>
        static int ID(VideosDB db, int row)
        {
            return Convert.ToInt32(db.Tables[0].Rows[row]["ID"]);
        }

        [Fact]
        public void DirScanAddsEveryNestedFlvOnce()
        {
            string dir = MadeFolder();
            VideosDB db = NewLibrary("ScanTest.xml");
            DirScan scan = new DirScan();
            scan.InitialDir = dir;
            scan.VideoDB = db;
            // The scan runs twice over the same tree. The count of 2 shows that the second pass
            // adds nothing already present, and notes.txt is skipped because it is not .flv.
            scan.Run();
            scan.Run();

            Assert.Equal(2, db.Tables[0].Rows.Count);
            Assert.True(db.ContainsUrl(Path.Combine(dir, "sub", "nested.flv")));
            Assert.False(db.ContainsUrl(Path.Combine(dir, "notes.txt")));
        }
    }
}
