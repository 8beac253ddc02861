/*
 * Shows and edits the paths of eight external tools: scan controller, FFMPEG, VirtualDub, sound
 * editor, media player, image viewer, text editor and PNG optimizer. On open, each text box takes
 * the project file's path when that is non-blank, otherwise the ProjectParameters value. The Find
 * buttons browse for a file and write the chosen path at once to ProjectParameters and the
 * matching box. Enter copies all boxes into ProjectParameters and saves the INI file, or saves the
 * project file when no INI path is known. Return does the ProjectParameters and INI step only when
 * a project id exists, always updates and saves the project file, then disposes the form. All
 * captions and status messages come from the MSG tables.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace CineToVidPro
{
    /// <summary>
    /// Summary description for DefCmdFiles.
    /// </summary>
    public class DefCmdFiles : System.Windows.Forms.Form
    {
        /// <summary>
        /// Parent form, read only in the Load handler to place this dialog next to it.
        /// </summary>
        private CineToVidPro theParent;
        private System.Drawing.Point parentPos;
        /// <summary>
        /// A new dialog is made for each Find click, so every browse starts again at C:\.
        /// </summary>
        private OpenFileDialog theFindFileDialog;
        /// <summary>
        /// Result of the most recent FindFile call: false when the user cancelled, true otherwise.
        /// </summary>
        private bool retCode;
        /// <summary>
        /// Language code taken from CineToVidPro at construction and passed to initFields.
        /// </summary>
        private string language;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblScanCtl;
        private System.Windows.Forms.TextBox txtMessages;
        private System.Windows.Forms.Label lblMediaPlayer;
        private System.Windows.Forms.Label lblTextEditor;
        private System.Windows.Forms.Label lblImageViewer;
        private System.Windows.Forms.Button btnFindScan;
        private System.Windows.Forms.Button btnFindMedPl;
        private System.Windows.Forms.Button btnFindEditor;
        private System.Windows.Forms.Button btnFindViewer;
        private System.Windows.Forms.TextBox txtScanControl;
        private System.Windows.Forms.TextBox txtMediaPlayer;
        private System.Windows.Forms.TextBox txtEditor;
        private System.Windows.Forms.TextBox txtImageViewer;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnEnter;
        private System.Windows.Forms.Button btnReturn;
        private System.Windows.Forms.Label lblHeader1;
        private System.Windows.Forms.Label lblHeader2;
        private OpenFileDialog openFileDialogPF;
        private System.Windows.Forms.Label lblMovieGenFFMPEG;
        private System.Windows.Forms.TextBox txtFFMPEG;
        private System.Windows.Forms.Button btnFindFFMPEG;
        private System.Windows.Forms.Label lblSoundEditor;
        private System.Windows.Forms.TextBox txtAudacity;
        private System.Windows.Forms.Button btnFindAudacity;
        private System.Windows.Forms.Button btnSavePF;
        private System.Windows.Forms.Label lblPNGOpti;
        private System.Windows.Forms.TextBox txtPNGOpti;
        private System.Windows.Forms.Button btnPNGOpti;
        private System.Windows.Forms.Button btnFindVDUB;
        private System.Windows.Forms.TextBox txtVDUB;
        private System.Windows.Forms.Label lblVirtualDub;

        /// <summary>
        /// Builds the controls, applies the localized captions, then fills each path box. Enter and
        /// Save to Prj.File start both disabled and hidden.
        /// </summary>
        public DefCmdFiles(CineToVidPro aParent)
        {
           
            InitializeComponent();

            theParent = aParent;
            language = CineToVidPro.LanguageCode;

            initFields(language);

            btnEnter.Enabled = false;
            btnEnter.Hide();

            btnSavePF.Enabled = false;
            btnSavePF.Hide();

            // A non-blank project id enables Enter, but the button stays hidden because Show is
            // not called here.
            if(ProjectParameters.GetProjectId().Trim().Length > 0)
            {
                btnEnter.Enabled = true;
            }

            // For each tool, a project-file path that is non-blank after trimming wins over
            // ProjectParameters. Example: a project-file scan path of "  " trims to length 0, so
            // GetScanController() fills the box instead.
            if(ProjectFile.GetScanCtlPath().Trim().Length < 1)
            {
                txtScanControl.Text = ProjectParameters.GetScanController();
            }
            else
            {
                txtScanControl.Text = ProjectFile.GetScanCtlPath();
            }

            if(ProjectFile.GetVideoGenPath_F().Trim().Length < 1)
            {
                txtFFMPEG.Text = ProjectParameters.GetMovieGenFFMPEG();
            }
            else
            {
                txtFFMPEG.Text = ProjectFile.GetVideoGenPath_F();
            }

            if (ProjectFile.GetVideoGenPath_V().Trim().Length < 1)
            {
                txtVDUB.Text = ProjectParameters.GetMovieGenVirtDub(); 
            }
            else
            {
                txtVDUB.Text = ProjectFile.GetVideoGenPath_V();
            }

            if(ProjectFile.GetMediaPlayerPath().Trim().Length < 1)
            {
                txtMediaPlayer.Text = ProjectParameters.GetMediaPlayer();
            }
            else
            {
                txtMediaPlayer.Text = ProjectFile.GetMediaPlayerPath();
            }

            if(ProjectFile.GetImageViewerPath().Trim().Length < 1)
            {
                txtImageViewer.Text = ProjectParameters.GetImgViewer();
            }
            else
            {
                txtImageViewer.Text = ProjectFile.GetImageViewerPath();
            }

            if(ProjectFile.GetTextEditorPath().Trim().Length < 1)
            { 
                txtEditor.Text = ProjectParameters.GetTextEditor(); 
            }
            else
            {
                txtEditor.Text = ProjectFile.GetTextEditorPath();
            }

            if (ProjectFile.GetSoundEditPath().Trim().Length < 1)
            {
                txtAudacity.Text = ProjectParameters.GetSoundEditor(); 
            }
            else
            {
                txtAudacity.Text = ProjectFile.GetSoundEditPath();
            }

            if (ProjectFile.GetPNGOptimizerPath().Trim().Length < 1)
            {
                txtPNGOpti.Text = ProjectParameters.GetPNGOptimizer();
            }
            else
            {
                txtPNGOpti.Text = ProjectFile.GetPNGOptimizerPath();
            }

            txtMessages.Text = MSG.M[161];
        }

        /// <summary>
        /// Places the dialog 100 pixels right of and below the parent's top-left corner, then gives
        /// Enter the focus. For example, a parent at (40, 60) puts the dialog at (140, 160).
        /// </summary>
        private void DefCmdFiles_Load(object sender, System.EventArgs e)
        {  
            parentPos = theParent.Location;
            Location = new System.Drawing.Point(parentPos.X + 100, parentPos.Y + 100);
            btnEnter.Select();          
        }

        /// <summary>
        /// Overwrites the designer captions with MSG texts chosen by fixed index. The indexes do
        /// not follow the layout order: the sound editor uses 166, the text editor 167 and the
        /// image viewer 168.
        /// </summary>
        public void initFields(string lang)
        {
            this.Text               = MSG.C[26];

            lblHeader1.Text         = MSG.L[160];
            lblHeader2.Text         = MSG.L[161];
            lblScanCtl.Text         = MSG.L[162];
            lblMovieGenFFMPEG.Text  = MSG.L[163];
            lblVirtualDub.Text      = MSG.L[164];
            lblMediaPlayer.Text     = MSG.L[165];
            lblImageViewer.Text     = MSG.L[168];
            lblTextEditor.Text      = MSG.L[167];
            lblSoundEditor.Text     = MSG.L[166];
            lblPNGOpti.Text         = MSG.L[169];
            btnClear.Text           = MSG.L[170];
            btnEnter.Text           = MSG.L[171];
            btnReturn.Text          = MSG.L[172];
            btnFindScan.Text        = MSG.L[173];
            btnFindFFMPEG.Text      = MSG.L[174];
            btnFindVDUB.Text        = MSG.L[175];
            btnFindAudacity.Text    = MSG.L[176];
            btnFindMedPl.Text       = MSG.L[177];
            btnFindEditor.Text      = MSG.L[178];
            btnFindViewer.Text      = MSG.L[179];
            btnPNGOpti.Text         = MSG.L[180];
            
            this.BringToFront();
        }

        /// <summary>
        /// Each Find handler passes a two-letter code to FindFile, which maps it to one
        /// ProjectParameters setter and one text box.
        /// </summary>
        private void btnFindScan_Click(object sender, System.EventArgs e)
        {
            retCode = FindFile("SC");
        }

        private void btnFindPclIni_Click(object sender, System.EventArgs e)
        {
            retCode = FindFile("PC");
        }

        private void btnFindMedPl_Click(object sender, System.EventArgs e)
        {
            retCode = FindFile("MP");
        }

        private void btnFindEditor_Click(object sender, System.EventArgs e)
        {
            retCode = FindFile("TE");
        }

        private void btnFindAudacity_Click(object sender, System.EventArgs e)
        {
            retCode = FindFile("SE");
        }

        private void btnFindViewer_Click(object sender, System.EventArgs e)
        {
            retCode = FindFile("IV");
        }

        private void btnFindFFMPEG_Click(object sender, System.EventArgs e)
        {
            retCode = FindFile("FF");
        }

        private void btnFindVDUB_Click(object sender, System.EventArgs e)
        {
            retCode = FindFile("VD");
        }

        private void btnPNGOpti_Click(object sender, System.EventArgs e)
        {
            retCode = FindFile("PO");
        }

        /// <summary>
        /// Blanks only the eight text boxes. ProjectParameters and the project file keep their
        /// values until Enter, Save or Return writes the blank boxes back.
        /// </summary>
        private void btnClear_Click(object sender, System.EventArgs e)
        {
            txtScanControl.Text = "";
            txtFFMPEG.Text = "";
            txtVDUB.Text = "";
            txtAudacity.Text = "";
            txtMediaPlayer.Text = "";
            txtImageViewer.Text = "";
            txtEditor.Text = "";
            txtPNGOpti.Text = "";
            txtMessages.Text = MSG.M[163];
        }

        /// <summary>
        /// Commits the boxes to ProjectParameters and writes the INI file. With no INI path it
        /// falls back to the project-file save, whose own status message at once replaces M[164].
        /// </summary>
        private void btnEnter_Click(object sender, System.EventArgs e)
        {           
            if(ProjectParameters.GetINIFilePath().Trim().Length < 1)
            {
               txtMessages.Text = MSG.M[164];
               btnSavePF_Click(this, null);
               return;
            }

            // Trimmed box values are stored, so an empty box stores an empty string.
            ProjectParameters.SetScanController(txtScanControl.Text.Trim());
            ProjectParameters.SetMovieGenFFMPEG(txtFFMPEG.Text.Trim());
            ProjectParameters.SetMovieGenVirtDub(txtVDUB.Text.Trim());
            ProjectParameters.SetImgViewer(txtImageViewer.Text.Trim());
            ProjectParameters.SetMediaPlayer(txtMediaPlayer.Text.Trim());
            ProjectParameters.SetSoundEditor(txtAudacity.Text.Trim());
            ProjectParameters.SetTextEditor(txtEditor.Text.Trim());
            ProjectParameters.SetPNGOptimizer(txtPNGOpti.Text.Trim());

            // Runs only after all eight setters, so the INI file receives the full current set of
            // box values.
            INIFile.SaveINIFile(ProjectParameters.GetINIFilePath());
            txtMessages.Text = MSG.M[165];
        }

        /// <summary>
        /// Writes all eight boxes and the info line M[44] into the in-memory project file, then
        /// saves it to its current path with its current line count. The button starts hidden;
        /// Enter's fallback calls this handler directly, passing a null event argument.
        /// </summary>
        private void btnSavePF_Click(object sender, System.EventArgs e)
        {
            string tmpInfo = MSG.M[44];

            ProjectFile.SetScanCtlLine(txtScanControl.Text.Trim());
            ProjectFile.SetMovieGenLine_F(txtFFMPEG.Text.Trim());
            ProjectFile.SetMovieGenLine_V(txtVDUB.Text.Trim());
            ProjectFile.SetImageViewerLine(txtImageViewer.Text.Trim());
            ProjectFile.SetMediaPlayerLine(txtMediaPlayer.Text.Trim());
            ProjectFile.SetSoundEditLine(txtAudacity.Text.Trim());
            ProjectFile.SetTextEditorLine(txtEditor.Text.Trim());
            ProjectFile.SetPNGOptimizerLine(txtPNGOpti.Text.Trim());

            ProjectFile.SetInfoLine(tmpInfo);

            ProjectFile.TheProjectFile.SaveProjectFile(ProjectFile.TheProjectFilePath, ProjectFile.TheProjectLineCount);
            txtMessages.Text = MSG.M[166];

        }

         /// <summary>
         /// Saves the values and closes the dialog. The ProjectParameters and INI step needs a
         /// project id; the project-file step always runs.
         /// </summary>
         private void btnReturn_Click(object sender, System.EventArgs e)
        {
            if(ProjectParameters.GetProjectId().Trim().Length > 0)
            {
               
                ProjectParameters.SetScanController(txtScanControl.Text.Trim());
                ProjectParameters.SetMovieGenFFMPEG(txtFFMPEG.Text.Trim());
                ProjectParameters.SetMovieGenVirtDub(txtVDUB.Text.Trim());
                ProjectParameters.SetImgViewer(txtImageViewer.Text.Trim());
                ProjectParameters.SetMediaPlayer(txtMediaPlayer.Text.Trim());
                ProjectParameters.SetSoundEditor(txtAudacity.Text.Trim());
                ProjectParameters.SetTextEditor(txtEditor.Text.Trim());
                ProjectParameters.SetPNGOptimizer(txtPNGOpti.Text.Trim());

                // Here the INI path needs at least two characters after trimming, while Enter only
                // rejects an empty one.
                if(ProjectParameters.GetINIFilePath().Trim().Length > 1)
                {
                   INIFile.SaveINIFile(ProjectParameters.GetINIFilePath());
                }
            }
           
            //
            // always follow through and save to ProjectFile
            //
            string tmpInfo = MSG.M[44];

            ProjectFile.SetScanCtlLine(txtScanControl.Text.Trim());
            ProjectFile.SetMovieGenLine_F(txtFFMPEG.Text.Trim());
            ProjectFile.SetMovieGenLine_V(txtVDUB.Text.Trim());
            ProjectFile.SetImageViewerLine(txtImageViewer.Text.Trim());
            ProjectFile.SetMediaPlayerLine(txtMediaPlayer.Text.Trim());
            ProjectFile.SetSoundEditLine(txtAudacity.Text.Trim());
            ProjectFile.SetTextEditorLine(txtEditor.Text.Trim());
            ProjectFile.SetPNGOptimizerLine(txtPNGOpti.Text.Trim());

            ProjectFile.SetInfoLine(tmpInfo);

            // Same save as btnSavePF_Click, but without a status message, because the form is
            // disposed right after.
            ProjectFile.TheProjectFile.SaveProjectFile(ProjectFile.TheProjectFilePath, ProjectFile.TheProjectLineCount);

            // Releases the form; nothing reads the text boxes after this point.
            Dispose();

        }

        /// <summary>
        /// Opens a fresh file dialog at C:\ and, unless it is cancelled, stores the trimmed path in
        /// the ProjectParameters field and text box named by aFileType. This takes effect right
        /// away, before any Enter. It returns false on Cancel, with status M[167], and true
        /// otherwise. An unmatched code still returns true but changes nothing.
        /// </summary>
        private bool FindFile(string aFileType)
        {
            string retPath = "";

            txtMessages.Text = " ";

            // Disposes a dialog left over from an earlier call, which happens after a Cancel,
            // before creating a new one.
            if (theFindFileDialog != null)
            {
                theFindFileDialog.Dispose();
                theFindFileDialog = null;
            }

            theFindFileDialog = new System.Windows.Forms.OpenFileDialog();
            theFindFileDialog.InitialDirectory = @"C:\";
           
            // Only Cancel counts as no selection; any other result goes on to read FileName.
            if (theFindFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
            {
                txtMessages.Text = MSG.M[167];
                return false;
            }


            retPath = theFindFileDialog.FileName.Trim();

            // The scan-control test uses Contains and the others use exact equality. With the
            // codes the handlers pass, each call matches exactly one branch.
            if (aFileType.Contains("SC"))
            {
                ProjectParameters.SetScanController(retPath);
                txtScanControl.Text = retPath;
            }

            if (aFileType == "MP")
            {
                ProjectParameters.SetMediaPlayer(retPath);
                txtMediaPlayer.Text = retPath;
            }

            if (aFileType == "IV")
            {
                ProjectParameters.SetImgViewer(retPath);
                txtImageViewer.Text = retPath;
            }

            if (aFileType == "TE")
            {
                ProjectParameters.SetTextEditor(retPath);
                txtEditor.Text = retPath;
            }

            if (aFileType == "SE")
            {
                ProjectParameters.SetSoundEditor(retPath);
                txtAudacity.Text = retPath;
            }

            if (aFileType == "FF")
            {
                ProjectParameters.SetMovieGenFFMPEG(retPath);
                txtFFMPEG.Text = retPath;
            }


            if (aFileType == "VD")
            {
                ProjectParameters.SetMovieGenVirtDub(retPath);
                txtVDUB.Text = retPath;
            }

            if (aFileType == "PO")
            {
                ProjectParameters.SetPNGOptimizer(retPath);
                txtPNGOpti.Text = retPath;
            }

            // Released here on success. On the Cancel path the dialog stays in the field until the
            // check at the start of the next call disposes it.
            theFindFileDialog.Dispose();
            theFindFileDialog = null;

            return true;
        }
        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on explicit disposal, as when Return calls
            // Dispose(). The base class then releases the form itself.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DefCmdFiles));
            this.lblScanCtl = new System.Windows.Forms.Label();
            this.txtMessages = new System.Windows.Forms.TextBox();
            this.lblMediaPlayer = new System.Windows.Forms.Label();
            this.lblTextEditor = new System.Windows.Forms.Label();
            this.lblImageViewer = new System.Windows.Forms.Label();
            this.btnFindScan = new System.Windows.Forms.Button();
            this.btnFindMedPl = new System.Windows.Forms.Button();
            this.btnFindEditor = new System.Windows.Forms.Button();
            this.btnFindViewer = new System.Windows.Forms.Button();
            this.txtScanControl = new System.Windows.Forms.TextBox();
            this.txtMediaPlayer = new System.Windows.Forms.TextBox();
            this.txtEditor = new System.Windows.Forms.TextBox();
            this.txtImageViewer = new System.Windows.Forms.TextBox();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnEnter = new System.Windows.Forms.Button();
            this.btnReturn = new System.Windows.Forms.Button();
            this.lblHeader1 = new System.Windows.Forms.Label();
            this.lblHeader2 = new System.Windows.Forms.Label();
            this.openFileDialogPF = new System.Windows.Forms.OpenFileDialog();
            this.lblMovieGenFFMPEG = new System.Windows.Forms.Label();
            this.txtFFMPEG = new System.Windows.Forms.TextBox();
            this.btnFindFFMPEG = new System.Windows.Forms.Button();
            this.lblSoundEditor = new System.Windows.Forms.Label();
            this.txtAudacity = new System.Windows.Forms.TextBox();
            this.btnFindAudacity = new System.Windows.Forms.Button();
            this.btnSavePF = new System.Windows.Forms.Button();
            this.lblPNGOpti = new System.Windows.Forms.Label();
            this.txtPNGOpti = new System.Windows.Forms.TextBox();
            this.btnPNGOpti = new System.Windows.Forms.Button();
            this.btnFindVDUB = new System.Windows.Forms.Button();
            this.txtVDUB = new System.Windows.Forms.TextBox();
            this.lblVirtualDub = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblScanCtl
            // 
            this.lblScanCtl.AutoSize = true;
            this.lblScanCtl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblScanCtl.ForeColor = System.Drawing.Color.Blue;
            this.lblScanCtl.Location = new System.Drawing.Point(10, 69);
            this.lblScanCtl.Name = "lblScanCtl";
            this.lblScanCtl.Size = new System.Drawing.Size(169, 15);
            this.lblScanCtl.TabIndex = 0;
            this.lblScanCtl.Text = "Scan controlling program";
            // 
            // txtMessages
            // 
            this.txtMessages.BackColor = System.Drawing.Color.White;
            this.txtMessages.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMessages.ForeColor = System.Drawing.Color.Red;
            this.txtMessages.Location = new System.Drawing.Point(0, 1);
            this.txtMessages.Name = "txtMessages";
            this.txtMessages.ReadOnly = true;
            this.txtMessages.Size = new System.Drawing.Size(586, 21);
            this.txtMessages.TabIndex = 1;
            // 
            // lblMediaPlayer
            // 
            this.lblMediaPlayer.AutoSize = true;
            this.lblMediaPlayer.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMediaPlayer.ForeColor = System.Drawing.Color.Blue;
            this.lblMediaPlayer.Location = new System.Drawing.Point(10, 190);
            this.lblMediaPlayer.Name = "lblMediaPlayer";
            this.lblMediaPlayer.Size = new System.Drawing.Size(90, 15);
            this.lblMediaPlayer.TabIndex = 3;
            this.lblMediaPlayer.Text = "Media player";
            // 
            // lblTextEditor
            // 
            this.lblTextEditor.AutoSize = true;
            this.lblTextEditor.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTextEditor.ForeColor = System.Drawing.Color.Blue;
            this.lblTextEditor.Location = new System.Drawing.Point(10, 221);
            this.lblTextEditor.Name = "lblTextEditor";
            this.lblTextEditor.Size = new System.Drawing.Size(149, 15);
            this.lblTextEditor.TabIndex = 4;
            this.lblTextEditor.Text = "Text editor for INI files";
            // 
            // lblImageViewer
            // 
            this.lblImageViewer.AutoSize = true;
            this.lblImageViewer.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblImageViewer.ForeColor = System.Drawing.Color.Blue;
            this.lblImageViewer.Location = new System.Drawing.Point(10, 251);
            this.lblImageViewer.Name = "lblImageViewer";
            this.lblImageViewer.Size = new System.Drawing.Size(92, 15);
            this.lblImageViewer.TabIndex = 5;
            this.lblImageViewer.Text = "Image viewer";
            // 
            // btnFindScan
            // 
            this.btnFindScan.Location = new System.Drawing.Point(489, 66);
            this.btnFindScan.Name = "btnFindScan";
            this.btnFindScan.Size = new System.Drawing.Size(101, 23);
            this.btnFindScan.TabIndex = 6;
            this.btnFindScan.Text = "Find Program";
            this.btnFindScan.UseVisualStyleBackColor = true;
            this.btnFindScan.Click += new System.EventHandler(this.btnFindScan_Click);
            // 
            // btnFindMedPl
            // 
            this.btnFindMedPl.Location = new System.Drawing.Point(489, 186);
            this.btnFindMedPl.Name = "btnFindMedPl";
            this.btnFindMedPl.Size = new System.Drawing.Size(101, 23);
            this.btnFindMedPl.TabIndex = 8;
            this.btnFindMedPl.Text = "Find Player";
            this.btnFindMedPl.UseVisualStyleBackColor = true;
            this.btnFindMedPl.Click += new System.EventHandler(this.btnFindMedPl_Click);
            // 
            // btnFindEditor
            // 
            this.btnFindEditor.Location = new System.Drawing.Point(489, 217);
            this.btnFindEditor.Name = "btnFindEditor";
            this.btnFindEditor.Size = new System.Drawing.Size(101, 23);
            this.btnFindEditor.TabIndex = 9;
            this.btnFindEditor.Text = "Find Editor";
            this.btnFindEditor.UseVisualStyleBackColor = true;
            this.btnFindEditor.Click += new System.EventHandler(this.btnFindEditor_Click);
            // 
            // btnFindViewer
            // 
            this.btnFindViewer.Location = new System.Drawing.Point(489, 248);
            this.btnFindViewer.Name = "btnFindViewer";
            this.btnFindViewer.Size = new System.Drawing.Size(101, 23);
            this.btnFindViewer.TabIndex = 10;
            this.btnFindViewer.Text = "Find Viewer";
            this.btnFindViewer.UseVisualStyleBackColor = true;
            this.btnFindViewer.Click += new System.EventHandler(this.btnFindViewer_Click);
            // 
            // txtScanControl
            // 
            this.txtScanControl.Location = new System.Drawing.Point(198, 68);
            this.txtScanControl.Name = "txtScanControl";
            this.txtScanControl.Size = new System.Drawing.Size(284, 20);
            this.txtScanControl.TabIndex = 11;
            // 
            // txtMediaPlayer
            // 
            this.txtMediaPlayer.Location = new System.Drawing.Point(198, 189);
            this.txtMediaPlayer.Name = "txtMediaPlayer";
            this.txtMediaPlayer.Size = new System.Drawing.Size(284, 20);
            this.txtMediaPlayer.TabIndex = 13;
            // 
            // txtEditor
            // 
            this.txtEditor.Location = new System.Drawing.Point(198, 220);
            this.txtEditor.Name = "txtEditor";
            this.txtEditor.Size = new System.Drawing.Size(284, 20);
            this.txtEditor.TabIndex = 14;
            // 
            // txtImageViewer
            // 
            this.txtImageViewer.Location = new System.Drawing.Point(198, 251);
            this.txtImageViewer.Name = "txtImageViewer";
            this.txtImageViewer.Size = new System.Drawing.Size(284, 20);
            this.txtImageViewer.TabIndex = 15;
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(198, 313);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(86, 23);
            this.btnClear.TabIndex = 16;
            this.btnClear.Text = "C l e a r";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnEnter
            // 
            this.btnEnter.Location = new System.Drawing.Point(297, 313);
            this.btnEnter.Name = "btnEnter";
            this.btnEnter.Size = new System.Drawing.Size(86, 23);
            this.btnEnter.TabIndex = 17;
            this.btnEnter.Text = "E n t e r";
            this.btnEnter.UseVisualStyleBackColor = true;
            this.btnEnter.Click += new System.EventHandler(this.btnEnter_Click);
            // 
            // btnReturn
            // 
            this.btnReturn.Location = new System.Drawing.Point(489, 313);
            this.btnReturn.Name = "btnReturn";
            this.btnReturn.Size = new System.Drawing.Size(101, 23);
            this.btnReturn.TabIndex = 18;
            this.btnReturn.Text = "R e t u r n";
            this.btnReturn.UseVisualStyleBackColor = true;
            this.btnReturn.Click += new System.EventHandler(this.btnReturn_Click);
            // 
            // lblHeader1
            // 
            this.lblHeader1.AutoSize = true;
            this.lblHeader1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeader1.ForeColor = System.Drawing.Color.Blue;
            this.lblHeader1.Location = new System.Drawing.Point(9, 35);
            this.lblHeader1.Name = "lblHeader1";
            this.lblHeader1.Size = new System.Drawing.Size(169, 18);
            this.lblHeader1.TabIndex = 19;
            this.lblHeader1.Text = "Set values for project";
            // 
            // lblHeader2
            // 
            this.lblHeader2.AutoSize = true;
            this.lblHeader2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeader2.ForeColor = System.Drawing.Color.Blue;
            this.lblHeader2.Location = new System.Drawing.Point(184, 37);
            this.lblHeader2.Name = "lblHeader2";
            this.lblHeader2.Size = new System.Drawing.Size(297, 15);
            this.lblHeader2.TabIndex = 20;
            this.lblHeader2.Text = "to apply values press ENTER befor leaving the dialog.";
            // 
            // openFileDialogPF
            // 
            this.openFileDialogPF.FileName = "openFileDialogPF";
            // 
            // lblMovieGenFFMPEG
            // 
            this.lblMovieGenFFMPEG.AutoSize = true;
            this.lblMovieGenFFMPEG.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMovieGenFFMPEG.ForeColor = System.Drawing.Color.Blue;
            this.lblMovieGenFFMPEG.Location = new System.Drawing.Point(10, 100);
            this.lblMovieGenFFMPEG.Name = "lblMovieGenFFMPEG";
            this.lblMovieGenFFMPEG.Size = new System.Drawing.Size(171, 15);
            this.lblMovieGenFFMPEG.TabIndex = 21;
            this.lblMovieGenFFMPEG.Text = "Movie generator FFMPEG";
            // 
            // txtFFMPEG
            // 
            this.txtFFMPEG.Location = new System.Drawing.Point(198, 99);
            this.txtFFMPEG.Name = "txtFFMPEG";
            this.txtFFMPEG.Size = new System.Drawing.Size(284, 20);
            this.txtFFMPEG.TabIndex = 22;
            // 
            // btnFindFFMPEG
            // 
            this.btnFindFFMPEG.Location = new System.Drawing.Point(489, 97);
            this.btnFindFFMPEG.Name = "btnFindFFMPEG";
            this.btnFindFFMPEG.Size = new System.Drawing.Size(101, 23);
            this.btnFindFFMPEG.TabIndex = 23;
            this.btnFindFFMPEG.Text = "Find FFMPEG";
            this.btnFindFFMPEG.UseVisualStyleBackColor = true;
            this.btnFindFFMPEG.Click += new System.EventHandler(this.btnFindFFMPEG_Click);
            // 
            // lblSoundEditor
            // 
            this.lblSoundEditor.AutoSize = true;
            this.lblSoundEditor.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSoundEditor.ForeColor = System.Drawing.Color.Blue;
            this.lblSoundEditor.Location = new System.Drawing.Point(10, 159);
            this.lblSoundEditor.Name = "lblSoundEditor";
            this.lblSoundEditor.Size = new System.Drawing.Size(146, 15);
            this.lblSoundEditor.TabIndex = 24;
            this.lblSoundEditor.Text = "Sound editor Audacity";
            // 
            // txtAudacity
            // 
            this.txtAudacity.Location = new System.Drawing.Point(198, 158);
            this.txtAudacity.Name = "txtAudacity";
            this.txtAudacity.Size = new System.Drawing.Size(284, 20);
            this.txtAudacity.TabIndex = 25;
            // 
            // btnFindAudacity
            // 
            this.btnFindAudacity.Location = new System.Drawing.Point(489, 156);
            this.btnFindAudacity.Name = "btnFindAudacity";
            this.btnFindAudacity.Size = new System.Drawing.Size(101, 23);
            this.btnFindAudacity.TabIndex = 26;
            this.btnFindAudacity.Text = "Find Audacity";
            this.btnFindAudacity.UseVisualStyleBackColor = true;
            this.btnFindAudacity.Click += new System.EventHandler(this.btnFindAudacity_Click);
            // 
            // btnSavePF
            // 
            this.btnSavePF.Location = new System.Drawing.Point(394, 313);
            this.btnSavePF.Name = "btnSavePF";
            this.btnSavePF.Size = new System.Drawing.Size(86, 23);
            this.btnSavePF.TabIndex = 27;
            this.btnSavePF.Text = "Save to Prj.File";
            this.btnSavePF.UseVisualStyleBackColor = true;
            this.btnSavePF.Click += new System.EventHandler(this.btnSavePF_Click);
            // 
            // lblPNGOpti
            // 
            this.lblPNGOpti.AutoSize = true;
            this.lblPNGOpti.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPNGOpti.ForeColor = System.Drawing.Color.Blue;
            this.lblPNGOpti.Location = new System.Drawing.Point(10, 285);
            this.lblPNGOpti.Name = "lblPNGOpti";
            this.lblPNGOpti.Size = new System.Drawing.Size(102, 15);
            this.lblPNGOpti.TabIndex = 28;
            this.lblPNGOpti.Text = "PNG Optimizer";
            // 
            // txtPNGOpti
            // 
            this.txtPNGOpti.Location = new System.Drawing.Point(198, 282);
            this.txtPNGOpti.Name = "txtPNGOpti";
            this.txtPNGOpti.Size = new System.Drawing.Size(284, 20);
            this.txtPNGOpti.TabIndex = 29;
            // 
            // btnPNGOpti
            // 
            this.btnPNGOpti.Location = new System.Drawing.Point(489, 279);
            this.btnPNGOpti.Name = "btnPNGOpti";
            this.btnPNGOpti.Size = new System.Drawing.Size(101, 23);
            this.btnPNGOpti.TabIndex = 30;
            this.btnPNGOpti.Text = "Find PNGOpti";
            this.btnPNGOpti.UseVisualStyleBackColor = true;
            this.btnPNGOpti.Click += new System.EventHandler(this.btnPNGOpti_Click);
            // 
            // btnFindVDUB
            // 
            this.btnFindVDUB.Location = new System.Drawing.Point(490, 126);
            this.btnFindVDUB.Name = "btnFindVDUB";
            this.btnFindVDUB.Size = new System.Drawing.Size(101, 23);
            this.btnFindVDUB.TabIndex = 33;
            this.btnFindVDUB.Text = "Find VirtualDub";
            this.btnFindVDUB.UseVisualStyleBackColor = true;
            this.btnFindVDUB.Click += new System.EventHandler(this.btnFindVDUB_Click);
            // 
            // txtVDUB
            // 
            this.txtVDUB.Location = new System.Drawing.Point(199, 128);
            this.txtVDUB.Name = "txtVDUB";
            this.txtVDUB.Size = new System.Drawing.Size(284, 20);
            this.txtVDUB.TabIndex = 32;
            // 
            // lblVirtualDub
            // 
            this.lblVirtualDub.AutoSize = true;
            this.lblVirtualDub.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVirtualDub.ForeColor = System.Drawing.Color.Blue;
            this.lblVirtualDub.Location = new System.Drawing.Point(11, 129);
            this.lblVirtualDub.Name = "lblVirtualDub";
            this.lblVirtualDub.Size = new System.Drawing.Size(182, 15);
            this.lblVirtualDub.TabIndex = 31;
            this.lblVirtualDub.Text = "Movie generator VirtualDub";
            // 
            // DefCmdFiles
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(601, 353);
            this.Controls.Add(this.btnFindVDUB);
            this.Controls.Add(this.txtVDUB);
            this.Controls.Add(this.lblVirtualDub);
            this.Controls.Add(this.btnPNGOpti);
            this.Controls.Add(this.txtPNGOpti);
            this.Controls.Add(this.lblPNGOpti);
            this.Controls.Add(this.btnSavePF);
            this.Controls.Add(this.btnFindAudacity);
            this.Controls.Add(this.txtAudacity);
            this.Controls.Add(this.lblSoundEditor);
            this.Controls.Add(this.btnFindFFMPEG);
            this.Controls.Add(this.txtFFMPEG);
            this.Controls.Add(this.lblMovieGenFFMPEG);
            this.Controls.Add(this.lblHeader2);
            this.Controls.Add(this.lblHeader1);
            this.Controls.Add(this.btnReturn);
            this.Controls.Add(this.btnEnter);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.txtImageViewer);
            this.Controls.Add(this.txtEditor);
            this.Controls.Add(this.txtMediaPlayer);
            this.Controls.Add(this.txtScanControl);
            this.Controls.Add(this.btnFindViewer);
            this.Controls.Add(this.btnFindEditor);
            this.Controls.Add(this.btnFindMedPl);
            this.Controls.Add(this.btnFindScan);
            this.Controls.Add(this.lblImageViewer);
            this.Controls.Add(this.lblTextEditor);
            this.Controls.Add(this.lblMediaPlayer);
            this.Controls.Add(this.txtMessages);
            this.Controls.Add(this.lblScanCtl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DefCmdFiles";
            this.Text = "Define Commands and Files";
            this.Load += new System.EventHandler(this.DefCmdFiles_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
