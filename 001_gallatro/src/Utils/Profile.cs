/*
 * Keeps one user's login details as JSON in profile.txt, under the roaming AppData GallaTro\Data
 * folder. A shared singleton, created under a lock on first use, writes the file with SaveLocal
 * and reads it back into a User with GetLocal. Both methods create the folder when it is missing.
 * The JSON keys username, password and id map to User's Email, Password and Id.
 */
using System;
using System.Net.Mail;
using System.Text;
using System.Threading.Tasks;
using gallatro.Models;
using gallatro.Utils;
using Newtonsoft.Json;
using System.IO;
using File = System.IO.File;

namespace gallatro.Utils
{
    public class Profile
    {
        private static Profile singleton = null;
        private static readonly object padlock = new object();
        public static Profile Instance
        {
            get
            {
                lock (padlock)
                {
                    if (singleton == null)
                        singleton = new Profile();
                    return singleton;
                }
            }
        }
        private string file_name = "profile.txt";
        /// <summary>
        /// The trailing backslash lets folder + file_name form the full path by plain
        /// concatenation.
        /// </summary>
        private string folder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\GallaTro\Data\";
        public async Task<User> GetLocal()
        {
            User user = new User();
            try
            {
                if (!Directory.Exists(folder))
                {
                    Directory.CreateDirectory(folder);
                }
                if (!File.Exists(folder + file_name))
                {
                    // Null means no profile has been saved yet. Callers must tell this apart from
                    // the empty User that comes back for a blank file or a read or parse error.
                    return null;
                }
                string lines = await File.ReadAllTextAsync(folder + file_name, Encoding.UTF8);
                if (lines != null && lines.Trim() != "")
                {
                    dynamic data = JsonConvert.DeserializeObject(lines);
                    user = new User
                    {
                        Email = data.username,
                        Id = data.id,
                        Password = data.password
                    };
                }
            }
            catch (Exception error)
            {
                Console.WriteLine(error);
            }
            return user;
        }
        internal async Task SaveLocal(User user, string text)
        {
            if (!Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }
            // The password key holds the text argument, not user.Password, and GetLocal reads it
            // back into Password.
            var data = new { username = user.Email, password = text, id = user.Id };
            await File.WriteAllBytesAsync(folder + file_name, Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(data)));
        }
    }

}
