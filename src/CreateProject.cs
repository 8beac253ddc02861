/*
 * Shows a fixed-size dialog that collects a project ID, a description, a base directory and a
 * template project, then registers the new project. The constructor fills the template combo box
 * from the ProjectFile. Choosing a template loads that template's INI settings and copies its base
 * path, and the folder browser can also set the path. On OK the inputs are checked; if all pass,
 * the project is added to the ProjectFile, INIFile sets up its settings, and the form closes with
 * DialogResult.OK. The results stay in public static fields after the form is disposed, and Cancel
 * clears all of them except basePath.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CineToVidPro
{
	/// <summary>
	/// Description of CreateProject.
	/// </summary>
	public class CreateProject : System.Windows.Forms.Form
	{
		// Parameters plus defs
		public static string newProjID = "";
		public static string newProjDescr = "";
		public static string selTemplProj = "";
		public static string selTemplPath = "";
		/// <summary>
		/// Static and never reset by the constructor or Cancel, so a path left from an earlier use
		/// of this dialog still passes the base-directory check in btnReturn_Click.
		/// </summary>
		public static string basePath = "";
		/// <summary>
		/// Holds fillList's return value; displaySelected reads a template only when this is above
		/// zero.
		/// </summary>
		public static int nrProjects = 0;
        /// <summary>
        /// Helper-program settings read from the chosen template's INI file in displaySelected.
        /// </summary>
        private string scanContPgm = "";
        private string movieGenPgm = "";
        private string audioEditor = "";
        private string mediaPlrPgm = "";
        private string imgViewrPgm = "";
        private string textEdtrPgm = "";
        private string textPNGOpt = "";

        private CineToVidPro theParent;
        private System.Drawing.Point parentPos;
        private string language;
		private ProjectFile theProjectFile;
		/// <summary>
		/// Used both as the combo box index and as the index passed to ProjectFile.
		/// </summary>
		private int selectedIndex;
		
		public CreateProject(CineToVidPro aParent, ProjectFile aProjectFile)
		{
			InitializeComponent();

			theParent = aParent;
			language = CineToVidPro.LanguageCode;
			InitFields(language);
			theProjectFile = aProjectFile;
			// fillList reads theProjectFile, so the assignment above must come first.
			nrProjects = fillList();
		}

        private void InitFields(string lang) 
        {
        	// select the messages for the user
            this.Text = MSG.C[25];		        // Create Project
        	lblProjId.Text = MSG.L[150];        // Project short name (max 4 char)
        	lblProjDesc.Text = MSG.L[151];      // Project description (short sentence)
            lblBasePath.Text = MSG.L[152];      // Base directory
            lblTemplProj.Text = MSG.L[153];     // Template project to start with
        	btnBaseDir.Text = MSG.L[154];
        	btnCancel.Text = MSG.L[155];        // Cancel program
        	btnReturn.Text = MSG.L[156];        // Return to Main program
        }
		
		void CreateProject_Load(object sender, System.EventArgs e)
		{
			parentPos = theParent.Location;
			// Places the dialog 100 pixels right of and below the parent's top-left corner.
			Location = new System.Drawing.Point(parentPos.X + 100, parentPos.Y + 100);
			txtNewProjId.Select();
		}
		
		void btnCancel_Click(object sender, System.EventArgs e)
		{
			newProjID = "";
			newProjDescr = "";
			selTemplProj = "";
            selTemplPath = "";
            this.DialogResult = DialogResult.Cancel;
			Dispose();
		}
		
		void btnReturn_Click(object sender, System.EventArgs e)
		{
			bool inputError = false;
			
			// After trimming, an ID shorter than four characters is an error and the box is
			// cleared. A longer ID only gives a warning and is cut, so "abcdef" becomes "ABCD"
			// after the upper-casing below.
			newProjID = txtNewProjId.Text.Trim();
			if (newProjID.Length < 4) {
				txtMessages.Text = MSG.M[150];		// Project ID must be four characters
				txtNewProjId.Text = "";
				inputError = true;
			}
			
			if (newProjID.Length > 4) {
				txtMessages.Text = MSG.M[151];		// Only the first four characters will be used
				newProjID = newProjID.Substring(0, 4);
				txtNewProjId.Text = newProjID;
			}
			newProjID = newProjID.ToUpper();
			
			newProjDescr = txtNewProjDescr.Text.Trim();
			// Each failing check overwrites txtMessages, so only the last problem found is shown,
			// though every failure still blocks creation through inputError.
			if (newProjDescr.Length < 1) {
				txtMessages.Text = MSG.M[152];		// Enter a brief description !
				inputError = true;
			}
			
			// Like the ID, an over-long description is cut to 40 characters with a warning rather
			// than being rejected.
			if (newProjDescr.Length > 40) {
				txtMessages.Text = MSG.M[153];
				newProjDescr = newProjDescr.Substring(0, 40);
				txtNewProjDescr.Text = newProjDescr;
			}
			
			if (basePath.Length < 1) {
				txtMessages.Text = MSG.M[154];		// Base directory not selected
				inputError = true;
			}
			
			// The project is first added to the ProjectFile, then INIFile sets up its settings for
			// the new ID and base path, and then the auxiliary programs are set.
			if (!inputError) {
				theProjectFile.AddNewProject(newProjID, newProjDescr, basePath);
				INIFile.InitProject(newProjID, basePath);
				INIFile.SetAuxPrograms();
				this.DialogResult = DialogResult.OK;
				Dispose();
			}
		}
		
		void cBxProjectIDs_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			displaySelected();
		}
		
		void cBxProjectIDs_Click(object sender, System.EventArgs e)
		{
			displaySelected();
		}
		
		private void displaySelected()
		{
			if (nrProjects > 0) {
				selectedIndex = cBxProjectIDs.SelectedIndex;
				selTemplProj = theProjectFile.GetProjectId(selectedIndex);
				selTemplPath = theProjectFile.GetBasePath(selectedIndex);
		        // Only an ID longer than one character is loaded; the base path below is still
		        // copied either way.
		        if (selTemplProj.Length > 1) {						// only load if project exists (for older versions!)
		        	// The INI location is the template's base path, a backslash, and the template
		        	// ID.
		        	INIFile.LoadINIFile(selTemplPath + ProjectParameters.BackSlash + selTemplProj, selTemplPath);
		            scanContPgm = ProjectParameters.GetScanController();
		            movieGenPgm = ProjectParameters.GetMovieGenFFMPEG();
		            audioEditor = ProjectParameters.GetSoundEditor();
		            mediaPlrPgm = ProjectParameters.GetMediaPlayer();
		            imgViewrPgm = ProjectParameters.GetImgViewer();
		            textEdtrPgm = ProjectParameters.GetTextEditor();
		            textPNGOpt = ProjectParameters.GetPNGOptimizer();
		        }
				// Picking a template replaces any folder chosen earlier through btnBaseDir_Click.
				basePath = selTemplPath;
				if (language == "EN") {
					// The confirmation message is only shown when the language code is "EN".
					txtMessages.Text = MSG.M[155] + selTemplProj + MSG.M[156];
				}
			} else {
				basePath = "";
			}
			// ProjectParameters and the text box are kept in step with basePath, including the
			// empty value used when no projects exist.
			ProjectParameters.SetBasePath(basePath);
			txtBaseFolder.Text = basePath;
			return;
		}
		
		private int fillList()
		{
			int projectCount = 0;
			projectCount = theProjectFile.GetProjectNumber();
			if (projectCount < 1) {
				txtMessages.Text = MSG.M[157];			// Cannot start a new project, please install template project !
			} else {
				for (int i = 0; i < projectCount; i++) {
					// Null IDs are skipped in the list, but the returned count still includes
					// them.
					if (theProjectFile.GetProjectId(i) != null)
						cBxProjectIDs.Items.Add(theProjectFile.GetProjectId(i));
				}
				cBxProjectIDs.Text = theProjectFile.GetProjectId(0);
			}
			return projectCount;
		}
		
		void btnBaseDir_Click(object sender, System.EventArgs e)
		{
			string baseDirStr = null;
			
			txtMessages.Text = " ";
			FolderBrowserDialog FolderBrowserDialog1 = new FolderBrowserDialog();
			FolderBrowserDialog1.ShowDialog();
			// An empty path leaves basePath and the text box unchanged, and shows a message
			// instead.
			if (FolderBrowserDialog1.SelectedPath == null || FolderBrowserDialog1.SelectedPath.Length == 0) {
				FolderBrowserDialog1.Dispose();
				txtMessages.Text = MSG.M[158];
				return;
			} else
				baseDirStr = FolderBrowserDialog1.SelectedPath.Trim();
			FolderBrowserDialog1.Dispose();
			txtMessages.Text = MSG.M[159] + baseDirStr + MSG.M[160];
			txtBaseFolder.Text = baseDirStr;
			ProjectParameters.SetBasePath(baseDirStr);
			basePath = baseDirStr;
		}
		
		protected override void Dispose(bool disposing)
		{
			// Disposes the designer container before the base form.
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
			
		#region Designer
		
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TextBox txtMessages;
		private System.Windows.Forms.Label lblProjId;
		private System.Windows.Forms.TextBox txtNewProjId;
		private System.Windows.Forms.Label lblProjDesc;
		private System.Windows.Forms.TextBox txtNewProjDescr;
		private System.Windows.Forms.Label lblTemplProj;
		private System.Windows.Forms.ComboBox cBxProjectIDs;
		private System.Windows.Forms.Button btnReturn;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Label lblBasePath;
		private System.Windows.Forms.TextBox txtBaseFolder;
		private System.Windows.Forms.Button btnBaseDir;

		/// <summary>
		/// Builds the controls and their layout, and connects the click, selection and load
		/// handlers used above.
		/// </summary>
		private void InitializeComponent()
		{
		    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreateProject));
		    this.txtMessages = new System.Windows.Forms.TextBox();
		    this.lblProjId = new System.Windows.Forms.Label();
		    this.txtNewProjId = new System.Windows.Forms.TextBox();
		    this.lblProjDesc = new System.Windows.Forms.Label();
		    this.txtNewProjDescr = new System.Windows.Forms.TextBox();
		    this.lblTemplProj = new System.Windows.Forms.Label();
		    this.cBxProjectIDs = new System.Windows.Forms.ComboBox();
		    this.btnReturn = new System.Windows.Forms.Button();
		    this.btnCancel = new System.Windows.Forms.Button();
		    this.lblBasePath = new System.Windows.Forms.Label();
		    this.txtBaseFolder = new System.Windows.Forms.TextBox();
		    this.btnBaseDir = new System.Windows.Forms.Button();
		    this.SuspendLayout();
		    // 
		    // txtMessages
		    // 
		    this.txtMessages.BackColor = System.Drawing.Color.White;
		    this.txtMessages.ForeColor = System.Drawing.Color.Red;
		    this.txtMessages.Location = new System.Drawing.Point(12, 12);
		    this.txtMessages.Name = "txtMessages";
		    this.txtMessages.ReadOnly = true;
		    this.txtMessages.Size = new System.Drawing.Size(425, 20);
		    this.txtMessages.TabIndex = 0;
		    // 
		    // lblProjId
		    // 
		    this.lblProjId.AutoSize = true;
		    this.lblProjId.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		    this.lblProjId.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
		    this.lblProjId.Location = new System.Drawing.Point(12, 52);
		    this.lblProjId.Name = "lblProjId";
		    this.lblProjId.Size = new System.Drawing.Size(171, 15);
		    this.lblProjId.TabIndex = 1;
		    this.lblProjId.Text = "Project ID ( 4 characters )";
		    // 
		    // txtNewProjId
		    // 
		    this.txtNewProjId.Location = new System.Drawing.Point(337, 51);
		    this.txtNewProjId.Name = "txtNewProjId";
		    this.txtNewProjId.Size = new System.Drawing.Size(100, 20);
		    this.txtNewProjId.TabIndex = 2;
		    // 
		    // lblProjDesc
		    // 
		    this.lblProjDesc.AutoSize = true;
		    this.lblProjDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		    this.lblProjDesc.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
		    this.lblProjDesc.Location = new System.Drawing.Point(12, 79);
		    this.lblProjDesc.Name = "lblProjDesc";
		    this.lblProjDesc.Size = new System.Drawing.Size(191, 15);
		    this.lblProjDesc.TabIndex = 3;
		    this.lblProjDesc.Text = "Project Description (40 char)";
		    // 
		    // txtNewProjDescr
		    // 
		    this.txtNewProjDescr.Location = new System.Drawing.Point(209, 78);
		    this.txtNewProjDescr.Name = "txtNewProjDescr";
		    this.txtNewProjDescr.Size = new System.Drawing.Size(228, 20);
		    this.txtNewProjDescr.TabIndex = 4;
		    // 
		    // lblTemplProj
		    // 
		    this.lblTemplProj.AutoSize = true;
		    this.lblTemplProj.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		    this.lblTemplProj.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
		    this.lblTemplProj.Location = new System.Drawing.Point(12, 138);
		    this.lblTemplProj.Name = "lblTemplProj";
		    this.lblTemplProj.Size = new System.Drawing.Size(116, 15);
		    this.lblTemplProj.TabIndex = 5;
		    this.lblTemplProj.Text = "Template Project";
		    // 
		    // cBxProjectIDs
		    // 
		    this.cBxProjectIDs.FormattingEnabled = true;
		    this.cBxProjectIDs.Location = new System.Drawing.Point(337, 137);
		    this.cBxProjectIDs.Name = "cBxProjectIDs";
		    this.cBxProjectIDs.Size = new System.Drawing.Size(100, 21);
		    this.cBxProjectIDs.TabIndex = 6;
		    this.cBxProjectIDs.SelectedIndexChanged += new System.EventHandler(this.cBxProjectIDs_SelectedIndexChanged);
		    this.cBxProjectIDs.Click += new System.EventHandler(this.cBxProjectIDs_Click);
		    // 
		    // btnReturn
		    // 
		    this.btnReturn.Location = new System.Drawing.Point(337, 168);
		    this.btnReturn.Name = "btnReturn";
		    this.btnReturn.Size = new System.Drawing.Size(100, 23);
		    this.btnReturn.TabIndex = 7;
		    this.btnReturn.Text = "R e t u r n ( OK )";
		    this.btnReturn.UseVisualStyleBackColor = true;
		    this.btnReturn.Click += new System.EventHandler(this.btnReturn_Click);
		    // 
		    // btnCancel
		    // 
		    this.btnCancel.Location = new System.Drawing.Point(209, 168);
		    this.btnCancel.Name = "btnCancel";
		    this.btnCancel.Size = new System.Drawing.Size(100, 23);
		    this.btnCancel.TabIndex = 8;
		    this.btnCancel.Text = "C a n c e l  (Quit)";
		    this.btnCancel.UseVisualStyleBackColor = true;
		    this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
		    // 
		    // lblBasePath
		    // 
		    this.lblBasePath.AutoSize = true;
		    this.lblBasePath.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		    this.lblBasePath.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
		    this.lblBasePath.Location = new System.Drawing.Point(12, 109);
		    this.lblBasePath.Name = "lblBasePath";
		    this.lblBasePath.Size = new System.Drawing.Size(197, 15);
		    this.lblBasePath.TabIndex = 9;
		    this.lblBasePath.Text = "Base Directory for all Projects";
		    // 
		    // txtBaseFolder
		    // 
		    this.txtBaseFolder.Location = new System.Drawing.Point(209, 108);
		    this.txtBaseFolder.Name = "txtBaseFolder";
		    this.txtBaseFolder.Size = new System.Drawing.Size(228, 20);
		    this.txtBaseFolder.TabIndex = 10;
		    // 
		    // btnBaseDir
		    // 
		    this.btnBaseDir.Location = new System.Drawing.Point(15, 168);
		    this.btnBaseDir.Name = "btnBaseDir";
		    this.btnBaseDir.Size = new System.Drawing.Size(113, 23);
		    this.btnBaseDir.TabIndex = 11;
		    this.btnBaseDir.Text = "Find Base Dir";
		    this.btnBaseDir.UseVisualStyleBackColor = true;
		    this.btnBaseDir.Click += new System.EventHandler(this.btnBaseDir_Click);
		    // 
		    // CreateProject
		    // 
		    this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		    this.ClientSize = new System.Drawing.Size(449, 203);
		    this.Controls.Add(this.btnBaseDir);
		    this.Controls.Add(this.txtBaseFolder);
		    this.Controls.Add(this.lblBasePath);
		    this.Controls.Add(this.btnCancel);
		    this.Controls.Add(this.btnReturn);
		    this.Controls.Add(this.cBxProjectIDs);
		    this.Controls.Add(this.lblTemplProj);
		    this.Controls.Add(this.txtNewProjDescr);
		    this.Controls.Add(this.lblProjDesc);
		    this.Controls.Add(this.txtNewProjId);
		    this.Controls.Add(this.lblProjId);
		    this.Controls.Add(this.txtMessages);
		    this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		    this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
		    this.Name = "CreateProject";
		    this.Text = "CreateProject";
		    this.Load += new System.EventHandler(this.CreateProject_Load);
		    this.ResumeLayout(false);
		    this.PerformLayout();
		}
		#endregion
	}
}
