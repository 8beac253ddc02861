/*
 * Declares the main window's shared state and runs its start-up and language switching. The
 * constructor sets the static thisInstance and loads the message tables for LanguageCode. Load
 * then applies the texts, sets the folders and checks the screen size. It also loads the shared
 * bitmaps, opens or creates the project list and either restores the last project or disables the
 * project commands. SwitchLanguage copies texts from the MSG tables into the message fields and
 * the control captions, keeping a control's existing caption when the text for its slot is empty.
 * Most fields are static, so other code reaches this state through the class or through
 * thisInstance.
 */
using System;
using System.Drawing;

using System.Linq;
using System.Xml.Serialization;
using System.Windows.Forms;


using Kaliko.ImageLibrary.FastFilters;


namespace CineToVidPro
{
    public partial class CineToVidPro : System.Windows.Forms.Form
    {
        #region General Variables

        /// <summary>
        /// Set by the constructor to the form being built, so static code can reach the live main
        /// window; it stays null until a form has been constructed.
        /// </summary>
        public static CineToVidPro thisInstance = null;
        /// <summary>
        /// Separator characters shared as statics; FindStartFolder below is built from BackSlash,
        /// giving the two-character root path C: plus a backslash.
        /// </summary>
        public static char NewLine = '\n';
        public static char BackSlash = '\\';

        /// <summary>
        /// Default address for the version check; Load replaces it when the application setting
        /// AvailVersionUrl holds a non-blank value, and otherwise this default stays.
        /// </summary>
        public static string AvailVersionUrl = " http://updates.example/download/Version.txt ";
   
        /// <summary>
        /// Appended to the window title in SwitchLanguage, so the title shows the translated
        /// caption followed by this version text.
        /// </summary>
        public static string ActVersion = "3.2 - 20200401";
                        
        /// <summary>
        /// Both folders are empty until Load fills them. ProjectBaseFolder is set to the
        /// installation folder, so the project list file is looked up next to the program.
        /// </summary>
        public static string InstallationFolder = "";
        public static string ProjectBaseFolder = "";

        public static string FindStartFolder = ("C:" + BackSlash);

        /// <summary>
        /// Static generation and exit flags shared by every instance and thread; _genActive is
        /// public, the other two are private to this class.
        /// </summary>
        public static bool _genActive = false;
        private static bool _genCancelled = false;
        private static bool _exitRequest = false;

        public static bool LoggingActive = false;

        /// <summary>
        /// Passed to MSG.initalizeMessages in the constructor and to SetMessages in SwitchLanguage,
        /// and returned by GetLanguage; changing it has no effect on the texts until one of those
        /// runs again.
        /// </summary>
        public static string LanguageCode = "EN";
        public static string TraceOn = "0";
        /// <summary>
        /// Filled in Load as width, an x, then height, for example 1920x1080, and used in the
        /// screen-size warning.
        /// </summary>
        public static string ScreenSize = "";
        /// <summary>
        /// Empty until Load assigns them from the embedded resources; they are static, so every
        /// user of the class shares the same bitmap objects.
        /// </summary>
        public static Bitmap mergedImg = null;
        public static Bitmap start0Img = null;
        public static Bitmap start1Img = null;
        public static Bitmap endImg = null;
        public static Bitmap emptyImg = null;

        /// <summary>
        /// The list is only part of the warning text; Load's check tests the minimum width and
        /// height alone, so a screen such as 2560x1440, which is absent from this list, gets no
        /// warning.
        /// </summary>
        public static string ValidScreenDim = "1280x768 1280x960 1280x1024 1360x768 1366x768 1600x1200 1920x1080";
        /// <summary>
        /// States the same minimum, 1280 by 768, that Load tests against the primary screen.
        /// </summary>
        public static string MinScreenDim = "min width 1280, min height 768 pixels";

        public static string ALang = "EN";
        public static string ACntr = "CW";
        public static string ADir = "";
              
        
        /// <summary>
        /// Set to true in Load when the primary screen is narrower than 1280 or lower than 768
        /// pixels; nothing in Load resets it to false.
        /// </summary>
        public static bool ScreenSizeWarning = false;
        public static int ErrorCount = 0;
        public static int WarningCount = 0;
        public static int savedLowerBorder = 0;
        
