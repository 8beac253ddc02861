/*
 * Converts between frame image names and strip image names of the current project, so a frame can
 * be matched to the strip that holds it and back again. Calculate picks a direction from which
 * text box holds input, cuts off any extension and hands the bare name to CalculateStripFromFrame
 * or CalculateFrameFromStrip. Both read the film type, output frames per second and strip advance
 * from ProjectParameters and fill the other box. A successful calculation stores the input name as
 * the previous name, and the next Calculate compares against it. The plus and minus buttons step
 * the number in a name and clear the opposite box, and Show opens the named file in the configured
 * image viewer.
 */
#region

using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

#endregion

/// @file

namespace CineToVidPro {
    public partial class FrameToStrip : Form {
        /// <summary>
        /// Indexed by the project's film type number (0 to 15). The entry is the film constant in
        /// the frame/strip ratio, where frame = strip × advance × fps / constant.
        /// </summary>
        private readonly double[] _speeds = {0, 24, 24, 24, 24, 24, 24, 16.66666666666, 24,
                                             18, 18, 24, 24, 16.66666666666, 18, 24};

        private readonly CineToVidPro _theParent;
        private readonly string _projId = ProjectParameters.GetProjectId();
        /// <summary>
        /// Replaced in the constructor by "." plus the lowercased project frame type. Every name
        /// this form builds ends with that extension.
        /// </summary>
        private readonly string _theFileExtension = ".xxx";
        private string _msg1, _msg2, _msg3, _msg4, _msg5, _msg6, _msg7, _msg8;
        private string _msg8A, _msg8B, _msg8C, _msg9, _msg10;
        /// <summary>
        /// Read once when the form is created, so a later change to the project's strip advance is
        /// not seen while this dialog is open.
        /// </summary>
        private int _stripAdvance = ProjectParameters.GetStripAdvanceInt();
        private Point _theLocation;
        private int _baseImgNr, _stripNr, _frameNr;
        private string _aFrameName = "", _aStripName = "";

        /// <summary>
        /// Set only after a successful calculation. btnCalculate_Click compares the boxes against
        /// these values to tell which one the user edited when both are filled.
        /// </summary>
        private string _prevFrameName = "", _prevStripName = "";
        private string _aTempFrameName = "", _aTruncStripName = "", _aSubDirName = "", _aTruncFrameName = "", _aTempStripName = "";

        // Methods

        public FrameToStrip(CineToVidPro aParent) {
            InitializeComponent();
            _theParent = aParent;
            // SwitchLanguage must run after InitializeComponent because it writes the text of the
            // controls created there.
            _theFileExtension = "." + ProjectParameters.GetFrameType().ToLower();
            SwitchLanguage(CineToVidPro.LanguageCode);
        }

        private void FrameToStrip_Load(object sender, EventArgs e) {
            // Places the dialog 450 pixels right of and 150 pixels below the parent's top-left
            // corner each time it loads.
            _theLocation = new Point(_theParent.Location.X + 450, _theParent.Location.Y + 150);
            Location = _theLocation;
            btnReturn.Select();
        }

        /// <summary>
        /// Fills the caption, labels and buttons from the message tables. It also caches the status
        /// strings used by the handlers, which stay null until this has run.
        /// </summary>
        public void SwitchLanguage(string language) {
            Text = MSG.C[28];
            lblFrameName.Text = MSG.L[190];
            lblStripName.Text = MSG.L[191];
            lblRoundingText.Text = MSG.L[192];
            lblRoundText2.Text = MSG.L[193];
            btnCalculate.Text = MSG.L[194];
            btnReturn.Text = MSG.L[195];
            btnClearStrip.Text = MSG.L[196];
            btnClearFrame.Text = MSG.L[197];
            btnShow1.Text = MSG.L[198];
            btnShow2.Text = MSG.L[198];
            _msg1 = MSG.M[175];
            _msg2 = MSG.M[176];
            _msg3 = MSG.M[177];
            _msg4 = MSG.M[178];
            _msg5 = MSG.M[179];
            _msg6 = MSG.M[180];
            _msg7 = MSG.M[181];
            _msg8 = MSG.M[182];
            _msg8A = MSG.M[183];
            _msg8B = MSG.M[184];
            _msg8C = MSG.M[185];
            _msg9 = MSG.M[186];
            _msg10 = MSG.M[187];
        }

