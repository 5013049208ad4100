/*
 * Starts the Windows Forms message loop on a DeedWriter form and keeps a timestamped log beside
 * the executable; Main opens the log before the form runs, and if it could not be opened every Log
 * and LogEx call writes nothing.
 */
namespace DeedWriter
{
    using System;
    using System.IO;
    using System.Windows.Forms;

    public static class Program
    {
        /// <summary>
        /// DeedWriter.log beside the exe; null until Main opens it, and every Log call is then
        /// dropped.
        /// </summary>
        public static StreamWriter log = null;

        [STAThread]
        public static void Main()
        {
            try
            {
                // Opens in append mode; any failure is swallowed and log stays null, so the form
                // still runs without logging.
                log = new StreamWriter(Path.GetDirectoryName(Application.ExecutablePath) + "/DeedWriter.log", true);
                log.AutoFlush = true;
            }
            catch { }
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new DeedWriter());
        }

        public static void Log(string message)
        {
            try
            {
                if (log != null)
                {
                    log.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + message);
                }
            }
            catch { }
        }

        public static void LogEx(Exception e)
        {
            Log(e.ToString());
        }
    }
}
