/*
 * Drives formMain in process the way a user would: it starts with no saved profile, signs in
 * through LoginPanel, picks a patient, checks that patient's files and opens the printer screen.
 * The handlers are async void, so every wait pumps the message loop through Until instead of
 * blocking. Controls are reached by their designer names. The repositories are process-wide and
 * outlive each form, which is why tests clear or trim them.
 */
using gallatro.Models;
using gallatro.Utils;
using gallatro.views.panels;
using System.Drawing;
using System.Reflection;
using Xunit;

namespace gallatro.tests
{
    /// <summary>
    /// The windows as formMain joins them, under Xvfb, against the API stand-in.
    /// </summary>
    public class ScreenTests
    {
        /// <summary>
        /// Deleting this file starts a test signed out, and its growing past zero bytes shows that
        /// SaveLocal has run.
        /// </summary>
        private static readonly string ProfileFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "GallaTro", "Data", "profile.txt");

        /// <summary>
        /// Runs the window's queued work until done holds.
        /// </summary>
        private static void Until(Func<bool> done)
        {
            // Twenty seconds of wall clock; the assertion fails the test instead of looping
            // forever.
            DateTime end = DateTime.Now.AddSeconds(20);
            while (!done())
            {
                Assert.True(DateTime.Now < end, "timed out");
                // DoEvents runs the continuations that awaits in the handlers queued to this
                // thread; without it those handlers would never resume.
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        private static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).First();
        }

        internal static void DeleteProfile()
        {
            if (System.IO.File.Exists(ProfileFile))
                System.IO.File.Delete(ProfileFile);
        }

        private static formMain Start()
        {
            DeleteProfile();
            return Show(new formMain());
        }

        private static formMain Show(formMain form)
        {
            // With this context installed, awaits in the form's handlers resume on the test
            // thread, where DoEvents can run them.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            form.Show();
            Application.DoEvents();
            return form;
        }

        private static void SignIn(formMain form)
        {
            // Empties the shared printer list first, so the printers seen afterwards come from
            // this sign-in.
            PrinterRepo.Instance.GetAll().Clear();
            Task signIn = Find<LoginPanel>(form, "loginPanel").SignIn("ana@example.com", "ana-secret");
            // IsCompleted is also true after a failed login, so the non-empty profile file is what
            // confirms that SignedIn got as far as SaveLocal.
            Until(() => signIn.IsCompleted && System.IO.File.Exists(ProfileFile) && new FileInfo(ProfileFile).Length > 0);
        }

        /// <summary>
        /// Chooses the first patient, checks its files and opens the printer screen.
        /// </summary>
        private static PrinterComp OpenPrinters(formMain form)
        {
            // Setting SelectedIndex raises SelectedIndexChanged, which fetches the first patient's
            // files.
            Find<ListBox>(form, "listPatients").SelectedIndex = 0;
            CheckedListBox files = Find<CheckedListBox>(form, "listFiles");
            Until(() => files.Items.Count == 2);
            files.SetItemChecked(0, true);
            files.SetItemChecked(1, true);
            Find<Button>(Find<FilesComp>(form, "filesComp"), "btnPrint").PerformClick();
            // The printer screen sits in the form's own controls; waiting for a visible one skips
            // any screen left hidden by an earlier opening.
            Until(() => form.Controls.OfType<PrinterComp>().Any(p => p.Visible));
            return form.Controls.OfType<PrinterComp>().First(p => p.Visible);
        }

