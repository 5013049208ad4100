/*
 * Stand-in for Microsoft Word's Application (Microsoft.Office.Interop.Word): Word is a host program
 * that cannot run here and its interop package is not served. It holds only what DeedGenerator
 * calls: Visible, Documents and Documents.Open, which writes to standard output which file it
 * was asked to open instead of showing it.
 */
using System;
using System.Collections;

namespace Microsoft.Office.Interop.Word
{
    public class Application : Documents
    {
        public bool Visible { get; set; }

        public Documents Documents
        {
            get { return this; }
        }

        public Document Open(ref object FileName, ref object ConfirmConversions, ref object ReadOnly, ref object AddToRecentFiles,
            ref object PasswordDocument, ref object PasswordTemplate, ref object Revert, ref object WritePasswordDocument,
            ref object WritePasswordTemplate, ref object Format, ref object Encoding, ref object Visible, ref object OpenAndRepair,
            ref object DocumentDirection, ref object NoEncodingDialog, ref object XMLTransform)
        {
            Console.WriteLine("Word stand-in: opened " + FileName);
            return new Document();
        }

        public IEnumerator GetEnumerator()
        {
            return new object[0].GetEnumerator();
        }
    }
}
