/*
 * Downloads and caches files under roaming AppData, loads images from URLs or disk, and picks
 * tutorial links out of JSON. Any of these images can be made semi-transparent by GetFadedImage,
 * which changes the bitmap it is given. Like the other helpers, Util is a lock-guarded singleton
 * created on first use.
 */
using File = System.IO.File;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using gallatro.Models;
using System;
using System.ComponentModel.Design;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;

namespace gallatro.Utils
{
    public class Util
    {
        private static Util singleton = null;
        private static readonly object padlock = new object();
        public static Util Instance
        {
            get
            {
                lock (padlock)
                {
                    if (singleton == null)
                        singleton = new Util();
                    return singleton;
                }
            }
        }
        /// <summary>
        /// Returns the local path of the file named by the last segment of the URL's path. When
        /// faded is set, downloaded image bytes are re-encoded with lower opacity before they are
        /// written.
        /// </summary>
        public async Task<string> SaveFile(string url, string patient_id, string path, bool faded = false, bool download = false)
        {
            var uri = new Uri(url);
            var filename = Path.GetFileName(uri.AbsolutePath);
            var appData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            // A non-null path is appended directly to AppData, so it should start and end with a
            // separator. With path null and patient_id "12", a URL ending in scan.png maps to
            // AppData\GallaTro\Data\12\scan.png.
            var folder = appData + (path != null ? path : @"\GallaTro\Data\" + patient_id + @"\");
            var baseFolder = Path.TrimEndingDirectorySeparator(Path.GetFullPath(path != null ? appData : appData + @"\GallaTro\Data\")) + Path.DirectorySeparatorChar;
            // The resolved path must stay inside baseFolder, which is AppData for a custom path
            // and GallaTro\Data otherwise. A name or path whose .. segments climb out of it is
            // rejected before any folder is created or any download starts.
            if (!Path.GetFullPath(folder + filename).StartsWith(baseFolder, StringComparison.OrdinalIgnoreCase))
            {
                throw new UnauthorizedAccessException("The file location lies outside the data folder.");
            }
            using HttpClient httpClient = new HttpClient();
            httpClient.Timeout = TimeSpan.FromSeconds(500);
            if (!Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }
            // An existing file is returned without a network request unless download forces a
            // refresh, which overwrites it.
            if (!File.Exists(folder + filename) || download)
            {
                var fileBytes = await httpClient.GetByteArrayAsync(uri);
                if (faded && fileBytes != null)
                {
                    System.Drawing.Image picture;
                    using (var memstr = new MemoryStream(fileBytes))
                    using (var ms = new MemoryStream())
                    {
                        // GDI+ needs an image's stream open while the image is used, so it is saved in here.
                        picture = GetFadedImage((Bitmap)(System.Drawing.Image.FromStream(memstr)));
                        picture.Save(ms, picture.RawFormat);
                        fileBytes = ms.ToArray();
                    }
                }
                File.WriteAllBytes(folder + filename, fileBytes);
            }
            return folder + filename;
        }
        private void wc_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
        }
        public System.Drawing.Image GetImageFromUrl(string url)
        {
            HttpWebRequest request = WebRequest.Create(url) as HttpWebRequest;
            using (HttpWebResponse response = request.GetResponse() as HttpWebResponse)
            {
                using (Stream stream = response.GetResponseStream())
                {
                    return System.Drawing.Image.FromStream(stream);
                }
            }
        }
        /// <summary>
        /// A call with only a URL resolves to the single-parameter overload above, so this overload
        /// runs only when faded is passed explicitly.
        /// </summary>
        public System.Drawing.Image GetImageFromUrl(string url, bool faded = false)
        {
            System.Drawing.Image image;
            HttpWebRequest request = WebRequest.Create(url) as HttpWebRequest;
            using (HttpWebResponse response = request.GetResponse() as HttpWebResponse)
            {
                using (Stream stream = response.GetResponseStream())
                {
                    image = System.Drawing.Image.FromStream(stream);
                }
            }
            if (faded) {
                image = GetFadedImage((Bitmap)image);
            }
            return image;
        }
        /// <summary>
        /// Returns null, rather than throwing, when path is null or no file exists there.
        /// </summary>
        public System.Drawing.Image GetImageFromFile(string path, bool faded = false)
        {
            System.Drawing.Image image = null;
            if (path != null && File.Exists(path))
            {
                image = new Bitmap(path);
                if (faded)
                    image = GetFadedImage((Bitmap)image);
            }
            return image;
        }
        /// <summary>
        /// Rewrites every pixel of pic in place with alpha 90 of 255 and unchanged red, green and
        /// blue, then returns the same bitmap. A 100 by 50 image takes 5,000 GetPixel and SetPixel
        /// pairs.
        /// </summary>
        public System.Drawing.Bitmap GetFadedImage(Bitmap pic)
        {
            for (int x = 0; x < pic.Width; x++)
            {
                for (int y = 0; y < pic.Height; y++)
                {
                    //get the pixel from the original image
                    Color originalPixel = pic.GetPixel(x, y);

                    //create the semi-transparent version of the pixel
                    Color fadedPixel = Color.FromArgb(90, originalPixel);

                    //set the semi-transparent version of the pixel in the image
                    pic.SetPixel(x, y, fadedPixel);
                }
            }
            return pic;
        }
        /// <summary>
        /// Expects tutorial.Data to be a JSON object holding an english array of entries with
        /// device and URL fields. The URL of the last Desktop entry wins. Null comes back when no
        /// entry matches or the data cannot be parsed.
        /// </summary>
        public string GetTutorialURL(Tutorial tutorial)
        {
            string url = null;
            try
            {
                dynamic parse_data = JObject.Parse(tutorial.Data);
                JArray list = parse_data.english;
                Console.WriteLine(tutorial);
                foreach (JToken item in list)
                {
                    JObject obj = (JObject)item;
                    if ((string)obj["device"] == "Desktop")
                    {
                        url = (string)obj["URL"];
                        Console.WriteLine(url);
                    }
                }
            }
            catch (Exception error)
            {
                Console.WriteLine(error);
            }
            return url;
        }
    }
}
