/*
 * Exercises the program's document-system mode. Each test resets shared static state, builds a
 * throwaway datasource folder named through process-wide environment variables, and sets the mode
 * flags before creating a form. It then drives the form by clicking its private buttons through
 * reflection. Results are checked against files on disk, log text, captured standard output or
 * message box captions.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace DeedWriter.Tests
{
    /// <summary>
    /// The document system through the pwbridge.dll stand-in that the build puts beside the exe.
    /// </summary>
    public class ProjectWiseTests
    {
        /// <summary>
        /// Builds a datasource with two projects, ProjA holding one .out file and one .txt file. It
        /// clears PW_PROJECT and PW_DOCUMENT because environment variables outlive a test and would
        /// otherwise carry an earlier choice into the next one.
        /// </summary>
        private static string Datasource()
        {
            string ds = Support.NewFolder();
            Directory.CreateDirectory(Path.Combine(ds, "ProjA"));
            Directory.CreateDirectory(Path.Combine(ds, "ProjB"));
            // The acres value written here, 0.115, is what the check-out test later expects in the
            // saved input.
            Support.WriteOut(Path.Combine(ds, "ProjA"), "lot12.out", "10+25.00", "35.00R", "0.115");
            File.WriteAllText(Path.Combine(ds, "ProjA", "notes.txt"), "notes");
            Environment.SetEnvironmentVariable("PW_DATASOURCE", ds);
            Environment.SetEnvironmentVariable("PW_PROJECT", null);
            Environment.SetEnvironmentVariable("PW_DOCUMENT", null);
            return ds;
        }

        [Fact]
        public void LoginPassesOnADatasourceAndLogsWhyItFails()
        {
            Support.Reset();
            string log = Path.Combine(Support.NewFolder(), "DeedWriter.log");
            // AutoFlush puts each log line in the file at once. The finally block closes the
            // writer and nulls it so later tests never write to a closed stream.
            Program.log = new StreamWriter(log) { AutoFlush = true };
            try
            {
                Datasource();
                Assert.True(PW.InitPWSupport());
                // "gone" is never created inside the fresh folder, so the variable names a folder
                // that does not exist.
                Environment.SetEnvironmentVariable("PW_DATASOURCE", Path.Combine(Support.NewFolder(), "gone"));
                Assert.False(PW.InitPWSupport());
                Environment.SetEnvironmentVariable("PW_DATASOURCE", null);
                Assert.False(PW.InitPWSupport());
            }
            finally
            {
                Program.log.Close();
                Program.log = null;
            }
            string text = File.ReadAllText(log);
            // Each failure is logged as a bracketed code, "Login failed", and the reason, each on
            // its own line. A missing folder gives 2 and an unset variable gives 1.
            Assert.Contains("[2]\nLogin failed\nThe datasource folder named by PW_DATASOURCE does not exist.", text);
            Assert.Contains("[1]\nLogin failed\nNo datasource: PW_DATASOURCE is not set.", text);
        }

        [Fact]
        public void GenerateCreatesTheDeedInTheChosenProjectAndOpensIt()
        {
            Support.Reset();
            string ds = Datasource();
            DeedWriter.pwMode = true;
            DeedWriter.pwUsePW = true;
            string output;
            using (FrmDeedWriterMain frm = new FrmDeedWriterMain())
            {
                frm.Show();
                // Browse reads PW_PROJECT. An existing project becomes the save path, while the
                // unknown "Nowhere" leaves the earlier ProjB choice in place.
                Environment.SetEnvironmentVariable("PW_PROJECT", "ProjB");
                Support.Click(frm, "btnBrowse");
                Assert.Equal("ProjB", frm.GetSavePath());
                Environment.SetEnvironmentVariable("PW_PROJECT", "Nowhere");
                Support.Click(frm, "btnBrowse");
                Assert.Equal("ProjB", frm.GetSavePath());

                // PI 0012345 and parcel 7 give the deed name 0012345_par7.docx checked below.
                Support.Get<TextBox>(frm, "tbPI").Text = "0012345";
                Support.Get<TextBox>(frm, "tbParcel").Text = "7";
                // Output is captured at file descriptor 1, so writes from native code are caught
                // as well as managed ones.
                output = Support.CaptureStdout(() => Support.Click(frm, "btnGenerate"));
            }
            string deed = Path.Combine(ds, "ProjB", "0012345_par7.docx");
            Assert.Contains("GEORGIA DEPARTMENT OF TRANSPORTATION", Support.DocxText(deed));
            // The deed must be written straight into the project, with no copy left in the temp
            // folder.
            Assert.False(File.Exists(Path.Combine(Path.GetTempPath(), "0012345_par7.docx")));
            Assert.Contains("pwbridge stand-in: opened " + deed, output);
            Assert.DoesNotContain("Word stand-in", output);
        }

        [Fact]
        public void SelectFileChecksOutTheChosenOutDocument()
        {
            Support.Reset();
            string ds = Datasource();
            DeedWriter.pwMode = true;
            DeedWriter.pwUsePW = true;
            // The document is named by a project-relative path with a forward slash.
            Environment.SetEnvironmentVariable("PW_DOCUMENT", "ProjA/lot12.out");
            using (FrmInput frm = new FrmInput())
            {
                frm.Show();
                Support.Click(frm, "btnSelect");
                string file = Support.Get<TextBox>(frm, "tbFile").Text;
                // The chosen file is a checked-out copy in a folder ending in pwbridge, and its
                // content must match the source.
                Assert.EndsWith("pwbridge\\lot12.out", file);
                Assert.Equal(File.ReadAllText(Path.Combine(ds, "ProjA", "lot12.out")), File.ReadAllText(file));
                Support.Click(frm, "rbSlope");
                Support.Click(frm, "btnAdd");
                Support.Click(frm, "btnSave");
            }
            Assert.Equal("0.115", Assert.Single(DeedWriter.inputs).Acres);
        }

        [Fact]
        public void SelectFileIgnoresNoDocumentAndWarnsOnOtherTypesAndRefusedCheckOuts()
        {
            Support.Reset();
            Datasource();
            DeedWriter.pwMode = true;
            DeedWriter.pwUsePW = true;
            using (FrmInput frm = new FrmInput())
            {
                frm.Show();
                // Every box is answered OK and its caption is recorded, so the clicks below do not
                // block.
                using (MessageBoxes boxes = new MessageBoxes(DialogResult.OK))
                {
                    // PW_DOCUMENT was cleared by Datasource, so this first click must show no box
                    // at all.
                    Support.Click(frm, "btnSelect");
                    Environment.SetEnvironmentVariable("PW_DOCUMENT", "ProjA/notes.txt");
                    Support.Click(frm, "btnSelect");
                    Environment.SetEnvironmentVariable("PW_DOCUMENT", "ProjA/gone.out");
                    Support.Click(frm, "btnSelect");
                    // The .txt file gives the first caption and the missing .out file gives the
                    // second, in click order.
                    Assert.Equal(new[] { "Deed Writer", "Open Out File" }, boxes.Captions);
                }
                Assert.Equal(string.Empty, Support.Get<TextBox>(frm, "tbFile").Text);
            }
        }
    }
}
