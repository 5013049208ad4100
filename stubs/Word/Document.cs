/*
 * Stand-in for Microsoft Word's Document (Microsoft.Office.Interop.Word): what the Word stand-in's
 * Documents.Open hands back. DeedGenerator calls none of its members.
 */
namespace Microsoft.Office.Interop.Word
{
    public class Document
    {
    }
}
