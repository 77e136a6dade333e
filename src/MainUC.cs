/*
 * Main screen shown after login, kept as a lazily created static instance like the login screen;
 * it greets the session user and offers links to change the password or log out.
 */
using System;
using System.Windows.Forms;

namespace ClientServerApp
{
    public partial class MainUC : UserControl
    {
        private static MainUC _instance;
        private static TestApplication parent;

        #region GETTERS/SETTERS
        public static void Delete()
        {
            if (_instance == null)
                return;
            parent.logger.Debug("MainUC instance is being deleted");
            _instance.Dispose();
            _instance = null;
        }
        public static MainUC Instance
        {
            get
            {
                if (_instance == null)
                    _instance = new MainUC();
                return _instance;
            }
        }

        public static void SetError(String error)
        {
            parent.logger.Debug("MainUC: Error text is being set: '" + error + "'");
            // The greeting is read from the session each time SetError runs, so after logging in
            // as admin the label reads "Hello, admin!".
            _instance.lHello.Text = "Hello, " + parent.session.Username + "!";
            _instance.lError.Text = error;
        }

        public static TestApplication ParentScreen { set { parent = value; } }
        #endregion

        public MainUC()
        {
            InitializeComponent();
        }

        private void llChangePassword_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            parent.logger.Debug("'Change password' link has been clicked on main screen");
            parent.ShowChangePasswordScreen();
        }

        private void llLogOut_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            parent.logger.Debug("'Log out' link has been clicked on main screen");
            // Session fields are cleared before the login screen is rebuilt, so the next greeting
            // cannot show the old name.
            parent.session.Logout();
            parent.ShowLoginScreen();
        }
    }
}
