/*
 * Calls UserService, PrinterService, ExportService, TutorialService and Util directly against the
 * server at IService.BASE_URL, with each test signing in on its own. The assembly attribute turns
 * off parallel runs for every test class, because they share process-wide repositories, the
 * profile file and environment variables.
 */
using gallatro.Models;
using gallatro.Service;
using gallatro.Utils;
using System.Drawing;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace gallatro.tests
{
    /// <summary>
    /// The services as the program calls them, against the API stand-in at GALLATRO_BASE_URL.
    /// </summary>
    public class ServiceTests
    {
        private static Task<User> SignIn()
        {
            return UserService.LoginUserAsync("ana@example.com", "ana-secret");
        }

        [Fact]
        public async Task SignInGivesTheUserAndRefusesAWrongPassword()
        {
            User user = await SignIn();
            Assert.Equal("u1", user.Id);
            Assert.Equal("Ana Costa", user.Name);
            // A wrong password comes back as a plain Exception with this exact message, which
            // LoginPanel shows in lblError.
            Exception error = await Assert.ThrowsAsync<Exception>(() => UserService.LoginUserAsync("ana@example.com", "wrong"));
            Assert.Equal("Invalid User Name or Password!", error.Message);
        }

        [Fact]
        public async Task RefreshGivesNewTokensAndRefusesTheOldOne()
        {
            User user = await SignIn();
            string oldRefreshToken = user.RefreshToken;
            // RefreshTokenAsync writes the new tokens into the same User object it is given.
            await UserService.RefreshTokenAsync(user);
            Assert.NotEqual(oldRefreshToken, user.RefreshToken);
            // The new IdToken must be accepted, so GetUser with it returns the printer ids.
            Assert.Equal(new[] { "p1", "p2" }, (await UserService.GetUser(user.IdToken, new User())).PrintersWin);
            // Reusing the old refresh token must fail, since each refresh token works only once.
            Exception error = await Assert.ThrowsAsync<Exception>(() => UserService.RefreshTokenAsync(new User { RefreshToken = oldRefreshToken }));
            Assert.Equal("Error trying to refresh tokens!", error.Message);
        }

        [Fact]
        public async Task GetUserFillsTheUsersPrinters()
        {
            User user = await SignIn();
            await UserService.GetUser(user.IdToken, user);
            Assert.Equal(new[] { "p1", "p2" }, user.PrintersWin);
        }

        [Fact]
        public async Task PrintersListTheUsersFirstAndEnabled()
        {
            User user = await SignIn();
            await UserService.GetUser(user.IdToken, user);
            // Cleared first so the shared list starts empty for this request.
            PrinterRepo.Instance.GetAll().Clear();
            List<Printer> printers = await PrinterService.GetPrintersAsync(user.IdToken, null, user);
            // The user's own printers p1 and p2 come before p3, and only those two are enabled.
            Assert.Equal(new[] { "p1", "p2", "p3" }, printers.Select(p => p.Id));
            Assert.Equal(new[] { true, true, false }, printers.Select(p => p.IsEnabled));
        }

        [Fact]
        public async Task PatientsComePageByPageWithNoneTwice()
        {
            User user = await SignIn();
            List<Patient> patients = new List<Patient>(await ExportService.GetPatientsAsync(user.IdToken, null));
            int pages = 1;
            // A null last key after a page means no page follows.
            while (PatientRepo.Instance.GetLastKey() != null)
            {
                patients.AddRange(await ExportService.GetPatientsAsync(user.IdToken, PatientRepo.Instance.GetLastKey()));
                pages++;
            }
            // Five patients arrive over three pages, each exactly once and in order.
            Assert.Equal(3, pages);
            Assert.Equal(new[] { "pa1", "pa2", "pa3", "pa4", "pa5" }, patients.Select(p => p.PatientId));
            Assert.Empty(await ExportService.GetPatientsAsync(user.IdToken, "pa2"));
        }

        [Fact]
        public async Task APatientsFilesAreListedWithTheirAddresses()
        {
            User user = await SignIn();
            List<Models.File> files = await ExportService.GetFilesAsync(user.IdToken, "pa3", null);
            Assert.Equal(new[] { "pa3-upper.stl", "pa3-lower.stl" }, files.Select(f => f.Name));
            // Each file's Url is BASE_URL followed by files/ and the file's name.
            Assert.Equal(IService.BASE_URL + "files/pa3-upper.stl", files[0].Url);
        }

        [Fact]
        public async Task DownloadSavesInThePatientsFolderOnly()
        {
            string appData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string saved = await Util.Instance.SaveFile(IService.BASE_URL + "files/pa2-upper.stl", "pa2", null);
            // With a patient id and no folder, the file lands in that patient's folder under
            // GallaTro\Data in the roaming application data folder.
            Assert.Equal(Path.Combine(appData, "GallaTro", "Data", "pa2", "pa2-upper.stl"), Path.GetFullPath(saved));
            Assert.StartsWith("solid scan", System.IO.File.ReadAllText(saved));

            // The last argument true fades an image, leaving alpha 90 in its top-left pixel.
            string faded = await Util.Instance.SaveFile(IService.BASE_URL + "files/printer1.png", null, @"\GallaTro\Faded\", true);
            using (Bitmap image = new Bitmap(Path.GetFullPath(faded)))
                Assert.Equal(90, image.GetPixel(0, 0).A);

            // A patient id that climbs out with .. is refused with UnauthorizedAccessException
            // instead of being written elsewhere.
            await Assert.ThrowsAsync<UnauthorizedAccessException>(() => Util.Instance.SaveFile(IService.BASE_URL + "files/pa2-upper.stl", @"..\..\Elsewhere", null));
        }

        [Fact]
        public async Task TutorialGivesTheDesktopAddressAndIsCached()
        {
            User user = await SignIn();
            Tutorial tutorial = await TutorialService.GetTutorialAsync(user.IdToken, "gallatro");
            // Of the tutorial's entries, the desktop one is chosen.
            Assert.Equal("https://www.example.com/tutorial/desktop.mp4", Util.Instance.GetTutorialURL(tutorial));
            // The stand-in refuses this key, so only the cache can answer.
            Assert.Same(tutorial, await TutorialService.GetTutorialAsync("not-a-token", "gallatro"));
            // With only a Mobile entry under english there is no desktop address, so the result is
            // null.
            Assert.Null(Util.Instance.GetTutorialURL(new Tutorial { Data = "{\"english\":[{\"device\":\"Mobile\",\"URL\":\"m\"}]}" }));
        }
    }
}