        // -- Film Progress

        // Each extraction thread has its own actual strip (GenerateFrames clears it), so no thread
        // releases a strip that another one is reading.
        [ThreadStatic]
        public static string ActualMovieStripId = "";
        /// <summary>
        /// Unlike ActualMovieStripId above, these strip ids are ordinary statics, shared by every
        /// thread.
        /// </summary>
        public static string StartMovieStripId = "";
        public static string NewStartMovieStripId = "";
        public static string SecondMovieStripId = "";
        public static string EndMovieStripId = "";


        /// <summary>
        /// Load uses _const01 as the movie-generator menu text when the generator type is VDAV and
        /// _const02 for any other type.
        /// </summary>
        private static string _const01 = "";
        private static string _const02 = "";
        private static string _const03 = "";
        private static string _const04 = "";
        private static string _const05 = "";
        private static string _const06 = "";
        private static string _const07 = "";
        private static string _const08 = "";
        private static string _const09 = "";
        private static string _const10 = "";
        private static string _const11 = "";

        /// <summary>
        /// These error texts start empty and are filled by SwitchLanguage from the MSG.E table.
        /// </summary>
        private static string _errorMsg = "";
        private static string _errorMsg00 = "";

        private static string _errorMsg04 = "";

        private static string _errorMsg08 = "";

        private static string _errorMsg12 = "";

        private static string _errorMsg16 = "";
        private static string _errorMsg20 = "";
        /// <summary>
        /// Message texts that start empty. Load shows _msg01 or _msg01a in the message box,
        /// depending on whether a previous project exists, and builds the screen warning from
        /// _msg01b and _msg01c.
        /// </summary>
        private static string _msg00 = "";
        private static string _msg00a = "";
        private static string _msg00b = "";
        private static string _msg00c = "";
        private static string _msg01 = "";
        private static string _msg01a = "";
        private static string _msg01b = "";
        private static string _msg01c = "";
        private static string _msg03b = "";
        private static string _msg04a = "";
        private static string _msg04b = "";
        private static string _msg04c = "";
        private static string _msg04d = "";
        private static string _msg04e = "";
        private static string _msg04f = "";
        private static string _msg05a = "";
        private static string _msg05b = "";
        private static string _msg05c = "";
        private static string _msg05d = "";
        private static string _msg05e = "";
        private static string _msg05f = "";
        private static string _msg06a = "";
        private static string _msg06b = "";
        private static string _msg07 = "";
        private static string _msg07a = "";
        private static string _msg07b = "";
        private static string _msg07c = "";
        private static string _msg07d = "";
        private static string _msg07e = "";
        private static string _msg07f = "";
        private static string _msg07g = "";
        private static string _msg08a = "";
        private static string _msg08b = "";
        private static string _msg08c = "";
        private static string _msg08d = "";
        private static string _msg08e = "";
        private static string _msg08f = "";
        private static string _msg09a = "";
        private static string _msg09b = "";
        private static string _msg10 = "";
        private static string _msg11 = "";
        private static string _msg12 = "";
        private static string _msg13 = "";
        private static string _msg14 = "";
        private static string _msg15 = "";
        private static string _msg16 = "";
        private static string _msg17 = "";
        private static string _msg18 = "";
        private static string _msg19 = "";
        private static string _msg20 = "";
        private static string _msg21 = "";
        private static string _msg22a = "";
        private static string _msg22b = "";
        private static string _msg22c = "";
        private static string _msg23 = "";
        private static string _msg24 = "";
        private static string _msg25 = "";
        private static string _msg26 = "";
        private static string _msg27a = "";
        private static string _msg28 = "";
        private static string _msg29 = "";
        
        private static string _msg31 = "";
        private static string _msg32a = "";
        private static string _msg32b = "";
        private static string _msg33 = "";        
        private static string _msg34 = "";        
        private static string _msg35a = "";
        private static string _msg35b = "";

        private static string _msg36a = "";
        private static string _msg36b = "";
        private static string _msg37 = "";
        private static string _msg37a = "";

        private static string _msg38a = "";
        private static string _msg38b = "";
        private static string _msg38c = "";

