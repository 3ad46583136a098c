using System.IO;

namespace TubePlayer.Classes
{
    /// <summary>
    /// Adds every .flv file under InitialFir and its sub-folders to VideoDB.
    /// </summary>
    internal class DirScan
    {
        public string InitialFir;
        public VideosDB VideoDB;

        /// <summary>
        /// Each file is added as AddFLVFile does; a file the DB already holds is skipped.
        /// </summary>
        public void Run()
        {
            foreach (string FileName in Directory.GetFiles(InitialFir, "*.flv", SearchOption.AllDirectories))
            {
                if (VideoDB.ContainsUrl(FileName)) continue;
                FileInfo fi = new FileInfo(FileName);
                VideoDB.Add(fi.Name, "", FileName, fi.Name);
            }
        }
    }
}
