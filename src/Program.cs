/*
 * Starts the WinForms message loop on a TestApplication whose logger mode comes from the command
 * line.
 */
using System;
using System.Windows.Forms;

namespace ClientServerApp
{
    static class Program
    {
        [STAThread]
        static void Main(String[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new TestApplication(getLoggerModeCode(args)));
        }

        /// <summary>
        /// Arguments are scanned in order and the first one containing a known keyword wins, so
        /// {"x", "--log_debug", "log_error"} gives 3; no match gives 0.
        /// </summary>
        private static int getLoggerModeCode(String[] args)
        {
            foreach (String arg in args) {
                if (arg.Contains("log_error"))
                {
                    return 1;
                } else if (arg.Contains("log_warning")) {
                    return 2;
                } else if (arg.Contains("log_debug")) {
                    return 3;
                }
            }
            return 0;
        }
    }
}
