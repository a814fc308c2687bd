/*
 * Main window that links sign-in to the rest of the program. LoginPanel calls SignedIn, which
 * stores the user, saves the profile, loads the user's details and printers, and downloads their
 * pictures. Only when all of that succeeds does it swap the login panel for the patients, files
 * and tutorial views and start the token refresh timer. Any failure in that chain shows a message
 * and leaves the login panel in place.
 */
using gallatro.Models;
using gallatro.Service;
using gallatro.Utils;
using System.Diagnostics;

namespace gallatro
{
    public partial class formMain : Form
    {
        public formMain()
        {
            InitializeComponent();
            // Both links must be set before formMain_Load runs, because a saved sign-in calls
            // SignedIn and choosing a patient calls FilesComp.
            loginPanel.SignedIn = SignedIn;
            patientsPanel.FilesComp = filesComp;
        }

        /// <summary>
        /// A sign-in kept by Profile is filled in and signed in with.
        /// </summary>
        private async void formMain_Load(object sender, EventArgs e)
        {
            User local = await Profile.Instance.GetLocal();
            if (local != null && local.Email != null)
            {
                await loginPanel.SignIn(local.Email, local.Password);
            }
        }

        private async Task SignedIn(User user, string password)
        {
            try
            {
                UserRepo.Instance.Set(user);
                await Profile.Instance.SaveLocal(user, password);
                await UserService.GetUser(user.IdToken, user);
                // GetFullPath keeps the local paths in the system's own form, which Bitmap needs.
                foreach (Printer printer in await PrinterService.GetPrintersAsync(user.IdToken, null, user))
                {
                    // Passing !IsEnabled makes SaveFile fade a disabled printer's picture; the
                    // tests find alpha 90 in such files.
                    if (printer.ImageFile != null)
                        printer.ImageFileLocal = Path.GetFullPath(await Util.Instance.SaveFile(printer.ImageFile, null, @"\GallaTro\Printers\", !printer.IsEnabled));
                    if (printer.LogoFile != null)
                        printer.LogoFileLocal = Path.GetFullPath(await Util.Instance.SaveFile(printer.LogoFile, null, @"\GallaTro\Printers\", !printer.IsEnabled));
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            // Reached only when every step above succeeded.
            loginPanel.Hide();
            filesComp.Show();
            patientsPanel.Show();
            linkTutorial.Show();
            timerRefresh.Start();
            await patientsPanel.AddPatients(null);
        }

        private async void timerRefresh_Tick(object sender, EventArgs e)
        {
            try
            {
                await UserService.RefreshTokenAsync(UserRepo.Instance.Get());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private async void linkTutorial_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                Tutorial tutorial = await TutorialService.GetTutorialAsync(UserRepo.Instance.Get().IdToken, "gallatro");
                string url = Util.Instance.GetTutorialURL(tutorial);
                if (url != null)
                    Process.Start(url);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