        /// <summary>
        /// Only one direction runs per click. If both boxes are filled, the box that differs from
        /// the last calculated input wins and the other is cleared. If neither differs, nothing is
        /// recalculated and only the message is shown.
        /// </summary>
        private void btnCalculate_Click(object sender, EventArgs e) {
            var aFrameName = "";
            var aStripName = "";
            var index = 0;
            txtMessages.Text = "";
            aFrameName = tBxFrame.Text;
            aStripName = tBxStrip.Text;
            if (aFrameName.Length == 0 && aStripName.Length == 0) {
                txtMessages.Text = _msg9;
            }
            if (aFrameName.Length != 0 && aStripName.Length != 0) {
                if (aFrameName != _prevFrameName) {
                    aStripName = "";
                    tBxStrip.Text = aStripName;
                }
                else if (aStripName != _prevStripName) {
                    aFrameName = "";
                    tBxFrame.Text = aFrameName;
                }
                txtMessages.Text = _msg10;
            }

            // The name is cut at the first '.' only when the dot is not the first character. So
            // "0123A000480.jpg" becomes "0123A000480", and a leading dot leaves the whole trimmed
            // text.
            if (aFrameName.Length != 0 && aStripName.Length == 0) {
                index = aFrameName.IndexOf('.');
                if (index > 0) {
                    aFrameName = aFrameName.Substring(0, index);
                }
                else {
                    aFrameName = aFrameName.Trim();
                }

                CalculateStripFromFrame(aFrameName, _theFileExtension);
            }

            if (aStripName.Length != 0 && aFrameName.Length == 0) {
                index = aStripName.IndexOf('.');
                if (index > 0) {
                    aStripName = aStripName.Substring(0, index);
                }
                else {
                    aStripName = aStripName.Trim();
                }
                // A strip name that does not contain the project id is rejected before any
                // arithmetic is done.
                if (aStripName.IndexOf(_projId.Trim()) < 0) {
                    txtMessages.Text = _msg2 + " " + _projId + " " + aStripName;
                    return;
                }
                if (aFrameName.Length == 0 && aStripName.Length != 0) {
                    CalculateFrameFromStrip(aStripName, _theFileExtension);
                }
            }
        }


        /// <summary>
        /// Dispose closes the dialog and releases its controls.
        /// </summary>
        private void btnReturn_Click(object sender, EventArgs e) {
            Dispose();
        }

        /// <summary>
        /// The fifth character of a frame name selects the subdirectory. The file is looked up as
        /// frame dir\subdir\name, so at least five characters are required.
        /// </summary>
        private void btnShow1_Click(object sender, EventArgs e) {
            _aFrameName = tBxFrame.Text.Trim();
            if (_aFrameName.Length < 1) {
                txtMessages.Text = _msg5;
                return;
            }
            if (_aFrameName.Length < 5) {
                txtMessages.Text = _msg3 + "11";
                return;
            }
            _aSubDirName = _aFrameName.Substring(4, 1);
            string aFullFrameName = ProjectParameters.GetFrameDir() + ProjectParameters.BackSlash +
                                    _aSubDirName + ProjectParameters.BackSlash + _aFrameName;
            ShowImage(aFullFrameName);
        }

        private void btnShow2_Click(object sender, EventArgs e) {
            _aStripName = tBxStrip.Text.Trim();
            if (_aStripName.Length < 1) {
                txtMessages.Text = _msg6;
                return;
            }
            string aFullStripName = ProjectParameters.GetStripDir() + ProjectParameters.BackSlash + _aStripName;
            ShowImage(aFullStripName);
        }

        /// <summary>
        /// If the path does not end in .jpg or .png, the project frame extension is appended. The
        /// file must exist, and a viewer must be configured. UseShellExecute is false, so the
        /// viewer setting must name an executable, and the path is quoted to survive spaces.
        /// </summary>
        private void ShowImage(string anArgument) {
            string theExtension = anArgument.Substring(anArgument.Length - 4).ToLower();
            string aFullFile = anArgument;
            if (ProjectParameters.GetImgViewer().Length < 1) {
                txtMessages.Text = _msg4;
                return;
            }
            if ((theExtension != ".jpg") && (theExtension != ".png")) {
                theExtension = _theFileExtension;
                aFullFile = anArgument + theExtension;
            }
            if (!File.Exists(aFullFile)) {
                txtMessages.Text = _msg7;
                return;
            }
            var p = new Process();
            txtMessages.Text = aFullFile;
            try {
                p.StartInfo.UseShellExecute = false;
                p.StartInfo.FileName = ProjectParameters.GetImgViewer();
                p.StartInfo.CreateNoWindow = true;
                p.StartInfo.Arguments = "\"" + aFullFile + "\"";
                p.Start();
            }
            catch (Exception exp) {
                Console.WriteLine("FrameToStrip 248 " + exp.Message);
            }
        }

