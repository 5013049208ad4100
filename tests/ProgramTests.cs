/*
 * Tests the DeedWriter application end to end: Input.Import reading .out files, FrmInput editing
 * the input list, DeedGenerator writing the deed .docx, History saving and reloading deeds, the
 * main form, and the startup context. Much of the state is static on DeedWriter (inputs, deeds,
 * save locations, pwMode, pwUsePW, settings, frmMain), so tests that read or change it begin with
 * Support.Reset. Forms are driven through Support.Get and Support.Click, MessageBoxes records
 * message-box captions and answers with a fixed result, and console output is captured with
 * Support.CaptureStdout. Generated documents are checked both as plain text and as
 * WordprocessingML through the Open XML SDK.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using W = DocumentFormat.OpenXml.Wordprocessing;
using Xunit;

namespace DeedWriter.Tests
{
    public class InputTests
    {
        [Fact]
        public void ImportReadsChainStationOffsetDescriptionAndAcres()
        {
            // Support.WriteOut builds a .out file from a station, an offset with an R or L suffix,
            // and an acreage. The other asserted values come from that file's fixed content.
            Input input = new Input { Path = Support.WriteOut(Support.NewFolder(), "lot12.out", "10+25.00", "35.00R", "0.115") };
            input.Import();
            // Chain and Description keep the leading space they have in the file.
            Assert.Equal(" CL_SR20", input.Chain);
            Assert.Equal("10+25.00", input.Station);
            // "35.00R" is split into the distance "35.00" and the direction "right"; an L suffix
            // gives "left".
            Assert.Equal("35.00", input.OffsetDistance);
            Assert.Equal("right", input.OffsetDir);
            Assert.Equal(" Beginning at the point; thence N 45°30'00\" E 100.00 feet; thence S 44°30'00\" E 50.00 feet to the point of beginning.", input.Description);
            Assert.Equal("0.115", input.Acres);
        }

        [Fact]
        public void ImportStopsShortOnLeftOffsetsCutFilesAndMissingFiles()
        {
            string folder = Support.NewFolder();
            Input left = new Input { Path = Support.WriteOut(folder, "left.out", "12+50.00", "20.50L", "0.250") };
            left.Import();
            Assert.Equal("left", left.OffsetDir);

            // Keeping only the first 12 lines leaves the station but cuts off the acreage. Import
            // stops early without throwing and leaves the later fields null.
            string cut = Path.Combine(folder, "cut.out");
            File.WriteAllLines(cut, File.ReadAllLines(left.Path).Take(12));
            Input partial = new Input { Path = cut };
            partial.Import();
            Assert.Equal("12+50.00", partial.Station);
            Assert.Null(partial.Acres);

            // A missing file also leaves the fields null rather than throwing.
            Input missing = new Input { Path = Path.Combine(folder, "none.out") };
            missing.Import();
            Assert.Null(missing.Chain);
        }
    }

    public class FrmInputTests
    {
        [Fact]
        public void AddTickDeleteAndSaveImportIntoTheInputs()
        {
            Support.Reset();
            string folder = Support.NewFolder();
            using (FrmInput frm = new FrmInput())
            {
                frm.Show();
                TextBox tbFile = Support.Get<TextBox>(frm, "tbFile");
                ListView lvInput = Support.Get<ListView>(frm, "lvInput");

                // Each Add takes the path in tbFile and the checked easement type, then clears
                // tbFile.
                tbFile.Text = Support.WriteOut(folder, "a.out", "10+25.00", "35.00R", "0.115");
                Support.Click(frm, "rbSlope");
                Support.Click(frm, "btnAdd");
                tbFile.Text = Support.WriteOut(folder, "b.out", "12+50.00", "20.50L", "0.250");
                Support.Click(frm, "rbWall");
                Support.Click(frm, "btnAdd");
                tbFile.Text = Support.WriteOut(folder, "c.out", "14+00.00", "10.00R", "0.500");
                Support.Click(frm, "rbDrain");
                Support.Click(frm, "btnAdd");
                Assert.Equal(string.Empty, tbFile.Text);

                // The checked box becomes Input.Total, and the selected row (b.out) is the one
                // Delete removes.
                lvInput.Items[0].Checked = true;
                lvInput.Items[1].Selected = true;
                Support.Click(frm, "btnDelete");
                // Save writes the list back to DeedWriter.inputs; rbDrain is stored as "Drainage".
                Support.Click(frm, "btnSave");
            }
            Assert.Equal(new[] { "Slope", "Drainage" }, DeedWriter.inputs.Select(i => i.EasementType));
            Assert.Equal(new[] { true, false }, DeedWriter.inputs.Select(i => i.Total));
            Assert.Equal(new[] { "0.115", "0.500" }, DeedWriter.inputs.Select(i => i.Acres));
        }

        [Fact]
        public void ExitDiscardsAndRowsStartFromTheInputs()
        {
            Support.Reset();
            // Existing inputs seed the list: Total sets the check box, the path fills column 1 and
            // the easement type fills column 2.
            DeedWriter.inputs.Add(new Input { Path = "kept.out", EasementType = "Ditch", Total = true });
            List<Input> before = DeedWriter.inputs;
            using (FrmInput frm = new FrmInput())
            {
                frm.Show();
                ListView lvInput = Support.Get<ListView>(frm, "lvInput");
                Assert.True(lvInput.Items[0].Checked);
                Assert.Equal("kept.out", lvInput.Items[0].SubItems[1].Text);
                Assert.Equal("Ditch", lvInput.Items[0].SubItems[2].Text);
                // Deleting and then leaving with Exit keeps the same list object with its one
                // input, so the deletion never reaches DeedWriter.inputs.
                lvInput.Items[0].Selected = true;
                Support.Click(frm, "btnDelete");
                Support.Click(frm, "btnExit");
            }
            Assert.Same(before, DeedWriter.inputs);
            Assert.Single(DeedWriter.inputs);
        }

        [Fact]
        public void AddAsksForAFileAndConfirmsAMissingType()
        {
            Support.Reset();
            using (FrmInput frm = new FrmInput())
            {
                frm.Show();
                TextBox tbFile = Support.Get<TextBox>(frm, "tbFile");
                ListView lvInput = Support.Get<ListView>(frm, "lvInput");
                // With no file named, Add shows a "No File Selected" box and adds nothing.
                using (MessageBoxes boxes = new MessageBoxes(DialogResult.OK))
                {
                    Support.Click(frm, "btnAdd");
                    Assert.Equal(new[] { "No File Selected" }, boxes.Captions);
                }
                Assert.Empty(lvInput.Items);

                tbFile.Text = "x.out";
                // With a file but no easement type, Add asks whether to continue. Answering Cancel
                // adds nothing and leaves tbFile as it was.
                using (MessageBoxes boxes = new MessageBoxes(DialogResult.Cancel))
                {
                    Support.Click(frm, "btnAdd");
                    Assert.Equal(new[] { "Continue Without Easement" }, boxes.Captions);
                }
                Assert.Empty(lvInput.Items);
                Assert.Equal("x.out", tbFile.Text);

                // Answering OK adds the file with an empty easement type.
                using (MessageBoxes boxes = new MessageBoxes(DialogResult.OK))
                {
                    Support.Click(frm, "btnAdd");
                }
                Assert.Equal(string.Empty, lvInput.Items[0].SubItems[2].Text);
            }
        }

        [Fact]
        public void ASecondClickUnchecksTheEasementTypeUntilTheNextFile()
        {
            Support.Reset();
            using (FrmInput frm = new FrmInput())
            {
                frm.Show();
                RadioButton rbSlope = Support.Get<RadioButton>(frm, "rbSlope");
                Support.Click(frm, "rbSlope");
                Assert.True(rbSlope.Checked);
                // A second click on a checked easement button unchecks it.
                Support.Click(frm, "rbSlope");
                Assert.False(rbSlope.Checked);
                // The third click checks it again and Add then clears it, so the next click checks
                // it rather than counting as a second click.
                Support.Click(frm, "rbSlope");
                Support.Get<TextBox>(frm, "tbFile").Text = "x.out";
                Support.Click(frm, "btnAdd");
                Assert.False(rbSlope.Checked);
                Support.Click(frm, "rbSlope");
                Assert.True(rbSlope.Checked);
            }
        }

        [Fact]
        public void HoverShowsAndClearsTheClause()
        {
            Support.Reset();
            using (FrmInput frm = new FrmInput())
            {
                frm.Show();
                RadioButton rbWall = Support.Get<RadioButton>(frm, "rbWall");
                // OnMouseEnter and OnMouseLeave are protected, so hover is simulated through
                // reflection. Entering creates ttDetails, and leaving sets the field back to null.
                typeof(Control).GetMethod("OnMouseEnter", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(rbWall, new object[] { EventArgs.Empty });
                Assert.NotNull(Support.Get<ToolTip>(frm, "ttDetails"));
                typeof(Control).GetMethod("OnMouseLeave", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(rbWall, new object[] { EventArgs.Empty });
                Assert.Null(Support.Get<ToolTip>(frm, "ttDetails"));
            }
        }
    }

    public class DeedGeneratorTests
    {
        /// <summary>
        /// Calls DeedGenerator.Generate with fixed project values, parcel "7", PI "0012345" and
        /// county "Hall". The eighth flag is fixed true, the thirteenth and seventeenth come from
        /// easement and slope, and the rest are false. Returns what Generate printed to the
        /// console.
        /// </summary>
        private static string Generate(string folder, bool easement, bool slope, string deedType)
        {
            string output = Support.CaptureStdout(() => DeedGenerator.Generate(false, false, false, false, false, false, false,
                true, false, false, false, false, easement, false, false, false, slope, false, false,
                "Hall", "01/15/2026", "03/02/2026", deedType, "State Route 20", "District 1", folder, "1234", "12th", "45", "150",
                "7", "0012345", "STP-0001(23)", "John Q. Owner", "SR 20", "Signer One", "", "", ""));
            return output;
        }

        [Fact]
        public void GenerateWritesTheDeedAndOpensItInWord()
        {
            Support.Reset();
            string folder = Support.NewFolder();
            // Only inputs with Total set count toward the acreage: 0.115 + 0.300 = 0.415, and the
            // 0.250 wall tract is left out.
            DeedWriter.inputs.Add(new Input { Total = true, EasementType = "Slope", Station = "10+25.00", OffsetDistance = "35.00", OffsetDir = "right", Description = "First tract.", Acres = "0.115" });
            DeedWriter.inputs.Add(new Input { Total = false, EasementType = "Wall", Station = "12+50.00", OffsetDistance = "20.50", OffsetDir = "left", Description = "Second tract.", Acres = "0.250" });
            DeedWriter.inputs.Add(new Input { Total = true, EasementType = "Demolition", Station = "14+00.00", OffsetDistance = "10.00", OffsetDir = "right", Description = "Third tract.", Acres = "0.300" });

            string output = Generate(folder, true, true, "Department of Transportation");

            // The file name is the PI, then "_par", then the parcel number. The printed path joins
            // folder and name with a backslash.
            string path = Path.Combine(folder, "0012345_par7.docx");
            Assert.Contains("Word stand-in: opened " + folder + "\\0012345_par7.docx", output);
            string text = Support.DocxText(path);
            // District 1 is written out as District One with its office details, and the heading
            // upper-cases the county name.
            Assert.Contains("District One Office, 100 Sample Street, Gainesville", text);
            Assert.Contains("GEORGIA, HALL COUNTY", text);
            Assert.Contains("convey to said Department of Transportation,", text);
            Assert.Contains("consisting of 0.415 acres, more or less", text);
            Assert.Contains("; revised 03/02/2026,", text);
            // Counts lines reading exactly EXHIBIT "A"; with easement pages on, four are expected
            // for the three inputs.
            Assert.Equal(4, text.Split('\n').Count(l => l == "EXHIBIT \"A\""));
            Assert.Contains("required slopes within the easement area shown colored ____________", text);
            Assert.Contains("required walls within the easement area", text);
            // The left offset, the station and the chain name passed to Generate form the tract's
            // point of beginning, followed by its description and acreage.
            Assert.Contains("Beginning at a point 20.50 feet left of and opposite Station 12+50.00 on the construction centerline of SR 20", text);
            Assert.Contains("Second tract. Containing 0.250 acres more or less.", text);
            Assert.Contains("A temporary easement for demolition", text);
            Assert.Contains("to construct any required slopes within the easement areas shown colored green", text);
            // Curb and gutter text appears only when its flag is set, and that flag is off here.
            Assert.DoesNotContain("required curb and gutter", text);
            // The heading labels come first, and their values follow in the same order, each on
            // its own line.
            Assert.Contains("PROJECT NO.:\nP. I. NO.:\nPARCEL NO.:\nCOUNTY:\nDATE OF R/W PLANS:\nREVISION DATE:\nSTP-0001(23)\n0012345\n7\nHall\n", text);

            // These checks follow WordprocessingML element placement: sectPr as the body's last
            // child, tblW only inside tblPr, tcW only inside tcPr, tcPr as the first child of its
            // cell, and the one cantSplit inside trPr.
            using (WordprocessingDocument doc = WordprocessingDocument.Open(path, false))
            {
                W.Body body = doc.MainDocumentPart.Document.Body;
                Assert.IsType<W.SectionProperties>(body.LastChild);
                List<OpenXmlElement> parts = doc.MainDocumentPart.FooterParts.Select(f => (OpenXmlElement)f.Footer).Append(body).ToList();
                // Across the footers and the body, exactly four simple fields must sit directly in
                // paragraphs.
                Assert.Equal(4, parts.SelectMany(e => e.Descendants<W.SimpleField>()).Count(f => f.Parent is W.Paragraph));
                Assert.All(parts.SelectMany(e => e.Descendants<W.TableWidth>()), w => Assert.IsType<W.TableProperties>(w.Parent));
                Assert.All(parts.SelectMany(e => e.Descendants<W.TableCellWidth>()), w => Assert.IsType<W.TableCellProperties>(w.Parent));
                Assert.All(parts.SelectMany(e => e.Descendants<W.TableCellProperties>()), p => Assert.Same(p.Parent.FirstChild, p));
                Assert.IsType<W.TableRowProperties>(Assert.Single(body.Descendants<W.CantSplit>()).Parent);
            }
        }

        [Fact]
        public void GenerateForACountyWithoutEasementPagesOrInputs()
        {
            Support.Reset();
            string folder = Support.NewFolder();
            // With deed type "County", the grantee becomes "County of" plus the county name. With
            // no inputs the acreage is 0, and with easement off no exhibit pages are written.
            Generate(folder, false, true, "County");
            string text = Support.DocxText(Path.Combine(folder, "0012345_par7.docx"));
            Assert.Contains("convey to said County of Hall,", text);
            Assert.Contains("consisting of 0 acres", text);
            Assert.DoesNotContain("EXHIBIT", text);
        }
    }

    public class HistoryTests
    {
        /// <summary>
        /// Fills every field so the round trip below can compare all of them.
        /// </summary>
        private static Deed NewDeed(string project)
        {
            return new Deed { Project = project, PI = "0012345", District = "District 1", GM = "1234", LandDistrict = "12th", LandLot = "45", Description = "State Route 20", RW = "01/15/2026", Rev = "03/02/2026" };
        }

        [Fact]
        public void SaveAndImportKeepDeedsAndBothSaveLocations()
        {
            Support.Reset();
            string path = Path.Combine(Support.NewFolder(), "History.xml");
            // Save takes the local location as its argument and reads the second location from
            // DeedWriter.savePW.
            DeedWriter.savePW = "ProjA";
            History.Save(path, new List<Deed> { NewDeed("P-1"), NewDeed("P-2") }, "/deeds");

            // Import replaces the list's contents, dropping "old", and returns both locations
            // through the ref parameters.
            List<Deed> deeds = new List<Deed> { NewDeed("old") };
            string local = null, pw = null;
            History.Import(path, deeds, ref local, ref pw);
            Assert.Equal("/deeds", local);
            Assert.Equal("ProjA", pw);
            Assert.Equal(new[] { "P-1", "P-2" }, deeds.Select(d => d.Project));
            Deed d2 = deeds[1];
            Assert.Equal(new[] { "0012345", "District 1", "1234", "12th", "45", "State Route 20", "01/15/2026", "03/02/2026" },
                new[] { d2.PI, d2.District, d2.GM, d2.LandDistrict, d2.LandLot, d2.Description, d2.RW, d2.Rev });
        }

        [Fact]
        public void InProjectWiseModeTheShownLocationIsTheProject()
        {
            Support.Reset();
            string path = Path.Combine(Support.NewFolder(), "History.xml");
            // With pwMode and pwUsePW on, Save stores its location argument as the pw location and
            // DeedWriter.saveLocal as the local one.
            DeedWriter.pwMode = true;
            DeedWriter.pwUsePW = true;
            DeedWriter.saveLocal = "/deeds";
            History.Save(path, new List<Deed>(), "ProjB");
            string local = null, pw = null;
            History.Import(path, new List<Deed>(), ref local, ref pw);
            Assert.Equal("/deeds", local);
            Assert.Equal("ProjB", pw);

            List<Deed> deeds = new List<Deed> { NewDeed("old") };
            // Importing a missing file still empties the list it is given.
            History.Import(path + ".missing", deeds, ref local, ref pw);
            Assert.Empty(deeds);
        }

        [Fact]
        public void SavingWhereItCannotBeWrittenSaysSo()
        {
            Support.Reset();
            using (MessageBoxes boxes = new MessageBoxes(DialogResult.OK))
            {
                // The target folder does not exist, and Save reports that in an "Error" box
                // instead of throwing.
                History.Save(Path.Combine(Support.NewFolder(), "missing", "History.xml"), new List<Deed> { NewDeed("P-1") }, "/deeds");
                Assert.Equal(new[] { "Error" }, boxes.Captions);
            }
        }
    }

    public class MainWindowTests
    {
        /// <summary>
        /// Sets the text of the named TextBox on the form.
        /// </summary>
        private static void Type(FrmDeedWriterMain frm, string field, string text)
        {
            Support.Get<TextBox>(frm, field).Text = text;
        }

        [Fact]
        public void GenerateWritesTheDeedAndKeepsItInTheHistory()
        {
            Support.Reset();
            string folder = Support.NewFolder();
            // saveLocal is what GetSavePath returns when pw use is off.
            DeedWriter.saveLocal = folder;
            // An earlier deed with the same project is present. After Generate the history holds
            // only the new one, so a matching project replaces its entry.
            DeedWriter.deeds.Add(new Deed { Project = "STP-0001(23)", PI = "old", District = "", GM = "", LandDistrict = "", LandLot = "", Description = "", RW = "", Rev = "" });
            DeedWriter.inputs.Add(new Input { Total = true, EasementType = "Slope", Station = "10+25.00", OffsetDistance = "35.00", OffsetDir = "right", Description = "First tract.", Acres = "0.115" });
            using (FrmDeedWriterMain frm = new FrmDeedWriterMain())
            {
                frm.Show();
                Assert.Equal(folder, frm.GetSavePath());
                // Choosing District 2 reloads the county list with that district's counties.
                Support.Get<ComboBox>(frm, "cmbDistrict").SelectedItem = "District 2";
                ComboBox cmbCounty = Support.Get<ComboBox>(frm, "cmbCounty");
                Assert.Equal(new[] { "Baldwin", "Burke", "Jefferson" }, cmbCounty.Items.Cast<string>());
                cmbCounty.SelectedItem = "Burke";
                Type(frm, "tbProject", "STP-0001(23)");
                Type(frm, "tbPI", "0012345");
                Type(frm, "tbParcel", "7");
                Type(frm, "tbOwner", "John Q. Owner");
                Type(frm, "tbDesc", "State Route 20");
                Type(frm, "tbGM", "1234");
                Type(frm, "tbRWDate", "01/15/2026");
                Support.Get<CheckBox>(frm, "chkRemnant").Checked = true;

                // Expected results: District 2 appears as District Two, the typed owner and county
                // reach the text, and the acreage is the single Total input's 0.115.
                string output = Support.CaptureStdout(() => Support.Click(frm, "btnGenerate"));

                Assert.Contains("Word stand-in: opened", output);
                string text = Support.DocxText(Path.Combine(folder, "0012345_par7.docx"));
                Assert.Contains("District Two Office", text);
                Assert.Contains("John Q. Owner, the undersigned", text);
                Assert.Contains("Said property is hereby conveyed, consisting of 0.115 acres", text);
                Assert.Contains("1234 Georgia Militia District of Burke County", text);
            }
            Deed deed = Assert.Single(DeedWriter.deeds);
            // Rev comes from the untouched revision box, so it is empty.
            Assert.Equal(new[] { "STP-0001(23)", "0012345", "District 2", "1234", "State Route 20", "01/15/2026", "" },
                new[] { deed.Project, deed.PI, deed.District, deed.GM, deed.Description, deed.RW, deed.Rev });
        }

        [Fact]
        public void AnEarlierDeedFillsTheProjectFields()
        {
            Support.Reset();
            DeedWriter.deeds.Add(new Deed { Project = "P-1", PI = "111", District = "District 3", GM = "55", LandDistrict = "9th", LandLot = "12", Description = "Main Street", RW = "02/02/2026", Rev = "04/04/2026" });
            DeedWriter.deeds.Add(new Deed { Project = "P-2", PI = "222", District = "District 1", GM = "", LandDistrict = "", LandLot = "", Description = "", RW = "", Rev = "" });
            using (FrmDeedWriterMain frm = new FrmDeedWriterMain())
            {
                frm.Show();
                // Choosing an earlier deed fills every project field, sets its district and loads
                // that district's counties.
                Support.Get<ComboBox>(frm, "cmbHistory").SelectedIndex = 0;
                Assert.Equal(new[] { "P-1", "111", "55", "9th", "12", "Main Street", "02/02/2026", "04/04/2026" },
                    new[] { "tbProject", "tbPI", "tbGM", "tbLandDistrict", "tbLandLot", "tbDesc", "tbRWDate", "tbRevDate" }.Select(f => Support.Get<TextBox>(frm, f).Text));
                Assert.Equal("District 3", Support.Get<ComboBox>(frm, "cmbDistrict").Text);
                Assert.Equal(new[] { "Bibb", "Harris", "Upson" }, Support.Get<ComboBox>(frm, "cmbCounty").Items.Cast<string>());
            }
        }

        [Fact]
        public void GenerateAsksForASaveLocationFirst()
        {
            Support.Reset();
            using (FrmDeedWriterMain frm = new FrmDeedWriterMain())
            {
                frm.Show();
                Type(frm, "tbProject", "P-1");
                using (MessageBoxes boxes = new MessageBoxes(DialogResult.OK))
                {
                    // Without a save location, Generate stops at a "No Save Location" box and
                    // records no deed.
                    Support.Click(frm, "btnGenerate");
                    Assert.Equal(new[] { "No Save Location" }, boxes.Captions);
                }
            }
            Assert.Empty(DeedWriter.deeds);
        }

        [Fact]
        public void UseProjectWiseIsOffWithoutALoginAndSwapsTheSaveLocation()
        {
            Support.Reset();
            DeedWriter.saveLocal = "/deeds";
            DeedWriter.savePW = "ProjA";
            using (FrmDeedWriterMain frm = new FrmDeedWriterMain())
            {
                // When pwMode is off, the box is disabled even before the form is shown.
                Assert.False(Support.Get<CheckBox>(frm, "chkUsePW").Enabled);
            }
            DeedWriter.pwMode = true;
            using (FrmDeedWriterMain frm = new FrmDeedWriterMain())
            {
                frm.Show();
                CheckBox chkUsePW = Support.Get<CheckBox>(frm, "chkUsePW");
                Assert.True(chkUsePW.Enabled);
                Assert.Equal("/deeds", frm.GetSavePath());
                // Checking it sets DeedWriter.pwUsePW and the persisted UsePW setting, and
                // switches the save path to savePW. Unchecking clears the setting and switches
                // back to saveLocal.
                chkUsePW.Checked = true;
                Assert.True(DeedWriter.pwUsePW);
                Assert.True(global::DeedWriter.Properties.Settings.Default.UsePW);
                Assert.Equal("ProjA", frm.GetSavePath());
                chkUsePW.Checked = false;
                Assert.False(global::DeedWriter.Properties.Settings.Default.UsePW);
                Assert.Equal("/deeds", frm.GetSavePath());
            }
        }
    }

    public class StartTests
    {
        [Fact]
        public void StartReadsSettingsAndHistoryAndCloseWritesTheHistory()
        {
            Support.Reset();
            // Startup reads History.xml from the executable's folder, so the test writes it there.
            // The finally block deletes it so later tests do not load it.
            string history = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "History.xml");
            DeedWriter.savePW = "ProjA";
            History.Save(history, new List<Deed> { new Deed { Project = "P-1", PI = "111", District = "District 1", GM = "", LandDistrict = "", LandLot = "", Description = "", RW = "", Rev = "" } }, "/deeds");
            // savePW and settings are cleared so the constructor must load them itself.
            // PW_DATASOURCE is removed before it runs, and pwMode is then expected off.
            DeedWriter.savePW = string.Empty;
            DeedWriter.settings = null;
            Environment.SetEnvironmentVariable("PW_DATASOURCE", null);
            try
            {
                // Constructing the context loads three districts from settings, shows frmMain,
                // restores the saved location and reads the one stored deed.
                DeedWriter context = new DeedWriter();
                Assert.Equal(new[] { "District 1", "District 2", "District 3" }, DeedWriter.settings.Districts.Select(d => d.Name));
                Assert.Equal(new[] { "Banks", "Barrow", "Hall" }, DeedWriter.settings.Districts[0].Counties);
                Assert.False(DeedWriter.pwMode);
                Assert.True(DeedWriter.frmMain.Visible);
                Assert.Equal("/deeds", DeedWriter.frmMain.GetSavePath());
                Assert.Equal("P-1", Assert.Single(DeedWriter.deeds).Project);

                DeedWriter.deeds.Add(new Deed { Project = "P-2", PI = "222", District = "", GM = "", LandDistrict = "", LandLot = "", Description = "", RW = "", Rev = "" });
                // Closing the main form writes the history back, now with both deeds and the same
                // two locations.
                DeedWriter.frmMain.Close();

                List<Deed> deeds = new List<Deed>();
                string local = null, pw = null;
                History.Import(history, deeds, ref local, ref pw);
                Assert.Equal(new[] { "P-1", "P-2" }, deeds.Select(d => d.Project));
                Assert.Equal("/deeds", local);
                Assert.Equal("ProjA", pw);
            }
            finally
            {
                File.Delete(history);
            }
        }

        /// <summary>
        /// Settings provider whose read always throws ConfigurationErrorsException, used to make
        /// startup fail.
        /// </summary>
        private class UnreadableSettings : System.Configuration.SettingsProvider
        {
            public override string ApplicationName { get; set; }

            public override System.Configuration.SettingsPropertyValueCollection GetPropertyValues(System.Configuration.SettingsContext context, System.Configuration.SettingsPropertyCollection properties)
            {
                throw new System.Configuration.ConfigurationErrorsException("user.config is unreadable");
            }

            public override void SetPropertyValues(System.Configuration.SettingsContext context, System.Configuration.SettingsPropertyValueCollection values)
            {
            }
        }

        [Fact]
        public void AFailedStartSaysSoAndEndsTheMessageLoop()
        {
            Support.Reset();
            // Points the UsePW property at the failing provider and reloads the settings, so the
            // constructor's next read throws. The finally block puts the original provider back
            // and reloads again.
            System.Configuration.SettingsProperty usePW = global::DeedWriter.Properties.Settings.Default.Properties["UsePW"];
            System.Configuration.SettingsProvider kept = usePW.Provider;
            usePW.Provider = new UnreadableSettings();
            global::DeedWriter.Properties.Settings.Default.Reload();
            bool ended = true;
            try
            {
                using (MessageBoxes boxes = new MessageBoxes(DialogResult.OK))
                using (Timer guard = new Timer { Interval = 5000 })
                {
                    // The constructor must catch the failure and show exactly one "Error" box.
                    DeedWriter context = new DeedWriter();
                    Assert.Equal(new[] { "Error" }, boxes.Captions);
                    // Application.Run should return at once because the failed start already ended
                    // the context. If it does not, the five-second timer marks the test failed and
                    // exits the loop so the test cannot hang.
                    guard.Tick += (s, e) => { ended = false; context.ExitThread(); };
                    guard.Start();
                    Application.Run(context);
                }
                Assert.True(ended);
            }
            finally
            {
                usePW.Provider = kept;
                global::DeedWriter.Properties.Settings.Default.Reload();
            }
        }
    }
}