        private static void Click(Control control)
        {
            // PictureBox has no PerformClick, so the protected OnClick is invoked through
            // reflection to raise Click.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// The hue of the box's image against that of the printer's image file; drawing may round
        /// the colour a little.
        /// </summary>
        private static void AssertShows(Printer printer, string box, PrinterComp screen)
        {
            // Compares only the top-left pixel's hue, within 3 degrees.
            using (Bitmap image = new Bitmap(printer.ImageFileLocal))
                Assert.Equal(image.GetPixel(0, 0).GetHue(), ((Bitmap)Find<PictureBox>(screen, box).Image).GetPixel(0, 0).GetHue(), 3.0);
        }

        [Fact]
        public void StartOpensOnTheSignInPanel()
        {
            using (formMain form = Start())
            {
                Assert.True(Find<LoginPanel>(form, "loginPanel").Visible);
                Assert.False(Find<PatientsPanel>(form, "patientsPanel").Visible);
            }
        }

        [Fact]
        public void ASignInIsRememberedAndSignsInAtStart()
        {
            // The first form saves the profile; the second must find it in its Load handler and
            // sign in on its own.
            using (formMain first = Start())
                SignIn(first);
            using (formMain second = Show(new formMain()))
            {
                Until(() => Find<PatientsPanel>(second, "patientsPanel").Visible);
                Assert.Equal("ana@example.com", Find<TextBox>(second, "txtEmail").Text);
            }
        }

        [Fact]
        public void PrinterScreenShowsTwoPrintersAtATime()
        {
            using (formMain form = Start())
            {
                SignIn(form);
                PrinterComp screen = OpenPrinters(form);
                List<Printer> printers = PrinterRepo.Instance.GetAll();
                // With three printers and two slots, Next moves the pair from printers 0 and 1 to
                // printers 1 and 2.
                Find<Button>(screen, "btnNext").PerformClick();
                AssertShows(printers[1], "picImage", screen);
                AssertShows(printers[2], "picImage2", screen);
                // The third printer is disabled, so its picture was faded to alpha 90 and its logo
                // cannot be clicked.
                Assert.Equal(90, ((Bitmap)Find<PictureBox>(screen, "picImage2").Image).GetPixel(0, 0).A);
                Assert.False(Find<PictureBox>(screen, "picLogo2").Enabled);
                Find<Button>(screen, "btnPrev").PerformClick();
                AssertShows(printers[0], "picImage", screen);
                AssertShows(printers[1], "picImage2", screen);
                Click(Find<PictureBox>(screen, "picExit"));
                Assert.True(Find<FilesComp>(form, "filesComp").Visible);
                Assert.False(screen.Visible);
            }
        }

        [Fact]
        public void ALogoClickStartsThePrinterSoftwareWithTheCheckedFiles()
        {
            string log = Path.GetTempFileName();
            // The test reads this file back, expecting one line per start with each checked file's
            // name in brackets.
            Environment.SetEnvironmentVariable("PRINTER_SOFTWARE_LOG", log);
            using (formMain form = Start())
            {
                SignIn(form);
                PrinterComp screen = OpenPrinters(form);
                // A name with a space stays one argument.
                FileRepo.Instance.GetAll()[0].Name = "pa1 upper.stl";
                Click(Find<PictureBox>(screen, "picLogo"));
                // The trailing newline marks a complete line.
                Until(() => System.IO.File.ReadAllText(log).EndsWith("\n"));
                Assert.Equal("[pa1 upper.stl][pa1-lower.stl]\n", System.IO.File.ReadAllText(log));
                // With a single printer, that printer stands in the left slot and its logo sends.
                Click(Find<PictureBox>(screen, "picExit"));
                PrinterRepo.Instance.GetAll().RemoveRange(1, 2);
                Click(Find<PictureBox>(OpenPrinters(form), "picLogo"));
                // A second line shows that the lone printer's logo started the software again.
                Until(() => System.IO.File.ReadAllLines(log).Length == 2);
            }
        }
    }

    /// <summary>
    /// These tests share the profile file with ScreenTests and rely on parallel runs being off to
    /// keep them apart.
    /// </summary>
    public class ProfileTests
    {
        [Fact]
        public async Task NothingSavedGivesNoUser()
        {
            ScreenTests.DeleteProfile();
            Assert.Null(await Profile.Instance.GetLocal());
        }

        [Fact]
        public async Task ASavedSignInKeepsLettersOutsideAscii()
        {
            // Non-ASCII letters in both the email and the password must survive the save and come
            // back unchanged.
            await Profile.Instance.SaveLocal(new User { Email = "joão@example.com", Id = "u9" }, "senha-ção");
            User user = await Profile.Instance.GetLocal();
            Assert.Equal("joão@example.com", user.Email);
            Assert.Equal("senha-ção", user.Password);
        }
    }
}
