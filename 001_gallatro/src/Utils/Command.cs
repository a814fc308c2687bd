/*
 * Wraps process launching in a singleton that is created on first use under a lock, so all callers
 * share one Command instance.
 */
using System.Diagnostics;

namespace gallatro.Utils
{
    public class Command
    {
        private static Command singleton = null;
        private static readonly object padlock = new object();
        public static Command Instance
        {
            get
            {
                lock (padlock)
                {
                    if (singleton == null)
                        singleton = new Command();
                    return singleton;
                }
            }
        }
        public void SendToPrint(string file_name, string args)
        {
            // Starts file_name with args as a new process and returns at once, without waiting for
            // it to finish.
            Process.Start(file_name, args);
        }
    }
}
