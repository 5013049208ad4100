/*
 * The main window. It holds a field for each argument of DeedGenerator.Generate: the deed's text
 * fields, the district and county lists from DeedWriter.settings, the deed type and a check box
 * for each clause. Input Files opens FrmInput on DeedWriter.inputs. The save location is a local
 * folder, or a ProjectWise project when DeedWriter.pwMode and DeedWriter.pwUsePW are both set;
 * GetSavePath hands it to History.Save when the window closes. Choosing an earlier deed fills the
 * project fields, and Generate puts them back into DeedWriter.deeds.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace DeedWriter
{
    /// <summary>
    /// Every handler and the constructor catch all exceptions and do nothing with them, so a
    /// failing step leaves the form as far as it got and shows no message.
    /// </summary>
    public class FrmDeedWriterMain : Form
    {
        #region Purpose: Code for loading the form.
        private System.Windows.Forms.Label lblHistory;
        /// <summary>
        /// Holds Deed objects, each shown by its Project property through DisplayMember.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbHistory;
        private System.Windows.Forms.Label lblProject;
        private System.Windows.Forms.TextBox tbProject;
        private System.Windows.Forms.Label lblPI;
        private System.Windows.Forms.TextBox tbPI;
        private System.Windows.Forms.Label lblParcel;
        private System.Windows.Forms.TextBox tbParcel;
        private System.Windows.Forms.Label lblOwner;
        private System.Windows.Forms.TextBox tbOwner;
        private System.Windows.Forms.Label lblRoad;
        private System.Windows.Forms.TextBox tbRoad;
        private System.Windows.Forms.Label lblDesc;
        private System.Windows.Forms.TextBox tbDesc;
        private System.Windows.Forms.Label lblDistrict;
        /// <summary>
        /// Its items are district names from DeedWriter.settings; selecting one refills cmbCounty.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbDistrict;
        private System.Windows.Forms.Label lblCounty;
        /// <summary>
        /// Empty until a district is chosen; its Text goes to Generate as the county, and it is
        /// blank when none is picked.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbCounty;
        private System.Windows.Forms.Label lblGM;
        private System.Windows.Forms.TextBox tbGM;
        private System.Windows.Forms.Label lblLandDistrict;
        private System.Windows.Forms.TextBox tbLandDistrict;
        private System.Windows.Forms.Label lblLandLot;
        private System.Windows.Forms.TextBox tbLandLot;
        private System.Windows.Forms.Label lblLinear;
        private System.Windows.Forms.TextBox tbLinear;
        private System.Windows.Forms.Label lblRWDate;
        private System.Windows.Forms.TextBox tbRWDate;
        private System.Windows.Forms.Label lblRevDate;
        private System.Windows.Forms.TextBox tbRevDate;
        private System.Windows.Forms.Label lblDeedType;
        /// <summary>
        /// Its two items are set in InitializeComponent, and its Text goes to
        /// DeedGenerator.Generate as the deed type.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbDeedType;
        private System.Windows.Forms.Label lblSign1;
        private System.Windows.Forms.TextBox tbSign1;
        private System.Windows.Forms.Label lblSign2;
        private System.Windows.Forms.TextBox tbSign2;
        private System.Windows.Forms.Label lblSign3;
        private System.Windows.Forms.TextBox tbSign3;
        private System.Windows.Forms.Label lblSign4;
        private System.Windows.Forms.TextBox tbSign4;
        private System.Windows.Forms.GroupBox gbClauses;
        private System.Windows.Forms.CheckBox chkAccess;
        private System.Windows.Forms.CheckBox chkAreaEasement;
        private System.Windows.Forms.CheckBox chkAreaOther;
        private System.Windows.Forms.CheckBox chkAreaRights;
        private System.Windows.Forms.CheckBox chkBasin;
        private System.Windows.Forms.CheckBox chkChannel;
        private System.Windows.Forms.CheckBox chkClause;
        private System.Windows.Forms.CheckBox chkCover;
        private System.Windows.Forms.CheckBox chkCurb;
        private System.Windows.Forms.CheckBox chkDetour;
        private System.Windows.Forms.CheckBox chkDrain;
        private System.Windows.Forms.CheckBox chkDrive;
        private System.Windows.Forms.CheckBox chkEasement;
        private System.Windows.Forms.CheckBox chkFence;
        private System.Windows.Forms.CheckBox chkRemnant;
        private System.Windows.Forms.CheckBox chkSide;
        private System.Windows.Forms.CheckBox chkSlope;
        private System.Windows.Forms.CheckBox chkStep;
        private System.Windows.Forms.CheckBox chkTree;
        private System.Windows.Forms.Label lblSave;
        /// <summary>
        /// Read-only, so only Browse, chkUsePW_CheckedChanged and the constructor change it; its
        /// text is a folder or a ProjectWise project, depending on the mode when it was set.
        /// </summary>
        private System.Windows.Forms.TextBox tbSave;
        private System.Windows.Forms.Button btnBrowse;
        /// <summary>
        /// Starts disabled in the designer; the constructor enables it only when DeedWriter.pwMode
        /// is true.
        /// </summary>
        private System.Windows.Forms.CheckBox chkUsePW;
        private System.Windows.Forms.Button btnInput;
        private System.Windows.Forms.Button btnGenerate;
        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        /// <summary>
        /// Runs after DeedWriter has filled settings, deeds and the save paths, all of which it
        /// reads here.
        /// </summary>
        public FrmDeedWriterMain()
        {
            try
            {
                //REQUIRED FOR WINDOWS FORM DESIGNER SUPPORT
                this.InitializeComponent();
                #region Custom Code: Set up controls

                // Only names are listed; cmbDistrict_SelectedIndexChanged finds the District again
                // by its name to get the counties.
                foreach (District district in DeedWriter.settings.Districts)
                {
                    this.cmbDistrict.Items.Add(district.Name);
                }
                // Picks the first type, so Generate gets a deed type even if the user never opens
                // this list, which allows no free text.
                this.cmbDeedType.SelectedIndex = 0;
                this.LoadHistory();
                // The box is filled before the check box is set, since chkUsePW_CheckedChanged
                // stores the box's text under the mode it leaves.
                this.tbSave.Text = (DeedWriter.pwMode && DeedWriter.pwUsePW) ? DeedWriter.savePW : DeedWriter.saveLocal;
                this.chkUsePW.Enabled = DeedWriter.pwMode;
                // When the stored choice is true, this fires chkUsePW_CheckedChanged, but the mode
                // does not change, so the handler writes back the text it read and saves the same
                // setting.
                this.chkUsePW.Checked = DeedWriter.pwUsePW;
                #endregion
            }
            catch { }
        }
        #endregion

        /// <summary>
        /// The save location shown: a local folder, or the ProjectWise project in that mode.
        /// </summary>
        public string GetSavePath()
        {
            return this.tbSave.Text;
        }

        /// <summary>
        /// Rebuilds the list from DeedWriter.deeds in list order after the history changes; the
        /// selection is lost, and cmbHistory_SelectedIndexChanged returns early when nothing is
        /// selected.
        /// </summary>
        private void LoadHistory()
        {
            this.cmbHistory.Items.Clear();
            foreach (Deed deed in DeedWriter.deeds)
            {
                this.cmbHistory.Items.Add(deed);
            }
        }

        /// <summary>
        /// Copies only the fields a Deed keeps; parcel, owner, road, county, linear feet, signers,
        /// deed type and clauses keep whatever they held.
        /// </summary>
        private void cmbHistory_SelectedIndexChanged(object sender, EventArgs e)
        {
            #region Purpose: Fills the project fields from an earlier deed.
            #endregion Purpose: Fills the project fields from an earlier deed.
            try
            {
                Deed deed = (Deed)this.cmbHistory.SelectedItem;
                if (deed == null)
                    return;
                this.tbProject.Text = deed.Project;
                this.tbPI.Text = deed.PI;
                // A name that matches a listed district and changes the selection runs
                // cmbDistrict_SelectedIndexChanged, which relists the counties and so clears the
                // county choice.
                this.cmbDistrict.SelectedItem = deed.District;
                this.tbGM.Text = deed.GM;
                this.tbLandDistrict.Text = deed.LandDistrict;
                this.tbLandLot.Text = deed.LandLot;
                this.tbDesc.Text = deed.Description;
                this.tbRWDate.Text = deed.RW;
                this.tbRevDate.Text = deed.Rev;
            }
            catch { }
        }

        private void cmbDistrict_SelectedIndexChanged(object sender, EventArgs e)
        {
            #region Purpose: Lists the counties of the chosen district.
            #endregion Purpose: Lists the counties of the chosen district.
            try
            {
                // Cleared first, so a name with no match leaves the list empty instead of showing
                // the previous district's counties.
                this.cmbCounty.Items.Clear();
                // Names must match exactly, case included; when names are duplicated, the first
                // district wins.
                District district = DeedWriter.settings.Districts.FirstOrDefault(a => a.Name == this.cmbDistrict.Text);
                if (district == null)
                    return;
                foreach (string county in district.Counties)
                {
                    this.cmbCounty.Items.Add(county);
                }
            }
            catch { }
        }

        private void chkUsePW_CheckedChanged(object sender, EventArgs e)
        {
            #region Purpose: Switches the save location between local and ProjectWise.
            #endregion Purpose: Switches the save location between local and ProjectWise.
            try
            {
                // The text is stored under the mode being left, before pwUsePW changes, and the
                // box is then reloaded from the new mode. Example: with local folder A shown and
                // project B saved, checking the box stores A in saveLocal and shows B; unchecking
                // stores B back and shows A. Without pwMode both sides resolve to local, so the
                // text is stored and reread unchanged.
                if (DeedWriter.pwMode && DeedWriter.pwUsePW)
                    DeedWriter.savePW = this.tbSave.Text;
                else
                    DeedWriter.saveLocal = this.tbSave.Text;
                DeedWriter.pwUsePW = this.chkUsePW.Checked;
                // Persisted at once, so the next start reads this choice in the DeedWriter
                // constructor.
                global::DeedWriter.Properties.Settings.Default.UsePW = this.chkUsePW.Checked;
                global::DeedWriter.Properties.Settings.Default.Save();
                this.tbSave.Text = (DeedWriter.pwMode && DeedWriter.pwUsePW) ? DeedWriter.savePW : DeedWriter.saveLocal;
            }
            catch { }
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            #region Purpose: Lets the user choose where the deed is saved.
            #endregion Purpose: Lets the user choose where the deed is saved.
            try
            {
                // Uses the same two-flag test as chkUsePW_CheckedChanged, so Browse always matches
                // the mode the box shows.
                if (DeedWriter.pwMode && DeedWriter.pwUsePW)
                {
                    string project = PW.SelectProject();
                    // On cancel the project chosen before stays.
                    if (project != string.Empty)
                        this.tbSave.Text = project;
                    // Returns so the folder dialog is never shown in ProjectWise mode.
                    return;
                }
                FolderBrowserDialog fbd = new FolderBrowserDialog();
                fbd.Description = "Select Save Location";
                // Opens at the folder already chosen; a cancelled dialog leaves the box unchanged.
                fbd.SelectedPath = this.tbSave.Text;
                if (fbd.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                    return;
                this.tbSave.Text = fbd.SelectedPath;
            }
            catch { }
        }

        private void btnInput_Click(object sender, EventArgs e)
        {
            #region Purpose: Opens the input file list.
            #endregion Purpose: Opens the input file list.
            try
            {
                // Shown modally with this form as owner; the using block disposes it once it
                // closes.
                using (FrmInput frm = new FrmInput())
                {
                    frm.ShowDialog(this);
                }
            }
            catch { }
        }

        private void btnGenerate_Click(object sender, EventArgs e)
        {
            #region Purpose: Writes the deed and keeps its project fields in the history.
            #endregion Purpose: Writes the deed and keeps its project fields in the history.
            try
            {
                // The box is read-only, so a missing location can only be set through Browse or by
                // switching mode.
                if (String.IsNullOrWhiteSpace(this.tbSave.Text))
                {
                    MessageBox.Show("Please select a save location first.", "No Save Location", System.Windows.Forms.MessageBoxButtons.OK);
                    return;
                }
                // Arguments go by position in Generate's order: the 19 clause flags, then 20
                // strings that are not in the form's order (county before district, save path in
                // the middle). Because they are all strings, a swapped pair still compiles.
                DeedGenerator.Generate(this.chkAccess.Checked, this.chkAreaEasement.Checked, this.chkAreaOther.Checked, this.chkAreaRights.Checked,
                    this.chkBasin.Checked, this.chkChannel.Checked, this.chkClause.Checked, this.chkCover.Checked, this.chkCurb.Checked,
                    this.chkDetour.Checked, this.chkDrain.Checked, this.chkDrive.Checked, this.chkEasement.Checked, this.chkFence.Checked,
                    this.chkRemnant.Checked, this.chkSide.Checked, this.chkSlope.Checked, this.chkStep.Checked, this.chkTree.Checked,
                    this.cmbCounty.Text, this.tbRWDate.Text, this.tbRevDate.Text, this.cmbDeedType.Text, this.tbDesc.Text,
                    this.cmbDistrict.Text, this.tbSave.Text, this.tbGM.Text, this.tbLandDistrict.Text, this.tbLandLot.Text,
                    this.tbLinear.Text, this.tbParcel.Text, this.tbPI.Text, this.tbProject.Text, this.tbOwner.Text, this.tbRoad.Text,
                    this.tbSign1.Text, this.tbSign2.Text, this.tbSign3.Text, this.tbSign4.Text);

                // Built only after Generate returns; if Generate throws, the catch skips this step
                // and the history stays as it was.
                Deed deed = new Deed();
                deed.Project = this.tbProject.Text;
                deed.PI = this.tbPI.Text;
                deed.District = this.cmbDistrict.Text;
                deed.GM = this.tbGM.Text;
                deed.LandDistrict = this.tbLandDistrict.Text;
                deed.LandLot = this.tbLandLot.Text;
                deed.Description = this.tbDesc.Text;
                deed.RW = this.tbRWDate.Text;
                deed.Rev = this.tbRevDate.Text;
                // A project keeps one entry: the newest deed replaces the one before.
                DeedWriter.deeds.RemoveAll(a => a.Project == deed.Project);
                // Added at the end, so a regenerated project moves to the bottom of the list.
                DeedWriter.deeds.Add(deed);
                this.LoadHistory();
            }
            catch { }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout: project fields on the left, and signers, clauses and save controls on
        /// the right. The six event handlers are attached here, chkCover starts checked, and the
        /// window has a fixed size.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblHistory = new System.Windows.Forms.Label();
            this.cmbHistory = new System.Windows.Forms.ComboBox();
            this.lblProject = new System.Windows.Forms.Label();
            this.tbProject = new System.Windows.Forms.TextBox();
            this.lblPI = new System.Windows.Forms.Label();
            this.tbPI = new System.Windows.Forms.TextBox();
            this.lblParcel = new System.Windows.Forms.Label();
            this.tbParcel = new System.Windows.Forms.TextBox();
            this.lblOwner = new System.Windows.Forms.Label();
            this.tbOwner = new System.Windows.Forms.TextBox();
            this.lblRoad = new System.Windows.Forms.Label();
            this.tbRoad = new System.Windows.Forms.TextBox();
            this.lblDesc = new System.Windows.Forms.Label();
            this.tbDesc = new System.Windows.Forms.TextBox();
            this.lblDistrict = new System.Windows.Forms.Label();
            this.cmbDistrict = new System.Windows.Forms.ComboBox();
            this.lblCounty = new System.Windows.Forms.Label();
            this.cmbCounty = new System.Windows.Forms.ComboBox();
            this.lblGM = new System.Windows.Forms.Label();
            this.tbGM = new System.Windows.Forms.TextBox();
            this.lblLandDistrict = new System.Windows.Forms.Label();
            this.tbLandDistrict = new System.Windows.Forms.TextBox();
            this.lblLandLot = new System.Windows.Forms.Label();
            this.tbLandLot = new System.Windows.Forms.TextBox();
            this.lblLinear = new System.Windows.Forms.Label();
            this.tbLinear = new System.Windows.Forms.TextBox();
            this.lblRWDate = new System.Windows.Forms.Label();
            this.tbRWDate = new System.Windows.Forms.TextBox();
            this.lblRevDate = new System.Windows.Forms.Label();
            this.tbRevDate = new System.Windows.Forms.TextBox();
            this.lblDeedType = new System.Windows.Forms.Label();
            this.cmbDeedType = new System.Windows.Forms.ComboBox();
            this.lblSign1 = new System.Windows.Forms.Label();
            this.tbSign1 = new System.Windows.Forms.TextBox();
            this.lblSign2 = new System.Windows.Forms.Label();
            this.tbSign2 = new System.Windows.Forms.TextBox();
            this.lblSign3 = new System.Windows.Forms.Label();
            this.tbSign3 = new System.Windows.Forms.TextBox();
            this.lblSign4 = new System.Windows.Forms.Label();
            this.tbSign4 = new System.Windows.Forms.TextBox();
            this.gbClauses = new System.Windows.Forms.GroupBox();
            this.chkAccess = new System.Windows.Forms.CheckBox();
            this.chkAreaEasement = new System.Windows.Forms.CheckBox();
            this.chkAreaOther = new System.Windows.Forms.CheckBox();
            this.chkAreaRights = new System.Windows.Forms.CheckBox();
            this.chkBasin = new System.Windows.Forms.CheckBox();
            this.chkChannel = new System.Windows.Forms.CheckBox();
            this.chkClause = new System.Windows.Forms.CheckBox();
            this.chkCover = new System.Windows.Forms.CheckBox();
            this.chkCurb = new System.Windows.Forms.CheckBox();
            this.chkDetour = new System.Windows.Forms.CheckBox();
            this.chkDrain = new System.Windows.Forms.CheckBox();
            this.chkDrive = new System.Windows.Forms.CheckBox();
            this.chkEasement = new System.Windows.Forms.CheckBox();
            this.chkFence = new System.Windows.Forms.CheckBox();
            this.chkRemnant = new System.Windows.Forms.CheckBox();
            this.chkSide = new System.Windows.Forms.CheckBox();
            this.chkSlope = new System.Windows.Forms.CheckBox();
            this.chkStep = new System.Windows.Forms.CheckBox();
            this.chkTree = new System.Windows.Forms.CheckBox();
            this.lblSave = new System.Windows.Forms.Label();
            this.tbSave = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.chkUsePW = new System.Windows.Forms.CheckBox();
            this.btnInput = new System.Windows.Forms.Button();
            this.btnGenerate = new System.Windows.Forms.Button();
            this.gbClauses.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblHistory
            // 
            this.lblHistory.AutoSize = true;
            this.lblHistory.Location = new System.Drawing.Point(12, 15);
            this.lblHistory.Name = "lblHistory";
            this.lblHistory.TabIndex = 0;
            this.lblHistory.Text = "Earlier Deeds";
            // 
            // cmbHistory
            // 
            this.cmbHistory.DisplayMember = "Project";
            this.cmbHistory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHistory.FormattingEnabled = true;
            this.cmbHistory.Location = new System.Drawing.Point(120, 12);
            this.cmbHistory.Name = "cmbHistory";
            this.cmbHistory.Size = new System.Drawing.Size(260, 21);
            this.cmbHistory.TabIndex = 1;
            this.cmbHistory.SelectedIndexChanged += new System.EventHandler(this.cmbHistory_SelectedIndexChanged);
            // 
            // lblProject
            // 
            this.lblProject.AutoSize = true;
            this.lblProject.Location = new System.Drawing.Point(12, 41);
            this.lblProject.Name = "lblProject";
            this.lblProject.TabIndex = 2;
            this.lblProject.Text = "Project No.";
            // 
            // tbProject
            // 
            this.tbProject.Location = new System.Drawing.Point(120, 38);
            this.tbProject.Name = "tbProject";
            this.tbProject.Size = new System.Drawing.Size(260, 20);
            this.tbProject.TabIndex = 3;
            // 
            // lblPI
            // 
            this.lblPI.AutoSize = true;
            this.lblPI.Location = new System.Drawing.Point(12, 67);
            this.lblPI.Name = "lblPI";
            this.lblPI.TabIndex = 4;
            this.lblPI.Text = "P.I. No.";
            // 
            // tbPI
            // 
            this.tbPI.Location = new System.Drawing.Point(120, 64);
            this.tbPI.Name = "tbPI";
            this.tbPI.Size = new System.Drawing.Size(260, 20);
            this.tbPI.TabIndex = 5;
            // 
            // lblParcel
            // 
            this.lblParcel.AutoSize = true;
            this.lblParcel.Location = new System.Drawing.Point(12, 93);
            this.lblParcel.Name = "lblParcel";
            this.lblParcel.TabIndex = 6;
            this.lblParcel.Text = "Parcel No.";
            // 
            // tbParcel
            // 
            this.tbParcel.Location = new System.Drawing.Point(120, 90);
            this.tbParcel.Name = "tbParcel";
            this.tbParcel.Size = new System.Drawing.Size(260, 20);
            this.tbParcel.TabIndex = 7;
            // 
            // lblOwner
            // 
            this.lblOwner.AutoSize = true;
            this.lblOwner.Location = new System.Drawing.Point(12, 119);
            this.lblOwner.Name = "lblOwner";
            this.lblOwner.TabIndex = 8;
            this.lblOwner.Text = "Owner";
            // 
            // tbOwner
            // 
            this.tbOwner.Location = new System.Drawing.Point(120, 116);
            this.tbOwner.Name = "tbOwner";
            this.tbOwner.Size = new System.Drawing.Size(260, 20);
            this.tbOwner.TabIndex = 9;
            // 
            // lblRoad
            // 
            this.lblRoad.AutoSize = true;
            this.lblRoad.Location = new System.Drawing.Point(12, 145);
            this.lblRoad.Name = "lblRoad";
            this.lblRoad.TabIndex = 10;
            this.lblRoad.Text = "Road";
            // 
            // tbRoad
            // 
            this.tbRoad.Location = new System.Drawing.Point(120, 142);
            this.tbRoad.Name = "tbRoad";
            this.tbRoad.Size = new System.Drawing.Size(260, 20);
            this.tbRoad.TabIndex = 11;
            // 
            // lblDesc
            // 
            this.lblDesc.AutoSize = true;
            this.lblDesc.Location = new System.Drawing.Point(12, 171);
            this.lblDesc.Name = "lblDesc";
            this.lblDesc.TabIndex = 12;
            this.lblDesc.Text = "Road Description";
            // 
            // tbDesc
            // 
            this.tbDesc.Location = new System.Drawing.Point(120, 168);
            this.tbDesc.Name = "tbDesc";
            this.tbDesc.Size = new System.Drawing.Size(260, 20);
            this.tbDesc.TabIndex = 13;
            // 
            // lblDistrict
            // 
            this.lblDistrict.AutoSize = true;
            this.lblDistrict.Location = new System.Drawing.Point(12, 197);
            this.lblDistrict.Name = "lblDistrict";
            this.lblDistrict.TabIndex = 14;
            this.lblDistrict.Text = "District";
            // 
            // cmbDistrict
            // 
            this.cmbDistrict.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDistrict.FormattingEnabled = true;
            this.cmbDistrict.Location = new System.Drawing.Point(120, 194);
            this.cmbDistrict.Name = "cmbDistrict";
            this.cmbDistrict.Size = new System.Drawing.Size(260, 21);
            this.cmbDistrict.TabIndex = 15;
            this.cmbDistrict.SelectedIndexChanged += new System.EventHandler(this.cmbDistrict_SelectedIndexChanged);
            // 
            // lblCounty
            // 
            this.lblCounty.AutoSize = true;
            this.lblCounty.Location = new System.Drawing.Point(12, 223);
            this.lblCounty.Name = "lblCounty";
            this.lblCounty.TabIndex = 16;
            this.lblCounty.Text = "County";
            // 
            // cmbCounty
            // 
            this.cmbCounty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCounty.FormattingEnabled = true;
            this.cmbCounty.Location = new System.Drawing.Point(120, 220);
            this.cmbCounty.Name = "cmbCounty";
            this.cmbCounty.Size = new System.Drawing.Size(260, 21);
            this.cmbCounty.TabIndex = 17;
            // 
            // lblGM
            // 
            this.lblGM.AutoSize = true;
            this.lblGM.Location = new System.Drawing.Point(12, 249);
            this.lblGM.Name = "lblGM";
            this.lblGM.TabIndex = 18;
            this.lblGM.Text = "G.M. District";
            // 
            // tbGM
            // 
            this.tbGM.Location = new System.Drawing.Point(120, 246);
            this.tbGM.Name = "tbGM";
            this.tbGM.Size = new System.Drawing.Size(260, 20);
            this.tbGM.TabIndex = 19;
            // 
            // lblLandDistrict
            // 
            this.lblLandDistrict.AutoSize = true;
            this.lblLandDistrict.Location = new System.Drawing.Point(12, 275);
            this.lblLandDistrict.Name = "lblLandDistrict";
            this.lblLandDistrict.TabIndex = 20;
            this.lblLandDistrict.Text = "Land District";
            // 
            // tbLandDistrict
            // 
            this.tbLandDistrict.Location = new System.Drawing.Point(120, 272);
            this.tbLandDistrict.Name = "tbLandDistrict";
            this.tbLandDistrict.Size = new System.Drawing.Size(260, 20);
            this.tbLandDistrict.TabIndex = 21;
            // 
            // lblLandLot
            // 
            this.lblLandLot.AutoSize = true;
            this.lblLandLot.Location = new System.Drawing.Point(12, 301);
            this.lblLandLot.Name = "lblLandLot";
            this.lblLandLot.TabIndex = 22;
            this.lblLandLot.Text = "Land Lot";
            // 
            // tbLandLot
            // 
            this.tbLandLot.Location = new System.Drawing.Point(120, 298);
            this.tbLandLot.Name = "tbLandLot";
            this.tbLandLot.Size = new System.Drawing.Size(260, 20);
            this.tbLandLot.TabIndex = 23;
            // 
            // lblLinear
            // 
            this.lblLinear.AutoSize = true;
            this.lblLinear.Location = new System.Drawing.Point(12, 327);
            this.lblLinear.Name = "lblLinear";
            this.lblLinear.TabIndex = 24;
            this.lblLinear.Text = "Access Linear Feet";
            // 
            // tbLinear
            // 
            this.tbLinear.Location = new System.Drawing.Point(120, 324);
            this.tbLinear.Name = "tbLinear";
            this.tbLinear.Size = new System.Drawing.Size(260, 20);
            this.tbLinear.TabIndex = 25;
            // 
            // lblRWDate
            // 
            this.lblRWDate.AutoSize = true;
            this.lblRWDate.Location = new System.Drawing.Point(12, 353);
            this.lblRWDate.Name = "lblRWDate";
            this.lblRWDate.TabIndex = 26;
            this.lblRWDate.Text = "R/W Plans Date";
            // 
            // tbRWDate
            // 
            this.tbRWDate.Location = new System.Drawing.Point(120, 350);
            this.tbRWDate.Name = "tbRWDate";
            this.tbRWDate.Size = new System.Drawing.Size(260, 20);
            this.tbRWDate.TabIndex = 27;
            // 
            // lblRevDate
            // 
            this.lblRevDate.AutoSize = true;
            this.lblRevDate.Location = new System.Drawing.Point(12, 379);
            this.lblRevDate.Name = "lblRevDate";
            this.lblRevDate.TabIndex = 28;
            this.lblRevDate.Text = "Revision Date";
            // 
            // tbRevDate
            // 
            this.tbRevDate.Location = new System.Drawing.Point(120, 376);
            this.tbRevDate.Name = "tbRevDate";
            this.tbRevDate.Size = new System.Drawing.Size(260, 20);
            this.tbRevDate.TabIndex = 29;
            // 
            // lblDeedType
            // 
            this.lblDeedType.AutoSize = true;
            this.lblDeedType.Location = new System.Drawing.Point(12, 405);
            this.lblDeedType.Name = "lblDeedType";
            this.lblDeedType.TabIndex = 30;
            this.lblDeedType.Text = "Deed Type";
            // 
            // cmbDeedType
            // 
            this.cmbDeedType.Items.AddRange(new object[] {
            "Department of Transportation",
            "County"});
            this.cmbDeedType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDeedType.FormattingEnabled = true;
            this.cmbDeedType.Location = new System.Drawing.Point(120, 402);
            this.cmbDeedType.Name = "cmbDeedType";
            this.cmbDeedType.Size = new System.Drawing.Size(260, 21);
            this.cmbDeedType.TabIndex = 31;
            // 
            // lblSign1
            // 
            this.lblSign1.AutoSize = true;
            this.lblSign1.Location = new System.Drawing.Point(400, 15);
            this.lblSign1.Name = "lblSign1";
            this.lblSign1.TabIndex = 32;
            this.lblSign1.Text = "Signer 1";
            // 
            // tbSign1
            // 
            this.tbSign1.Location = new System.Drawing.Point(480, 12);
            this.tbSign1.Name = "tbSign1";
            this.tbSign1.Size = new System.Drawing.Size(300, 20);
            this.tbSign1.TabIndex = 33;
            // 
            // lblSign2
            // 
            this.lblSign2.AutoSize = true;
            this.lblSign2.Location = new System.Drawing.Point(400, 41);
            this.lblSign2.Name = "lblSign2";
            this.lblSign2.TabIndex = 34;
            this.lblSign2.Text = "Signer 2";
            // 
            // tbSign2
            // 
            this.tbSign2.Location = new System.Drawing.Point(480, 38);
            this.tbSign2.Name = "tbSign2";
            this.tbSign2.Size = new System.Drawing.Size(300, 20);
            this.tbSign2.TabIndex = 35;
            // 
            // lblSign3
            // 
            this.lblSign3.AutoSize = true;
            this.lblSign3.Location = new System.Drawing.Point(400, 67);
            this.lblSign3.Name = "lblSign3";
            this.lblSign3.TabIndex = 36;
            this.lblSign3.Text = "Signer 3";
            // 
            // tbSign3
            // 
            this.tbSign3.Location = new System.Drawing.Point(480, 64);
            this.tbSign3.Name = "tbSign3";
            this.tbSign3.Size = new System.Drawing.Size(300, 20);
            this.tbSign3.TabIndex = 37;
            // 
            // lblSign4
            // 
            this.lblSign4.AutoSize = true;
            this.lblSign4.Location = new System.Drawing.Point(400, 93);
            this.lblSign4.Name = "lblSign4";
            this.lblSign4.TabIndex = 38;
            this.lblSign4.Text = "Signer 4";
            // 
            // tbSign4
            // 
            this.tbSign4.Location = new System.Drawing.Point(480, 90);
            this.tbSign4.Name = "tbSign4";
            this.tbSign4.Size = new System.Drawing.Size(300, 20);
            this.tbSign4.TabIndex = 39;
            // 
            // gbClauses
            // 
            this.gbClauses.Controls.Add(this.chkAccess);
            this.gbClauses.Controls.Add(this.chkAreaEasement);
            this.gbClauses.Controls.Add(this.chkAreaOther);
            this.gbClauses.Controls.Add(this.chkAreaRights);
            this.gbClauses.Controls.Add(this.chkBasin);
            this.gbClauses.Controls.Add(this.chkChannel);
            this.gbClauses.Controls.Add(this.chkClause);
            this.gbClauses.Controls.Add(this.chkCover);
            this.gbClauses.Controls.Add(this.chkCurb);
            this.gbClauses.Controls.Add(this.chkDetour);
            this.gbClauses.Controls.Add(this.chkDrain);
            this.gbClauses.Controls.Add(this.chkDrive);
            this.gbClauses.Controls.Add(this.chkEasement);
            this.gbClauses.Controls.Add(this.chkFence);
            this.gbClauses.Controls.Add(this.chkRemnant);
            this.gbClauses.Controls.Add(this.chkSide);
            this.gbClauses.Controls.Add(this.chkSlope);
            this.gbClauses.Controls.Add(this.chkStep);
            this.gbClauses.Controls.Add(this.chkTree);
            this.gbClauses.Location = new System.Drawing.Point(400, 116);
            this.gbClauses.Name = "gbClauses";
            this.gbClauses.Size = new System.Drawing.Size(380, 196);
            this.gbClauses.TabIndex = 40;
            this.gbClauses.TabStop = false;
            this.gbClauses.Text = "Clauses";
            // 
            // chkAccess
            // 
            this.chkAccess.AutoSize = true;
            this.chkAccess.Location = new System.Drawing.Point(10, 20);
            this.chkAccess.Name = "chkAccess";
            this.chkAccess.TabIndex = 41;
            this.chkAccess.Text = "Access";
            this.chkAccess.UseVisualStyleBackColor = true;
            // 
            // chkAreaEasement
            // 
            this.chkAreaEasement.AutoSize = true;
            this.chkAreaEasement.Location = new System.Drawing.Point(10, 44);
            this.chkAreaEasement.Name = "chkAreaEasement";
            this.chkAreaEasement.TabIndex = 42;
            this.chkAreaEasement.Text = "Area Easement";
            this.chkAreaEasement.UseVisualStyleBackColor = true;
            // 
            // chkAreaOther
            // 
            this.chkAreaOther.AutoSize = true;
            this.chkAreaOther.Location = new System.Drawing.Point(10, 68);
            this.chkAreaOther.Name = "chkAreaOther";
            this.chkAreaOther.TabIndex = 43;
            this.chkAreaOther.Text = "Area Other";
            this.chkAreaOther.UseVisualStyleBackColor = true;
            // 
            // chkAreaRights
            // 
            this.chkAreaRights.AutoSize = true;
            this.chkAreaRights.Location = new System.Drawing.Point(10, 92);
            this.chkAreaRights.Name = "chkAreaRights";
            this.chkAreaRights.TabIndex = 44;
            this.chkAreaRights.Text = "Area Rights";
            this.chkAreaRights.UseVisualStyleBackColor = true;
            // 
            // chkBasin
            // 
            this.chkBasin.AutoSize = true;
            this.chkBasin.Location = new System.Drawing.Point(10, 116);
            this.chkBasin.Name = "chkBasin";
            this.chkBasin.TabIndex = 45;
            this.chkBasin.Text = "Sediment Basin";
            this.chkBasin.UseVisualStyleBackColor = true;
            // 
            // chkChannel
            // 
            this.chkChannel.AutoSize = true;
            this.chkChannel.Location = new System.Drawing.Point(10, 140);
            this.chkChannel.Name = "chkChannel";
            this.chkChannel.TabIndex = 46;
            this.chkChannel.Text = "Channel";
            this.chkChannel.UseVisualStyleBackColor = true;
            // 
            // chkClause
            // 
            this.chkClause.AutoSize = true;
            this.chkClause.Location = new System.Drawing.Point(10, 164);
            this.chkClause.Name = "chkClause";
            this.chkClause.TabIndex = 47;
            this.chkClause.Text = "Clause";
            this.chkClause.UseVisualStyleBackColor = true;
            // 
            // chkCover
            // 
            this.chkCover.AutoSize = true;
            this.chkCover.Checked = true;
            this.chkCover.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkCover.Location = new System.Drawing.Point(135, 20);
            this.chkCover.Name = "chkCover";
            this.chkCover.TabIndex = 48;
            this.chkCover.Text = "Cover";
            this.chkCover.UseVisualStyleBackColor = true;
            // 
            // chkCurb
            // 
            this.chkCurb.AutoSize = true;
            this.chkCurb.Location = new System.Drawing.Point(135, 44);
            this.chkCurb.Name = "chkCurb";
            this.chkCurb.TabIndex = 49;
            this.chkCurb.Text = "Curb";
            this.chkCurb.UseVisualStyleBackColor = true;
            // 
            // chkDetour
            // 
            this.chkDetour.AutoSize = true;
            this.chkDetour.Location = new System.Drawing.Point(135, 68);
            this.chkDetour.Name = "chkDetour";
            this.chkDetour.TabIndex = 50;
            this.chkDetour.Text = "Detour";
            this.chkDetour.UseVisualStyleBackColor = true;
            // 
            // chkDrain
            // 
            this.chkDrain.AutoSize = true;
            this.chkDrain.Location = new System.Drawing.Point(135, 92);
            this.chkDrain.Name = "chkDrain";
            this.chkDrain.TabIndex = 51;
            this.chkDrain.Text = "Yard Drain";
            this.chkDrain.UseVisualStyleBackColor = true;
            // 
            // chkDrive
            // 
            this.chkDrive.AutoSize = true;
            this.chkDrive.Location = new System.Drawing.Point(135, 116);
            this.chkDrive.Name = "chkDrive";
            this.chkDrive.TabIndex = 52;
            this.chkDrive.Text = "Driveway";
            this.chkDrive.UseVisualStyleBackColor = true;
            // 
            // chkEasement
            // 
            this.chkEasement.AutoSize = true;
            this.chkEasement.Location = new System.Drawing.Point(135, 140);
            this.chkEasement.Name = "chkEasement";
            this.chkEasement.TabIndex = 53;
            this.chkEasement.Text = "Easement";
            this.chkEasement.UseVisualStyleBackColor = true;
            // 
            // chkFence
            // 
            this.chkFence.AutoSize = true;
            this.chkFence.Location = new System.Drawing.Point(135, 164);
            this.chkFence.Name = "chkFence";
            this.chkFence.TabIndex = 54;
            this.chkFence.Text = "Fence";
            this.chkFence.UseVisualStyleBackColor = true;
            // 
            // chkRemnant
            // 
            this.chkRemnant.AutoSize = true;
            this.chkRemnant.Location = new System.Drawing.Point(260, 20);
            this.chkRemnant.Name = "chkRemnant";
            this.chkRemnant.TabIndex = 55;
            this.chkRemnant.Text = "Remnant";
            this.chkRemnant.UseVisualStyleBackColor = true;
            // 
            // chkSide
            // 
            this.chkSide.AutoSize = true;
            this.chkSide.Location = new System.Drawing.Point(260, 44);
            this.chkSide.Name = "chkSide";
            this.chkSide.TabIndex = 56;
            this.chkSide.Text = "Sidewalk";
            this.chkSide.UseVisualStyleBackColor = true;
            // 
            // chkSlope
            // 
            this.chkSlope.AutoSize = true;
            this.chkSlope.Location = new System.Drawing.Point(260, 68);
            this.chkSlope.Name = "chkSlope";
            this.chkSlope.TabIndex = 57;
            this.chkSlope.Text = "Slope";
            this.chkSlope.UseVisualStyleBackColor = true;
            // 
            // chkStep
            // 
            this.chkStep.AutoSize = true;
            this.chkStep.Location = new System.Drawing.Point(260, 92);
            this.chkStep.Name = "chkStep";
            this.chkStep.TabIndex = 58;
            this.chkStep.Text = "Steps";
            this.chkStep.UseVisualStyleBackColor = true;
            // 
            // chkTree
            // 
            this.chkTree.AutoSize = true;
            this.chkTree.Location = new System.Drawing.Point(260, 116);
            this.chkTree.Name = "chkTree";
            this.chkTree.TabIndex = 59;
            this.chkTree.Text = "Tree Wells";
            this.chkTree.UseVisualStyleBackColor = true;
            // 
            // lblSave
            // 
            this.lblSave.AutoSize = true;
            this.lblSave.Location = new System.Drawing.Point(400, 333);
            this.lblSave.Name = "lblSave";
            this.lblSave.TabIndex = 60;
            this.lblSave.Text = "Save Location";
            // 
            // tbSave
            // 
            this.tbSave.ReadOnly = true;
            this.tbSave.Location = new System.Drawing.Point(480, 330);
            this.tbSave.Name = "tbSave";
            this.tbSave.Size = new System.Drawing.Size(219, 20);
            this.tbSave.TabIndex = 61;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(705, 328);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(75, 23);
            this.btnBrowse.TabIndex = 62;
            this.btnBrowse.Text = "Browse";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // chkUsePW
            // 
            this.chkUsePW.AutoSize = true;
            this.chkUsePW.Enabled = false;
            this.chkUsePW.Location = new System.Drawing.Point(480, 358);
            this.chkUsePW.Name = "chkUsePW";
            this.chkUsePW.TabIndex = 63;
            this.chkUsePW.Text = "Use ProjectWise";
            this.chkUsePW.UseVisualStyleBackColor = true;
            this.chkUsePW.CheckedChanged += new System.EventHandler(this.chkUsePW_CheckedChanged);
            // 
            // btnInput
            // 
            this.btnInput.Location = new System.Drawing.Point(480, 402);
            this.btnInput.Name = "btnInput";
            this.btnInput.Size = new System.Drawing.Size(100, 23);
            this.btnInput.TabIndex = 64;
            this.btnInput.Text = "Input Files...";
            this.btnInput.UseVisualStyleBackColor = true;
            this.btnInput.Click += new System.EventHandler(this.btnInput_Click);
            // 
            // btnGenerate
            // 
            this.btnGenerate.Location = new System.Drawing.Point(705, 402);
            this.btnGenerate.Name = "btnGenerate";
            this.btnGenerate.Size = new System.Drawing.Size(75, 23);
            this.btnGenerate.TabIndex = 65;
            this.btnGenerate.Text = "Generate";
            this.btnGenerate.UseVisualStyleBackColor = true;
            this.btnGenerate.Click += new System.EventHandler(this.btnGenerate_Click);
            // 
            // FrmDeedWriterMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 437);
            this.Controls.Add(this.btnGenerate);
            this.Controls.Add(this.btnInput);
            this.Controls.Add(this.chkUsePW);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.tbSave);
            this.Controls.Add(this.lblSave);
            this.Controls.Add(this.gbClauses);
            this.Controls.Add(this.tbSign4);
            this.Controls.Add(this.lblSign4);
            this.Controls.Add(this.tbSign3);
            this.Controls.Add(this.lblSign3);
            this.Controls.Add(this.tbSign2);
            this.Controls.Add(this.lblSign2);
            this.Controls.Add(this.tbSign1);
            this.Controls.Add(this.lblSign1);
            this.Controls.Add(this.cmbDeedType);
            this.Controls.Add(this.lblDeedType);
            this.Controls.Add(this.tbRevDate);
            this.Controls.Add(this.lblRevDate);
            this.Controls.Add(this.tbRWDate);
            this.Controls.Add(this.lblRWDate);
            this.Controls.Add(this.tbLinear);
            this.Controls.Add(this.lblLinear);
            this.Controls.Add(this.tbLandLot);
            this.Controls.Add(this.lblLandLot);
            this.Controls.Add(this.tbLandDistrict);
            this.Controls.Add(this.lblLandDistrict);
            this.Controls.Add(this.tbGM);
            this.Controls.Add(this.lblGM);
            this.Controls.Add(this.cmbCounty);
            this.Controls.Add(this.lblCounty);
            this.Controls.Add(this.cmbDistrict);
            this.Controls.Add(this.lblDistrict);
            this.Controls.Add(this.tbDesc);
            this.Controls.Add(this.lblDesc);
            this.Controls.Add(this.tbRoad);
            this.Controls.Add(this.lblRoad);
            this.Controls.Add(this.tbOwner);
            this.Controls.Add(this.lblOwner);
            this.Controls.Add(this.tbParcel);
            this.Controls.Add(this.lblParcel);
            this.Controls.Add(this.tbPI);
            this.Controls.Add(this.lblPI);
            this.Controls.Add(this.tbProject);
            this.Controls.Add(this.lblProject);
            this.Controls.Add(this.cmbHistory);
            this.Controls.Add(this.lblHistory);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FrmDeedWriterMain";
            this.Text = "Deed Writer";
            this.gbClauses.ResumeLayout(false);
            this.gbClauses.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
