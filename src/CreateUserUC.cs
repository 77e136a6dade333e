/*
 * Screen for registering a new username, domain and password, held as one shared control in static
 * state. Instance creates it on first use, and Delete disposes it so the next Instance starts
 * fresh. The static parent, set through ParentScreen, must be assigned before any handler, Delete
 * or SetError runs. OK checks the four fields locally, then calls parent.session.CreateUser. It
 * returns to the login screen either way, with a message saying whether the user was made.
 */
using System;
using System.Windows.Forms;

namespace ClientServerApp
{
    public partial class CreateUserUC : UserControl
    {
        private static CreateUserUC _instance = null;
        private static TestApplication parent = null;

        public static void Delete()
        {
            if (_instance == null)
                return;
            parent.logger.Debug("CreateUserUC instance is being deleted");
            _instance.Dispose();
            _instance = null;
        }
        public static CreateUserUC Instance
        {
            get
            {
                if (_instance == null)
                    _instance= new CreateUserUC();
                return _instance;
            }
        }
        public static void SetError(string error)
        {
            parent.logger.Debug("CreateUserUC: Error text is being set: '" + error + "'");
            _instance.lError.Text = error;
        }
        public static TestApplication ParentScreen
        {
            set { parent = value; }
        }

        public CreateUserUC()
        {
            InitializeComponent();
        }

        private void bCancel_Click(object sender, EventArgs e)
        {
            parent.logger.Debug("'Cancel' button has been clicked on create user screen");
            parent.ShowLoginScreen();
        }

        private void bOK_Click(object sender, System.EventArgs e)
        {
            parent.logger.Debug("'OK' button has been clicked on create user screen");

            CreateUserImpl();
        }

        public void CreateUserImpl()
        {

            string username = tUsername.Text;
            string domain = tDomain.Text;
            string newPassword = tNewPassword.Text;
            string newPasswordAgain = tNewPasswordAgain.Text;

            // Only username and domain go into this log line; the password fields are left out.
            parent.logger.Warning("CreateUserUC: Trying to create user: username = '" + username + "', domain = '" + domain + "'");

            // An empty username, domain or password, or a confirmation that differs, keeps the
            // user on this screen without contacting the session.
            if (username.Equals("") || domain.Equals("") || newPassword.Equals("") || !newPasswordAgain.Equals(newPassword))
            {
                parent.ShowCreateUserScreen("Invalid credentials!");
                return;
            }
            if (parent.session.CreateUser(username, domain, newPassword))
            {
                parent.ShowLoginScreen("User was created successfully!");
            }
            else
            {
                parent.ShowLoginScreen("User was not created!");
            }
        }
    }
}
