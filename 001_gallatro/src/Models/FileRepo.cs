/*
 * Keeps one process-wide list of File entries, created lazily under a lock the first time Instance
 * is read.
 */
namespace gallatro.Models
{
    public class FileRepo
    {
        private static FileRepo singleton = null;
        private static readonly object padlock = new object();
        public static FileRepo Instance
        {
            get
            {
                lock (padlock)
                {
                    if (singleton == null)
                        singleton = new FileRepo();
                    return singleton;
                }
            }
        }
        private List<File> files = new List<File>();
        public void Add(File file)
        {
            files.Add(file);
        }
        public List<File> GetAll()
        {
            // Returns the live list itself, so callers that add, remove or rename through it
            // change what every later reader sees.
            return files;
        }
        public void Clear()
        {
            files.Clear();
        }
    }
}
