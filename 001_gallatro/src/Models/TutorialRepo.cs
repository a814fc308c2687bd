/*
 * Caches tutorials in one shared, lazily created list and looks them up by code.
 */
namespace gallatro.Models
{
    public class TutorialRepo
    {
        private static TutorialRepo singleton = null;
        private static readonly object padlock = new object();
        public static TutorialRepo Instance
        {
            get
            {
                lock (padlock)
                {
                    if (singleton == null)
                        singleton = new TutorialRepo();
                    return singleton;
                }
            }
        }
        private List<Tutorial> tutorials = new List<Tutorial>();
        public Tutorial Get(string code)
        {
            // Returns the first tutorial whose Code equals code, or null when none is cached.
            return tutorials.Find(t => t.Code == code);
        }
        public void Add(Tutorial tutorial)
        {
            // Adds without checking for an existing Code, so Get returns the earliest of any
            // duplicates.
            tutorials.Add(tutorial);
        }
    }
}
