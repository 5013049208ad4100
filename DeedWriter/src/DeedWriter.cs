/*
 * Starts the application: the constructor fills the shared static state that the forms read
 * directly, then tries ProjectWise support and opens the main window. That state is the input
 * list, the settings, the deed history and the two saved paths, all loaded from History.xml beside
 * the executable. Closing the main window writes the history back and ends the message loop. A
 * startup failure is shown, logged and ends the loop on its first idle turn.
 */
namespace DeedWriter
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Windows.Forms;

    public class DeedWriter : ApplicationContext
    {
        public static long m_ProjectID;
        public static long m_DocumentID;

        public static FrmDeedWriterMain frmMain = null;
        public static Settings settings = null;
        public static List<Input> inputs = null;
        public static List<Deed> deeds = null;
        
        /// <summary>
        /// Both flags must be true for saving to ProjectWise: pwMode is the result of
        /// PW.InitPWSupport, and pwUsePW is the user's stored choice.
        /// </summary>
        public static bool pwMode = false;
        public static bool pwUsePW = false;

        public static string saveLocal = string.Empty;
        public static string savePW = string.Empty;

        public DeedWriter()
        {
            try
            {
                inputs = new List<Input>();

                settings = new Settings();

                deeds = new List<Deed>();
                History.Import(System.IO.Path.GetDirectoryName(Application.ExecutablePath) + "/History.xml", deeds, ref saveLocal, ref savePW);

                Program.Log("Log into Projectwise...");
                pwUsePW = global::DeedWriter.Properties.Settings.Default.UsePW;
                pwMode = PW.InitPWSupport();
                Program.Log("PW Pass/Fail Login: " + pwMode.ToString());

                // Created last, because its constructor reads settings, deeds, the saved paths and
                // both flags.
                frmMain = new FrmDeedWriterMain();
                frmMain.FormClosed += frmMain_FormClosed;
                frmMain.Show();
            }
            catch (Exception x)
            {
                MessageBox.Show("Failed to start DeedWriter: " + x.Message, "Error", MessageBoxButtons.OK);
                Program.LogEx(x);
                // the message loop has not started yet, so the exit waits for its first idle turn
                EventHandler exit = null;
                exit = (s, e) => { Application.Idle -= exit; ExitThread(); };
                Application.Idle += exit;
                return;
            }
        }

        private void frmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            History.Save(System.IO.Path.GetDirectoryName(Application.ExecutablePath) + "/History.xml", deeds, frmMain.GetSavePath());
            ExitThread();
        }
    }
}
