/*
 * Appends timestamped, level-tagged lines to a text file, filtering them by a numeric mode where
 * higher modes let more levels through.
 */
using System;
using System.IO;

namespace ClientServerApp
{
    public class Logger
    {
        /// <summary>
        /// Order matters: Write keeps a message when its level is at or below the mode. For
        /// example, WARNING (2) writes errors and warnings but drops debug.
        /// </summary>
        enum LoggingMode { DISABLED = 0, ERROR, WARNING, DEBUG };
        private int currentMode;
        StreamWriter file;
        /// <summary>
        /// A relative name, so the file lands in the process's current directory unless another
        /// name is passed.
        /// </summary>
        string filename = "TestApplication_DefaultLog.txt";

        public Logger(int _mode = 0, string inFilename = "")
        {
            Mode = _mode;
            if (!inFilename.Equals(""))
                filename = inFilename;
        }

        public void Debug(string log)
        {
            log = "DEBUG: " + log;
            Write(log, (int)LoggingMode.DEBUG);
        }

        public void Warning(string log)
        {
            log = "WARNING: " + log;
            Write(log, (int)LoggingMode.WARNING);
        }

        public void Error(string log)
        {
            log = "ERROR: " + log;
            Write(log, (int)LoggingMode.ERROR);
        }

        public string Filename
        {
            get { return filename; }
        }
        public int Mode
        {
            get { return currentMode; }
            set
            {
                // Values outside 0 to 3 are ignored and keep the previous mode, which from the
                // constructor is DISABLED.
                if (Enum.IsDefined(typeof(LoggingMode), value))
                    currentMode = value;
            }
        }

        private void Write(string log, int modeSpecifier)
        {
            if (currentMode == (int)LoggingMode.DISABLED)
                return;
            if (modeSpecifier <= currentMode)
            {
                // Opens in append mode and closes after each line, so nothing stays buffered
                // between calls.
                using (file = new StreamWriter(filename, true))
                {
                    file.WriteLine(DateTime.Now.ToString() + ": " + log);
                }
            }
        }
    }
}
