using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Data.OleDb;
using System.Data.Common;
using System.IO;
using System.Data.SQLite;

namespace ClientServerApp
{
    public class DBManager
    {
        private Logger logger;
        private string dbDefaultPath = "mydatabase.sqlite";
        SQLiteConnection connection;
        public DBManager(int loggerMode = 0, string connectionString = "")
        {
            logger = new Logger(loggerMode);
            if (!connectionString.Equals(""))
                dbDefaultPath = connectionString;
            dbDefaultPath = getDataBasePath() + dbDefaultPath;
        }

        public bool Connect(string connectionString = "")
        {
            if (connectionString.Equals(""))
                connectionString = dbDefaultPath;
            logger.Debug("DBManager.Connect() called");
            if (!File.Exists(connectionString))
            {
                logger.Error("DBManager.Connect(): file '"+ connectionString+ "' is not found. Connection has failed");
                return false;
            }
            bool success = false;
            try
            {
                connection = new SQLiteConnection("Data Source=" + connectionString);
                connection.Open();
                success = true;
                logger.Debug("DBManager.Connect() has successfully connected to '"+ connectionString+ "'");
            }
            catch (SQLiteException e)
            {
                logger.Error("DBManager.Connect() has got exception when trying to connect to '" + connectionString+ "', exception: " + e.ToString());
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
            command.Parameters.AddWithValue("@password", password);
            command.Parameters.AddWithValue("@domain", domain.ToUpper());
            command.CommandType = CommandType.Text;
            command.ExecuteNonQuery();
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
            command.CommandText = "UPDATE Users SET password = @password WHERE UPPER(LOGIN) LIKE UPPER(@username) AND UPPER(DOMAIN) LIKE UPPER(@domain)";
            command.Parameters.AddWithValue("@password", password);
            command.Parameters.AddWithValue("@username", username);
            command.Parameters.AddWithValue("@domain", domain);
            command.CommandType = CommandType.Text;
            command.ExecuteNonQuery();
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
                string domain = Convert.ToString(reader["DOMAIN"]);
                list.Add(Convert.ToString(reader["DOMAIN"]));
                logger.Debug("DBManager.SelectDistinctDomains(): domain '" + domain + "' added!");
            }


            logger.Debug("DBManager.SelectDistinctDomains(): FINISH");
            return list;
        }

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
            command.CommandText = "SELECT * FROM Users WHERE UPPER(LOGIN) LIKE UPPER(@username) AND UPPER(DOMAIN) LIKE UPPER(@domain)";
            command.Parameters.AddWithValue("@username", username);
            command.Parameters.AddWithValue("@domain", domain);
            if (!password.Equals(""))
            {
                command.CommandText = command.CommandText + " AND PASSWORD = @password";
                command.Parameters.AddWithValue("@password", password);
            }
            command.CommandType = CommandType.Text;
            SQLiteDataReader reader = command.ExecuteReader();
            int count = 0;
            while (reader.Read())
            {
                count++;
            }
            if (count == 1)
            {
                return true;
            }
            return false;

        }

        
        public bool isConnected()
        {
            return connection != null && connection.State == ConnectionState.Open;
        }

        public string getDataBasePath()
        {

            string p = Assembly.GetEntryAssembly().Location;

            int loc = p.LastIndexOf('\\');
            return p.Substring(0, loc + 1);
        }
    }
}
