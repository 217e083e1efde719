using System;
using System.IO;
using System.Reflection;

namespace NorleRio
{
    /// <summary>
    /// Appends time-stamped lines to a log file in the log folder beside the program.
    /// </summary>
    public class MessLog
    {
        string fileName;

        public MessLog(string name)
        {
            fileName = name;
        }

        /// <summary>
        /// The program's file. Under a service host the entry assembly, not
        /// Application.ExecutablePath, names it; where there is none, this one does.
        /// </summary>
        public static string ProgramFile()
        {
            return (Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly()).Location;
        }

        /// <summary>
        /// The program's folder with a trailing separator.
        /// </summary>
        public static string ApplicationPath()
        {
            return Path.GetDirectoryName(ProgramFile()) + Path.DirectorySeparatorChar;
        }

        public void Flush(string mess)
        {
            lock (this)
            {
                try
                {
                    string folder = ApplicationPath() + "log";
                    myDirectory.Create(folder);
                    File.AppendAllText(Path.Combine(folder, fileName), string.Format("{0} {1}{2}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), mess, Environment.NewLine));
                }
                catch
                {
                }
            }
        }

        public void Flush(string format, params object[] args)
        {
            Flush(string.Format(format, args));
        }
    }

    public static class Global
    {
        public static MessLog messLog = new MessLog("CommService.log");
    }
}
