/*
 * Login screen kept as one shared control: the static Instance creates it on demand,
 * TestApplication puts it in its panel and hands itself over through ParentScreen, and the static
 * SetError and SetDefaults then fill the error label and domain list. OK reads the fields and asks
 * the session to log in, then switches to the main screen or rebuilds the login screen; Exit
 * closes the session and the form. Static helpers use _instance and parent directly, so both must
 * be set before they run.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ClientServerApp
{
    public partial class LoginUC : UserControl
    {
        /// <summary>
        /// Shared by the static helpers; null after Delete until Instance is read again.
        /// </summary>
        private static LoginUC _instance;
        /// <summary>
        /// Static, so it outlives Delete and stays set for every later instance.
        /// </summary>
        private static TestApplication parent;

        #region GETTERS/SETTERS
        /// <summary>
        /// Disposes the control, which takes it out of MainPanel, and drops the reference, so the next
        /// Instance call builds a fresh control. Does nothing when no instance exists.
        /// </summary>
        public static void Delete()
        {
            if (_instance == null)
                return;
            parent.logger.Debug("LoginUC instance is being deleted");
            _instance.Dispose();
            _instance = null;
        }
        public static LoginUC Instance
        {
            get
            {
                if (_instance == null)
                    _instance = new LoginUC();
                return _instance;
            }
        }

        public static void SetError(String error)
        {
            parent.logger.Debug("LoginUC: Error text is being set: '" + error + "'");
            _instance.lError.Text = error;
        }

        public static TestApplication ParentScreen { set { parent = value; } }
        #endregion

        public LoginUC()
        {
            InitializeComponent();
        }

        public static void SetDefaults()
        {
            _instance.FillDomainComboBox();
        }

        /// <summary>
        /// Appends one item per domain without clearing the list, so it relies on running once per
        /// fresh control, which ShowLoginScreen's ClearPanel provides. The counter i is the number
        /// of domains returned; with none, a placeholder is added and the box disabled, so
        /// SelectedIndex 0 below still has an item to select.
        /// </summary>
        public void FillDomainComboBox()
        {
            parent.logger.Debug("LoginUC: Filling domains...");
            List<String> domains = parent.session.GetDistinctDomainsAsList();

            int i = 0;
            domains.ForEach((domain) =>
            {
                i++;
                cbDomain.Items.Add(domain);
            });

            if (i == 0)
            {
                cbDomain.Items.Add("EMPTY DATABASE!");
                cbDomain.Enabled = false;
            } else if (i == 1)
            {
                parent.logger.Debug("LoginUC: 1 domain was selected");
            } else {
                parent.logger.Debug("LoginUC: " + i + " domains were selected");
            }

            cbDomain.SelectedIndex = 0;
        }

        private void llCreateUser_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            parent.logger.Debug("'Create user' link has been clicked on login screen");
            parent.ShowCreateUserScreen();
        }

        private void bOK_Click(object sender, EventArgs e)
        {
            parent.logger.Debug("'OK' button has been clicked on login screen");
            LoginImpl();
        }

        private void bExit_Click(object sender, EventArgs e)
        {
            parent.logger.Debug("'Exit' button has been clicked on login screen");
            ExitImpl();
        }

        public void LoginImpl()
        {
            String username = tUsername.Text;
            // SelectedItem comes from FillDomainComboBox selecting index 0; without that call it
            // would be null here.
            String domain = cbDomain.SelectedItem.ToString();
            String password = tPassword.Text;
            // Username and domain are logged at warning level; the password is left out.
            parent.logger.Warning("LoginUC: trying to log in with credentials: Username: '" + username + "', Domain: '"
                + domain + "'");

            if (parent.session.Login(username, domain, password))
            {
                parent.ShowMainScreen("You have successfully logged in!");
            } else
            {
                // Failure rebuilds the login control through ShowLoginScreen, so the typed
                // username and password are cleared and the domain list is reloaded.
                parent.ShowLoginScreen("Invalid credentials!");
            }
        }

        public void ExitImpl()
        {
            parent.logger.Debug("Application is being closed!");
            parent.session.Close();
            parent.Close();
        }

    }
}