        private static string _msg39a = "";
        private static string _msg39b = "";
        private static string _msg39c = "";
        private static string _msg40 = "";
        private static string _msg41 = "";
        private static string _msg42a = "";
        private static string _msg42b = "";
        private static string _msg43 = "";
        private static string _msg44 = "";
        private static string _msg45 = "";
        private static string _msg46a = "";
        private static string _msg46b = "";
        
        private static string _msg47a = "";
        private static string _msg47b = "";

        private static string _msg48 = "";

        private static string _msg49 = "";
        
        private static string _msg50 = "";
        private static string _msg50a = "";
        private static string _msg50b = "";
        private static string _msg50c = "";

        private static string _msg51a = "";
        private static string _msg51b = "";
        private static string _msg52 = "";
        private static string _msg53 = "";
        private static string _msg54 = "";

        #endregion General Variables


        #region Form Element Declarations

        /// <summary>
        /// Designer container for the form's components; the controls below are created and laid
        /// out by InitializeComponent, which the constructor calls first.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.MenuStrip menuStripC2V16;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem createNewProjectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem selectAnExistingProjectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem modifyAnExistingProjectEntryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem removeAnExistingProjectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveParametersOfActiveProjectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem functionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem defineAdjustExtractionParametersToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem defineSharpeningParametersToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setFrameSavingParametersToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem defineCommandsAndFilesToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem scanStripsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem generateFramesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem generateMovieToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showMovieToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem deleteAllScannedStripsOfProjectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deletAllExtractedFramesOfProjectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem startExtendedLogging;
        private System.Windows.Forms.ToolStripMenuItem clearLogfileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem clearErrorfileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsmiSelectMovieGenerator;
        private System.Windows.Forms.ToolStripMenuItem invokeVirtualDubAviSynthWithoutScriptToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem switchToGermanToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sharpenImagesStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem removeScratchesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem performRawStabilisationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem optimizePNGStripsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cleanFramesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem callSoundEditorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyrenameFramesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showINIFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showLogfileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showErrorFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem handleDetectedErrorsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showProjectEntriesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem propertiesOfFirstStripToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem calcStripOrFrameNrToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutCineToVidProToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItemHelp;
        private System.Windows.Forms.ToolStripMenuItem cineToVidWikiToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem checkForNewVersionToolStripMenuItem;
        private System.Windows.Forms.TextBox txtMessages;
        private System.Windows.Forms.Label lblMainWinHeader;
        private System.Windows.Forms.Label lblFilmType;
        private System.Windows.Forms.ComboBox cmbFilmType;
        private System.Windows.Forms.Label lblProjId;
        private System.Windows.Forms.Label lbl4CProjId;
        private System.Windows.Forms.Label lblStartStrip;
        private System.Windows.Forms.TextBox txtPathSS;
        private System.Windows.Forms.Button btnFindSS;
        private System.Windows.Forms.Label lblES;
        private System.Windows.Forms.TextBox txtPathES;
        private System.Windows.Forms.Button btnFindES;
        private System.Windows.Forms.Label lblFrameDir;
        private System.Windows.Forms.Label lblStripDir;
        private System.Windows.Forms.Label lblVideoDir;
        private System.Windows.Forms.TextBox txtStripDir;
        private System.Windows.Forms.TextBox txtFrameDir;
        private System.Windows.Forms.TextBox txtVideoDir;
        private System.Windows.Forms.Button btnFindSD;
        private System.Windows.Forms.Button btnFindFD;
        private System.Windows.Forms.Button btnFindVD;
        private System.Windows.Forms.Button btnParameterUpdate;
        private System.Windows.Forms.Button btnCancelAction;
        private System.Windows.Forms.Button btnShowMovie;
        private System.Windows.Forms.Button btnGenMovie;
        private System.Windows.Forms.Button btnGenFrames;
        private System.Windows.Forms.Button btnScanStrips;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.CheckBox chkImgSec;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Label lblScannedStripId1;
        private System.Windows.Forms.Label lblImgId1;
        private System.Windows.Forms.ComboBox cBxThreads;
        private System.Windows.Forms.Label lblNrThreads_1;
        private System.Windows.Forms.Label lblImgId3;
        private System.Windows.Forms.Label lblImgId2;
        private System.Windows.Forms.Label lblScannedStripId2;
        private System.Windows.Forms.Label lblScannedStripId3;
        private System.Windows.Forms.Label lblOptSound;
        private System.Windows.Forms.CheckBox cBxOptSound;
        private System.Windows.Forms.CheckBox cBxStereo;
        private System.Windows.Forms.Label lbl16mmOnly;
        private System.Windows.Forms.CheckBox cBxShutDwn;
        private System.Windows.Forms.PictureBox pBxScannedStrip;
        private System.Windows.Forms.PictureBox pBxGeneratedFrame;
        private System.Windows.Forms.Label lblNrThreads_2;
        private System.Windows.Forms.Label lblShutDown_1;
        private System.Windows.Forms.Label lblShutDown_2;
        private System.Windows.Forms.Label lblNoFirstFrame_2;
        private System.Windows.Forms.Label lblFramesToUse_2;
        private System.Windows.Forms.ComboBox cBxTransportDirection;
        private System.Windows.Forms.NumericUpDown numericUpDownStripAdvance;
        private System.Windows.Forms.NumericUpDown numericUpDownNo1Frame;
        private System.Windows.Forms.Label lblFramesToUse_1;
        private System.Windows.Forms.Label lblNoFirstFrame_1;
        private System.Windows.Forms.Label lblTransportDir;
        private System.Windows.Forms.GroupBox gBxScanSettings;
        private System.Windows.Forms.Label lblScratchRem;
        private System.Windows.Forms.Label lblImgStabilized;
        private System.Windows.Forms.Label lblSharpenImg;
        private System.Windows.Forms.Label lblScrRemParm;
        #endregion Form Element Declarations


