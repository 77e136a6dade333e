/*
 * Screen for changing the current session's password, kept as one shared control in static state.
 * Instance builds it on first use, and Delete disposes it so the next Instance starts with empty
 * fields. SetError writes into the label of whichever control is current. Every handler goes
 * through the static parent, so ParentScreen must be set before any button is clicked or Delete or
 * SetError is called. OK checks the three text boxes and passes the old and new password to
 * parent.session. It then opens the main screen on success, or this screen again with an error.
 */
using System;
using System.Windows.Forms;

namespace ClientServerApp
{
    public partial class ChangePasswordUC: UserControl
    {
        private static ChangePasswordUC _instance = null;
        private static TestApplication parent = null;

        public static void Delete()
        {
            if (_instance == null)
                return;
            parent.logger.Debug("ChangePasswordUC instance is being deleted");
            _instance.Dispose();
            _instance = null;
        }
        public static ChangePasswordUC Instance
        {
            get
            {
                if (_instance == null)
                    _instance= new ChangePasswordUC();
                return _instance;
            }
        }

        public static void SetError(string error)
        {
            parent.logger.Debug("ChangePasswordUC: Error text is being set: '"+ error+ "'");
            // Needs Instance to have been read first, since _instance is null until then and again
            // after Delete.
            _instance.lError.Text = error;
        }

        public static TestApplication ParentScreen
        { set { parent = value; } }
        

        public ChangePasswordUC()
        {
            InitializeComponent();
        }

        private void bCancel_Click(object sender, EventArgs e)
        {
            parent.logger.Debug("'Cancel' button has been clicked on change password screen");
            parent.ShowMainScreen();
        }

        private void llLogOut_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            parent.logger.Debug("'Log out' link has been clicked on change password screen");
            parent.session.Logout();
            parent.ShowLoginScreen();
        }

        private void bOK_Click(object sender, EventArgs e)
        {
            parent.logger.Debug("'OK' button has been clicked on change password screen");

            ChangePasswordImpl();
        }

        public void ChangePasswordImpl()
        {

            string password = tPassword.Text;
            string newPassword = tNewPassword.Text;
            string newPasswordAgain = tNewPasswordAgain.Text;
            parent.logger.Warning("ChangePasswordUC: Trying to change password");

            // Example: old 'a', new 'b', again 'c' stops here without reaching the session. The
            // confirmation check is case-sensitive.
            if (password.Equals("") || newPassword.Equals("") || !newPasswordAgain.Equals(newPassword))
            {
                parent.ShowChangePasswordScreen("Invalid credentials!");
                return;
            }
            if (parent.session.ChangePassword(password, newPassword))
            {
                parent.ShowMainScreen("Password has been changed!");
            }
            else
            {
                parent.ShowChangePasswordScreen("Invalid credentials!");
            }
        }
    }

}
