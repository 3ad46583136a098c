using System.IO;

namespace TubePlayer.Classes
{
    /// <summary>
    /// Adds every .flv file under InitialDir and its sub-folders to VideoDB.
    /// </summary>
    internal class DirScan
    {
        public string InitialDir;
        public VideosDB VideoDB;

        /// <summary>
        /// Each file is added by AddFLVFile; a file the DB already holds is skipped.
        /// </summary>
        public void Run()
        {
            foreach (string FileName in Directory.GetFiles(InitialDir, "*.flv", SearchOption.AllDirectories))
            {
                if (!VideoDB.ContainsUrl(FileName)) VideoDB.AddFLVFile(FileName);
            }
        }
    }
}