        #region Main Declarations

        public int ErrorSs, ErrorEs, ErrorSd, ErrorFd, ErrorVd;
        public bool MessageBoxReturn = false;
        public int NumberAvailProjects = 0;
        /// <summary>
        /// Starts at 1; Load selects index 0 of cBxThreads, the thread-count box.
        /// </summary>
        public int NumberThreads = 1;
        public string RemoveProject = "";
        public string SelStartMsg = "";

        public AdjustDialog TheAdjustDialog = null;
        public ImageCleaner TheImageCleanerDialog = null;
        public SetInitialSprocketHolePosition TheIniHolePos = null;
        public OptiPNG TheOptiPNGDialog = null;
        public RenameFrames TheRenameFramesDialog = null;
        public StabilizingParameter TheStabilizingParameter = null;
        public StripCorrection TheStripCorrectionDialog = null;
        public Sharpening_Parameters Sharpening_ParametersDialog = null;
        public HelpForm theHelpForm = null;
        public Form theAboutBox = null;
        private CreateProject _theCreateProjectDialog = null;
        private DefCmdFiles _theDefCmdFilesDialog = null;
        private OpenFileDialog _theFindFileDialog = null;
        private FolderBrowserDialog _theFindFolderDialog = null;
        private FrameSavingParameters _theFrameSavingParms = null;
        private FrameToStrip _theFrameToStrip = null;
        private MessageBox _theMessagebox = null;
        public MovieGenerator _theMovieGenerator = null;
        private ProjectFile _theProjectFile = null;
        private SelectProject _theSelProjectDialog = null;
        private StripProperties _theStripProperties = null;

        private string _aReply = "";
        private string _versionText = "";
        /// <summary>
        /// Created in Load before the version address is read from the configuration.
        /// </summary>
        private System.Net.WebClient _client = null;
        private int _ctvProCrLf, _ctvProPosition;
        private DateTime _actualDate, _startDate;
        private int _errIniRet, _logIniRet;
        private int _secHoleCtrX, _secHoleCtrY, _filmAdvance;
        /// <summary>
        /// Up to three worker threads; _threadsEnded below is a separate counter of finished
        /// threads.
        /// </summary>
        private System.Threading.Thread _genFrameThread1, _genFrameThread2, _genFrameThread3;
        private string _selFindButton = "";
        private string _selectedMovie = "";
        private bool _shutdownPC = false;
        private int _threadsEnded = 0;
        private int stripBoxHeight;
        /// <summary>
        /// Filled in Load from the three semicolon-separated parts of the sharpening setting:
        /// radius, contrast and threshold, in that order.
        /// </summary>
        public float _theRadius, _theContrast;
        public int _theThreshold;
        private FastUnsharpMaskFilter usmFilter = null;

