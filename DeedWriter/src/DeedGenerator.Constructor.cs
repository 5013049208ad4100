/*
 * Supplies the partial DeedGenerator class with a parameterless constructor that does no setup of
 * its own.
 */
namespace DeedWriter
{
    using CyviNia;
    using System.Windows.Forms;
    using DocumentFormat.OpenXml;
    using DocumentFormat.OpenXml.Wordprocessing;

    public partial class DeedGenerator
    {
        public DeedGenerator()
        {
        }
    }
}
