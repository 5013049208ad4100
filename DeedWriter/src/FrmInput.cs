/*
 * Lets the user edit the shared DeedWriter.inputs list as rows of a checkbox ListView. The
 * constructor copies each Input into a row, with the checkbox holding Total, sub-item 1 holding
 * the path and sub-item 2 holding the easement type. A file path reaches tbFile either from a file
 * dialog or by check-out through PWFunc, and btnAdd turns it plus the checked easement button into
 * a new row. Save rebuilds DeedWriter.inputs from the rows, calling Import on each, and then
 * closes; Exit closes without touching it. The easement buttons share lastRB so that a second
 * click unchecks them, and they share ttDetails for their hover text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CyviNia;

namespace DeedWriter
{
    public class FrmInput : Form
    {

        /// <summary>
        /// Shared by every easement MouseEnter handler and by controlDetail_MouseLeave, and always
        /// passed by ref, so CommonFrm can replace or clear this field.
        /// </summary>
        private ToolTip ttDetails;
        #region Purpose: Code for loading the form.
        /// <summary>
        /// Holds all eight easement buttons, so the handlers can clear them or find the checked one
        /// in a single loop instead of naming each one.
        /// </summary>
        private List<RadioButton> rbEasements;
        /// <summary>
        /// Disabled in the designer, so its text only ever comes from btnSelect_Click or
        /// OpenOutFileFromPW, never from typing.
        /// </summary>
        private System.Windows.Forms.TextBox tbFile;
        private System.Windows.Forms.Button btnSelect;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.GroupBox gbEasement;
        /// <summary>
        /// The button left checked by the last click; rb_Click compares against it to turn a repeat
        /// click into an uncheck, and null means none is held.
        /// </summary>
        private RadioButton lastRB;
        private System.Windows.Forms.Label lblPermanent;
        private System.Windows.Forms.Label lblEasement;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnDelete;
        private RadioButton rbSlope;
        private RadioButton rbWall;
        private RadioButton rbDrain;
        private RadioButton rbDitch;
        private RadioButton rbUtility;
        private RadioButton rbBasin;
        private System.Windows.Forms.ListView lvInput;
        private System.Windows.Forms.ColumnHeader chFile;
        private System.Windows.Forms.ColumnHeader chType;
        private RadioButton rbSlopeUtility;
        private RadioButton rbDemolition;
        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion
        private ColumnHeader chAcre;
        private ToolTip ttMain;

        public FrmInput()
        {
           
            try
            {
                //REQUIRED FOR WINDOWS FORM DESIGNER SUPPORT
                this.InitializeComponent();
                #region Custom Code: Set up controls

                //CODE TO RESTORE FORM VALUES
                this.rbEasements = new List<RadioButton>();
                // This must follow InitializeComponent, since the rb fields are null until the
                // designer code creates them.
                this.rbEasements.Add(this.rbSlope);
                this.rbEasements.Add(this.rbWall);
                this.rbEasements.Add(this.rbDrain);
                this.rbEasements.Add(this.rbDitch);
                this.rbEasements.Add(this.rbUtility);
                this.rbEasements.Add(this.rbBasin);
                this.rbEasements.Add(this.rbSlopeUtility);
                this.rbEasements.Add(this.rbDemolition);
                // The item text, under the Total Acreage column, stays empty and only its checkbox
                // carries Total; btnSave_Click reads back the same sub-item indexes 1 and 2.
                foreach (Input input in DeedWriter.inputs)
                {
                    ListViewItem newItem = new ListViewItem();

                    newItem.Checked = input.Total;
                    newItem.SubItems.Add(input.Path);
                    newItem.SubItems.Add(input.EasementType);
                    lvInput.Items.Add(newItem);
                }
                // No button starts checked, so there is no previous click to compare against.
                this.lastRB = null;
                #endregion
            }
            catch { }
        }
        #endregion

        /// <summary>
        /// DeedWriter.inputs is left exactly as it was, so every add and delete made in this window
        /// is dropped.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            #region Purpose: Closes form and discards changes.
            #endregion // Purpose: Closes form and discards changes.
            this.Close();
        }

        private void controlDetail_MouseLeave(object sender, EventArgs e)
        {
            #region Details: Clears MouseOver details.
            #endregion Details: Clears MouseOver details.
            // Wired to MouseLeave on all eight easement buttons, so sender is whichever button the
            // pointer left.
            CommonFrm.DisposeToolTip(ref this.ttDetails, (Control)sender);
        }

        /// <summary>
        /// Each MouseEnter handler shows the deed clause for its easement type, with the
        /// underscores left blank for the plat colour.
        /// </summary>
        private void rbSlope_MouseEnter(object sender, EventArgs e)
        {
            CommonFrm.ShowToolTip(ref this.ttDetails, 
                this.rbSlope,
                "ALSO, granted is the right to construct and maintain any required slopes within the easement area shown colored___________on the attached plat.");

        }

        private void rbWall_MouseEnter(object sender, EventArgs e)
        {
            CommonFrm.ShowToolTip(ref this.ttDetails, 
                this.rbWall,
                "ALSO, granted is the right to construct and maintain any required walls within the easement area shown colored __________ on the attached plat.");

        }

        private void rbDrain_MouseEnter(object sender, EventArgs e)
        {
            #region Details: Sets MouseOver details text.
            #endregion Details: Sets MouseOver details text.
            CommonFrm.ShowToolTip(ref ttDetails,
                this.rbDrain ,
                "ALSO, granted is the right to construct and maintain any required drainage within the easement area shown colored __________on the attached plat.");

        }

        private void rbDitch_MouseEnter(object sender, EventArgs e)
        {
            CommonFrm.ShowToolTip(ref this.ttDetails,
                this.rbDitch,
                "ALSO, granted is the right to construct and maintain any required ditches within the easement area shown colored__________on the attached plat.");

        }

        private void rbUtility_MouseEnter(object sender, EventArgs e)
        {
            CommonFrm.ShowToolTip(ref this.ttDetails,
                this.rbUtility,
                "ALSO, granted is the right to construct and maintain any required utility within the easement area shown colored __________ on the attached plat.");
        }

        private void rbBasin_MouseEnter(object sender, EventArgs e)
        {
            CommonFrm.ShowToolTip(ref this.ttDetails, 
                this.rbBasin,
                "ALSO, granted is the right to construct and maintain any required sediment basin within the easement area shown colored___________on the attached plat.");
        }

        private void rbSlopeUtility_MouseEnter(object sender, EventArgs e)
        {
            CommonFrm.ShowToolTip(ref this.ttDetails,
                this.rbSlopeUtility,
                "ALSO, granted is the right to construct and maintain any required slopes and utilities within the easement area shown colored__________on the attached plat.");
        }

        /// <summary>
        /// Unlike the other clauses, this one names a fixed colour and adds an expiry condition.
        /// </summary>
        private void rbDemolition_MouseEnter(object sender, EventArgs e)
        {
            CommonFrm.ShowToolTip(ref this.ttDetails,
                this.rbDemolition,
                "ALSO granted in consideration of the benefit to my property, is the right to enter upon my land for the purpose of removal of a building or improvement within the easement area shown colored green on the above mentioned plat. Said easement will expire upon the completion and final acceptance of said project by the Department of Transportation.");
        }

        private string InputFileWorkingNameFromSelected(string  sFileSpec, string sExtension)
		{
            /// <summary>
            /// Gets the Working Directory and Working Name of the file selected in the input box.
            /// </summary>
            /// <returns>The fileSpecification for the WorkingName</returns>
			
			string strWorkingDirectory;
			strWorkingDirectory=Path.GetDirectoryName(sFileSpec);

			string strWorkingName;
			strWorkingName=Path.GetFileNameWithoutExtension(sFileSpec);

			// The directory and base name are kept and the extension is replaced, so
			// "C:\Proj\lot12.txt" with ".out" gives "C:\Proj\lot12.out".
			return strWorkingDirectory + @"\" + strWorkingName + sExtension;
		}


        /// <summary>
        /// Picks a document through PWFunc, checks it out to a local path, and puts that path in
        /// tbFile, just as the disk dialog would.
        /// </summary>
        private void OpenOutFileFromPW()
        {
            PWFunc.PWGetApplicationIdForDeedFiles();
            // The IDs go by ref, so the call can set DeedWriter.m_ProjectID and m_DocumentID,
            // which the check-out below then uses; the result is an unmanaged UTF-16 string.
            string sPWFileName = System.Runtime.InteropServices.Marshal.PtrToStringUni(PWFunc.PWDocumentFileName(ref DeedWriter.m_ProjectID, ref DeedWriter.m_DocumentID));
            // A name containing "NO DOC" ends the method with tbFile and the buttons unchanged.
            if (sPWFileName.Trim().Contains("NO DOC"))
            {
                return;
            }
            // The name must end in .out, in any case, so "LOT.OUT" passes while "lot.outline" is
            // rejected.
            if (!(sPWFileName.Trim().EndsWith(".out", StringComparison.OrdinalIgnoreCase)))
            {
                MessageBox.Show("Open *.out file types. Other types are not supported.", "Deed Writer", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                return;
            }
            // The capacity of 260 matches the Windows MAX_PATH length that the check-out writes
            // the local path into.
            StringBuilder ReturnPath = new StringBuilder(260);
            if (!PWFunc.PWDocumentCheckOut(ref ReturnPath, DeedWriter.m_ProjectID, DeedWriter.m_DocumentID))
            {
                MessageBox.Show("Unable to open file - read-only or checked out by another user.", "Open Out File", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return;
            }
            string PWFilePath = ReturnPath.ToString();
            // Forward slashes are turned into backslashes before the path is split, and the
            // copy keeps its own extension, ".out" in whatever case it was named.
            this.tbFile.Text = this.InputFileWorkingNameFromSelected(PWFilePath.Replace("/", @"\"), Path.GetExtension(PWFilePath));
            // Clearing the buttons keeps the previous file's easement type from carrying over to
            // the new file.
            foreach (RadioButton r in this.rbEasements)
            {
                r.Checked = false;
            }
            this.lastRB = null;
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            #region Purpose: Opens file browser to allow user to select input file.
            #endregion Purpose: Opens file browser to allow user to select input file.
            // Both flags must be set to use the document system; otherwise the disk dialog is
            // shown.
            if (DeedWriter.pwMode && DeedWriter.pwUsePW)
            {
                OpenOutFileFromPW();
                return;
            }
            try
            {
                using OpenFileDialog ofd = new OpenFileDialog();
                ofd.Title = "Select Input File";
                ofd.Filter = "Input Files (*.out)|*.out";
                // On cancel, tbFile keeps whatever file was chosen before.
                if (ofd.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                    return;
                this.tbFile.Text = ofd.FileName;
                foreach (RadioButton r in this.rbEasements)
                {
                    r.Checked = false;
                }
                this.lastRB = null;
            }
            catch { }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            #region Purpose: Adds a file to the import list on the main window.
            #endregion Purpose: Adds a file to the import list on the main window.
            try
            {
                string sEasementType = string.Empty;
                if (String.IsNullOrWhiteSpace(this.tbFile.Text))
                {
                    MessageBox.Show("Please select a file first.", "No File Selected", System.Windows.Forms.MessageBoxButtons.OK);
                    return;
                }
                // With no button checked, confirming stores an empty easement type in the row.
                if (!this.rbEasements.Any(a => a.Checked))
                {
                    if (MessageBox.Show("This file is not associated with a Permanent Easement Type. Is this correct?", "Continue Without Easement", System.Windows.Forms.MessageBoxButtons.OKCancel) != System.Windows.Forms.DialogResult.OK)
                        return;
                }
                else
                {
                    // The buttons share gbEasement, so at most one is checked and First returns
                    // that one.
                    sEasementType = this.rbEasements.First(a => a.Checked).Text;
                }
                // New rows start unchecked, so they count toward acreage only once the user ticks
                // them.
                ListViewItem newItem = new ListViewItem();
                newItem.SubItems.Add(this.tbFile.Text);
                newItem.SubItems.Add(sEasementType);
                lvInput.Items.Add(newItem);
                // Resetting the text and the buttons readies the form for the next file.
                this.tbFile.Text = string.Empty;
                foreach (RadioButton r in this.rbEasements)
                {
                    r.Checked = false;
                }
                this.lastRB = null;

        }
            catch { }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            #region Purpose: Removes any selected files from the import list.
            #endregion Purpose: Removes any selected files from the import list.
            try
            {
                // Rows are copied out first, because removing items while enumerating
                // SelectedItems would change the collection being enumerated.
                List<ListViewItem> discard = new List<ListViewItem>();
                foreach (ListViewItem i in this.lvInput.SelectedItems)
                {
                    discard.Add(i);
                }
                foreach (ListViewItem i in discard)
                {
                    lvInput.Items.Remove(i);
                }
            }
            catch { }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            #region Purpose: Saves the current file list and changes.
            #endregion Purpose: Saves the current file list and changes.
            try
            {
                // The list is replaced rather than merged, so rows deleted here are gone on save.
                // If any Import throws, the catch leaves the form open and DeedWriter.inputs holds
                // only the rows before the failing one.
                DeedWriter.inputs = new List<Input>();
                foreach (ListViewItem i in this.lvInput.Items)
                {
                    Input thisInput = new Input();
                    thisInput.Total = i.Checked;
                    thisInput.Path = i.SubItems[1].Text;
                    thisInput.EasementType = i.SubItems[2].Text;
                    thisInput.Import();
                    DeedWriter.inputs.Add(thisInput);
                }
                this.Close();
            }
            catch { }
        }

        /// <summary>
        /// Gives the radio buttons a toggle. One click on Slope checks it and stores it in lastRB;
        /// a second click on Slope unchecks it and sets lastRB to null; a click on Wall after the
        /// first moves lastRB to Wall.
        /// </summary>
        private void rb_Click(object sender, EventArgs e)
        {
            try{
                RadioButton newRadioButton = (RadioButton)sender;
                if (newRadioButton == this.lastRB)
                {
                    newRadioButton.Checked = false;
                    this.lastRB = null;
                }
                else
                {
                    this.lastRB=newRadioButton;    
                }
            }
            catch { }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// lvInput's columns are added in the order chAcre, chFile, chType, which is what makes
        /// sub-items 1 and 2 the path and the easement type.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmInput));
            this.tbFile = new System.Windows.Forms.TextBox();
            this.btnSelect = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.gbEasement = new System.Windows.Forms.GroupBox();
            this.rbDemolition = new System.Windows.Forms.RadioButton();
            this.rbSlopeUtility = new System.Windows.Forms.RadioButton();
            this.rbBasin = new System.Windows.Forms.RadioButton();
            this.rbUtility = new System.Windows.Forms.RadioButton();
            this.rbDitch = new System.Windows.Forms.RadioButton();
            this.rbDrain = new System.Windows.Forms.RadioButton();
            this.rbWall = new System.Windows.Forms.RadioButton();
            this.rbSlope = new System.Windows.Forms.RadioButton();
            this.lblEasement = new System.Windows.Forms.Label();
            this.lblPermanent = new System.Windows.Forms.Label();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.lvInput = new System.Windows.Forms.ListView();
            this.chFile = new System.Windows.Forms.ColumnHeader();
            this.chType = new System.Windows.Forms.ColumnHeader();
            this.ttMain = new System.Windows.Forms.ToolTip(this.components);
            this.chAcre = new System.Windows.Forms.ColumnHeader();
            this.gbEasement.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbFile
            // 
            this.tbFile.Enabled = false;
            this.tbFile.Location = new System.Drawing.Point(12, 12);
            this.tbFile.Name = "tbFile";
            this.tbFile.Size = new System.Drawing.Size(572, 20);
            this.tbFile.TabIndex = 0;
            // 
            // btnSelect
            // 
            this.btnSelect.Location = new System.Drawing.Point(590, 9);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(75, 23);
            this.btnSelect.TabIndex = 1;
            this.btnSelect.Text = "Select File";
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(671, 9);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 2;
            this.btnAdd.Text = "Add To List";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // gbEasement
            // 
            this.gbEasement.Controls.Add(this.rbDemolition);
            this.gbEasement.Controls.Add(this.rbSlopeUtility);
            this.gbEasement.Controls.Add(this.rbBasin);
            this.gbEasement.Controls.Add(this.rbUtility);
            this.gbEasement.Controls.Add(this.rbDitch);
            this.gbEasement.Controls.Add(this.rbDrain);
            this.gbEasement.Controls.Add(this.rbWall);
            this.gbEasement.Controls.Add(this.rbSlope);
            this.gbEasement.Controls.Add(this.lblEasement);
            this.gbEasement.Controls.Add(this.lblPermanent);
            this.gbEasement.Location = new System.Drawing.Point(12, 38);
            this.gbEasement.Name = "gbEasement";
            this.gbEasement.Size = new System.Drawing.Size(157, 285);
            this.gbEasement.TabIndex = 3;
            this.gbEasement.TabStop = false;
            this.gbEasement.Text = "Select Easement Type";
            // 
            // rbDemolition
            // 
            this.rbDemolition.AutoSize = true;
            this.rbDemolition.Location = new System.Drawing.Point(7, 220);
            this.rbDemolition.Name = "rbDemolition";
            this.rbDemolition.Size = new System.Drawing.Size(74, 17);
            this.rbDemolition.TabIndex = 13;
            this.rbDemolition.TabStop = true;
            this.rbDemolition.Text = "Demolition";
            this.rbDemolition.UseVisualStyleBackColor = true;
            this.rbDemolition.Click += new System.EventHandler(this.rb_Click);
            this.rbDemolition.MouseEnter += new System.EventHandler(this.rbDemolition_MouseEnter);
            this.rbDemolition.MouseLeave += new System.EventHandler(this.controlDetail_MouseLeave);
            // 
            // rbSlopeUtility
            // 
            this.rbSlopeUtility.AutoSize = true;
            this.rbSlopeUtility.Location = new System.Drawing.Point(7, 197);
            this.rbSlopeUtility.Name = "rbSlopeUtility";
            this.rbSlopeUtility.Size = new System.Drawing.Size(82, 17);
            this.rbSlopeUtility.TabIndex = 12;
            this.rbSlopeUtility.TabStop = true;
            this.rbSlopeUtility.Text = "Slope/Utility";
            this.rbSlopeUtility.UseVisualStyleBackColor = true;
            this.rbSlopeUtility.Click += new System.EventHandler(this.rb_Click);
            this.rbSlopeUtility.MouseEnter += new System.EventHandler(this.rbSlopeUtility_MouseEnter);
            this.rbSlopeUtility.MouseLeave += new System.EventHandler(this.controlDetail_MouseLeave);
            // 
            // rbBasin
            // 
            this.rbBasin.AutoSize = true;
            this.rbBasin.Location = new System.Drawing.Point(7, 174);
            this.rbBasin.Name = "rbBasin";
            this.rbBasin.Size = new System.Drawing.Size(98, 17);
            this.rbBasin.TabIndex = 11;
            this.rbBasin.TabStop = true;
            this.rbBasin.Text = "Sediment Basin";
            this.rbBasin.UseVisualStyleBackColor = true;
            this.rbBasin.Click += new System.EventHandler(this.rb_Click);
            this.rbBasin.MouseEnter += new System.EventHandler(this.rbBasin_MouseEnter);
            this.rbBasin.MouseLeave += new System.EventHandler(this.controlDetail_MouseLeave);
            // 
            // rbUtility
            // 
            this.rbUtility.AutoSize = true;
            this.rbUtility.Location = new System.Drawing.Point(7, 151);
            this.rbUtility.Name = "rbUtility";
            this.rbUtility.Size = new System.Drawing.Size(50, 17);
            this.rbUtility.TabIndex = 10;
            this.rbUtility.TabStop = true;
            this.rbUtility.Text = "Utility";
            this.rbUtility.UseVisualStyleBackColor = true;
            this.rbUtility.Click += new System.EventHandler(this.rb_Click);
            this.rbUtility.MouseEnter += new System.EventHandler(this.rbUtility_MouseEnter);
            this.rbUtility.MouseLeave += new System.EventHandler(this.controlDetail_MouseLeave);
            // 
            // rbDitch
            // 
            this.rbDitch.AutoSize = true;
            this.rbDitch.Location = new System.Drawing.Point(6, 127);
            this.rbDitch.Name = "rbDitch";
            this.rbDitch.Size = new System.Drawing.Size(50, 17);
            this.rbDitch.TabIndex = 9;
            this.rbDitch.TabStop = true;
            this.rbDitch.Text = "Ditch";
            this.rbDitch.UseVisualStyleBackColor = true;
            this.rbDitch.Click += new System.EventHandler(this.rb_Click);
            this.rbDitch.MouseEnter += new System.EventHandler(this.rbDitch_MouseEnter);
            this.rbDitch.MouseLeave += new System.EventHandler(this.controlDetail_MouseLeave);
            // 
            // rbDrain
            // 
            this.rbDrain.AutoSize = true;
            this.rbDrain.Location = new System.Drawing.Point(6, 104);
            this.rbDrain.Name = "rbDrain";
            this.rbDrain.Size = new System.Drawing.Size(68, 17);
            this.rbDrain.TabIndex = 8;
            this.rbDrain.TabStop = true;
            this.rbDrain.Text = "Drainage";
            this.rbDrain.UseVisualStyleBackColor = true;
            this.rbDrain.Click += new System.EventHandler(this.rb_Click);
            this.rbDrain.MouseEnter += new System.EventHandler(this.rbDrain_MouseEnter);
            this.rbDrain.MouseLeave += new System.EventHandler(this.controlDetail_MouseLeave);
            // 
            // rbWall
            // 
            this.rbWall.AutoSize = true;
            this.rbWall.Location = new System.Drawing.Point(6, 81);
            this.rbWall.Name = "rbWall";
            this.rbWall.Size = new System.Drawing.Size(46, 17);
            this.rbWall.TabIndex = 7;
            this.rbWall.TabStop = true;
            this.rbWall.Text = "Wall";
            this.rbWall.UseVisualStyleBackColor = true;
            this.rbWall.Click += new System.EventHandler(this.rb_Click);
            this.rbWall.MouseEnter += new System.EventHandler(this.rbWall_MouseEnter);
            this.rbWall.MouseLeave += new System.EventHandler(this.controlDetail_MouseLeave);
            // 
            // rbSlope
            // 
            this.rbSlope.AutoSize = true;
            this.rbSlope.Location = new System.Drawing.Point(6, 58);
            this.rbSlope.Name = "rbSlope";
            this.rbSlope.Size = new System.Drawing.Size(52, 17);
            this.rbSlope.TabIndex = 6;
            this.rbSlope.TabStop = true;
            this.rbSlope.Text = "Slope";
            this.rbSlope.UseVisualStyleBackColor = true;
            this.rbSlope.Click += new System.EventHandler(this.rb_Click);
            this.rbSlope.MouseEnter += new System.EventHandler(this.rbSlope_MouseEnter);
            this.rbSlope.MouseLeave += new System.EventHandler(this.controlDetail_MouseLeave);
            // 
            // lblEasement
            // 
            this.lblEasement.AutoSize = true;
            this.lblEasement.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEasement.Location = new System.Drawing.Point(7, 37);
            this.lblEasement.Name = "lblEasement";
            this.lblEasement.Size = new System.Drawing.Size(145, 13);
            this.lblEasement.TabIndex = 5;
            this.lblEasement.Text = "Maintenance Easements";
            // 
            // lblPermanent
            // 
            this.lblPermanent.AutoSize = true;
            this.lblPermanent.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPermanent.Location = new System.Drawing.Point(37, 16);
            this.lblPermanent.Name = "lblPermanent";
            this.lblPermanent.Size = new System.Drawing.Size(78, 16);
            this.lblPermanent.TabIndex = 4;
            this.lblPermanent.Text = "Permanent";
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(671, 300);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(75, 23);
            this.btnExit.TabIndex = 17;
            this.btnExit.Text = "Exit";
            this.ttMain.SetToolTip(this.btnExit, "Discards changes and closes the window");
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(590, 300);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 16;
            this.btnSave.Text = "Save";
            this.ttMain.SetToolTip(this.btnSave, "Saves the input list and closes the window");
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(175, 300);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(117, 23);
            this.btnDelete.TabIndex = 15;
            this.btnDelete.Text = "Delete From List";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // lvInput
            // 
            this.lvInput.CheckBoxes = true;
            this.lvInput.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chAcre,
            this.chFile,
            this.chType});
            this.lvInput.FullRowSelect = true;
            this.lvInput.Location = new System.Drawing.Point(175, 38);
            this.lvInput.Name = "lvInput";
            this.lvInput.Size = new System.Drawing.Size(571, 256);
            this.lvInput.TabIndex = 14;
            this.lvInput.UseCompatibleStateImageBehavior = false;
            this.lvInput.View = System.Windows.Forms.View.Details;
            // 
            // chFile
            // 
            this.chFile.Text = "File";
            this.chFile.Width = 369;
            // 
            // chType
            // 
            this.chType.Text = "Easement Type";
            this.chType.Width = 110;
            // 
            // chAcre
            // 
            this.chAcre.Text = "Total Acreage";
            this.chAcre.Width = 80;
            // 
            // FrmInput
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(758, 335);
            this.Controls.Add(this.lvInput);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.gbEasement);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.tbFile);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmInput";
            this.Text = "Select Input Files";
            this.gbEasement.ResumeLayout(false);
            this.gbEasement.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