        /// <summary>
        /// Static initialiser, so it holds the process's current directory at the moment the class
        /// is first used; later changes of the current directory do not update it.
        /// </summary>
        private static string _currentDir = System.Environment.CurrentDirectory;
        #endregion Main Declarations


        #region Vars from Import passed along the steps

        #endregion Vars from Import passed along the steps
 
        /// <summary>
        /// Creates the controls, publishes this form through thisInstance and loads the message
        /// tables for LanguageCode.
        /// </summary>
        public CineToVidPro()
        {
            InitializeComponent();
            thisInstance = this;
            // Here and not in Load: Mono may run ProjectFile's static initialiser, which reads
            // MSG.M[331], as soon as Load is compiled.
            MSG.initalizeMessages(LanguageCode);
        }

        /// <summary>
        /// Start-up: texts, folders, screen, shared bitmaps, the project list and the last used
        /// project.
        /// </summary>
        private void CineToVidPro_Load(object sender, EventArgs e)
        {
            // Runs first so that the texts and captions are in place before any message below is
            // shown.
            SwitchLanguage();

            // The folder is taken from the assembly's own file location, not from the current
            // directory, so it stays the same however the program is started.
            InstallationFolder = System.IO.Path.GetDirectoryName(typeof(CineToVidPro).Assembly.Location);
            ProjectParameters.installationFolder = InstallationFolder;
            ProjectBaseFolder = InstallationFolder;
            ProjectParameters.getDecimalSeparator();

            // Only the primary screen is measured; the size is stored both in ProjectParameters
            // and in ScreenSize.
            Rectangle screen = Screen.PrimaryScreen.Bounds;
            ProjectParameters.ScreenWidth = screen.Width;
            ProjectParameters.ScreenHeight = screen.Height;
            ScreenSize = screen.Width + "x" + screen.Height;
            // For example, 1366x768 passes. 1024x768 fails on width, so the box shows _msg01b,
            // then 1024x768, then _msg01c and the list of valid sizes.
            if (screen.Width < 1280 || screen.Height < 768)
            {
                ScreenSizeWarning = true;
                System.Windows.Forms.MessageBox.Show(_msg01b + ScreenSize + _msg01c + ValidScreenDim);
            }

            // Loaded once at start-up into the shared static bitmap fields.
            mergedImg = Properties.Resources.merged_txt;
            start0Img = Properties.Resources.start_0_txt;
            start1Img = Properties.Resources.start_1_txt;
            endImg = Properties.Resources.end_n_txt;
            emptyImg = Properties.Resources.empty;

            _client = new System.Net.WebClient();
            // A missing or blank setting leaves the default address in AvailVersionUrl.
            string versionUrl = System.Configuration.ConfigurationManager.AppSettings["AvailVersionUrl"];
            if (!string.IsNullOrWhiteSpace(versionUrl))
                AvailVersionUrl = versionUrl;

            _theProjectFile = new ProjectFile();
            // The list file is created if it is missing, so a first start still has it before
            // InitProjectFile runs on the same folder and the project count is read.
            string projectsFile = ProjectBaseFolder + ProjectParameters.BackSlash + "Projects.txt";
            if (!System.IO.File.Exists(projectsFile))
                _theProjectFile.CreateProjectDescFile(projectsFile);
            _theProjectFile.InitProjectFile(ProjectBaseFolder);
            NumberAvailProjects = _theProjectFile.GetProjectNumber();

            cBxThreads.SelectedIndex = 0;

            // A previous project id made only of blanks is treated as no previous project, because
            // the id is trimmed before its length is tested.
            if (ProjectFile.PrevProjId.Trim().Length > 0)
            {
                SetLastUsedProject();
                txtMessages.Text = _msg01;
            }
            else
            {
                // With no active project, every project-dependent menu command and the generate,
                // show, scan and cancel buttons are disabled, so none of them can be started
                // without a project.
                txtMessages.Text = _msg01a;
                foreach (ToolStripMenuItem item in new ToolStripMenuItem[] {
                    saveParametersOfActiveProjectToolStripMenuItem, generateFramesToolStripMenuItem,
                    defineCommandsAndFilesToolStripMenuItem, deleteAllScannedStripsOfProjectToolStripMenuItem,
                    deletAllExtractedFramesOfProjectToolStripMenuItem, scanStripsToolStripMenuItem,
                    generateMovieToolStripMenuItem, showMovieToolStripMenuItem, showLogfileToolStripMenuItem,
                    showErrorFileToolStripMenuItem, showINIFileToolStripMenuItem, showProjectEntriesToolStripMenuItem,
                    defineAdjustExtractionParametersToolStripMenuItem, propertiesOfFirstStripToolStripMenuItem,
                    calcStripOrFrameNrToolStripMenuItem, setFrameSavingParametersToolStripMenuItem,
                    cleanFramesToolStripMenuItem, callSoundEditorToolStripMenuItem, copyrenameFramesToolStripMenuItem,
                    optimizePNGStripsToolStripMenuItem, startExtendedLogging, clearLogfileToolStripMenuItem,
                    clearErrorfileToolStripMenuItem })
                    item.Enabled = false;
                btnGenFrames.Enabled = false;
                btnGenMovie.Enabled = false;
                btnShowMovie.Enabled = false;
                btnScanStrips.Enabled = false;
                btnCancelAction.Enabled = false;
            }

            // The menu text names the generator in use: _const01 for type VDAV and _const02 for
            // any other type. The check box mirrors the stored no-script option.
            tsmiSelectMovieGenerator.Text = (ProjectParameters.GetFilmGenType() == "VDAV") ? _const01 : _const02;
            invokeVirtualDubAviSynthWithoutScriptToolStripMenuItem.Checked = ProjectParameters.GetVDAVNoScriptAsBool();

            string[] sharpen = ProjectParameters.GetSharpMatrixString().Split(';');
            _theRadius = (float)Convert.ToDouble(sharpen[0]);
            _theContrast = (float)Convert.ToDouble(sharpen[1]);
            _theThreshold = Convert.ToInt32(sharpen[2]);
        }

