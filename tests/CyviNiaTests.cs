/*
 * Exercises the CyviNia helper library with xUnit. The tests cover log-file name checks, number
 * parsing, string slicing, feet-and-inch formatting and angle conversion. They also cover XML
 * serialization and node editing, assembly folders and embedded resources, launching programs,
 * moving DataGridView rows, and tooltip lifetime. Each test class builds its own inputs, and file
 * tests write into fresh folders from Support.NewFolder so they do not see each other's output.
 * The grid and tooltip tests create and show real Windows Forms controls, so they run only where
 * forms can be shown.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using CyviNia;
using Xunit;

namespace DeedWriter.Tests
{
    public class LoadAnalyzerTests
    {
        [Fact]
        public void OnlySlfNamesAreValidAndEmptyNamesThrow()
        {
            // The check is case-sensitive: upper-case ".SLF" passes and lower-case ".slf" does
            // not. FileExtensionManager gives the same answer when called directly.
            Assert.True(new LoadAnalyzer().IsValidLogFileName("run.SLF"));
            Assert.False(new LoadAnalyzer().IsValidLogFileName("run.slf"));
            Assert.True(new FileExtensionManager().IsValidLogFileName("run.SLF"));
            // An empty name throws ArgumentException with the default manager. With
            // StubExtensionManager injected, the same call returns true, so the empty-name rule
            // comes from the manager LoadAnalyzer is given.
            Assert.Throws<ArgumentException>(() => new LoadAnalyzer().IsValidLogFileName(""));
            Assert.True(new LoadAnalyzer(new StubExtensionManager()).IsValidLogFileName(""));
        }
    }

    public class HelpersTests
    {
        public HelpersTests()
        {
            // xUnit builds a new instance for each test, so every test starts under the invariant
            // culture. The dot-decimal cases below therefore do not depend on the machine's
            // regional settings.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
        }

        [Fact]
        public void NumericParsersTakeDotsAndCommasAndGiveZeroOtherwise()
        {
            Assert.Equal(2.5, Helpers.GetValidDouble("2.5"));
            // Unparseable text and null both give 0 rather than throwing.
            Assert.Equal(0.0, Helpers.GetValidDouble("abc"));
            Assert.Equal(0.0, Helpers.GetValidDouble(null));
            Assert.Equal(7, Helpers.GetValidInt16("7"));
            // Fractions are cut, not rounded: "7.9" and "7,9" both give 7, so either decimal
            // separator is accepted.
            Assert.Equal(7, Helpers.GetValidInt16("7.9"));
            Assert.Equal(7, Helpers.GetValidInt16("7,9"));
            // 40000 is above Int16's maximum of 32767, so it yields 0 instead of overflowing. The
            // Int32 case below with 3000000000 does the same against 2147483647.
            Assert.Equal(0, Helpers.GetValidInt16("40000"));
            Assert.Equal(0, Helpers.GetValidInt16("abc"));
            Assert.Equal(12, Helpers.GetValidInt32("12"));
            Assert.Equal(3, Helpers.GetValidInt32("3.7"));
            Assert.Equal(3, Helpers.GetValidInt32("3,7"));
            Assert.Equal(0, Helpers.GetValidInt32(null));
            Assert.Equal(0, Helpers.GetValidInt32("3000000000"));
            // IsNumeric accepts numeric values and numeric strings, exponent form included ("1e3"
            // is 1000). It rejects text, dates and null.
            Assert.True(Helpers.IsNumeric(5));
            Assert.True(Helpers.IsNumeric("1e3"));
            Assert.False(Helpers.IsNumeric("abc"));
            Assert.False(Helpers.IsNumeric(DateTime.Now));
            Assert.False(Helpers.IsNumeric(null));
        }

        [Fact]
        public void LeftAndRightStopAtTheLength()
        {
            // Asking for more characters than the string holds returns the whole string instead of
            // throwing.
            Assert.Equal("abc", "abcdef".Left(3));
            Assert.Equal("ef", "abcdef".Right(2));
            Assert.Equal("ab", "ab".Left(5));
            Assert.Equal("ab", "ab".Right(5));
        }

        [Fact]
        public void ToNearestSixteenthWritesFeetAndInches()
        {
            // The third flag says whether the value is in feet or inches: 2.5 ft is 30 in and
            // shows as 2'-6", while 30.5 in shows as 2 ft 6 1/2 in. The second flag adds the foot
            // and inch marks; without them 2.5 ft reads "2-6". A fraction carries a trailing
            // space.
            Assert.Equal("2'-6\"", Helpers.ToNearestSixteenth(2.5, true, true));
            Assert.Equal("2-6", Helpers.ToNearestSixteenth(2.5, false, true));
            Assert.Equal("2'-6 1/2 \"", Helpers.ToNearestSixteenth(30.5, true, false));
            // A negative value under one foot shows no feet part: -0.5 ft is -6 in.
            Assert.Equal("-6\"", Helpers.ToNearestSixteenth(-0.5, true, true));
            Assert.Equal("6 1/4 ", Helpers.ToNearestSixteenth(6.25, false, false));
            // 0.03 ft is 0.36 in, and 0.36 × 16 = 5.76 rounds to 6 sixteenths. That reduces to
            // 3/8, with no whole inches or feet shown.
            Assert.Equal(" 3/8 \"", Helpers.ToNearestSixteenth(0.03, true, true));
        }

        [Fact]
        public void ToNearestSixteenthCarriesARoundedUpInch()
        {
            // Rounding to the sixteenth happens before feet and inches are split. 2.999 ft is
            // 35.988 in, which rounds to 36 and becomes 3'-0" rather than 2'-12". Likewise 0.999
            // ft (11.988 in) becomes 1'-0", and 35.99 in becomes 3'-0".
            Assert.Equal("2'-6\"", Helpers.ToNearestSixteenth(2.4999, true, true));
            Assert.Equal("3'-0\"", Helpers.ToNearestSixteenth(2.999, true, true));
            Assert.Equal("1'-0\"", Helpers.ToNearestSixteenth(0.999, true, true));
            Assert.Equal("3'-0\"", Helpers.ToNearestSixteenth(35.99, true, false));
        }

        [Fact]
        public void AnglesConvertBetweenTextFieldsAndRadians()
        {
            // 10° + 30/60 + 36/3600 = 10 + 0.5 + 0.01 = 10.51 decimal degrees, compared to ten
            // places.
            double degrees = Helpers.AngleFromDegMinSecTextFields("10", "30", "36");
            Assert.Equal(10.51, degrees, 10);
            // Unparseable, empty and null fields each count as zero.
            Assert.Equal(0.0, Helpers.AngleFromDegMinSecTextFields("x", "", null));
            // Converting to radians and back must give the same three fields, so floating-point
            // error must not turn the seconds into 35.
            double radians = degrees * Math.PI / 180;
            Assert.Equal("10", Helpers.DegreesFromRadianAngle(radians));
            Assert.Equal("30", Helpers.MinutesFromRadianAngle(radians));
            Assert.Equal("36", Helpers.SecondsFromRadianAngle(radians));
            // The tangent is infinite at odd multiples of π/2, negative ones such as -3π/2
            // included, and finite at π/4.
            Assert.True(Helpers.TanAngleIsInfinity(Math.PI / 2));
            Assert.True(Helpers.TanAngleIsInfinity(-3 * Math.PI / 2));
            Assert.False(Helpers.TanAngleIsInfinity(Math.PI / 4));
            Assert.True(Helpers.IsEven(4));
            Assert.False(Helpers.IsEven(7));
        }

        [Fact]
        public void RoundDownPositiveNumbersGivesZeroForBadInput()
        {
            // The value is cut, not rounded: 2.789 to two places is 2.78, not 2.79. A negative
            // value or a negative place count gives 0.
            Assert.Equal(2.78, Helpers.RoundDownPositiveNumbers(2.789, 2));
            Assert.Equal(0.0, Helpers.RoundDownPositiveNumbers(-1.5, 1));
            Assert.Equal(0.0, Helpers.RoundDownPositiveNumbers(1.5, -1));
        }
    }

    /// <summary>
    /// Serialization subject whose properties are XML attributes, so the serialized root element
    /// carries Name and Acres as attributes.
    /// </summary>
    public class Tract
    {
        [XmlAttribute]
        public string Name { get; set; }
        [XmlAttribute]
        public double Acres { get; set; }
    }

    public class XmlHelpersTests
    {
        /// <summary>
        /// Parses an XML string into a new XmlDocument for the tests below.
        /// </summary>
        private static XmlDocument Load(string xml)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            return doc;
        }

        [Fact]
        public void SerializeAndDeserializeRoundTrip()
        {
            XmlDocument doc = XmlHelpers.Serialize(new Tract { Name = "Lot 12", Acres = 0.115 }, typeof(Tract));
            Assert.Equal("Lot 12", doc.DocumentElement.Attributes["Name"].Value);
            // Deserialize accepts either an XmlDocument or a file path, and the double survives
            // the round trip unchanged.
            Tract back = (Tract)XmlHelpers.Deserialize(doc, typeof(Tract));
            Assert.Equal(0.115, back.Acres);
            string path = Path.Combine(Support.NewFolder(), "tract.xml");
            doc.Save(path);
            Assert.Equal("Lot 12", ((Tract)XmlHelpers.Deserialize(path, typeof(Tract))).Name);
            // Each of these comes back as null rather than throwing: a document whose root does
            // not match the type, a missing file, and a type XmlSerializer cannot handle (it
            // rejects dictionaries).
            Assert.Null(XmlHelpers.Deserialize(Load("<other/>"), typeof(Tract)));
            Assert.Null(XmlHelpers.Deserialize(path + ".missing", typeof(Tract)));
            Assert.Null(XmlHelpers.Serialize(new Dictionary<string, string>(), typeof(Dictionary<string, string>)));
        }

        [Fact]
        public void ValidateDocumentNeedsEveryNodeAndAttributeOfTheTemplate()
        {
            XmlDocument doc = Load("<deed id='1'><parcel no='7'><owner/></parcel></deed>");
            // Every element and attribute named in the template must exist at the same place in
            // the document. Template attribute values are ignored, and extra document nodes such
            // as owner are allowed.
            Assert.True(XmlHelpers.ValidateDocument(doc, "<deed id=''><parcel no=''/></deed>"));
            // A missing element (road) or a missing attribute (date) fails validation, and a null
            // document is rejected.
            Assert.False(XmlHelpers.ValidateDocument(doc, "<deed><parcel><road/></parcel></deed>"));
            Assert.False(XmlHelpers.ValidateDocument(doc, "<deed><parcel date=''/></deed>"));
            Assert.False(XmlHelpers.ValidateDocument(null, "<deed/>"));
            Assert.True(XmlHelpers.UpdateDocument(doc, "<deed><parcel><owner/></parcel></deed>"));
            // A template that is not well-formed XML surfaces as an exception of exactly type
            // Exception, since Assert.Throws does not accept derived types.
            Assert.Throws<Exception>(() => XmlHelpers.ValidateDocument(doc, "<deed>"));
        }

        [Fact]
        public void CopyNodeAttributesAndChildren()
        {
            XmlDocument doc = Load("<root><from a='1' b='2'><x/></from><to b='old'/></root>");
            XmlNode from = doc.SelectSingleNode("//from");
            XmlNode to = doc.SelectSingleNode("//to");
            // CopyNode returns a copy of the source and, as the later InnerXml check shows,
            // appends it under the target. A null source gives null.
            XmlNode copy = XmlHelpers.CopyNode(from, to);
            Assert.Equal("<from a=\"1\" b=\"2\"><x /></from>", copy.OuterXml);
            Assert.Null(XmlHelpers.CopyNode(null, to));
            // Attributes already on the target are overwritten (b becomes "2"), and missing ones
            // are added.
            XmlHelpers.CopyAttributes(from, to);
            Assert.Equal("2", to.Attributes["b"].Value);
            Assert.Equal("1", to.Attributes["a"].Value);
            // Arguments run target first, source second: the source's child x is appended after
            // the copied node already in the target.
            XmlHelpers.CopyChildNodes(to, from);
            Assert.Equal("<from a=\"1\" b=\"2\"><x /></from><x />", to.InnerXml);
            // With false, the new element goes before the existing children. On a bare XmlDocument
            // with no root, nothing is created and null is returned.
            XmlHelpers.CreateChildNode(to, "first", false);
            Assert.Equal("first", to.FirstChild.Name);
            Assert.Null(XmlHelpers.CreateChildNode(new XmlDocument(), "c", true));
            Assert.Equal("v", XmlHelpers.AppendAttribute(to, "n", "v").Value);
        }

        [Fact]
        public void TextAndAttributesReadEmptyAndWriteNothingWhereNodesAreMissing()
        {
            XmlDocument doc = Load("<root><p flag='false' acres='0.5'>text</p></root>");
            XmlNode p = doc.SelectSingleNode("//p");
            // Lookups work from the document with an XPath or from a node with a relative path; a
            // missing node reads as "".
            Assert.Equal("text", XmlHelpers.GetInnerText(doc, "//p"));
            Assert.Equal("", XmlHelpers.GetInnerText(doc, "//q"));
            Assert.Equal("", XmlHelpers.GetInnerText(doc.DocumentElement, "q"));
            // Writing to a missing node is silently dropped and no node is created.
            XmlHelpers.SetInnerText(doc, "//q", "lost");
            XmlHelpers.SetInnerText(doc.DocumentElement, "p", "new");
            Assert.Equal("new", p.InnerText);
            XmlHelpers.SetInnerText(p, "newer");
            Assert.Equal("newer", XmlHelpers.GetInnerText(doc.DocumentElement, "p"));

            // The "false" attribute parses to false despite the true default, and a missing
            // attribute returns the default. A missing node likewise gives the numeric default of
            // -1.
            Assert.False(XmlHelpers.GetAttributeBoolValue(p, "flag", true));
            Assert.True(XmlHelpers.GetAttributeBoolValue(p, "none", true));
            Assert.Equal(0.5, XmlHelpers.GetAttributeValueAsDouble(doc, "//p", "acres", -1));
            Assert.Equal(-1, XmlHelpers.GetAttributeValueAsDouble(doc, "//q", "acres", -1));
            Assert.Equal("", XmlHelpers.GetAttributeValue(doc, "//p", "none"));
            Assert.Equal("", XmlHelpers.GetAttributeValue(doc.DocumentElement, "q", "acres"));
            // SetAttributeValue changes only attributes that already exist. acres is updated, but
            // neither "none" on p nor anything on the missing q is created.
            XmlHelpers.SetAttributeValue(doc, "//p", "acres", "0.7");
            XmlHelpers.SetAttributeValue(p, "none", "x");
            XmlHelpers.SetAttributeValue(doc.DocumentElement, "q", "acres", "x");
            Assert.Equal("0.7", XmlHelpers.GetAttributeValue(p, "acres"));
            Assert.Null(p.Attributes["none"]);
        }

        [Fact]
        public void CleanXmlEscapesAndComboBoxXmlListsTheItems()
        {
            // Escapes the XML special characters <, > and &.
            Assert.Equal("&lt;a&gt;&amp;", XmlHelpers.CleanXml("<a>&"));
            // The list's selected attribute is carried onto ComboBox. Each child becomes an Item
            // whose value comes from the named id attribute and whose displaytext comes from the
            // text of the named child element.
            XmlDocument doc = Load("<list selected='2'><item id='1'><name>One</name></item><item id='2'><name>Two</name></item></list>");
            Assert.Equal("<ComboBox selected=\"2\"><Item displaytext=\"One\" value=\"1\"/><Item displaytext=\"Two\" value=\"2\"/></ComboBox>",
                XmlHelpers.GetComboBoxXml(doc.DocumentElement, "id", "name"));

            // Values holding quotes, ampersands and angle brackets must be escaped in the
            // generated text, so that it parses again and yields the original values.
            doc = Load("<list selected='a&quot;b'><item id='1&amp;2'><name>Tom &amp; \"Jerry\" &lt;b&gt;</name></item></list>");
            XmlDocument combo = Load(XmlHelpers.GetComboBoxXml(doc.DocumentElement, "id", "name"));
            Assert.Equal("a\"b", combo.DocumentElement.Attributes["selected"].Value);
            XmlElement item = (XmlElement)Assert.Single(combo.DocumentElement.ChildNodes);
            Assert.Equal("Tom & \"Jerry\" <b>", item.GetAttribute("displaytext"));
            Assert.Equal("1&2", item.GetAttribute("value"));
        }
    }

    public class AssemblyHelperTests
    {
        [Fact]
        public void FolderPathIsTheAssemblysRealFolder()
        {
            // The name is matched regardless of case, so "cyvinia" finds the assembly that holds
            // Helpers. The result is the folder of its loaded file, and an unknown assembly gives
            // "".
            Assert.Equal(Path.GetDirectoryName(typeof(Helpers).Assembly.Location), AssemblyHelper.GetAssemblyFolderPath("cyvinia"));
            Assert.Equal("", AssemblyHelper.GetAssemblyFolderPath("NoSuchAssembly"));
        }

        [Fact]
        public void MissingEmbeddedResourcesGiveNothing()
        {
            // With no such embedded resource, reading gives "" and saving writes no file.
            string path = Path.Combine(Support.NewFolder(), "ReadMe.txt");
            Assert.Equal("", AssemblyHelper.GetEmbeddedResource("CyviNia.ReadMe.txt"));
            AssemblyHelper.SaveEmbeddedResource("CyviNia.ReadMe.txt", path);
            Assert.False(File.Exists(path));
        }

        [Fact]
        public void RunProgramWaitsForTheProgramWhenAsked()
        {
            string path = Path.Combine(Support.NewFolder(), "ran.txt");
            // The shell sleeps 0.2 s before writing, so the file holds "ran\n" right after the
            // call only if RunProgram waited for the process to exit. The command uses /bin/sh, so
            // it needs a Unix-like system.
            AssemblyHelper.RunProgram("/bin/sh", "-c \"sleep 0.2; echo ran > '" + path + "'\"", true);
            Assert.Equal("ran\n", File.ReadAllText(path));
        }
    }

    public class DGVHelpersTests
    {
        /// <summary>
        /// Concatenates the first cell of each row and then the current row index: "acb2" means
        /// rows a, c, b with row 2 current.
        /// </summary>
        private static string Order(DataGridView dgv)
        {
            return string.Concat(dgv.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value)) + dgv.CurrentRow.Index;
        }

        [Fact]
        public void RowsMoveUpDownAndToTheCurrentIndex()
        {
            using (Form frm = new Form())
            {
                // With AllowUserToAddRows off there is no trailing new-row entry, so Rows holds
                // exactly the three data rows.
                DataGridView dgv = new DataGridView { AllowUserToAddRows = false };
                dgv.Columns.Add("name", "Name");
                dgv.Columns.Add("acres", "Acres");
                foreach (string name in new[] { "a", "b", "c" })
                {
                    dgv.Rows.Add(name, name + "1");
                }
                frm.Controls.Add(dgv);
                frm.Show();
                dgv.CurrentCell = dgv.Rows[1].Cells[0];

                // Moving b down swaps it with c, and the current row follows it to index 2. The
                // whole row moves, so its Acres cell "b1" goes with it.
                DGVHelpers.MoveRowDown(dgv);
                Assert.Equal("acb2", Order(dgv));
                Assert.Equal("b1", dgv.Rows[2].Cells[1].Value);
                // At the last row, moving down changes nothing; at the first row, moving up
                // likewise does nothing.
                DGVHelpers.MoveRowDown(dgv);
                Assert.Equal("acb2", Order(dgv));
                DGVHelpers.MoveRowUp(dgv);
                Assert.Equal("abc1", Order(dgv));
                DGVHelpers.MoveRowUp(dgv);
                DGVHelpers.MoveRowUp(dgv);
                Assert.Equal("bac0", Order(dgv));
                // With row 0 current, the order goes from b, a, c to c, b, a, and row 0 stays
                // current.
                DGVHelpers.PositionRowAtCurrentIndex(dgv);
                Assert.Equal("cba0", Order(dgv));
                // A null grid is ignored rather than throwing.
                DGVHelpers.MoveRowUp(null);
            }
        }
    }

    public class CommonFrmTests
    {
        [Fact]
        public void ShowMakesTheToolTipOnceAndDisposeClearsIt()
        {
            using (Form frm = new Form())
            {
                Button button = new Button();
                frm.Controls.Add(button);
                frm.Show();
                ToolTip tt = null;
                // The first call creates the tooltip through the ref, and a second call reuses
                // that same instance with new text.
                CommonFrm.ShowToolTip(ref tt, button, "first");
                ToolTip made = tt;
                Assert.NotNull(made);
                CommonFrm.ShowToolTip(ref tt, button, "second");
                Assert.Same(made, tt);
                // Dispose sets the ref to null, and calling it again on a null ref is harmless.
                CommonFrm.DisposeToolTip(ref tt, button);
                Assert.Null(tt);
                CommonFrm.DisposeToolTip(ref tt, button);
                Assert.Null(tt);
            }
        }
    }
}