        /// <summary>
        /// Needs an 8-character bare strip name: five prefix characters, then a three-digit number.
        /// The status line first reports the parameters in use, and an error message replaces it if
        /// the name fails.
        /// </summary>
        private void CalculateFrameFromStrip(string aStripName, string aFileExtension) {
            int aLength = 0;
            int theFilmTypeNr = ProjectParameters.GetFilmTypeInt();
            double theFramesSecOutput = ProjectParameters.GetFramesSecInt();
            double theFilmTypeConstant = _speeds[theFilmTypeNr];
            // For film type 11, the output rate is set equal to the film constant, so the ratio is
            // 1 and frame = strip × advance.
            if (theFilmTypeNr == 11) {
                theFramesSecOutput = Convert.ToInt32(theFilmTypeConstant);
            }
            txtMessages.Text = _msg8 + theFilmTypeNr + _msg8A + _stripAdvance + _msg8B +
                               theFramesSecOutput + _msg8C + theFilmTypeConstant;
            tBxFrame.Text = "";
            if (aStripName.Length != 8) {
                txtMessages.Text = _msg3 + "8";
                return;
            }
            _aSubDirName = aStripName.Substring(4, 1);
            _aTruncStripName = aStripName.Substring(5);
            if (!int.TryParse(_aTruncStripName, out _stripNr)) {
                txtMessages.Text = _msg1;
                return;
            }
            _frameNr = _stripNr*_stripAdvance;
            // Worked example: strip 3, advance 100, 25 fps, constant 18 gives 3·100·25/18 =
            // 416.67. Convert.ToInt32 rounds this to 417.
            _frameNr = Convert.ToInt32(_stripNr*_stripAdvance*theFramesSecOutput/theFilmTypeConstant);

            try {
                tBxFrame.Text = "";
                // Padding with five zeros and keeping the last six digits gives a fixed six-digit
                // field. 417 becomes "000417", and values above 999999 keep only their low six
                // digits.
                _aTempFrameName = "00000" + Convert.ToString(_frameNr);
                aLength = _aTempFrameName.Length;
                _aFrameName = _projId + _aSubDirName + _aTempFrameName.Substring(aLength - 6, 6) + aFileExtension;
                tBxFrame.Text = _aFrameName;
                _prevStripName = aStripName;
            }
            catch (Exception) {
                txtMessages.Text = _msg1;
            }
        }

        /// <summary>
        /// Needs an 11-character bare frame name: characters 0 to 3, a subdirectory character, then
        /// a six-digit frame number.
        /// </summary>
        private void CalculateStripFromFrame(string aFrameName, string aFileExtension) {
            int aLength = 0;
            double theFloatVar = 0;
            int theFilmTypeNr = ProjectParameters.GetFilmTypeInt();
            int theFramesSecOutput = ProjectParameters.GetFramesSecInt();
            double theFilmTypeConstant = _speeds[theFilmTypeNr];
            if (theFilmTypeNr == 11) {
                theFramesSecOutput = Convert.ToInt32(theFilmTypeConstant);
            }
            txtMessages.Text = _msg8 + theFilmTypeNr + _msg8A + _stripAdvance + _msg8B +
                               theFramesSecOutput + _msg8C + theFilmTypeConstant;
            if (aFrameName.Length != 11) {
                txtMessages.Text = _msg3 + "11";
                return;
            }
            _aSubDirName = aFrameName.Substring(4, 1);
            _aTruncFrameName = aFrameName.Substring(5);
            if (!double.TryParse(_aTruncFrameName, out theFloatVar)) {
                txtMessages.Text = _msg1;
                return;
            }
            // Floors the scaled frame number. Frame 480 at 25 fps with constant 18 gives 480·18/25
            // = 345.6, which becomes 345.
            _baseImgNr = Convert.ToInt32(Math.Truncate(Math.Floor(theFloatVar*theFilmTypeConstant/theFramesSecOutput)));
            try {
                tBxStrip.Text = "";
                // Integer division maps a whole block of advance frames to one strip. With advance
                // 100, base images 300 to 399 all give strip 3.
                _stripNr = _baseImgNr/_stripAdvance;
                _aTempStripName = "00000" + Convert.ToString(_stripNr);
                aLength = _aTempStripName.Length;
                // Keeps only the last three digits, so strip 3 becomes "003" and strip 1000
                // becomes "000".
                _aStripName = _projId + _aSubDirName + _aTempStripName.Substring(aLength - 3) + aFileExtension;
                tBxStrip.Text = _aStripName;
                _prevFrameName = aFrameName;
            }
            catch (Exception) {
                txtMessages.Text = _msg1;
            }
        }

