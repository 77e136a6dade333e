/*
 * Main window that owns the shared Logger and Session and switches between four screens inside
 * MainPanel. Each Show method first clears every screen, then creates the requested one through
 * its static Instance, docks it, gives it this form as parent, passes the message for its red
 * label and brings it to the front. Screens call back into the Show methods and read logger and
 * session through the parent, so those fields must exist before the first screen loads.
 */
using System;
using System.Windows.Forms;

namespace ClientServerApp
{
    public partial class TestApplication : Form
    {
        /// <summary>
        /// Both fields are public because the screens use them through their static parent
        /// reference.
        /// </summary>
        public Logger logger;
        public Session session;

        public TestApplication(int mode)
        {
            // Build GUI
            InitializeComponent();

            // Keep the window at the size of MainPanel
            RestrictResize();

            // Set logging mode
            SetUpLoggingMode(mode);

            // Load LoginUC (itself delete all other UC, if some were loaded)
            LoadStartInfo();
        }


        #region INITIALIZATION
        private void LoadStartInfo()
        {
            /* ==================================================
             * Initializes main screen with the login screen.
             * ================================================== */
            ShowLoginScreen();
        }

        /// <summary>
        /// Runs before LoadStartInfo because loading the login screen already queries session for
        /// domains.
        /// </summary>
        private void SetUpLoggingMode(int mode)
        {
            logger = new Logger(mode);
            session = new Session(mode);
    }

        /// <summary>
        /// Fixed border and no maximize box keep the client area at the designer's 404 by 242.
        /// </summary>
        private void RestrictResize()
        {
            this.MaximizeBox = false;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
        }
        #endregion

        #region LOAD _UC.cs
        private void LoadLoginUC(String error)
        {
            if (!MainPanel.Controls.Contains(LoginUC.Instance))
            {
                MainPanel.Controls.Add(LoginUC.Instance);
                LoginUC.Instance.Dock = DockStyle.Fill;
                // Must be set before SetError and SetDefaults, which log and query through parent.
                LoginUC.ParentScreen = this;
            }
            LoginUC.SetError(error);
            LoginUC.SetDefaults();
        }

        private void LoadMainUC(String error) { 
            if (!MainPanel.Controls.Contains(MainUC.Instance))
            {
                MainPanel.Controls.Add(MainUC.Instance);
                MainUC.Instance.Dock = DockStyle.Fill;
                MainUC.ParentScreen = this;
            }
            MainUC.SetError(error);
        }

        private void LoadCreateUserUC(String error)
        {
            if (!MainPanel.Controls.Contains(CreateUserUC.Instance))
            {
                MainPanel.Controls.Add(CreateUserUC.Instance);
                CreateUserUC.Instance.Dock = DockStyle.Fill;
                CreateUserUC.ParentScreen = this;
            }
            CreateUserUC.SetError(error);
        }

        private void LoadChangePasswordUC(String error)
        {
            if (!MainPanel.Controls.Contains(ChangePasswordUC.Instance))
            {
                MainPanel.Controls.Add(ChangePasswordUC.Instance);
                ChangePasswordUC.Instance.Dock = DockStyle.Fill;
                ChangePasswordUC.ParentScreen = this;
            }
            ChangePasswordUC.SetError(error);
        }

        /// <summary>
        /// Disposed controls leave MainPanel, so the panel is empty before the next screen is
        /// added. On the very first call no instances exist, so LoginUC.Delete and MainUC.Delete
        /// return before touching parent, which is still unset.
        /// </summary>
        public void ClearPanel() {
            MainUC.Delete();
            LoginUC.Delete();
            CreateUserUC.Delete();
            ChangePasswordUC.Delete();
        }
        #endregion

        #region LOAD SCREENS
        public void ShowLoginScreen(String error = "")
        {
            ClearPanel();

            // After ClearPanel the freshly created instance is not in the panel yet, so this
            // branch runs each time and the message reaches the label.
            if (!MainPanel.Controls.Contains(LoginUC.Instance))
            {
                LoadLoginUC(error);
            }
            LoginUC.Instance.BringToFront();
        }

        public void ShowMainScreen(String error = "") { 
            ClearPanel();

            if (!MainPanel.Controls.Contains(MainUC.Instance))
            {
                LoadMainUC(error);
            }
            MainUC.Instance.BringToFront();
        }

        
        public void ShowChangePasswordScreen(String error = "")
        { 
            ClearPanel();

            if (!MainPanel.Controls.Contains(ChangePasswordUC.Instance))
            {
                LoadChangePasswordUC(error);
            }
            ChangePasswordUC.Instance.BringToFront();
        }

        public void ShowCreateUserScreen(String error = "")
        {
            ClearPanel();

            if (!MainPanel.Controls.Contains(CreateUserUC.Instance))
            {
                LoadCreateUserUC(error);
            }
            CreateUserUC.Instance.BringToFront();
        }

        #endregion
    }
}
