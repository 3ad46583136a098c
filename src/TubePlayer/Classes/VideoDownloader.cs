using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using MyTubePlayer;

namespace TubePlayer.Classes
{
    public delegate void LoadProgressEventHandler(object sender, int currPercent);
    public delegate void LoadEndEventHandler(object sender, bool IsSucess);
    public delegate void LoadStartEventHandler(object sender);

    /// <summary>
    /// The downloads under way.
    /// </summary>
    public class VideoDownloaderCollection : List<VideoDownloader>
    {
    }

    /// <summary>
    /// Downloads one video file over HTTP, through the saved proxy, into the Data folder beside
    /// the executable.
    /// </summary>
    public class VideoDownloader
    {
        public event LoadProgressEventHandler LoadingProgressChanged;
        public event LoadEndEventHandler LoadingEnded;
        public event LoadStartEventHandler LoadingStarted;

        public string FileTitle = "";
        public string FileURL = "";
        /// <summary>
        /// Name of the new file in the Data folder, as getVideoPath reads it.
        /// </summary>
        public string FileLocation = "";

        /// <summary>
        /// Any failure, from a bad address to a broken connection, ends in LoadingEnded(false).
        /// </summary>
        public void Download(string URL)
        {
            FileURL = URL;
            try
            {
                WebRequest request = WebRequest.Create(URL);
                request.Proxy = SettingsBuilder.GetProxy();
                using (WebResponse response = request.GetResponse())
                using (Stream input = response.GetResponseStream())
                {
                    FileTitle = Path.GetFileNameWithoutExtension(new Uri(URL).AbsolutePath);
                    FileLocation = Guid.NewGuid().ToString() + ".flv";
                    string path = Path.Combine(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data"), FileLocation);
                    if (LoadingStarted != null) LoadingStarted(this);

                    long total = response.ContentLength;
                    long done = 0;
                    byte[] buffer = new byte[8192];
                    using (FileStream output = File.Create(path))
                    {
                        int read;
                        while ((read = input.Read(buffer, 0, buffer.Length)) > 0)
                        {
                            output.Write(buffer, 0, read);
                            done += read;
                            if (total > 0 && LoadingProgressChanged != null) LoadingProgressChanged(this, (int)(done * 100 / total));
                        }
                        // A connection dropped early can read as the end of the data.
                        if (total > 0 && done < total) throw new IOException("The download broke off.");
                    }
                }
            }
            catch (Exception)
            {
                if (LoadingEnded != null) LoadingEnded(this, false);
                return;
            }
            if (LoadingEnded != null) LoadingEnded(this, true);
        }
    }
}
