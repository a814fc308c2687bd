/*
 * Keeps one shared list of printers, created lazily under a lock on the first read of Instance.
 */
namespace gallatro.Models
{
    public class PrinterRepo
    {
        private static PrinterRepo singleton = null;
        private static readonly object padlock = new object();
        public static PrinterRepo Instance
        {
            get
            {
                lock (padlock)
                {
                    if (singleton == null)
                        singleton = new PrinterRepo();
                    return singleton;
                }
            }
        }
        private List<Printer> printers = new List<Printer>();
        public void Add(Printer printer)
        {
            printers.Add(printer);
        }
        public List<Printer> GetAll()
        {
            // Returns the live list, so the tests' Clear and RemoveRange calls change what every
            // later reader sees.
            return printers;
        }
    }
}
