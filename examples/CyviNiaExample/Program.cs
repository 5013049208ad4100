/*
 * Exercises the CyviNia helpers one area at a time and prints each result to the console: log file
 * name checks, number, text and angle helpers, XML writing, reading and editing, running a shell
 * command and embedded resources, then grid row moves and tooltips on a live form. Each section
 * builds its own input and shares nothing with the others except the temp folder. Within the XML
 * section the order of calls matters, since later XPath queries look for nodes and attributes that
 * earlier calls added to the same XmlDocument.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using CyviNia;

namespace CyviNiaExample
{
    /// <summary>
    /// Calls each part of the CyviNia library on data made here and prints what comes back.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Public nested class with public get/set properties; it is written to XML below and read
        /// back from the temp file, and only its Name is printed.
        /// </summary>
        public class Tract
        {
            public string Name { get; set; }
            public double Acres { get; set; }
        }

        [STAThread]
        public static void Main()
        {
            // Three separate instances are made; only the third is built with a
            // StubExtensionManager, and that is the one given an empty name.
            Console.WriteLine("LoadAnalyzer: run.SLF " + new LoadAnalyzer().IsValidLogFileName("run.SLF")
                + ", run.txt " + new LoadAnalyzer().IsValidLogFileName("run.txt")
                + ", empty with a stub manager " + new LoadAnalyzer(new StubExtensionManager()).IsValidLogFileName(""));
            // Only ArgumentException is caught, so any other exception from the empty-name call
            // ends Main.
            try
            {
                new LoadAnalyzer().IsValidLogFileName("");
            }
            catch (ArgumentException e)
            {
                Console.WriteLine("LoadAnalyzer: empty name throws: " + e.Message);
            }

            Console.WriteLine("Helpers: GetValidDouble(\"2.5\") " + Helpers.GetValidDouble("2.5") + ", GetValidInt16(\"7,9\") " + Helpers.GetValidInt16("7,9")
                + ", GetValidInt32(\"abc\") " + Helpers.GetValidInt32("abc") + ", IsNumeric(\"1e3\") " + Helpers.IsNumeric("1e3"));
            Console.WriteLine("Helpers: \"abcdef\".Left(3) " + "abcdef".Left(3) + ", \"abcdef\".Right(2) " + "abcdef".Right(2) + ", IsEven(7) " + Helpers.IsEven(7));
            // The inputs 2.999, 0.999 and 35.99 sit just under a whole number, so their printed
            // results show how rounding to a sixteenth carries into the next unit.
            Console.WriteLine("Helpers: ToNearestSixteenth 2.5 ft " + Helpers.ToNearestSixteenth(2.5, true, true)
                + ", 30.5 in " + Helpers.ToNearestSixteenth(30.5, true, false)
                + ", 2.999 ft " + Helpers.ToNearestSixteenth(2.999, true, true)
                + ", 0.999 ft " + Helpers.ToNearestSixteenth(0.999, true, true)
                + ", 35.99 in " + Helpers.ToNearestSixteenth(35.99, true, false));
            // The result is treated as degrees and turned into radians: 10°30'36" is 10 + 30/60 +
            // 36/3600 = 10.51 degrees, about 0.1834 radians, which the three calls below split
            // back into parts.
            double angle = Helpers.AngleFromDegMinSecTextFields("10", "30", "36") * Math.PI / 180;
            Console.WriteLine("Helpers: 10 30 36 in radians " + angle + " back to " + Helpers.DegreesFromRadianAngle(angle) + " "
                + Helpers.MinutesFromRadianAngle(angle) + " " + Helpers.SecondsFromRadianAngle(angle)
                + ", TanAngleIsInfinity(pi/2) " + Helpers.TanAngleIsInfinity(Math.PI / 2)
                + ", RoundDownPositiveNumbers(2.789, 2) " + Helpers.RoundDownPositiveNumbers(2.789, 2)
                + ", (-1, 2) " + Helpers.RoundDownPositiveNumbers(-1, 2));

            XmlDocument doc = XmlHelpers.Serialize(new Tract { Name = "Lot 12", Acres = 0.115 }, typeof(Tract));
            // Fixed temp path, overwritten on each run, so Deserialize can read the document back
            // from a file.
            string file = Path.Combine(Path.GetTempPath(), "cyvinia-example.xml");
            doc.Save(file);
            Console.WriteLine("XmlHelpers: Serialize " + doc.DocumentElement.OuterXml);
            Console.WriteLine("XmlHelpers: Deserialize from the file " + ((Tract)XmlHelpers.Deserialize(file, typeof(Tract))).Name
                + ", ValidateDocument <Tract><Name/></Tract> " + XmlHelpers.ValidateDocument(doc, "<Tract><Name/></Tract>")
                + ", <Tract><Road/></Tract> " + XmlHelpers.ValidateDocument(doc, "<Tract><Road/></Tract>")
                + ", UpdateDocument " + XmlHelpers.UpdateDocument(doc, "<Tract><Acres/></Tract>"));
            // Creates a Copy child under the root and copies Name into it; the //Copy/Name and
            // //Copy queries below find nothing without this step.
            XmlNode copy = XmlHelpers.CopyNode(doc.SelectSingleNode("//Name"), XmlHelpers.CreateChildNode(doc.DocumentElement, "Copy"));
            XmlHelpers.AppendAttribute(copy, "source", "Name");
            XmlHelpers.SetAttributeValue(doc, "//Copy/Name", "source", "copied");
            XmlHelpers.SetInnerText(doc, "//Acres", "0.5");
            XmlHelpers.CopyChildNodes(doc.SelectSingleNode("//Copy"), doc.SelectSingleNode("//Copy"));
            // Attributes of the copied node go onto the root element, which is where
            // GetAttributeValue on /Tract looks for source below.
            XmlHelpers.CopyAttributes(copy, doc.DocumentElement);
            Console.WriteLine("XmlHelpers: after CopyNode, AppendAttribute, SetAttributeValue, SetInnerText, CopyChildNodes, CopyAttributes "
                + doc.DocumentElement.OuterXml);
            Console.WriteLine("XmlHelpers: GetInnerText //Acres " + XmlHelpers.GetInnerText(doc, "//Acres")
                + ", GetAttributeValue source " + XmlHelpers.GetAttributeValue(doc, "/Tract", "source")
                + ", GetAttributeBoolValue missing " + XmlHelpers.GetAttributeBoolValue(doc.DocumentElement, "flag", true)
                + ", GetAttributeValueAsDouble missing " + XmlHelpers.GetAttributeValueAsDouble(doc, "/Tract", "acres", -1)
                + ", CleanXml " + XmlHelpers.CleanXml("<a>&"));
            XmlDocument list = new XmlDocument();
            // The root carries a selected attribute and each item an id attribute and a name
            // child, matching the "id" and "name" arguments given to GetComboBoxXml.
            list.LoadXml("<list selected='2'><item id='1'><name>One</name></item><item id='2'><name>Two</name></item></list>");
            Console.WriteLine("XmlHelpers: GetComboBoxXml " + XmlHelpers.GetComboBoxXml(list.DocumentElement, "id", "name"));

            string ran = Path.Combine(Path.GetTempPath(), "cyvinia-example.txt");
            // Runs /bin/sh, so this step needs a Unix-like shell; the command writes "ran" into
            // the temp file that is read back and printed next.
            AssemblyHelper.RunProgram("/bin/sh", "-c \"echo ran > '" + ran + "'\"", true);
            Console.WriteLine("AssemblyHelper: GetAssemblyFolderPath(CyviNia) " + AssemblyHelper.GetAssemblyFolderPath("CyviNia")
                + ", RunProgram wrote " + File.ReadAllText(ran).Trim()
                + ", GetEmbeddedResource of a name it does not hold \"" + AssemblyHelper.GetEmbeddedResource("CyviNia.ReadMe.txt") + "\"");
            AssemblyHelper.SaveEmbeddedResource("CyviNia.ReadMe.txt", ran + ".copy");
            Console.WriteLine("AssemblyHelper: SaveEmbeddedResource of that name wrote a file: " + File.Exists(ran + ".copy"));

            using (Form form = new Form())
            {
                // With AllowUserToAddRows off the grid holds just the three added rows, with no
                // blank new row at the end.
                DataGridView dgv = new DataGridView { AllowUserToAddRows = false };
                dgv.Columns.Add("name", "Name");
                foreach (string name in new[] { "a", "b", "c" })
                {
                    dgv.Rows.Add(name);
                }
                form.Controls.Add(dgv);
                form.Show();
                // Makes row b, index 1, current, so the first printout reads "abc (current 1)".
                dgv.CurrentCell = dgv.Rows[1].Cells[0];
                // Rebuilt on each call so every printout shows the row order and current index
                // after the preceding move.
                Func<string> rows = () => string.Concat(dgv.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value)) + " (current " + dgv.CurrentRow.Index + ")";
                Console.Write("DGVHelpers: rows " + rows());
                DGVHelpers.MoveRowUp(dgv);
                Console.Write(", MoveRowUp " + rows());
                DGVHelpers.MoveRowDown(dgv);
                Console.Write(", MoveRowDown " + rows());
                DGVHelpers.PositionRowAtCurrentIndex(dgv);
                Console.WriteLine(", PositionRowAtCurrentIndex " + rows());

                // tt starts null and is passed by ref, so ShowToolTip can store the ToolTip it
                // makes and DisposeToolTip can clear it; the printed checks read this variable.
                ToolTip tt = null;
                CommonFrm.ShowToolTip(ref tt, dgv, "Hover text");
                Console.Write("CommonFrm: ShowToolTip made a ToolTip: " + (tt != null));
                CommonFrm.DisposeToolTip(ref tt, dgv);
                Console.WriteLine(", DisposeToolTip cleared it: " + (tt == null));
            }
        }
    }
}