        private void CineToVidPro_LocationChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Static, so any code can read the active language without a reference to the form.
        /// </summary>
        public static string GetLanguage()
        {
            return LanguageCode;
        }

        public void SetScrRemPrmLabel()
        {
            // For example, a scratch width of 3 and a length of 50 give the label text "  3 Px /
            // 50 %", with two leading spaces.
            lblScrRemParm.Text = "  " + ProjectParameters.GetScratchWidth() + " Px / " + ProjectParameters.GetScratchLength() + " %";
        }

        /// <summary>
        /// Loads the texts of the active language into the message fields and the captions of
        /// the main window.
        /// </summary>
        public void SwitchLanguage()
        {
            // SetMessages runs before the MSG tables are read below. The error fields are filled
            // from fixed slots of MSG.E, and SelStartMsg from MSG.M.
            SetMessages(LanguageCode);
            _errorMsg = MSG.E[30];
            _errorMsg00 = MSG.E[31];
            _errorMsg20 = MSG.E[32];
            _errorMsg16 = MSG.E[33];
            _errorMsg12 = MSG.E[34];
            _errorMsg08 = MSG.E[35];
            _errorMsg04 = MSG.E[36];
            SelStartMsg = MSG.M[43];
            // The title is rebuilt from the caption table plus ActVersion on every language
            // switch.
            Text = MSG.C[13] + ActVersion;
            // CAPTIONS
            // a slot the loaded language leaves empty keeps the caption the control has
            string Caption(string current, int slot) => string.IsNullOrEmpty(MSG.L[slot]) ? current : MSG.L[slot];
            // A null slot also keeps the current caption, but a slot holding only blanks replaces
            // it. Each control is tied to a fixed slot number, so these numbers have to match the
            // order of the language tables.
            invokeVirtualDubAviSynthWithoutScriptToolStripMenuItem.Text = Caption(invokeVirtualDubAviSynthWithoutScriptToolStripMenuItem.Text, 64);
            switchToGermanToolStripMenuItem.Text = Caption(switchToGermanToolStripMenuItem.Text, 65);
            lblMainWinHeader.Text = Caption(lblMainWinHeader.Text, 66);
            lblFilmType.Text = Caption(lblFilmType.Text, 67);
            cBxOptSound.Text = Caption(cBxOptSound.Text, 69);
            cBxStereo.Text = Caption(cBxStereo.Text, 70);
            cBxShutDwn.Text = Caption(cBxShutDwn.Text, 71);
            lbl16mmOnly.Text = Caption(lbl16mmOnly.Text, 72);
            lblOptSound.Text = Caption(lblOptSound.Text, 73);
            lblImgId1.Text = Caption(lblImgId1.Text, 74);
            lblImgId2.Text = Caption(lblImgId2.Text, 75);
            lblImgId3.Text = Caption(lblImgId3.Text, 76);
            lblProjId.Text = Caption(lblProjId.Text, 77);
            lblStartStrip.Text = Caption(lblStartStrip.Text, 78);
            lblES.Text = Caption(lblES.Text, 79);
            lblStripDir.Text = Caption(lblStripDir.Text, 80);
            lblFrameDir.Text = Caption(lblFrameDir.Text, 81);
            lblVideoDir.Text = Caption(lblVideoDir.Text, 82);
            lblNrThreads_1.Text = Caption(lblNrThreads_1.Text, 83);
            lblNrThreads_2.Text = Caption(lblNrThreads_2.Text, 84);
            lblShutDown_1.Text = Caption(lblShutDown_1.Text, 85);
            lblShutDown_2.Text = Caption(lblShutDown_2.Text, 86);
            btnReset.Text = Caption(btnReset.Text, 87);
            btnFindSS.Text = Caption(btnFindSS.Text, 88);
            btnFindES.Text = Caption(btnFindES.Text, 89);
            btnFindSD.Text = Caption(btnFindSD.Text, 90);
            btnFindFD.Text = Caption(btnFindFD.Text, 91);
            btnFindVD.Text = Caption(btnFindVD.Text, 92);
            gBxScanSettings.Text = Caption(gBxScanSettings.Text, 93);
            lblTransportDir.Text = Caption(lblTransportDir.Text, 94);
            lblNoFirstFrame_1.Text = Caption(lblNoFirstFrame_1.Text, 95);
            lblNoFirstFrame_2.Text = Caption(lblNoFirstFrame_2.Text, 96);
            lblFramesToUse_1.Text = Caption(lblFramesToUse_1.Text, 97);
            lblFramesToUse_2.Text = Caption(lblFramesToUse_2.Text, 98);
            lblScannedStripId1.Text = Caption(lblScannedStripId1.Text, 99);
            lblScannedStripId2.Text = Caption(lblScannedStripId2.Text, 101);
            lblScannedStripId3.Text = Caption(lblScannedStripId3.Text, 102);
            btnScanStrips.Text = Caption(btnScanStrips.Text, 103);
            btnGenFrames.Text = Caption(btnGenFrames.Text, 104);
            btnGenMovie.Text = Caption(btnGenMovie.Text, 105);
            btnShowMovie.Text = Caption(btnShowMovie.Text, 106);
            btnCancelAction.Text = Caption(btnCancelAction.Text, 107);
            btnParameterUpdate.Text = Caption(btnParameterUpdate.Text, 108);
            fileToolStripMenuItem.Text = Caption(fileToolStripMenuItem.Text, 109);
            selectAnExistingProjectToolStripMenuItem.Text = Caption(selectAnExistingProjectToolStripMenuItem.Text, 110);
            createNewProjectToolStripMenuItem.Text = Caption(createNewProjectToolStripMenuItem.Text, 111);
            removeAnExistingProjectToolStripMenuItem.Text = Caption(removeAnExistingProjectToolStripMenuItem.Text, 112);
            modifyAnExistingProjectEntryToolStripMenuItem.Text = Caption(modifyAnExistingProjectEntryToolStripMenuItem.Text, 113);
            saveParametersOfActiveProjectToolStripMenuItem.Text = Caption(saveParametersOfActiveProjectToolStripMenuItem.Text, 114);
            exitToolStripMenuItem.Text = Caption(exitToolStripMenuItem.Text, 115);
            functionToolStripMenuItem.Text = Caption(functionToolStripMenuItem.Text, 116);
            defineAdjustExtractionParametersToolStripMenuItem.Text = Caption(defineAdjustExtractionParametersToolStripMenuItem.Text, 117);
            defineCommandsAndFilesToolStripMenuItem.Text = Caption(defineCommandsAndFilesToolStripMenuItem.Text, 118);
            generateFramesToolStripMenuItem.Text = Caption(generateFramesToolStripMenuItem.Text, 119);
            scanStripsToolStripMenuItem.Text = Caption(scanStripsToolStripMenuItem.Text, 120);
            generateMovieToolStripMenuItem.Text = Caption(generateMovieToolStripMenuItem.Text, 121);
            showMovieToolStripMenuItem.Text = Caption(showMovieToolStripMenuItem.Text, 122);
            deleteAllScannedStripsOfProjectToolStripMenuItem.Text = Caption(deleteAllScannedStripsOfProjectToolStripMenuItem.Text, 123);
            deletAllExtractedFramesOfProjectToolStripMenuItem.Text = Caption(deletAllExtractedFramesOfProjectToolStripMenuItem.Text, 124);
            optionsToolStripMenuItem.Text = Caption(optionsToolStripMenuItem.Text, 125);
            startExtendedLogging.Text = Caption(startExtendedLogging.Text, 126);
            clearLogfileToolStripMenuItem.Text = Caption(clearLogfileToolStripMenuItem.Text, 127);
            clearErrorfileToolStripMenuItem.Text = Caption(clearErrorfileToolStripMenuItem.Text, 128);
            toolsToolStripMenuItem.Text = Caption(toolsToolStripMenuItem.Text, 130);
            showINIFileToolStripMenuItem.Text = Caption(showINIFileToolStripMenuItem.Text, 131);
            callSoundEditorToolStripMenuItem.Text = Caption(callSoundEditorToolStripMenuItem.Text, 132);
            showLogfileToolStripMenuItem.Text = Caption(showLogfileToolStripMenuItem.Text, 133);
            showErrorFileToolStripMenuItem.Text = Caption(showErrorFileToolStripMenuItem.Text, 134);
            handleDetectedErrorsToolStripMenuItem.Text = Caption(handleDetectedErrorsToolStripMenuItem.Text, 135);
            showProjectEntriesToolStripMenuItem.Text = Caption(showProjectEntriesToolStripMenuItem.Text, 136);
            propertiesOfFirstStripToolStripMenuItem.Text = Caption(propertiesOfFirstStripToolStripMenuItem.Text, 137);
            setFrameSavingParametersToolStripMenuItem.Text = Caption(setFrameSavingParametersToolStripMenuItem.Text, 138);
            helpToolStripMenuItem.Text = Caption(helpToolStripMenuItem.Text, 139);
            aboutCineToVidProToolStripMenuItem.Text = Caption(aboutCineToVidProToolStripMenuItem.Text, 140);
            helpToolStripMenuItemHelp.Text = Caption(helpToolStripMenuItemHelp.Text, 141);
            cineToVidWikiToolStripMenuItem.Text = Caption(cineToVidWikiToolStripMenuItem.Text, 142);
            calcStripOrFrameNrToolStripMenuItem.Text = Caption(calcStripOrFrameNrToolStripMenuItem.Text, 143);
            cleanFramesToolStripMenuItem.Text = Caption(cleanFramesToolStripMenuItem.Text, 144);
            optimizePNGStripsToolStripMenuItem.Text = Caption(optimizePNGStripsToolStripMenuItem.Text, 145);
            copyrenameFramesToolStripMenuItem.Text = Caption(copyrenameFramesToolStripMenuItem.Text, 146);
            checkForNewVersionToolStripMenuItem.Text = Caption(checkForNewVersionToolStripMenuItem.Text, 148);
            sharpenImagesStripMenuItem.Text = Caption(sharpenImagesStripMenuItem.Text, 159);
            removeScratchesToolStripMenuItem.Text = Caption(removeScratchesToolStripMenuItem.Text, 188);
            performRawStabilisationToolStripMenuItem.Text = Caption(performRawStabilisationToolStripMenuItem.Text, 189);
        }

        //***************************************************************************
        //
        // Access main form from other threads
        //***************************************************************************

        private delegate void SetTextCallback(string text);
        /// <summary>
        /// Both take a single string, which lets a call made on a worker thread be handed to the
        /// form's own thread as a delegate with one string argument.
        /// </summary>
        private delegate void enableDlgButtonCallback(string aState);

    }
}
