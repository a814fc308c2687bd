/*
 * Sign-in panel. SignIn fills the text boxes, asks UserService to log in, shows any error in red
 * under the button, and on success hands the user and the typed password to SignedIn.
 */
using gallatro.Models;
using gallatro.Service;

namespace gallatro.views.panels
{
    public partial class LoginPanel : UserControl
    {
        /// <summary>
        /// Called with the signed-in user and the password typed for it.
        /// </summary>
        public Func<User, string, Task> SignedIn;

        public LoginPanel()
        {
            InitializeComponent();
        }

        private async void btnSignIn_Click(object sender, EventArgs e)
        {
            await SignIn(txtEmail.Text, txtPassword.Text);
        }

        public async Task SignIn(string email, string password)
        {
            // Filling the boxes makes a saved sign-in started by formMain show which account is
            // being used.
            txtEmail.Text = email;
            txtPassword.Text = password;
            lblError.Text = "";
            User user;
            try
            {
                user = await UserService.LoginUserAsync(email, password);
            }
            catch (Exception ex)
            {
                lblError.Text = ex.Message;
                return;
            }
            await SignedIn(user, password);
        }
    }
}
