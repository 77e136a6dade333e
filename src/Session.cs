/*
 * Holds the logged-in user's username, domain and password in memory and forwards account work to
 * its own DBManager, with its own Logger built in the same mode. Login fills the three fields only
 * on success, Logout resets them to empty strings, and ChangePassword checks against the stored
 * password before updating the database and then the memory copy.
 */
using System;
using System.Collections.Generic;

namespace ClientServerApp
{
    public class Session
    {
        private String _username;
        private String _domain;
        private String _password;

        private Logger logger;
        private DBManager dbManager;

        public Session(int loggerMode = 0)
        {
            this.logger = new Logger(loggerMode);
            this.dbManager = new DBManager(loggerMode);

            this._username = "";
            this._domain = "";
            this._password = "";
        }

        public bool Login(String username, String domain, String password)
        {
            logger.Debug("Session.Login() called");

            // Empty strings are rejected before any database call; a null argument throws on
            // Equals instead of returning false.
            if (username.Equals("") || domain.Equals("") || password.Equals(""))
            {
                logger.Warning("Session.Login(): FAILED: Invalid credentials!");
                return false;
            }

            if (!DoesUserExist(username, domain, password))
            {
                logger.Warning("Session.Login(): FAILED: User doed not exist!");
                return false;
            }
            // A failed attempt leaves the earlier values untouched.
            this._username = username;
            this._domain = domain;
            this._password = password;

            logger.Warning("Session.Login(): SUCCESS");
            return true;
        }

        public void Logout()
        {
            logger.Debug("Session.Logout() called");
            this._username = "";
            this._domain = "";
            this._password = "";
        }

        public bool ChangePassword(String currPassword, String newPassword)
        {
            logger.Debug("Session.ChangePassword() called");
            // Compares against the in-memory password from Login or the last successful change,
            // not against the database.
            if (!(currPassword.Equals(this._password)))
            {
                logger.Warning("Session.ChangePassword(): current password does not match to input");
                return false;
            }

            if (!dbManager.ChangePassword(this._username, this._domain, newPassword))
            {
                logger.Warning("Session.ChangePassword(): FAILED: dbManager returns 'false'");
                return false;
            }
            // Updated only after the database accepts, so both copies stay in step and the next
            // change must quote newPassword.
            this._password = newPassword;

            logger.Warning("Session.ChangePassword(): SUCCESS");
            return true;
        }

        /// <summary>
        /// Does not log in as the new user; the session fields stay as they were.
        /// </summary>
        public bool CreateUser(String username, String domain, String password)
        {
            return dbManager.InsertUser(username, domain, password);
        }

        public List<String> GetDistinctDomainsAsList()
        {
            return dbManager.SelectDistinctDomains();
        }

        public void Close()
        {
            logger.Debug("Session.Close() called");
            // Disconnect runs only while connected, so a second Close skips it.
            if (dbManager.isConnected())
                dbManager.Disconnect();
        }

        #region GETTERS/SETTERS
        public String Username{ get { return this._username; } }
        public String Domain { get { return this._domain; } }
        public String Password { get { return this._password; } }
        #endregion

        #region AUXILIARY FUNCTIONS
        private bool DoesUserExist(String username, String domain, String password = "")
        {
            return dbManager.DoesUserExist(username, domain, password);
        }
        #endregion
    }
}
