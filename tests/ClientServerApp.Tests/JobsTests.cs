/*
 * Drives the WinForms client without user input and checks what each screen does to the SQLite
 * user table. NewWorkingDirectory gives a test its own database copy in a fresh current directory
 * and seeds users through DBManager. Start builds TestApplication with the mode code that Program
 * computes from arguments. Tests then reach the visible screen as the first child of MainPanel,
 * fill its named controls, and call its Impl methods or private click handlers. They check the
 * screen shown, its label text, and the rows read back through a separate SQLite connection.
 */
using System;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Collections.Generic;
using Xunit;

// The screens are static singletons and the program works in the current directory.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ClientServerApp.Tests
{
    /// <summary>
    /// Each test calls NewWorkingDirectory before anything else, because Query, OpenDatabaseFiles
    /// and the application all find mydatabase.sqlite through the current directory that call sets.
    /// </summary>
    public class JobsTests
    {
        #region HELPERS
        /// <summary>
        /// A new working directory holding a copy of the shipped database, with the given users created
        /// in it in that order.
        /// </summary>
        private static void NewWorkingDirectory(params string[] loginPasswordDomain)
        {
            // A GUID-named folder keeps the database copies of separate tests and runs apart.
            string dir = Path.Combine(Path.GetTempPath(), "ClientServerApp.Tests", Guid.NewGuid().ToString());
            Directory.CreateDirectory(dir);
            // The shipped database is looked up beside the test assembly, so it must be copied to
            // the build output.
            File.Copy(Path.Combine(Path.GetDirectoryName(typeof(JobsTests).Assembly.Location), "mydatabase.sqlite"), Path.Combine(dir, "mydatabase.sqlite"));
            Directory.SetCurrentDirectory(dir);
            DBManager dbManager = new DBManager();
            // Arguments come in triplets of login, password, domain, so an argument count that is
            // not a multiple of three throws on the last partial triplet. For example
            // ("alice","a","CORP","bob","b","HOME") runs with i = 0 and i = 3.
            for (int i = 0; i < loginPasswordDomain.Length; i += 3)
            {
                // InsertUser receives login, domain, password, so index i + 2 is passed before i +
                // 1.
                Assert.True(dbManager.InsertUser(loginPasswordDomain[i], loginPasswordDomain[i + 2], loginPasswordDomain[i + 1]));
            }
            // Closes the seeding connection, if open, so that only the application's own
            // connection is left on the file.
            if (dbManager.isConnected())
                dbManager.Disconnect();
        }

        /// <summary>
        /// Runs SQL on the working directory's database; returns the rows, each as "COL|COL".
        /// </summary>
        private static string[] Query(string sql)
        {
            // The relative Data Source resolves against the current directory, which is the test's
            // copy. The using blocks close the connection before the result is returned.
            using (var connection = new SQLiteConnection("Data Source=mydatabase.sqlite"))
            using (var command = connection.CreateCommand())
            {
                connection.Open();
                command.CommandText = sql;
                using (var reader = command.ExecuteReader())
                {
                    var rows = new List<string>();
                    while (reader.Read())
                        rows.Add(string.Join("|", Enumerable.Range(0, reader.FieldCount).Select(reader.GetValue)));
                    return rows.ToArray();
                }
            }
        }

        /// <summary>
        /// How many files this process holds open on the working directory's database.
        /// </summary>
        private static int OpenDatabaseFiles()
        {
            // Uses Linux /proc. "ls -l" on the process's fd folder shows each open descriptor as a
            // link ending in its target path.
            Process ls = Process.Start(new ProcessStartInfo("ls", "-l /proc/" + Process.GetCurrentProcess().Id + "/fd")
                { RedirectStandardOutput = true, UseShellExecute = false });
            // Output is read to the end before WaitForExit so the child cannot block on a full
            // pipe.
            string[] lines = ls.StandardOutput.ReadToEnd().Split('\n');
            ls.WaitForExit();
            // Lines ending in a space plus the database's full path count the descriptors open on
            // it.
            return lines.Count(line => line.EndsWith(" " + Path.GetFullPath("mydatabase.sqlite")));
        }

        /// <summary>
        /// The form as Program.Main builds it from its arguments.
        /// </summary>
        private static TestApplication Start(params string[] args)
        {
            return new TestApplication(ModeCode(args));
        }

        private static int ModeCode(params string[] args)
        {
            // getLoggerModeCode is a non-public static method of Program, so it is reached by
            // reflection.
            MethodInfo method = typeof(TestApplication).Assembly.GetType("ClientServerApp.Program")
                .GetMethod("getLoggerModeCode", BindingFlags.NonPublic | BindingFlags.Static);
            // The string array is wrapped in an object array so Invoke passes it as one parameter
            // instead of spreading it.
            return (int)method.Invoke(null, new object[] { args });
        }

        /// <summary>
        /// The screen in front of MainPanel.
        /// </summary>
        private static Control Shown(TestApplication app)
        {
            // The current screen is always the first child of MainPanel, so every assertion on
            // "what is shown" goes through here.
            return app.Controls["MainPanel"].Controls[0];
        }

        private static string Text(Control screen, string name)
        {
            return screen.Controls[name].Text;
        }

        private static void Fill(Control screen, params string[] nameText)
        {
            for (int i = 0; i < nameText.Length; i += 2)
                screen.Controls[nameText[i]].Text = nameText[i + 1];
        }

        /// <summary>
        /// Calls a screen's click handler, as a click on that link or button does.
        /// </summary>
        private static void Click(Control screen, string handler)
        {
            // Handlers are non-public instance methods taking sender and EventArgs. Both are
            // passed as null, so a handler that reads them would throw here.
            screen.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(screen, new object[] { null, null });
        }

        private static object[] Domains(Control loginScreen)
        {
            return ((ComboBox)loginScreen.Controls["cbDomain"]).Items.Cast<object>().ToArray();
        }

        private static void Login(TestApplication app, string username, string password, string domain)
        {
            // Fails the test at once if the login screen is not the one shown.
            LoginUC screen = Assert.IsType<LoginUC>(Shown(app));
            Fill(screen, "tUsername", username, "tPassword", password);
            ((ComboBox)screen.Controls["cbDomain"]).SelectedItem = domain;
            // LoginImpl is called directly instead of a button click, so no window needs to be
            // shown.
            screen.LoginImpl();
        }

        private static void ChangePassword(TestApplication app, string password, string newPassword, string newPasswordAgain)
        {
            ChangePasswordUC screen = Assert.IsType<ChangePasswordUC>(Shown(app));
            Fill(screen, "tPassword", password, "tNewPassword", newPassword, "tNewPasswordAgain", newPasswordAgain);
            screen.ChangePasswordImpl();
        }
        #endregion

        #region START AND LOG LEVELS
        [Fact]
        public void StartShowsLoginScreenWithTheDomainsAndLogsAtTheArgumentsLevel()
        {
            NewWorkingDirectory();
            TestApplication app = Start();
            Assert.False(app.MaximizeBox);
            Assert.Equal(FormBorderStyle.FixedSingle, app.FormBorderStyle);
            Control screen = Shown(app);
            // With no users, the combo box holds one placeholder item and is disabled. Without
            // arguments the mode is 0, so no log file appears.
            Assert.Equal(new object[] { "EMPTY DATABASE!" }, Domains(screen));
            Assert.False(screen.Controls["cbDomain"].Enabled);
            Assert.False(File.Exists("TestApplication_DefaultLog.txt"));

            NewWorkingDirectory("alice", "a", "CORP", "bob", "b", "HOME");
            screen = Shown(Start("log_debug"));
            // Domains are sorted before comparing, so the test does not depend on the order the
            // screen fills them.
            Assert.Equal(new object[] { "CORP", "HOME" }, Domains(screen).OrderBy(d => d));
            Assert.True(screen.Controls["cbDomain"].Enabled);
            Assert.Contains("DEBUG: LoginUC: Filling domains...", File.ReadAllText("TestApplication_DefaultLog.txt"));
        }

        [Fact]
        public void FirstArgumentWithAMarkerSetsTheLevel()
        {
            // The first argument containing a marker decides. "x" has none, so "--log_debug" gives
            // 3. Likewise "log_debug,log_warning,log_error" gives 1 and "log_debug,log_warning"
            // gives 2. Words without the "log_" prefix, or no arguments, give 0.
            Assert.Equal(3, ModeCode("x", "--log_debug", "log_error"));
            Assert.Equal(1, ModeCode("log_debug,log_warning,log_error"));
            Assert.Equal(2, ModeCode("log_debug,log_warning"));
            Assert.Equal(0, ModeCode("debug", "warning"));
            Assert.Equal(0, ModeCode());
        }

        [Fact]
        public void LoggerWritesOnlyLinesAtOrBelowItsMode()
        {
            NewWorkingDirectory();
            // Mode 2 keeps error and warning lines and drops debug. Modes 0 and 7 write nothing
            // and create no file.
            foreach (Logger logger in new[] { new Logger(2, "warning.txt"), new Logger(0, "off.txt"), new Logger(7, "unknown.txt") })
            {
                logger.Error("e");
                logger.Warning("w");
                logger.Debug("d");
            }
            string[] lines = File.ReadAllLines("warning.txt");
            Assert.Equal(2, lines.Length);
            Assert.EndsWith("ERROR: e", lines[0]);
            Assert.EndsWith("WARNING: w", lines[1]);
            Assert.False(File.Exists("off.txt"));
            Assert.False(File.Exists("unknown.txt"));
        }
        #endregion

        #region CREATE USER
        [Fact]
        public void CreateUserInsertsTheUserAndShowsTheLoginScreen()
        {
            NewWorkingDirectory();
            TestApplication app = Start();
            Click(Shown(app), "llCreateUser_LinkClicked");
            CreateUserUC screen = Assert.IsType<CreateUserUC>(Shown(app));
            // The domain is typed in lower case. The checks below show it is stored and offered as
            // "CORP".
            Fill(screen, "tUsername", "alice", "tDomain", "corp", "tNewPassword", "pw", "tNewPasswordAgain", "pw");
            screen.CreateUserImpl();

            Assert.IsType<LoginUC>(Shown(app));
            Assert.Equal("User was created successfully!", Text(Shown(app), "lError"));
            Assert.Equal(new object[] { "CORP" }, Domains(Shown(app)));
            Assert.Equal(new[] { "alice|CORP" }, Query("SELECT LOGIN, DOMAIN FROM Users"));
            // The stored password must differ from the typed text.
            Assert.NotEqual(new[] { "pw" }, Query("SELECT PASSWORD FROM Users"));
        }

        [Fact]
        public void CreateUserRefusesBadInputAndAnExistingUser()
        {
            NewWorkingDirectory("alice", "a", "CORP");
            TestApplication app = Start();
            // An empty domain, and new passwords that do not match, both keep the create screen
            // with the same message.
            foreach (string[] fields in new[] { new[] { "bob", "", "pw", "pw" }, new[] { "bob", "corp", "pw", "other" } })
            {
                app.ShowCreateUserScreen();
                Fill(Shown(app), "tUsername", fields[0], "tDomain", fields[1], "tNewPassword", fields[2], "tNewPasswordAgain", fields[3]);
                ((CreateUserUC)Shown(app)).CreateUserImpl();
                Assert.IsType<CreateUserUC>(Shown(app));
                Assert.Equal("Invalid credentials!", Text(Shown(app), "lError"));
            }

            // "ALICE" in corp is refused while "alice|CORP" exists, so the existing-user check
            // ignores letter case.
            Fill(Shown(app), "tUsername", "ALICE", "tDomain", "corp", "tNewPassword", "pw", "tNewPasswordAgain", "pw");
            ((CreateUserUC)Shown(app)).CreateUserImpl();
            Assert.Equal("User was not created!", Text(Shown(app), "lError"));
            Assert.Equal(new[] { "alice|CORP" }, Query("SELECT LOGIN, DOMAIN FROM Users"));

            app.ShowCreateUserScreen();
            Click(Shown(app), "bCancel_Click");
            Assert.IsType<LoginUC>(Shown(app));
        }
        #endregion

        #region LOG IN
        [Fact]
        public void LoginShowsTheMainScreen()
        {
            // "a_ice" is created beside "alice". In SQL LIKE the underscore matches any single
            // character, so the greeting checks that the exact user was found.
            NewWorkingDirectory("alice", "pw", "CORP", "a_ice", "pw", "CORP");
            TestApplication app = Start();
            Login(app, "a_ice", "pw", "CORP");

            Assert.IsType<MainUC>(Shown(app));
            Assert.Equal("Hello, a_ice!", Text(Shown(app), "lHello"));
            Assert.Equal("You have successfully logged in!", Text(Shown(app), "lError"));
        }

        [Fact]
        public void LoginWithAWrongPasswordRebuildsTheLoginScreen()
        {
            NewWorkingDirectory("alice", "pw", "CORP");
            TestApplication app = Start();
            Login(app, "alice", "wrong", "CORP");

            Assert.IsType<LoginUC>(Shown(app));
            Assert.Equal("Invalid credentials!", Text(Shown(app), "lError"));
            // A failed login leaves the session's username empty.
            Assert.Equal("", app.session.Username);
        }
        #endregion

        #region CHANGE PASSWORD
        [Fact]
        public void ChangePasswordChangesTheRowAndOnlyTheNewPasswordLogsIn()
        {
            // ORDER BY puts "a_ice" before "alice" ('_' sorts below 'l'), so index 0 is the
            // changed user and index 1 the bystander.
            NewWorkingDirectory("a_ice", "old", "CORP", "alice", "other", "CORP");
            string[] before = Query("SELECT LOGIN, PASSWORD FROM Users ORDER BY LOGIN");
            TestApplication app = Start();
            Login(app, "a_ice", "old", "CORP");
            Click(Shown(app), "llChangePassword_LinkClicked");
            ChangePassword(app, "old", "new", "new");

            Assert.IsType<MainUC>(Shown(app));
            Assert.Equal("Password has been changed!", Text(Shown(app), "lError"));
            string[] after = Query("SELECT LOGIN, PASSWORD FROM Users ORDER BY LOGIN");
            Assert.NotEqual(before[0], after[0]);
            // The new password must not be stored as typed.
            Assert.NotEqual("a_ice|new", after[0]);
            // The other user's row, whose login differs only at the underscore, stays unchanged.
            Assert.Equal(before[1], after[1]);
            // Exactly one descriptor, the application's connection, remains open on the database
            // after the change.
            Assert.Equal(1, OpenDatabaseFiles());

            app.session.Logout();
            // The login screen is shown again so Login finds a LoginUC to fill.
            app.ShowLoginScreen();
            Login(app, "a_ice", "old", "CORP");
            Assert.IsType<LoginUC>(Shown(app));
            Login(app, "a_ice", "new", "CORP");
            Assert.IsType<MainUC>(Shown(app));
        }

        [Fact]
        public void ChangePasswordRefusesBadInputAndKeepsTheRow()
        {
            NewWorkingDirectory("alice", "old", "CORP");
            string[] before = Query("SELECT PASSWORD FROM Users");
            TestApplication app = Start();
            Login(app, "alice", "old", "CORP");
            app.ShowChangePasswordScreen();
            // The three cases are a wrong current password, an empty new password, and a
            // mismatched repeat. Each stays on the change screen.
            foreach (string[] fields in new[] { new[] { "wrong", "new", "new" }, new[] { "old", "", "" }, new[] { "old", "new", "other" } })
            {
                ChangePassword(app, fields[0], fields[1], fields[2]);
                Assert.IsType<ChangePasswordUC>(Shown(app));
                Assert.Equal("Invalid credentials!", Text(Shown(app), "lError"));
            }
            // None of the refused attempts may touch the stored hash.
            Assert.Equal(before, Query("SELECT PASSWORD FROM Users"));

            Click(Shown(app), "bCancel_Click");
            Assert.IsType<MainUC>(Shown(app));
        }
        #endregion

        #region LOG OUT AND EXIT
        [Fact]
        public void LogOutFromTheMainAndChangePasswordScreensEmptiesTheSession()
        {
            NewWorkingDirectory("alice", "pw", "CORP");
            TestApplication app = Start();
            // The same app is reused, so the second pass also checks that logging in again after
            // logout works.
            foreach (bool fromChangePassword in new[] { false, true })
            {
                Login(app, "alice", "pw", "CORP");
                if (fromChangePassword)
                    Click(Shown(app), "llChangePassword_LinkClicked");
                Click(Shown(app), "llLogOut_LinkClicked");

                Assert.IsType<LoginUC>(Shown(app));
                // Logout must clear username, domain and password.
                Assert.Equal(new[] { "", "", "" }, new[] { app.session.Username, app.session.Domain, app.session.Password });
            }
        }

        [Fact]
        public void ExitClosesTheSessionThenTheWindow()
        {
            NewWorkingDirectory();
            TestApplication app = Start();
            // Showing the form makes closing it dispose the window, which the IsDisposed check
            // needs.
            app.Show();
            // The session's DBManager is a non-public field, read by reflection to see its
            // connection state.
            object dbManager = typeof(Session).GetField("dbManager", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(app.session);
            Assert.True(((DBManager)dbManager).isConnected());

            ((LoginUC)Shown(app)).ExitImpl();

            Assert.True(app.IsDisposed);
            // ExitImpl must disconnect the session's database as well as dispose the form.
            Assert.False(((DBManager)dbManager).isConnected());
        }
        #endregion
    }
}
