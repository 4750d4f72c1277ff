/*
 * Appends lines to a per-day text file named by the current local date in yyyy-MM-dd form,
 * creating the folder and file when they are missing. Both public WriteLogByLock methods serialize
 * writes through one static lock shared by every instance, including Instance. The private
 * WriteLog overloads do the work, and the one-argument form uses the c:\Log\ folder.
 */
using System;
using System.IO;

namespace QUADADEX.Utility.Tools
{
    public class SystemLog
    {
        /// <summary>
        /// The lock
        /// </summary>
        private static readonly object thisLock = new object();
        /// <summary>
        /// The shared instance
        /// </summary>
        public static readonly SystemLog Instance = new SystemLog();
        /// <summary>
        /// Initializes a new instance of the <see cref="SystemLog"/> class.
        /// </summary>
        public SystemLog() { }

        /// <summary>
        /// Writes the log by lock.
        /// </summary>
        /// <param name="text">The text.</param>
        public void WriteLogByLock(string text)
        {
            // thisLock is static, so writers using separate SystemLog instances still queue behind
            // one another.
            lock (thisLock)
            {
                WriteLog(text);
            }
        }

        /// <summary>
        /// Writes the log by lock.
        /// </summary>
        /// <param name="folderPath">The folder path.</param>
        /// <param name="text">The text.</param>
        public void WriteLogByLock(string folderPath, string text)
        {
            lock (thisLock)
            {
                WriteLog(folderPath, text);
            }
        }

        /// <summary>
        /// Writes the log.
        /// </summary>
        /// <param name="folderPath">The folder path.</param>
        /// <param name="text">The text.</param>
        void WriteLog(string folderPath, string text)
        {            
            // folderPath is joined by plain concatenation, so it must end with a separator.
            // Otherwise "D:\logs" produces a file named logs plus the date beside that folder.
            string filePath = folderPath + DateTime.Now.ToString("yyyy-MM-dd") + ".txt";
            if (!Directory.Exists(folderPath))
            {
                Directory.CreateDirectory(folderPath);
            }
            if (!File.Exists(filePath))
            {
                StreamWriter sw = File.CreateText(filePath);
                sw.Close();
            }
            StreamWriter file = File.AppendText(filePath);
            // A null text writes an empty line.
            file.WriteLine(text ?? "");
            file.Close();
        }

        /// <summary>
        /// Writes the log.
        /// </summary>
        /// <param name="text">The text.</param>
        void WriteLog(string text)
        {
            string folderPath = "c:\\" + "Log" + "\\";
            WriteLog(folderPath, text);
        }

    }
}
