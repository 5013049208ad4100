/*
 * Wraps the PWFunc native calls used to start a PW session, pick a project, and create or open
 * deed documents. InitPWSupport initializes PWFunc and shows its login dialog, and the other
 * methods each forward to one PWFunc call. Every method catches exceptions, logs them through
 * Program.LogEx, and returns false or an empty string in their place.
 */
namespace DeedWriter
{
    using System;
    using System.Runtime.InteropServices;
    using System.Text;

    public static class PW
    {
        public static bool InitPWSupport()
        {
            try
            {
                // OS version details are logged only when the program log exists.
                if (Program.log != null)
                {
                    OperatingSystem osInfo = Environment.OSVersion;
                    Version ver = osInfo.Version;
                    if (osInfo.Platform == PlatformID.Win32NT)
                    {
                        Program.Log("Major: " + ver.Major);
                        Program.Log("Minor: " + ver.Minor);
                    }
                    else
                    {
                        Program.Log("Windows 7 was not found. Your OS may not be supported.");
                        Program.Log("Major: " + ver.Major);
                        Program.Log("Minor: " + ver.Minor);
                    }
                }

                // The UsePW setting is copied into DeedWriter.pwUsePW before initialization, so
                // the flag is set even when login later fails.
                DeedWriter.pwUsePW = global::DeedWriter.Properties.Settings.Default.UsePW;
                if (PWFunc.PWInitialize(0))
                {
                    PWFunc.PWSetIntegratedAppClassName(Marshal.StringToHGlobalUni("GDOTDEEDWRITER"));
                    if (PWFunc.PWLoginDlg())
                    {
                        return true;
                    }
                }
                // Reached when initialization or the login dialog fails. The last PWFunc error id,
                // message and detail are logged and false is returned.
                string pwErrorInfo = string.Format("[{0}]\n{1}\n{2}\n", PWFunc.PWGetLastErrorId(),
                (Marshal.PtrToStringUni(PWFunc.PWGetLastErrorMessage())),
                (Marshal.PtrToStringUni(PWFunc.PWGetLastErrorDetail())));

                Program.Log("InitPWSupport - pwErrorInfo: " + pwErrorInfo);
            }
            catch (Exception e)
            {
                Program.LogEx(e);
            }
            return false;
        }

        public static string SelectProject()
        {
            try
            {
                long projectID;
                projectID = PWFunc.PWSelectProjectID();
                // A negative project id is treated as no selection and yields an empty path.
                if (projectID < 0)
                {
                    return string.Empty;
                }
                // The builder's 260-character capacity is passed as the size of the buffer the
                // path is written into.
                StringBuilder strBuilder = new StringBuilder(260);
                PWFunc.PWGetProjectPath(projectID, strBuilder, strBuilder.Capacity);
                return strBuilder.ToString();
            }
            catch (Exception e)
            {
                Program.LogEx(e);
            }
            return string.Empty;
        }

        public static bool SaveDeed(string file, string folder, string name, ref long projectID, ref long documentID)
        {
            try
            {
                return PWFunc.PWCreateDocument(file, folder, name, ref projectID, ref documentID);
            }
            catch (Exception e)
            {
                Program.LogEx(e);
            }
            return false;
        }

        public static bool OpenDeed(long projectID, long documentID)
        {
            try
            {
                return PWFunc.PWOpenDocument(projectID, documentID);
            }
            catch (Exception e)
            {
                Program.LogEx(e);
            }
            return false;
        }
    }
}
