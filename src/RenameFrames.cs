/*
 * Copies a chosen run of frame images from a numbered subfolder (0 to 9) of the project's frame
 * directory into a lettered subfolder, giving each copy a new sequential name made of project id,
 * target letter, a six-digit number and the frame extension. The user picks the first and last
 * frame with a file dialog or by stepping through the name-sorted source list, and sees a
 * thumbnail of each. Run checks the frame order and the target folder, then starts CopyFiles on a
 * worker thread. CopyFiles reads the shared indexes, paths and flags and reports back through
 * SetText, where the "X" sentinel re-enables Exit.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace CineToVidPro
{
    /// <summary>
    /// Opened by the parent window, which is told through ResetRenameFramesDialog when this dialog
    /// closes or exits.
    /// </summary>
    public class RenameFrames : Form
    {
        /// <summary>
        /// Indexed by source folder number to give the default target letter (0 gives A, 3 gives
        /// D), and searched to check a typed target letter.
        /// </summary>
        private static readonly string subDirChars = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
        /// <summary>
        /// Separator put between the frame directory, the subfolder and a file name whenever paths
        /// are built here.
        /// </summary>
        private readonly string _bs = ProjectParameters.BackSlash;
        /// <summary>
        /// Set in the constructor only for the JPG and PNG frame types, and appended to every
        /// generated target name.
        /// </summary>
        private readonly string _fileExt;
        /// <summary>
        /// Project frame directory, read once when the dialog is built; source and target paths are
        /// both formed under it.
        /// </summary>
        private readonly string _framesPath;
        /// <summary>
        /// Source subfolder used when the dialog opens; later choices change _sourcePath only.
        /// </summary>
        private readonly string _sourceSubDir = "0";

        private readonly string _theLanguage = "EN";
        /// <summary>
        /// Parent window, used for positioning and for ResetRenameFramesDialog.
        /// </summary>
        private readonly CineToVidPro _theParent;
        /// <summary>
        /// Both flags mirror their check boxes and are read by CopyFiles on the worker thread.
        /// </summary>
        private bool _appendFile;
        private bool _copyReverse;
        /// <summary>
        /// Worker running CopyFiles; a new one is made on each Run that passes the checks.
        /// </summary>
        private Thread _copyThread;
        private IContainer components;

        private string _endFrame;
        /// <summary>
        /// A position in _fileListS, not a frame number; CopyFiles copies from the start index to
        /// this one inclusive.
        /// </summary>
        private int _endFrameIndex;
        /// <summary>
        /// Full paths of the source folder's files, sorted by name, so index order is name order.
        /// </summary>
        private string[] _fileListS;

        private int _fileListSLen;
        /// <summary>
        /// Target folder listing taken by Run or btnClear; when appending, CopyFiles uses its
        /// length as the first new number.
        /// </summary>
        private string[] _fileListT;

        /// <summary>
        /// Filled by SetLanguage; several _message_ fields are fragments joined around a folder
        /// number, a count or a file name.
        /// </summary>
        private string _message_01 = "";

        // 1 f<Subdir must be a single digit 0 to 9.
        private string _message_02a = "";

        // 2 f<The source subdirectory (x) is 
        private string _message_02b = "";

        // 2 f< and contains 
        private string _message_02c = "";

        // 2 f< files.
        private string _message_02d = "";

        // 3 f<Warning: Frame file is not empty. 
        private string _message_03 = "";

        // 4 f< Frame files have been copied into target directory.
        private string _message_04 = "";

        // 5 f<All files in target directory deleted.
        private string _message_05 = "";

        // 6 f<Workspace not defined or project file error.
        private string _message_06 = "";

        // 7 f<Unexpected error:
        private string _message_07 = "";

        // 8 f<No file selected, file selection cancelled
        private string _message_08a = "";

        // 8 f< by user.

        private string _message_08b = "";

        // 9 f<Selected 
        private string _message_09a = "";

        // 9 f< file : 
        private string _message_09b = "";

        // 10aHmm, Word for start looks odd, find start file
        private string _message_10a = "";

        // 10bWord for end looks odd, find end file
        private string _message_10b = "";

        // 11RENUMBERING!

        private string _message_11 = "";

        // 12Hmm, can't have started later?

        private string _message_12 = "";

        // 13Already at first index
        private string _message_13 = "";

        // 14Already at last index.
        private string _message_14 = "";

        // 15Can only use characters A-Z
        private string _message_15 = "";

        // 16Can only use 1 character.

        private string _message_16 = "";

        // 17Need something!?

        private string _message_17 = "";

        // 18Adding to end of existing files!

        private string _message_18 = "";

        // 19Directory empty and new directory created!
        private string _message_19 = "";

        /// <summary>
        /// Made anew on each FindFile call, after any previous dialog has been disposed.
        /// </summary>
        private OpenFileDialog _theFindFileDialog;
        private Button btnClear;
        private Button btnExit;
        private Button btnFindE;
        private Button btnFindS;
        private Button btnMinus1E;
        private Button btnMinus1S;
        private Button btnPlus1E;
        private Button btnPlus1S;
        private Button btnRun;
        private CheckBox cBxAppend;
        private CheckBox cBxReverse;
        private Label lblEndFrame;
        private Label lblFramesDir;
        private Label lblHint1;
        private Label lblSrcSubDir;
        private Label lblStartFrame;
        private Label lblStartNo;
        private Label lblStorStrat;
        private Label lblTargetDir;
        private Label lblTrgSubDir;
        private NumericUpDown numericUpDownSubDir;
        private PictureBox picBoxEnd;
        private PictureBox picBoxStart;
        /// <summary>
        /// Bare file name last chosen for the start frame; FindFile matches it against _fileListS
        /// to set the index.
        /// </summary>
        private string _startFrame;
        /// <summary>
        /// Starts at 0, the first sorted frame; set by FindFile, by the +1/-1 buttons and by a
        /// source folder change.
        /// </summary>
        private int _startFrameIndex;

        /// <summary>
        /// Frame directory, separator, one target letter and a trailing separator; rebuilt only
        /// when a valid target letter is accepted.
        /// </summary>
        private string _targetPath;

        /// <summary>
        /// Text of the start-number box, kept in step by txtStartNo_TextChanged; Run parses it to
        /// check it against existing target files.
        /// </summary>
        private string _startNumber = "0";
        private string _sourcePath;
        /// <summary>
        /// Letter put into every generated name; it starts as T, so names begin with the project id
        /// followed by T.
        /// </summary>
        private string _targetSubDir = "T";
        private TextBox txtEndFrame;
        private TextBox txtMessages;
        private TextBox txtStartFrame;
        private TextBox txtStartNo;
        private TextBox txtTargetSD;

        /// <summary>
        /// Controls must exist before SetLanguage writes their captions, so InitializeComponent
        /// runs first. With the default subfolders, source is frame dir, separator, "0", separator
        /// and target is frame dir, separator, "T", separator. Setting txtTargetSD and txtStartNo
        /// fires their TextChanged handlers, which store the same values again.
        /// </summary>
        public RenameFrames(string aLanguage, CineToVidPro aParent)
        {
            InitializeComponent();
            _theParent = aParent;
            _theLanguage = aLanguage;
            SetLanguage();
            // Given _theFrameType
            if (ProjectParameters.GetFrameType() == "JPG")
            {
                _fileExt = ".jpg";
            }
            if (ProjectParameters.GetFrameType() == "PNG")
            {
                _fileExt = ".png";
            }
            _framesPath = ProjectParameters.GetFrameDir();
            _targetPath = _framesPath + _bs + _targetSubDir + _bs;
            lblTargetDir.Text = _targetPath;
            numericUpDownSubDir.Value = Convert.ToInt32(_sourceSubDir);
            _sourcePath = _framesPath + _bs + _sourceSubDir + _bs;
            // A missing subfolder 0 gives an empty list; another folder can then be chosen. All
            // frame indexes below are positions in this array, in name order.
            _fileListS = Directory.Exists(_sourcePath) ? Directory.GetFiles(_sourcePath) : new string[0];
            Array.Sort(_fileListS);
            _fileListSLen = _fileListS.Length;
            txtTargetSD.Text = _targetSubDir;
            txtStartNo.Text = _startNumber;
        }

        /// <summary>
        /// Replaces the designer captions and fills the message fields with texts read by fixed
        /// index from MSG. It can be called again; each call overwrites every caption and message
        /// field listed.
        /// </summary>
        public void SetLanguage()
        {
            Text = MSG.C[61];
            btnExit.Text = MSG.L[270];
            btnRun.Text = MSG.L[271];
            btnClear.Text = MSG.L[272];
            btnFindS.Text = MSG.L[273];
            btnFindE.Text = MSG.L[273];
            lblFramesDir.Text = MSG.L[275];
            lblSrcSubDir.Text = MSG.L[276];
            lblTrgSubDir.Text = MSG.L[277];
            lblStartNo.Text = MSG.L[278];
            lblStorStrat.Text = MSG.L[279];
            cBxReverse.Text = MSG.L[280];
            cBxAppend.Text = MSG.L[281];
            lblStartFrame.Text = MSG.L[282];
            lblEndFrame.Text = MSG.L[283];
            lblHint1.Text = MSG.L[284];
            _message_01 = MSG.M[340];
            _message_02a = MSG.M[341];
            _message_02b = MSG.M[342];
            _message_02c = MSG.M[343];
            _message_02d = MSG.M[344];
            _message_03 = MSG.M[345];
            _message_04 = MSG.M[346];
            _message_05 = MSG.M[347];
            _message_06 = MSG.M[348];
            _message_07 = MSG.M[349];
            _message_08a = MSG.M[350];
            _message_08b = MSG.M[351];
            _message_09a = MSG.M[352];
            _message_09b = MSG.M[353];
            _message_10a = MSG.M[354];
            _message_10b = MSG.M[355];
            _message_11 = MSG.M[356];
            _message_12 = MSG.M[357];
            _message_13 = MSG.M[358];
            _message_14 = MSG.M[359];
            _message_15 = MSG.M[360];
            _message_16 = MSG.M[361];
            _message_17 = MSG.M[362];
            _message_18 = MSG.M[363];
            _message_19 = MSG.M[364];
        }

        #region EVENT HANDLERS

        private void RenameFrames_Load(object sender, EventArgs e)
        {
            // Just position it
            Point locationOnForm = _theParent.Location;
            // Places the dialog 350 pixels right of and 190 pixels below the parent's top-left
            // corner.
            Location = new Point(locationOnForm.X + 350, locationOnForm.Y + 190);
        }

        private void RenameFrames_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Lets the parent drop its reference to this dialog when the user closes the window.
            _theParent.ResetRenameFramesDialog();
        }

        /// <summary>
        /// NumericUpDown allows values past 9 by default; such a value only shows _message_01 and
        /// leaves paths and lists unchanged. Otherwise the source list is reloaded and the target
        /// letter follows the folder number.
        /// </summary>
        private void numericUpDownSubDir_ValueChanged(object sender, EventArgs e)
        {
            string ss = "0";
            int subDirNo = 0;

            ss = Convert.ToString(numericUpDownSubDir.Value).Trim();
            subDirNo = Convert.ToInt32(ss);
            if (subDirNo > 9)
            {
                txtMessages.Text = _message_01;
            }
            else
            {
                // Example: folder 2 gives "C"; setting the text fires txtTargetSD_TextChanged,
                // which moves _targetPath to the C subfolder.
                txtTargetSD.Text = subDirChars.Substring(subDirNo, 1);
                _sourcePath = _framesPath + _bs + ss + _bs;
                // The frame indexes pointed into the previous file list, so they start again at the
                // first frame, as when the dialog opens.
                _startFrameIndex = 0;
                _endFrameIndex = 0;
                if (Directory.Exists(_sourcePath))
                {
                    _fileListS = Directory.GetFiles(_sourcePath);
                    Array.Sort(_fileListS);
                    _fileListSLen = _fileListS.Length;
                    // Fragments are joined around the values: folder 2 with 300 files reads
                    // fragment, 2, fragment, 300, fragment.
                    txtMessages.Text = _message_02a + ss + _message_02b + _fileListSLen + _message_02c;
                    txtStartFrame.Text = "";
                    txtEndFrame.Text = "";
                    picBoxStart.Image = null;
                    picBoxEnd.Image = null;
                }
                else
                {
                    // No frames to copy from a missing folder, rather than those of the previous one.
                    _fileListS = new string[0];
                    _fileListSLen = 0;
                    txtStartFrame.Text = "";
                    txtEndFrame.Text = "";
                    picBoxStart.Image = null;
                    picBoxEnd.Image = null;
                    txtMessages.Text = _message_02a + ss + _message_02d;
                }
            }
        }

        private void btnFindS_Click(object sender, EventArgs e)
        {
            FindFile("S");
        }

        private void btnFindE_Click(object sender, EventArgs e)
        {
            FindFile("E");
        }

        private void btnRun_Click(object sender, EventArgs e)
        {
            // Exit stays disabled while copying. It is enabled again by the "X" sentinel at the
            // end of CopyFiles, or directly when Run stops with the order or non-empty warning.
            btnExit.Enabled = false;
            Run();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            ExitProgram();
        }

        /// <summary>
        /// Steps the start frame to the next file in name order. The index moves before the check,
        /// so at the last frame it ends one past the end with _message_14 shown, and the next -1
        /// returns to the last frame. Any exception from the thumbnail or the name cut shows
        /// _message_07 instead.
        /// </summary>
        private void btnPlus1S_Click(object sender, EventArgs e)
        {
            _startFrameIndex++;
            if (_startFrameIndex < _fileListSLen)
            {
                try
                {
                    ShowThumbnail(_startFrameIndex, picBoxStart);
                    // Shows only the file name: the text after the last separator of the full
                    // path.
                    txtStartFrame.Text = _fileListS[_startFrameIndex].Substring(_fileListS[_startFrameIndex].LastIndexOf(_bs) + 1);
                    txtMessages.Text = "";
                }
                catch (Exception)
                {
                    txtMessages.Text = _message_07;
                }
            }
            else
            {
                txtMessages.Text = _message_14;
            }
        }

        /// <summary>
        /// Mirror of btnPlus1S: at the first frame the index drops to -1 with _message_13 shown,
        /// and the next +1 returns to frame 0.
        /// </summary>
        private void btnMinus1S_Click(object sender, EventArgs e)
        {
            _startFrameIndex--;
            if (_startFrameIndex > -1)
            {
                try
                {
                    ShowThumbnail(_startFrameIndex, picBoxStart);
                    txtStartFrame.Text = _fileListS[_startFrameIndex].Substring(_fileListS[_startFrameIndex].LastIndexOf(_bs) + 1);
                    txtMessages.Text = "";
                }
                catch (Exception)
                {
                    txtMessages.Text = _message_07;
                }
            }
            else
            {
                txtMessages.Text = _message_13;
            }
        }

        /// <summary>
        /// Same stepping for the end frame as btnPlus1S does for the start; the two indexes move
        /// independently and only Run checks their order.
        /// </summary>
        private void btnPlus1E_Click(object sender, EventArgs e)
        {
            _endFrameIndex++;
            if (_endFrameIndex < _fileListSLen)
            {
                try
                {
                    ShowThumbnail(_endFrameIndex, picBoxEnd);
                    txtEndFrame.Text = _fileListS[_endFrameIndex].Substring(_fileListS[_endFrameIndex].LastIndexOf(_bs) + 1);
                    txtMessages.Text = "";
                }
                catch (Exception)
                {
                    txtMessages.Text = _message_07;
                }
            }
            else
            {
                txtMessages.Text = _message_14;
            }
        }

        /// <summary>
        /// Mirror of btnPlus1E: at the first frame the end index drops to -1 with _message_13
        /// shown, and the next +1 returns to frame 0.
        /// </summary>
        private void btnMinus1E_Click(object sender, EventArgs e)
        {
            _endFrameIndex--;
            if (_endFrameIndex > -1)
            {
                try
                {
                    ShowThumbnail(_endFrameIndex, picBoxEnd);
                    txtEndFrame.Text = _fileListS[_endFrameIndex].Substring(_fileListS[_endFrameIndex].LastIndexOf(_bs) + 1);
                    txtMessages.Text = "";
                }
                catch (Exception)
                {
                    txtMessages.Text = _message_07;
                }
            }
            else
            {
                txtMessages.Text = _message_13;
            }
        }

        // Can't define a case where the image will not open, but believe safer to use
        // this method. C# heap full is a consideration for large image processing

        // I changed the dimensions of the argument aPicBox, so still being partially
        // swallowed, It might be better to display the full dimension image with Form.Show(),
        // but although its a dialog, it would be positioned, about 50% down the screen. Its a known
        // (.NET fault).
        // Ref:  http://www.simple-talk.com/dotnet/.net-framework/bitmaps-and-disposal-the-saga-continues/

        #endregion EVENT HANDLERS

        #region DIALOG METHODS

        private void ExitProgram()
        {
            // The parent is told first, so it drops its reference before the form is disposed.
            _theParent.ResetRenameFramesDialog();
            Dispose(); // Rather than close, must do this here for exit command interception.
        }

        /// <summary>
        /// Public route for the parent to close the dialog the same way as the Exit button.
        /// </summary>
        public void ExitDialog()
        {
            ExitProgram();
        }

        /// <summary>
        /// Every path that starts CopyFiles first sets _fileListT, whose length CopyFiles reads
        /// when appending. Run stops with Exit enabled when the start frame lies after the end
        /// frame, or when the start number is below the count of files already in the target.
        /// </summary>
        private void Run()
        {
            string pId = ProjectParameters.GetProjectId(); // default XX
            CultureInfo aCulture = CultureInfo.CreateSpecificCulture("en-US");

            if (_startFrameIndex > _endFrameIndex)
            {
                txtMessages.Text = _message_12;
                btnExit.Enabled = true;
            }
            else
            {
                // Directory prep ...
                // Prepare Target directory, if already exists check is empty
                if (Directory.Exists(_targetPath))
                {
                    _fileListT = Directory.GetFiles(_targetPath);
                    if (_fileListT.Length != 0)
                    {
                        if (!_appendFile)
                        {
                            // In case it is not empty, may start to rename at end, directory no empty is
                            // if begin numbering is less than total number of frames in the directory.
                            // A start number that is no number is changed the same way.
                            int startNo;
                            // Example: the target holds 120 files and the start number is 50; 120
                            // > 50, so the box is set to 120 and Run stops, and a second Run
                            // starts naming at 000120. A start number of 120 or more passes at
                            // once.
                            if (!int.TryParse(_startNumber, out startNo) || _fileListT.Length > startNo)
                            {
                                // Warn then continue
                                txtMessages.Text = _message_03;
                                // Setting the box fires txtStartNo_TextChanged, so _startNumber
                                // follows before the next Run.
                                txtStartNo.Text = Convert.ToString(_fileListT.Length).Trim();
                                btnExit.Enabled = true;
                            }
                            else
                            {
                                // Nothing to worry! Always occurs in merge-copy as you can merge 3 x
                                // target frames into a new target.
                                txtMessages.Text = _message_19;
                                _copyThread = new Thread(CopyFiles);
                                _copyThread.Start();
                            }
                        }
                        else
                        {
                            // Information only, good news appending to some target frames
                            txtMessages.Text = _message_18;
                            _copyThread = new Thread(CopyFiles);
                            _copyThread.Start();
                        }
                    }
                    else
                    {
                        // Don't worry about files begin 000000 target directory empty
                        _copyThread = new Thread(CopyFiles);
                        _copyThread.Start();
                    }
                }
                else
                {
                    // Create a new empty directory
                    Directory.CreateDirectory(_targetPath);
                    _fileListT = new string[0];
                    _copyThread = new Thread(CopyFiles);
                    _copyThread.Start();
                }
            }
        }

        /// <summary>
        /// Runs on the worker thread and reaches the form only through SetText. Target numbers
        /// count up from startNameNo in either direction, so in reverse the end frame gets the
        /// lowest number. Example: start index 10, end index 14, start number 100, reverse: source
        /// 14 becomes 000100, 13 becomes 000101, up to 10 as 000104; toCounter ends at 105, so 5
        /// files are reported.
        /// </summary>
        private void CopyFiles()
        {
            int fromCounter = 0; // Source
            int toCounter = 0; // Target
            int startNameNo = 0;
            string pID = ProjectParameters.GetProjectId();
            System.Globalization.CultureInfo aCulture //
                = System.Globalization.CultureInfo.CreateSpecificCulture("en-US");

            try
            {
                if (!_appendFile)
                {
                    // Read again from the box here, so a number that Run placed there after a
                    // warning is the one used.
                    _startNumber = txtStartNo.Text.Trim();
                    startNameNo = Convert.ToInt32(_startNumber);
                }
                else
                {
                    // Appending continues after the existing files: with 40 files in the target,
                    // the first new name ends in 000040.
                    startNameNo = _fileListT.Length;
                }
                toCounter = startNameNo;

                SetText(_message_11);

                // Reverse files are fine in the preview and encoding only when reverse of reverse
                // is applied, so handle with a message in the main window, where gray out RUN so
                // it cannot be applied twice
            
                if (!_copyReverse)
                {
                    // Open/Create target copy process ...
                    for (fromCounter = _startFrameIndex; fromCounter <= _endFrameIndex; fromCounter++)
                    {
                        // Use Pad to create Title File Name
                        // Copy to the target directory
                        string targetFiles = pID + _targetSubDir
                                             + toCounter.ToString("D6", aCulture)
                                             + _fileExt;
                        // The name for this round was built with the old counter: id P1, letter A,
                        // counter 7 and .jpg give P1A000007.jpg; D6 pads to at least six digits.
                        toCounter++;
                        // File.Copy is called without overwrite, so it throws if a generated name
                        // already exists in the target. Run moves the start number up to the count of
                        // existing files, which keeps names new only where they have no gaps.
                        System.IO.File.Copy(_fileListS[fromCounter], _targetPath + targetFiles);
                    }
                    // The count reported is the counter's rise, i.e. the number of copies made in
                    // this run.
                    SetText((toCounter - startNameNo).ToString() + _message_04 + _targetPath);
                    // Sentinel: SetText re-enables Exit instead of showing this text.
                    SetText("X");
                }
                else
                {
                    // Open/Create target copy process ...
                    // Do the source file list reverse order
                    for (fromCounter = _endFrameIndex; fromCounter >= _startFrameIndex; fromCounter--)
                    {
                        // Use Pad to create Title File Name
                        // Copy to the target directory
                        string targetFiles = pID + _targetSubDir
                                             + toCounter.ToString("D6", aCulture)
                                             + _fileExt;
                        toCounter++;
                        // Same naming and copy as the forward loop; only the source index runs
                        // downward.
                        System.IO.File.Copy(_fileListS[fromCounter], _targetPath + targetFiles);
                    }
                    SetText((toCounter - startNameNo).ToString() + _message_04 + _targetPath);
                    SetText("X");
                }
            }
            catch (Exception e)
            {
                // A generated name that already exists, a start number that is no number or a
                // frame index past the file list stops the copy. Files copied so far stay.
                SetText(_message_07 + " " + e.Message);
                SetText("X");
            }
        }

        /// <summary>
        /// Can be called from any thread. Off the UI thread it re-invokes itself there and waits.
        /// On the UI thread it either shows the text or, for "X", enables Exit. Any exception from
        /// Invoke is swallowed, and that message is lost.
        /// </summary>
        public void SetText(string text)
        {
            // InvokeRequired required compares the thread ID of the
            // calling thread to the thread ID of the creating thread.
            // If these threads are different, it returns true.

            string textArg = text; // "string" cannot be a default arg value, so Message flag would not work.

            if (txtMessages.InvokeRequired)
            {
                var d = new SetTextCallback(SetText);
                try
                {
                    Invoke(d, new object[] { text });
                }
                catch (Exception)
                {
                    // Ignore this one. Then reset somehow.
                }
            }
            else
            {
                // See if this is a close dialog message
                if (textArg == "X")
                {
                    btnExit.Enabled = true;
                }
                else
                {
                    txtMessages.Text = textArg;
                }
            }
        }

        /// <summary>
        /// Empties the target folder, then deletes and recreates it. The loop removes files only,
        /// and Directory.Delete without the recursive flag throws if a subfolder remains.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            int sn = 0;
            _fileListT = Directory.Exists(_targetPath) ? Directory.GetFiles(_targetPath) : new string[0];
            int fc = _fileListT.Length;
            for (sn = 0; sn < fc; sn++)
            {
                System.IO.File.Delete(_fileListT[sn]);
            }
            // The folder may be missing, so it is created either way, and the next Run finds it
            // empty.
            if (Directory.Exists(_targetPath))
            {
                Directory.Delete(_targetPath);
            }
            Directory.CreateDirectory(_targetPath);
            txtMessages.Text = _message_05;
        }

        /// <summary>
        /// Shows a file dialog for the start ("S") or end ("E") frame and moves the matching index
        /// to that file. Returns true when no frame directory is set or nothing was chosen, and
        /// false after a choice; the click handlers ignore the result.
        /// </summary>
        private bool FindFile(string aFileType)
        {
            string fn = null;
            string tM = "";

            bool retVal = false;
            int sn = 0;

            if (aFileType == "S")
            {
                tM = _message_10a;
            }
            if (aFileType == "E")
            {
                tM = _message_10b;
            }

            // If no project file is open, the frame directory is empty
            if (ProjectParameters.GetFrameDir().Length == 0)
            {
                // Workspace not defined or project file error.
                txtMessages.Text = _message_06;
                retVal = true;
            }
            else
            {
                txtMessages.Text = " ";
                if (_theFindFileDialog != null) // Must dispose of this Windows dialog
                {
                    _theFindFileDialog.Dispose();
                    _theFindFileDialog = null;
                }
                _theFindFileDialog = new OpenFileDialog();
                _theFindFileDialog.InitialDirectory = _sourcePath;
                // Only .jpg and .png files are listed, the two frame types that set _fileExt.
                _theFindFileDialog.Filter = "Image files (*.jpg;*.png)|*.jpg;*.png";

                // The dialog result is not read; a cancel is detected by the empty SafeFileName
                // below.
                _theFindFileDialog.ShowDialog();

                if ((_theFindFileDialog.SafeFileName == null) || (_theFindFileDialog.SafeFileName.Length == 0))
                {
                    if (_theLanguage == "DE")
                    {
                        txtMessages.Text = _message_08a + tM + _message_08b;
                    }
                    else
                    {
                        txtMessages.Text = _message_08a + tM + _message_08b;
                    }
                    retVal = true;
                }
                else
                {
                    fn = _theFindFileDialog.SafeFileName.Trim();
                    if (aFileType == "S")
                    {
                        _startFrame = fn.Trim();
                        txtStartFrame.Text = _startFrame;
                        txtMessages.Text = _message_09a + tM + _message_09b + fn;
                        sn = 0;
                        while (sn < _fileListSLen)
                        {
                            // Matches the bare file name inside each full path, and the first path
                            // in sort order that contains it wins. Position 0 would need the name
                            // to begin the path, which a path with a folder does not. Setting sn
                            // past the length ends the loop after the first match. If nothing
                            // matches, for example a file from another folder, the index keeps its
                            // old value and that frame's thumbnail is shown.
                            if (_fileListS[sn].IndexOf(_startFrame) > 0)
                            {
                                _startFrameIndex = sn;
                                sn = _fileListSLen + 5;
                            }
                            sn = sn + 1;
                        }
                        ShowThumbnail(_startFrameIndex, picBoxStart);
                    }
                    if (aFileType == "E")
                    {
                        _endFrame = fn.Trim();
                        txtEndFrame.Text = _endFrame;
                        txtMessages.Text = _message_09a + tM + _message_09b + fn;
                        sn = 0;
                        while (sn < _fileListSLen)
                        {
                            if (_fileListS[sn].IndexOf(_endFrame) > 0)
                            {
                                _endFrameIndex = sn;
                                sn = _fileListSLen + 5;
                            }
                            sn = sn + 1;
                        }
                        ShowThumbnail(_endFrameIndex, picBoxEnd);
                    }
                    retVal = false;
                }
                // Drops the reference; the next call creates a fresh dialog.
                _theFindFileDialog = null;
            }
            return retVal;
        }

        // The abort system internal (??)
        public bool ThumbnailCallback()
        {
            // Returning false never asks GetThumbnailImage to abort, so the thumbnail is not cut
            // short.
            return false;
        }

        /// <summary>
        /// Returns null on any read or decode failure, after showing _message_07, so ShowThumbnail
        /// leaves the picture box as it was. It writes to txtMessages, so it belongs on the UI
        /// thread.
        /// </summary>
        private Bitmap ReadImgfromFile(string theImageFileId)
        {
            Bitmap myBitmap = null;

            // Use Stream formally, JPG,PNG,TIF,BMP,GIF are supported with .NET 3.5
            try
            {
                // The file is read whole and closed at once, as a Bitmap reads from its stream for
                // its lifetime. A missing file is not created.
                var aFileStream = new MemoryStream(File.ReadAllBytes(theImageFileId));
                myBitmap = new Bitmap(aFileStream);
            }
            catch (Exception e)
            {
                txtMessages.Text = _message_07;
                Console.WriteLine("RenameFrames " + 588 + " " + e);
                myBitmap = null;
            }
            return myBitmap;
        }

        /// <summary>
        /// Scales the frame to the box's exact width and height (115 by 88 for both boxes in the
        /// designer), so a frame of another aspect is stretched. An index outside _fileListS throws
        /// here; the +1/-1 handlers catch it.
        /// </summary>
        public void ShowThumbnail(int frameIndex, PictureBox aPicBox)
        {
            Bitmap theFullSizeImg = null;
            Bitmap shrunkenImg = null;

            // The delegate is defined here. This method must wrote to support the delegate defn.
            Image.GetThumbnailImageAbort myCallback = ThumbnailCallback;

            // Open the thumbnail bitmap
            theFullSizeImg = ReadImgfromFile(_fileListS[frameIndex]);

            if (theFullSizeImg != null)
            {

                // Create a shrunken size image
                shrunkenImg = (Bitmap)theFullSizeImg.GetThumbnailImage(
                    aPicBox.Width,
                    aPicBox.Height,
                    myCallback,
                    IntPtr.Zero);

                // Show image in thumbnail size box
                aPicBox.Image = shrunkenImg;
                aPicBox.Invalidate();
            }
        }
        #endregion DIALOG METHODS

        #region LOW LEVEL EVENT HANDLERS

        /// <summary>
        /// Runs on every edit of the target box. _targetSubDir takes the trimmed, upper-cased text
        /// before any check, while _targetPath changes only for a single letter A to Z. Example:
        /// typing "bc" becomes "B"; setting the text re-enters this handler, which accepts B and
        /// moves the target path.
        /// </summary>
        private void txtTargetSD_TextChanged(object sender, EventArgs e)
        {
            int ss = 0;

            // This is a top level directory change !!

            _targetSubDir = txtTargetSD.Text.Trim().ToUpper();
            if (_targetSubDir.Length > 1)
            {
                txtMessages.Text = _message_16;
                txtTargetSD.Text = _targetSubDir.Substring(0, 1).ToUpper();
            }
            // An empty box leaves _targetPath as it was.
            if (_targetSubDir.Length < 1)
            {
                txtMessages.Text = _message_17;
                return;
            }
            // Must use letters A thru Z
            ss = subDirChars.IndexOf(_targetSubDir);
            // Digits and other signs end here; for example "3" is not in subDirChars, so the path
            // is kept.
            if (ss == -1)
            {
                txtMessages.Text = _message_15;
            }
            else
            {
                txtMessages.Text = " ";
                _targetPath = _framesPath + _bs + _targetSubDir + _bs;
                lblTargetDir.Text = _targetPath;
            }
        }

        /// <summary>
        /// CopyFiles tests this flag once, when it starts, so a change during a copy does not alter
        /// that copy.
        /// </summary>
        private void cBxReverse_CheckedChanged(object sender, EventArgs e)
        {
            if (cBxReverse.Checked)
            {
                _copyReverse = true;
            }
            else
            {
                _copyReverse = false;
            }
        }

        /// <summary>
        /// In append mode the numbering comes from the target's file count in CopyFiles, and Run
        /// skips the start-number check, so the box shows 0. Setting the box fires
        /// txtStartNo_TextChanged, which stores that text in _startNumber.
        /// </summary>
        private void cBxAppend_CheckedChanged(object sender, EventArgs e)
        {
            if (cBxAppend.Checked)
            {
                _appendFile = true;
                _startNumber = txtStartNo.Text.Trim();
                txtStartNo.Text = "0";
            }
            else
            {
                _appendFile = false;
                txtStartNo.Text = _startNumber;
            }
        }

        /// <summary>
        /// Keeps _startNumber equal to the trimmed box text for Run's check; CopyFiles reads the
        /// box itself.
        /// </summary>
        private void txtStartNo_TextChanged(object sender, EventArgs e)
        {
            _startNumber = txtStartNo.Text.Trim();
        }
        #endregion LOW LEVEL EVENT HANDLERS

        #region DELEGATES
        /// <summary>
        /// Lets SetText pass itself to Invoke when called off the UI thread.
        /// </summary>
        private delegate void SetTextCallback(string text);
        #endregion

        #region WINDOWS GENERATED
        /// <summary>
        /// Disposes the designer's component container, then the form; ExitProgram reaches this
        /// through Dispose().
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout; the captions set here are replaced by SetLanguage in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RenameFrames));
            this.btnExit = new System.Windows.Forms.Button();
            this.btnRun = new System.Windows.Forms.Button();
            this.txtMessages = new System.Windows.Forms.TextBox();
            this.lblFramesDir = new System.Windows.Forms.Label();
            this.numericUpDownSubDir = new System.Windows.Forms.NumericUpDown();
            this.lblSrcSubDir = new System.Windows.Forms.Label();
            this.lblTargetDir = new System.Windows.Forms.Label();
            this.txtStartFrame = new System.Windows.Forms.TextBox();
            this.txtEndFrame = new System.Windows.Forms.TextBox();
            this.lblStartFrame = new System.Windows.Forms.Label();
            this.btnFindS = new System.Windows.Forms.Button();
            this.btnFindE = new System.Windows.Forms.Button();
            this.lblEndFrame = new System.Windows.Forms.Label();
            this.picBoxStart = new System.Windows.Forms.PictureBox();
            this.picBoxEnd = new System.Windows.Forms.PictureBox();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnPlus1S = new System.Windows.Forms.Button();
            this.btnPlus1E = new System.Windows.Forms.Button();
            this.btnMinus1S = new System.Windows.Forms.Button();
            this.btnMinus1E = new System.Windows.Forms.Button();
            this.lblTrgSubDir = new System.Windows.Forms.Label();
            this.txtTargetSD = new System.Windows.Forms.TextBox();
            this.lblHint1 = new System.Windows.Forms.Label();
            this.lblStartNo = new System.Windows.Forms.Label();
            this.txtStartNo = new System.Windows.Forms.TextBox();
            this.cBxReverse = new System.Windows.Forms.CheckBox();
            this.cBxAppend = new System.Windows.Forms.CheckBox();
            this.lblStorStrat = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSubDir)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxEnd)).BeginInit();
            this.SuspendLayout();
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(439, 229);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(75, 23);
            this.btnExit.TabIndex = 0;
            this.btnExit.Text = "E x i t";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnRun
            // 
            this.btnRun.Location = new System.Drawing.Point(248, 229);
            this.btnRun.Name = "btnRun";
            this.btnRun.Size = new System.Drawing.Size(75, 23);
            this.btnRun.TabIndex = 1;
            this.btnRun.Text = "R u n";
            this.btnRun.UseVisualStyleBackColor = true;
            this.btnRun.Click += new System.EventHandler(this.btnRun_Click);
            // 
            // txtMessages
            // 
            this.txtMessages.ForeColor = System.Drawing.Color.Red;
            this.txtMessages.Location = new System.Drawing.Point(0, 1);
            this.txtMessages.Name = "txtMessages";
            this.txtMessages.Size = new System.Drawing.Size(514, 20);
            this.txtMessages.TabIndex = 2;
            // 
            // lblFramesDir
            // 
            this.lblFramesDir.AutoSize = true;
            this.lblFramesDir.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFramesDir.ForeColor = System.Drawing.Color.Blue;
            this.lblFramesDir.Location = new System.Drawing.Point(11, 23);
            this.lblFramesDir.Name = "lblFramesDir";
            this.lblFramesDir.Size = new System.Drawing.Size(126, 15);
            this.lblFramesDir.TabIndex = 3;
            this.lblFramesDir.Text = "Target directory is:";
            // 
            // numericUpDownSubDir
            // 
            this.numericUpDownSubDir.Location = new System.Drawing.Point(188, 64);
            this.numericUpDownSubDir.Name = "numericUpDownSubDir";
            this.numericUpDownSubDir.Size = new System.Drawing.Size(47, 20);
            this.numericUpDownSubDir.TabIndex = 4;
            this.numericUpDownSubDir.ValueChanged += new System.EventHandler(this.numericUpDownSubDir_ValueChanged);
            // 
            // lblSrcSubDir
            // 
            this.lblSrcSubDir.AutoSize = true;
            this.lblSrcSubDir.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSrcSubDir.ForeColor = System.Drawing.Color.Blue;
            this.lblSrcSubDir.Location = new System.Drawing.Point(11, 67);
            this.lblSrcSubDir.Name = "lblSrcSubDir";
            this.lblSrcSubDir.Size = new System.Drawing.Size(134, 15);
            this.lblSrcSubDir.TabIndex = 5;
            this.lblSrcSubDir.Text = "Source subdirectory";
            // 
            // lblTargetDir
            // 
            this.lblTargetDir.AutoSize = true;
            this.lblTargetDir.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTargetDir.ForeColor = System.Drawing.Color.Blue;
            this.lblTargetDir.Location = new System.Drawing.Point(11, 44);
            this.lblTargetDir.Name = "lblTargetDir";
            this.lblTargetDir.Size = new System.Drawing.Size(68, 15);
            this.lblTargetDir.TabIndex = 6;
            this.lblTargetDir.Text = "not defined";
            // 
            // txtStartFrame
            // 
            this.txtStartFrame.Location = new System.Drawing.Point(136, 163);
            this.txtStartFrame.Name = "txtStartFrame";
            this.txtStartFrame.Size = new System.Drawing.Size(100, 20);
            this.txtStartFrame.TabIndex = 7;
            // 
            // txtEndFrame
            // 
            this.txtEndFrame.Location = new System.Drawing.Point(136, 189);
            this.txtEndFrame.Name = "txtEndFrame";
            this.txtEndFrame.Size = new System.Drawing.Size(100, 20);
            this.txtEndFrame.TabIndex = 8;
            // 
            // lblStartFrame
            // 
            this.lblStartFrame.AutoSize = true;
            this.lblStartFrame.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStartFrame.ForeColor = System.Drawing.Color.Blue;
            this.lblStartFrame.Location = new System.Drawing.Point(12, 164);
            this.lblStartFrame.Name = "lblStartFrame";
            this.lblStartFrame.Size = new System.Drawing.Size(78, 15);
            this.lblStartFrame.TabIndex = 9;
            this.lblStartFrame.Text = "Start frame";
            // 
            // btnFindS
            // 
            this.btnFindS.Location = new System.Drawing.Point(248, 161);
            this.btnFindS.Name = "btnFindS";
            this.btnFindS.Size = new System.Drawing.Size(75, 23);
            this.btnFindS.TabIndex = 10;
            this.btnFindS.Text = "F i n d";
            this.btnFindS.UseVisualStyleBackColor = true;
            this.btnFindS.Click += new System.EventHandler(this.btnFindS_Click);
            // 
            // btnFindE
            // 
            this.btnFindE.Location = new System.Drawing.Point(248, 187);
            this.btnFindE.Name = "btnFindE";
            this.btnFindE.Size = new System.Drawing.Size(75, 23);
            this.btnFindE.TabIndex = 11;
            this.btnFindE.Text = "F i n d";
            this.btnFindE.UseVisualStyleBackColor = true;
            this.btnFindE.Click += new System.EventHandler(this.btnFindE_Click);
            // 
            // lblEndFrame
            // 
            this.lblEndFrame.AutoSize = true;
            this.lblEndFrame.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEndFrame.ForeColor = System.Drawing.Color.Blue;
            this.lblEndFrame.Location = new System.Drawing.Point(12, 190);
            this.lblEndFrame.Name = "lblEndFrame";
            this.lblEndFrame.Size = new System.Drawing.Size(73, 15);
            this.lblEndFrame.TabIndex = 12;
            this.lblEndFrame.Text = "End frame";
            // 
            // picBoxStart
            // 
            this.picBoxStart.BackColor = System.Drawing.Color.White;
            this.picBoxStart.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.picBoxStart.Location = new System.Drawing.Point(363, 23);
            this.picBoxStart.Name = "picBoxStart";
            this.picBoxStart.Size = new System.Drawing.Size(115, 88);
            this.picBoxStart.TabIndex = 13;
            this.picBoxStart.TabStop = false;
            // 
            // picBoxEnd
            // 
            this.picBoxEnd.BackColor = System.Drawing.Color.White;
            this.picBoxEnd.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.picBoxEnd.Location = new System.Drawing.Point(363, 124);
            this.picBoxEnd.Name = "picBoxEnd";
            this.picBoxEnd.Size = new System.Drawing.Size(115, 88);
            this.picBoxEnd.TabIndex = 14;
            this.picBoxEnd.TabStop = false;
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(14, 229);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(170, 23);
            this.btnClear.TabIndex = 15;
            this.btnClear.Text = "C l e a r";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnPlus1S
            // 
            this.btnPlus1S.Location = new System.Drawing.Point(484, 23);
            this.btnPlus1S.Name = "btnPlus1S";
            this.btnPlus1S.Size = new System.Drawing.Size(29, 23);
            this.btnPlus1S.TabIndex = 16;
            this.btnPlus1S.Text = "+1";
            this.btnPlus1S.UseVisualStyleBackColor = true;
            this.btnPlus1S.Click += new System.EventHandler(this.btnPlus1S_Click);
            // 
            // btnPlus1E
            // 
            this.btnPlus1E.Location = new System.Drawing.Point(484, 124);
            this.btnPlus1E.Name = "btnPlus1E";
            this.btnPlus1E.Size = new System.Drawing.Size(29, 23);
            this.btnPlus1E.TabIndex = 17;
            this.btnPlus1E.Text = "+1";
            this.btnPlus1E.UseVisualStyleBackColor = true;
            this.btnPlus1E.Click += new System.EventHandler(this.btnPlus1E_Click);
            // 
            // btnMinus1S
            // 
            this.btnMinus1S.Location = new System.Drawing.Point(484, 89);
            this.btnMinus1S.Name = "btnMinus1S";
            this.btnMinus1S.Size = new System.Drawing.Size(29, 23);
            this.btnMinus1S.TabIndex = 18;
            this.btnMinus1S.Text = "-1";
            this.btnMinus1S.UseVisualStyleBackColor = true;
            this.btnMinus1S.Click += new System.EventHandler(this.btnMinus1S_Click);
            // 
            // btnMinus1E
            // 
            this.btnMinus1E.Location = new System.Drawing.Point(484, 189);
            this.btnMinus1E.Name = "btnMinus1E";
            this.btnMinus1E.Size = new System.Drawing.Size(29, 23);
            this.btnMinus1E.TabIndex = 19;
            this.btnMinus1E.Text = "-1";
            this.btnMinus1E.UseVisualStyleBackColor = true;
            this.btnMinus1E.Click += new System.EventHandler(this.btnMinus1E_Click);
            // 
            // lblTrgSubDir
            // 
            this.lblTrgSubDir.AutoSize = true;
            this.lblTrgSubDir.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTrgSubDir.ForeColor = System.Drawing.Color.Blue;
            this.lblTrgSubDir.Location = new System.Drawing.Point(11, 88);
            this.lblTrgSubDir.Name = "lblTrgSubDir";
            this.lblTrgSubDir.Size = new System.Drawing.Size(130, 15);
            this.lblTrgSubDir.TabIndex = 20;
            this.lblTrgSubDir.Text = "Target subdirectory";
            // 
            // txtTargetSD
            // 
            this.txtTargetSD.Location = new System.Drawing.Point(188, 94);
            this.txtTargetSD.Name = "txtTargetSD";
            this.txtTargetSD.Size = new System.Drawing.Size(18, 20);
            this.txtTargetSD.TabIndex = 21;
            this.txtTargetSD.TextChanged += new System.EventHandler(this.txtTargetSD_TextChanged);
            // 
            // lblHint1
            // 
            this.lblHint1.AutoSize = true;
            this.lblHint1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHint1.ForeColor = System.Drawing.Color.Blue;
            this.lblHint1.Location = new System.Drawing.Point(11, 102);
            this.lblHint1.Name = "lblHint1";
            this.lblHint1.Size = new System.Drawing.Size(101, 15);
            this.lblHint1.TabIndex = 22;
            this.lblHint1.Text = "1 character A to Z";
            // 
            // lblStartNo
            // 
            this.lblStartNo.AutoSize = true;
            this.lblStartNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStartNo.ForeColor = System.Drawing.Color.Blue;
            this.lblStartNo.Location = new System.Drawing.Point(12, 124);
            this.lblStartNo.Name = "lblStartNo";
            this.lblStartNo.Size = new System.Drawing.Size(90, 15);
            this.lblStartNo.TabIndex = 25;
            this.lblStartNo.Text = "Start number";
            // 
            // txtStartNo
            // 
            this.txtStartNo.Location = new System.Drawing.Point(188, 124);
            this.txtStartNo.Name = "txtStartNo";
            this.txtStartNo.Size = new System.Drawing.Size(48, 20);
            this.txtStartNo.TabIndex = 26;
            this.txtStartNo.TextChanged += new System.EventHandler(this.txtStartNo_TextChanged);
            // 
            // cBxReverse
            // 
            this.cBxReverse.AutoSize = true;
            this.cBxReverse.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cBxReverse.ForeColor = System.Drawing.Color.Blue;
            this.cBxReverse.Location = new System.Drawing.Point(248, 137);
            this.cBxReverse.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.cBxReverse.Name = "cBxReverse";
            this.cBxReverse.Size = new System.Drawing.Size(66, 19);
            this.cBxReverse.TabIndex = 27;
            this.cBxReverse.Text = "reverse";
            this.cBxReverse.UseVisualStyleBackColor = true;
            this.cBxReverse.CheckedChanged += new System.EventHandler(this.cBxReverse_CheckedChanged);
            // 
            // cBxAppend
            // 
            this.cBxAppend.AutoSize = true;
            this.cBxAppend.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cBxAppend.ForeColor = System.Drawing.Color.Blue;
            this.cBxAppend.Location = new System.Drawing.Point(248, 116);
            this.cBxAppend.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.cBxAppend.Name = "cBxAppend";
            this.cBxAppend.Size = new System.Drawing.Size(68, 19);
            this.cBxAppend.TabIndex = 28;
            this.cBxAppend.Text = "append";
            this.cBxAppend.UseVisualStyleBackColor = true;
            this.cBxAppend.CheckedChanged += new System.EventHandler(this.cBxAppend_CheckedChanged);
            // 
            // lblStorStrat
            // 
            this.lblStorStrat.AutoSize = true;
            this.lblStorStrat.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStorStrat.ForeColor = System.Drawing.Color.Blue;
            this.lblStorStrat.Location = new System.Drawing.Point(246, 93);
            this.lblStorStrat.Name = "lblStorStrat";
            this.lblStorStrat.Size = new System.Drawing.Size(73, 15);
            this.lblStorStrat.TabIndex = 29;
            this.lblStorStrat.Text = "how to store";
            // 
            // RenameFrames
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(525, 262);
            this.Controls.Add(this.lblStorStrat);
            this.Controls.Add(this.cBxAppend);
            this.Controls.Add(this.cBxReverse);
            this.Controls.Add(this.txtStartNo);
            this.Controls.Add(this.lblStartNo);
            this.Controls.Add(this.lblHint1);
            this.Controls.Add(this.txtTargetSD);
            this.Controls.Add(this.lblTrgSubDir);
            this.Controls.Add(this.btnMinus1E);
            this.Controls.Add(this.btnMinus1S);
            this.Controls.Add(this.btnPlus1E);
            this.Controls.Add(this.btnPlus1S);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.picBoxEnd);
            this.Controls.Add(this.picBoxStart);
            this.Controls.Add(this.lblEndFrame);
            this.Controls.Add(this.btnFindE);
            this.Controls.Add(this.btnFindS);
            this.Controls.Add(this.lblStartFrame);
            this.Controls.Add(this.txtEndFrame);
            this.Controls.Add(this.txtStartFrame);
            this.Controls.Add(this.lblTargetDir);
            this.Controls.Add(this.lblSrcSubDir);
            this.Controls.Add(this.numericUpDownSubDir);
            this.Controls.Add(this.lblFramesDir);
            this.Controls.Add(this.txtMessages);
            this.Controls.Add(this.btnRun);
            this.Controls.Add(this.btnExit);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "RenameFrames";
            this.Text = "Prepare a Image Subdirectory";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RenameFrames_FormClosing);
            this.Load += new System.EventHandler(this.RenameFrames_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSubDir)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxEnd)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
