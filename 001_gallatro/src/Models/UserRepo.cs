/*
 * Holds the one current User for the process; formMain sets it on sign-in, and the panels and
 * refresh timer read its tokens from it.
 */
namespace gallatro.Models
{
    public class UserRepo
    {
        private static UserRepo singleton = null;
        private static readonly object padlock = new object();
        public static UserRepo Instance
        {
            get
            {
                lock (padlock)
                {
                    if (singleton == null)
                        singleton = new UserRepo();
                    return singleton;
                }
            }
        }
        /// <summary>
        /// Null until Set is called, so any read before sign-in gets null.
        /// </summary>
        private User user;
        public User Get()
        {
            return user;
        }
        public void Set(User user)
        {
            this.user = user;
        }
    }
}
