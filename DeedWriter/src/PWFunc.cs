/*
 * Declares the native entry points of pwbridge.dll for login, project selection, document
 * creation, check-out and check-in, and reading the last error. Every declaration uses
 * CharSet.Unicode, so string and StringBuilder arguments cross as UTF-16 text. The functions that
 * return IntPtr hand back raw pointers that the marshaller does not convert, so callers must read
 * them themselves.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace DeedWriter;

public static class PWFunc
{

    /// <summary>
    /// A bool return is marshaled as a four-byte Win32 BOOL, so any nonzero value reads as true.
    /// </summary>
    [DllImport("pwbridge.dll", CharSet = CharSet.Unicode)]
    public static extern bool PWLoginDlg();

    [DllImport("pwbridge.dll", CharSet = CharSet.Unicode)]
    public static extern bool PWInitialize(ulong ulModule);

    [DllImport("pwbridge.dll", CharSet = CharSet.Unicode)]
    public static extern long PWSelectProjectID();

    /// <summary>
    /// The native side writes into the StringBuilder's buffer, and the marshaller allocates only
    /// the builder's capacity. Because of that, size should not exceed that capacity.
    /// </summary>
    [DllImport("pwbridge.dll", CharSet = CharSet.Unicode)]
    public static extern bool PWGetProjectPath(long id, StringBuilder path, long size);

    /// <summary>
    /// projectID and documentID are passed as pointers to 64-bit integers, so the native call can
    /// read them and write values back.
    /// </summary>
    [DllImport("pwbridge.dll", CharSet = CharSet.Unicode)]
    public static extern bool PWCreateDocument(String file, String folder, String name, ref long projectID, ref long documentID);

    [DllImport("pwbridge.dll", CharSet = CharSet.Unicode)]
    public static extern bool PWDocumentCheckOut(ref StringBuilder lworkdir, long lProjectId, long lDocumentId);

    [DllImport("pwbridge.dll", CharSet = CharSet.Unicode)]
    public static extern bool PWDocumentCheckIn 
    (
        long lProjectId,
        long lDocumentId
    );

    [DllImport("pwbridge.dll", CharSet = CharSet.Unicode)]
    public static extern bool PWOpenDocument(long projectID, long documentID);

    [DllImport("pwbridge.dll", CharSet = CharSet.Unicode)]
    public static extern IntPtr PWGetLastErrorId();

    [DllImport("pwbridge.dll", CharSet = CharSet.Unicode)]
    public static extern IntPtr PWGetLastErrorMessage();

    [DllImport("pwbridge.dll", CharSet = CharSet.Unicode)]
    public static extern IntPtr PWGetLastErrorDetail();

    [DllImport("pwbridge.dll", CharSet = CharSet.Unicode)]
    public static extern long PWGetApplicationIdForDeedFiles();

    /// <summary>
    /// Both identifiers are passed as pointers, so their values after the call may differ from
    /// those passed in.
    /// </summary>
    [DllImport("pwbridge.dll", CharSet = CharSet.Unicode)]
    public static extern IntPtr PWDocumentFileName2(ref long lpProjectId, ref long lpDocumentId, long appID);

    [DllImport("pwbridge.dll", CharSet = CharSet.Unicode)]
    public static extern IntPtr PWDocumentFileName(ref long lpProjectId, ref long lpDocumentId);

    //  Check to see if a document is already checked out.
    [DllImport("pwbridge.dll", CharSet = CharSet.Unicode)]
    public static extern bool PWIsDocCheckedOut(long lpProjectId, long lpDocumentId);

    //  Check to see if a document is checked out to me.
    [DllImport("pwbridge.dll", CharSet = CharSet.Unicode)]
    public static extern long PWIsDocCheckedOutToMe(ref int isToMe, long lpProjectId, long lpDocumentId);

    [DllImport("pwbridge.dll", CharSet = CharSet.Unicode)]
    public static extern long PWFreeDocument(long lpProjectId, long lpDocumentId);

    /// <summary>
    /// The class name crosses as a raw pointer, so CharSet does not apply to it. The caller must
    /// allocate the text, for example with Marshal.StringToHGlobalUni, and owns that memory.
    /// </summary>
    [DllImport("pwbridge.dll", CharSet = CharSet.Unicode)]
    public static extern bool PWSetIntegratedAppClassName(IntPtr integratedAppClassName);

}
