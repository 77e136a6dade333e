/*
 * Stores user accounts in a SQLite file next to the running executable, and serves account lookup,
 * password change, user creation and the domain list from it. Each public operation calls Connect
 * first, which drops any earlier connection and opens a new one, so callers need not connect
 * beforehand. Passwords are written as salted PBKDF2 strings by HashPassword and checked by
 * IsPasswordValid inside DoesUserExist. InsertUser and ChangePassword also call DoesUserExist
 * after writing, to confirm the write took effect. Login and domain are matched without regard to
 * case.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.IO;
using System.Data.SQLite;
using System.Security.Cryptography;

namespace ClientServerApp
{
    public class DBManager
    {
        private Logger logger;
        /// <summary>
        /// Only a file name until the constructor prefixes it with the executable's directory.
        /// </summary>
        private string dbDefaultPath = "mydatabase.sqlite";
        /// <summary>
        /// Replaced by each Connect that finds the file; null before the first one.
        /// </summary>
        SQLiteConnection connection;
        private const string passwordHashPrefix = "PBKDF2:";
        /// <summary>
        /// PBKDF2 rounds per hash. Changing this makes existing hashes stop matching, because
        /// IsPasswordValid recomputes them with this count.
        /// </summary>
        private const int passwordHashIterations = 100000;
        public DBManager(int loggerMode = 0, string databaseFile = "")
        {
            logger = new Logger(loggerMode);
            if (!databaseFile.Equals(""))
                dbDefaultPath = databaseFile;
            // The name, default or given, is always prefixed. For example, an executable at
            // 'dir\app.exe' and no argument give 'dir\mydatabase.sqlite'.
            dbDefaultPath = getDataBasePath() + dbDefaultPath;
        }

        public bool Connect(string databasePath = "")
        {
            if (databasePath.Equals(""))
                databasePath = dbDefaultPath;
            logger.Debug("DBManager.Connect() called");
            // A missing file is reported and not created, so the database must already exist.
            if (!File.Exists(databasePath))
            {
                logger.Error("DBManager.Connect(): file '"+ databasePath+ "' is not found. Connection has failed");
                return false;
            }
            bool success = false;
            try
            {
                // Disposes the connection left by an earlier call before opening a new one.
                if (connection != null)
                    connection.Dispose();
                connection = new SQLiteConnection("Data Source=" + databasePath);
                connection.Open();
                success = true;
                logger.Debug("DBManager.Connect() has successfully connected to '"+ databasePath+ "'");
            }
            catch (SQLiteException e)
            {
                logger.Error("DBManager.Connect() has got exception when trying to connect to '" + databasePath+ "', exception: " + e.ToString());
                connection.Dispose();
            }

            return success;
        }

        public void Disconnect()
        {
            logger.Debug("DBManager.Disconnect() called'");

            connection.Close();
        }

        public bool InsertUser(string username, string domain, string password)
        {
            logger.Debug("DBManager.InsertUser() called'");
            if (!Connect())
            {
                return false;
            }
            // Checked without a password, so any existing row with the same login and domain, in
            // any case, blocks the insert.
            if (DoesUserExist(username, domain))
            {
                logger.Warning("DBManager.InsertUser(): user already exists'");
                return false;
            }
            SQLiteCommand command = connection.CreateCommand();
            if (command == null)
            {
                logger.Error("DBManager.InsertUser(): connection.CreateCommand() failed'");
                return false;
            }
            command.CommandText = "INSERT INTO Users (LOGIN, PASSWORD, DOMAIN) VALUES (@username, @password, @domain)";
            command.Parameters.AddWithValue("@username", username);
            command.Parameters.AddWithValue("@password", HashPassword(password));
            // The domain is stored upper-cased, while the login keeps the case it was typed in;
            // lookups compare both through UPPER.
            command.Parameters.AddWithValue("@domain", domain.ToUpper());
            command.CommandType = CommandType.Text;
            command.ExecuteNonQuery();
            command.Dispose();
            // Reads the row back with the password, which rehashes it with the stored salt. This
            // confirms the write and that exactly one matching row exists.
            if (!DoesUserExist(username, domain, password))
            {
                logger.Warning("DBManager.InsertUser(): command was sent but user did not apper in DB");
                return false;
            }
            logger.Warning("DBManager.InsertUser(): SUCCESS");
            return true;
        }

        public bool ChangePassword(string username, string domain, string password)
        {
            logger.Debug("DBManager.ChangePassword() called'");
            if (!Connect())
            {
                return false;
            }
            if (!DoesUserExist(username, domain))
            {
                logger.Warning("DBManager.ChangePassword(): user now found'");
                return false;
            }
            SQLiteCommand command = connection.CreateCommand();
            if (command == null)
            {
                logger.Warning("DBManager.ChangePassword(): connection.CreateCommand() failed'");
                return false;
            }
            // Updates every row whose login and domain match regardless of case. DoesUserExist
            // above has already required exactly one such row.
            command.CommandText = "UPDATE Users SET password = @password WHERE UPPER(LOGIN) = UPPER(@username) AND UPPER(DOMAIN) = UPPER(@domain)";
            // A fresh salt is made, so the stored value changes even when the same password is set
            // again.
            command.Parameters.AddWithValue("@password", HashPassword(password));
            command.Parameters.AddWithValue("@username", username);
            command.Parameters.AddWithValue("@domain", domain);
            command.CommandType = CommandType.Text;
            command.ExecuteNonQuery();
            command.Dispose();
            if (!DoesUserExist(username, domain, password))
            {
                logger.Warning("DBManager.InsertUser(): command was sent but password was not changed in DB");
                return false;
            }
            logger.Warning("DBManager.ChangePassword(): SUCCESS");
            return true;
        }

        public List<string> SelectDistinctDomains()
        {
            logger.Debug("DBManager.SelectDistinctDomains() called'");

            // Returned empty when the connection or command cannot be made, so an empty list does
            // not tell a failure from an empty table.
            List<string> list = new List<string>();
            if (!Connect())
            {
                return list;
            }

            SQLiteCommand command = connection.CreateCommand();
            if (command == null)
            {
                logger.Warning("DBManager.SelectDistinctDomains(): connection.CreateCommand() failed'");
                return list;
            }
            command.CommandText = "SELECT DISTINCT DOMAIN FROM users";
            command.CommandType = CommandType.Text;
            SQLiteDataReader reader = command.ExecuteReader();
            while (reader.Read())
            {
                // Values come back as stored. Rows inserted by InsertUser hold upper-case domains,
                // so DISTINCT merges differently typed spellings of those.
                string domain = Convert.ToString(reader["DOMAIN"]);
                list.Add(domain);
                logger.Debug("DBManager.SelectDistinctDomains(): domain '" + domain + "' added!");
            }
            reader.Close();
            command.Dispose();


            logger.Debug("DBManager.SelectDistinctDomains(): FINISH");
            return list;
        }

        /// <summary>
        /// True only when exactly one row matches login and domain case-insensitively and, if
        /// password is not empty, that row's stored value accepts it. Zero or several matches give
        /// false.
        /// </summary>
        public bool DoesUserExist(string username, string domain, string password = "")
        {
            if (!Connect())
            {
                return false;
            }
            SQLiteCommand command = connection.CreateCommand();
            if (command==null)
            {
                logger.Warning("DBManager.DoesUserExist(): connection.CreateCommand() failed'");
                return false;
            }
            command.CommandText = "SELECT * FROM Users WHERE UPPER(LOGIN) = UPPER(@username) AND UPPER(DOMAIN) = UPPER(@domain)";
            command.Parameters.AddWithValue("@username", username);
            command.Parameters.AddWithValue("@domain", domain);
            command.CommandType = CommandType.Text;
            SQLiteDataReader reader = command.ExecuteReader();
            int count = 0;
            while (reader.Read())
            {
                // The stored password is a salted hash, so it is checked here and not in the query
                if (password.Equals("") || IsPasswordValid(password, Convert.ToString(reader["PASSWORD"])))
                    count++;
            }
            reader.Close();
            command.Dispose();
            if (count == 1)
            {
                return true;
            }
            return false;

        }

        
        public bool isConnected()
        {
            // False before the first Connect, and after Disconnect or a failed open.
            return connection != null && connection.State == ConnectionState.Open;
        }

        public string getDataBasePath()
        {

            string p = Assembly.GetEntryAssembly().Location;

            // Keeps the trailing backslash; for example, 'dir\app.exe' gives 'dir\'. With no
            // backslash the index is -1 and the result is empty.
            int loc = p.LastIndexOf('\\');
            return p.Substring(0, loc + 1);
        }

        /// <summary>
        /// Salted PBKDF2 hash of a password, kept as "PBKDF2:salt:hash". A new salt is made unless the
        /// stored value that gives it is passed.
        /// </summary>
        private static string HashPassword(string password, string storedPassword = null)
        {
            // A new hash gets 16 random bytes. A check instead reuses the second ':'-separated
            // field of the stored value; base64 never contains ':', so the split is exact.
            byte[] salt = new byte[16];
            if (storedPassword == null)
                using (RandomNumberGenerator random = RandomNumberGenerator.Create())
                    random.GetBytes(salt);
            else
                salt = Convert.FromBase64String(storedPassword.Split(':')[1]);
            using (Rfc2898DeriveBytes pbkdf2 = new Rfc2898DeriveBytes(password, salt, passwordHashIterations, HashAlgorithmName.SHA256))
            {
                // 32 bytes of derived key. Comparing whole strings works because the prefix and
                // salt are copied from the stored value.
                return passwordHashPrefix + Convert.ToBase64String(salt) + ":" + Convert.ToBase64String(pbkdf2.GetBytes(32));
            }
        }

        /// <summary>
        /// Rows written before passwords were hashed keep their plain password until it is changed.
        /// </summary>
        private static bool IsPasswordValid(string password, string storedPassword)
        {
            // Values without the prefix are compared as plain text, case-sensitively.
            if (!storedPassword.StartsWith(passwordHashPrefix))
                return password.Equals(storedPassword);
            return HashPassword(password, storedPassword).Equals(storedPassword);
        }
    }
}