        private void btnClearFrame_Click(object sender, EventArgs e) {
            tBxFrame.Text = "";
        }

        private void btnClearStrip_Click(object sender, EventArgs e) {
            tBxStrip.Text = "";
        }

        /// <summary>
        /// The prefix is taken from the box text itself, not from the project id. Characters 5 to
        /// 10 must parse as the frame number, and anything after them, such as an extension, is
        /// replaced by the project extension. The strip box is cleared so the next Calculate runs
        /// frame to strip.
        /// </summary>
        private void btnPlusF_Click(object sender, EventArgs e) {
            int aLength = 0;
            string aPrefix = "";
            int aFrameNr = 0;
            string aString = tBxFrame.Text;
            if (aString.Length < 11) {
                txtMessages.Text = _msg3 + "11";
                return;
            }
            aPrefix = aString.Substring(0, 5);
            if (!int.TryParse(aString.Substring(5, 6), out aFrameNr)) {
                txtMessages.Text = _msg1;
                return;
            }
            aFrameNr = aFrameNr + 1;
            _aTempFrameName = "00000" + Convert.ToString(aFrameNr);
            aLength = _aTempFrameName.Length;
            _aFrameName = aPrefix + _aTempFrameName.Substring(aLength - 6, 6) + _theFileExtension;
            tBxFrame.Text = _aFrameName;
            tBxStrip.Text = "";
        }

        private void btnMinusF_Click(object sender, EventArgs e) {
            int aLength = 0;
            string aPrefix = "";
            int aFrameNr = 0;
            string aString = tBxFrame.Text;
            if (aString.Length < 11) {
                txtMessages.Text = _msg3 + "11";
                return;
            }
            aPrefix = aString.Substring(0, 5);
            if (!int.TryParse(aString.Substring(5, 6), out aFrameNr)) {
                txtMessages.Text = _msg1;
                return;
            }
            aFrameNr = aFrameNr - 1;
            // Stepping down from 000000 stays at 000000.
            if (aFrameNr < 0) {
                aFrameNr = 0;
            }
            _aTempFrameName = "00000" + Convert.ToString(aFrameNr);
            aLength = _aTempFrameName.Length;
            _aFrameName = aPrefix + _aTempFrameName.Substring(aLength - 6, 6) + _theFileExtension;
            tBxFrame.Text = _aFrameName;
            tBxStrip.Text = "";
        }

        /// <summary>
        /// Same scheme for strips: characters 5 to 7 are the number, and the result is rebuilt with
        /// three digits. The frame box is cleared so the next Calculate runs strip to frame.
        /// </summary>
        private void btnPlusS_Click(object sender, EventArgs e) {
            int aLength = 0;
            string aPrefix = "";
            string aStripNrText = "";
            string aString = tBxStrip.Text;

            if (aString.Length < 8) {
                txtMessages.Text = _msg3 + "8";
                return;
            }
            aPrefix = aString.Substring(0, 5);
            aStripNrText = aString.Substring(5, 3);
            if (!int.TryParse(aStripNrText, out _stripNr)) {
                txtMessages.Text = _msg1;
                return;
            }
            _stripNr = _stripNr + 1;
            _aTempStripName = "00000" + Convert.ToString(_stripNr);
            aLength = _aTempStripName.Length;
            // Because only three digits are kept, stepping up from 999 gives 000.
            _aStripName = aPrefix + _aTempStripName.Substring(aLength - 3) + _theFileExtension;
            tBxStrip.Text = _aStripName;
            tBxFrame.Text = "";
        }

        private void btnMinusS_Click(object sender, EventArgs e) {
            int aLength = 0;
            string aPrefix = "";
            string aStripNrText = "";
            string aString = tBxStrip.Text;
            if (aString.Length < 8) {
                txtMessages.Text = _msg3 + "8";
                return;
            }
            aPrefix = aString.Substring(0, 5);
            aStripNrText = aString.Substring(5, 3);
            if (!int.TryParse(aStripNrText, out _stripNr)) {
                txtMessages.Text = _msg1;
                return;
            }
            _stripNr = _stripNr - 1;
            // Stepping down from 000 stays at 000.
            if (_stripNr < 0) {
                _stripNr = 0;
            }
            _aTempStripName = "00000" + Convert.ToString(_stripNr);
            aLength = _aTempStripName.Length;
            _aStripName = aPrefix + _aTempStripName.Substring(aLength - 3) + _theFileExtension;
            tBxStrip.Text = _aStripName;
            tBxFrame.Text = "";
        }
    }
}
