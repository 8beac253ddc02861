/*
 * Walks through the frame images of one film-project subdirectory, showing the preceding, current
 * and following frame, and marks the current frame's pixels whose brightness differs from a
 * neighbour's by more than a threshold. The user drags a box over the marked view, and a
 * right-click repaints the marked pixels inside it, either from a neighbour or by blending between
 * the box edges. Moving forward, or by a strip or 100 frames, first writes the edited frame back
 * to its file. StartCleaning finds the start file, ShowImages loads the three bitmaps and calls
 * BuildCorrImg, the mouse handlers and ConvCoordinates turn the drag into image coordinates, and
 * ApplyCorrection edits _actImage and _corImage together. All of these share the sorted list
 * _theFrames, the index _actImgIndex, the bitmap fields and _nextIsSame, which decides whether a
 * save also overwrites the next file and whether a step forward skips one.
 */
#region

using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Size = System.Drawing.Size;

#endregion

namespace CineToVidPro
    {
    /// <summary>
    /// ExitDialog clears the owner's TheImageCleanerDialog reference and then disposes this form,
    /// so closing through ExitDialog is what releases that link.
    /// </summary>
    public class ImageCleaner : Form
        {
        /// <summary>
        /// Four checkbox captions in the order of _corrSourceInd: 0 preceding, 1 following, 2
        /// actual, 3 scratch.
        /// </summary>
        private readonly string[] _corrSource = new string[4];
        /// <summary>
        /// Film type read once at construction. It selects the formulas in CalcTargetFrame,
        /// TestIfDuplicate, TestIfDuplicateInt and ShowImages, so a change of type in the project
        /// takes effect only in a new form.
        /// </summary>
        private readonly int _filmType = ProjectParameters.GetFilmTypeInt();
        /// <summary>
        /// Strip advance read at construction; the strip buttons read the same setting again on
        /// each click.
        /// </summary>
        private readonly int _nrImgInStrip = ProjectParameters.GetStripAdvanceInt();
        private readonly float _penWidth = 1.0F;
        private readonly string _projectId = ProjectParameters.GetProjectId();
        private readonly string _theLanguage;

        /// <summary>
        /// Owning main window, reached only in ExitDialog.
        /// </summary>
        private readonly CineToVidPro _theParent;

        /// <summary>
        /// Frames per second held as a double, so the divisions by it in the copy tests and in
        /// CalcTargetFrame are done in floating point rather than integer arithmetic.
        /// </summary>
        private readonly double _videoSpeed = ProjectParameters.GetFramesSecInt();
        private string _actFrameSubDir = "";
        /// <summary>
        /// Full path of the current frame, set from _theFrames before each save and by ShowImages.
        /// </summary>
        private string _actImgId = "";
        /// <summary>
        /// Index of the current frame in _theFrames. It starts at 1 so that index 0 can be the
        /// preceding frame. StartCleaning sets -1 when no frame set was found, and btnNext,
        /// btnPrevious and ExitDialog test for that.
        /// </summary>
        private int _actImgIndex = 1;
        private ColorDialog _aColorDialog;
        /// <summary>
        /// Working copy of the current frame. Corrections write into it, and the save calls store
        /// it over the frame's file.
        /// </summary>
        private Bitmap _actImage;
        /// <summary>
        /// Copy of the current frame as ShowImages read it from its file; both undo buttons restore
        /// from it.
        /// </summary>
        private Bitmap _backupImg;
        /// <summary>
        /// Compare colour 1 as separate bytes, matched against pixels in ApplyCorrection and
        /// ApplyCorSourceOwn. setSmallSize, setlargeSize and btnSetCompCol_Click overwrite these
        /// defaults from the project settings.
        /// </summary>
        private byte _cmp1Cb = 255;
        private byte _cmp1Cg = 255;
        private byte _cmp1Cr;
        /// <summary>
        /// Compare colour 2 as separate bytes; among the pixel tests only ApplyCorrection compares
        /// with it.
        /// </summary>
        private byte _cmp2Cb = 255;
        private byte _cmp2Cg;
        private byte _cmp2Cr;
        /// <summary>
        /// Selection box in picControl pixels, derived by ConvCoordinates from the box in image
        /// pixels.
        /// </summary>
        private int _cmpHi;
        private int _cmpWi;
        private int _cmpXtl;
        private int _cmpYtl;
        private string _const01 = "";
        private string _const02 = "";
        private string _const03 = "";
        /// <summary>
        /// Marked copy of _actImage shown in picAnalysis. Corrections write the same pixels into it
        /// and into _actImage, so the marks disappear where a pixel was repaired.
        /// </summary>
        private Bitmap _corImage;
        /// <summary>
        /// Correction source: 0 preceding frame, 1 following frame, 2 blending of the pixels in
        /// compare colour 1, 3 blending of every pixel. The checkboxes set it, and each
        /// BuildCorrImg call overwrites it with 0 or 1.
        /// </summary>
        private int _corrSourceInd;
        /// <summary>
        /// Brightness step used by EvaluateDeviation; nUDColorDifference_ValueChanged sets it equal
        /// to the spinner value.
        /// </summary>
        private int _darkCol = ProjectParameters.GetDarkThresholdInt();
        private int _darkCol133 = (ProjectParameters.GetDarkThresholdInt() * 2) / 3;
        /// <summary>
        /// Toggled by double-clicking tbxCompCol2. While it is set, ApplyCorrection with a
        /// neighbour source ignores compare colour 1 and repaints only pixels in compare colour 2.
        /// </summary>
        private bool _dPressed;
        /// <summary>
        /// Path of the following frame. When the next file holds a copy, ShowImages points it two
        /// files on.
        /// </summary>
        private string _follImgId = "";
        private Bitmap _folImage;
        private double _framesToExtract;
        /// <summary>
        /// Box of the last correction in image pixels, kept for btnUndoLast. Before the first
        /// correction all four values are -1, so the undo loops do not run.
        /// </summary>
        private int _hLast = -1;
        /// <summary>
        /// Expected frame size in pixels. PreparePresentation enlarges it by 5 percent when frame
        /// extension is set, and ShowImages rejects any frame of another size.
        /// </summary>
        private int _imgHeight = ProjectParameters.GetFrameHeightInt();
        private int _imgWidth = ProjectParameters.GetFrameWidthInt();
        /// <summary>
        /// Top-left corner of the selection in image pixels, set by ConvCoordinates and passed to
        /// ApplyCorrection.
        /// </summary>
        private int _imgXtl;
        private int _imgYtl;
        /// <summary>
        /// True between a left-button press on picAnalysis and its release; MouseMove and MouseUp
        /// only rebuild the box while it is set.
        /// </summary>
        private bool _mouseDown;
        /// <summary>
        /// Colour-difference setting from the spinner. TestSimilarity uses twice this value as its
        /// threshold.
        /// </summary>
        private int _maxColDif = ProjectParameters.GetCleanColDifInt();
        /// <summary>
        /// Byte count of one 24-bit frame with padded rows, set by BuildCorrImg and used for all
        /// four pixel buffers.
        /// </summary>
        private int _numBytes;

        /// <summary>
        /// 1 when the file after the current one holds the same source frame, otherwise 0.
        /// SaveImgToFile then also writes that next file, and DoProceed steps over it.
        /// </summary>
        private int _nextIsSame;
        private int _numberOfFrames;
        /// <summary>
        /// Lock handles for the current, marked, following and preceding bitmaps while BuildCorrImg
        /// copies their pixels.
        /// </summary>
        private BitmapData _bmpDataA;
        private BitmapData _bmpDataC;
        private BitmapData _bmpDataF;
        private BitmapData _bmpDataP;

        private string _message01 = "";
        private string _message02 = "";
        private string _message03 = "";
        private string _message04 = "";
        private string _message05 = "";
        private string _message06 = "";
        private string _message07 = "";
        private string _message08 = "";
        private string _message08A = "";
        private string _message09 = "";
        private string _message10 = "";
        private string _message11 = "";
        private string _message12 = "";
        private string _message13 = "";
        private string _message14 = "";
        private string _message15 = "";
        private string _message16 = "";
        private string _message17 = "";
        private string _message18 = "";
        private string _message19 = "";
        private string _message20 = "";
        private string _message21 = "";
        /// <summary>
        /// Size of the fitted image inside picAnalysis and its scale from image pixels, both set by
        /// PreparePresentation.
        /// </summary>
        private int _picAHeight;
        private double _picAScaleX;
        private double _picAScaleY;
        private int _picAWidth;
        /// <summary>
        /// The same values for picControl, used by ConvCoordinates to draw the box on the preview.
        /// </summary>
        private int _picCHeight;
        private double _picCScaleX;
        private double _picCScaleY;
        private int _picCWidth;
        /// <summary>
        /// Thumbnail size for the preceding and following boxes: their height and the width that
        /// matches the frame ratio.
        /// </summary>
        private int _picPFWidth;
        private int _picPFHeight;
        /// <summary>
        /// Width over height of the expected frame.
        /// </summary>
        private double _picRatio;
        private string _precImgId = "";
        /// <summary>
        /// Preceding frame bitmap; with _folImage, it is an input to BuildCorrImg and a source for
        /// ApplyCorrection with source 0.
        /// </summary>
        private Bitmap _prcImage;
        /// <summary>
        /// Selection size in image pixels, set by ConvCoordinates.
        /// </summary>
        private int _recHi;
        private int _recWi;
        /// <summary>
        /// Thumbnails shown in the picture boxes; each is rebuilt after a change to its source
        /// bitmap.
        /// </summary>
        private Bitmap _resActImg;
        private Bitmap _resCorImg;
        private Bitmap _resFolImg;
        private Bitmap _resPrcImg;
        /// <summary>
        /// Pixel bytes of the current, marked, following and preceding frames, filled by
        /// BuildCorrImg.
        /// </summary>
        private byte[] _rgbValA;
        private byte[] _rgbValC;
        private byte[] _rgbValF;
        private byte[] _rgbValP;
        /// <summary>
        /// Selection size in picAnalysis pixels from the last drag, -1 before any drag.
        /// </summary>
        private int _sRecHa = -1;
        private int _sRecWa = -1;

        /// <summary>
        /// Drag rectangle in picAnalysis pixels, drawn by picAnalysis_Paint.
        /// </summary>
        private Rectangle _selRectA;
        /// <summary>
        /// The same box scaled to picControl, drawn by picControl_Paint.
        /// </summary>
        private Rectangle _selRectC;
        /// <summary>
        /// True after S was pressed while picAnalysis had focus. A right-click then uses source 3
        /// instead of the chosen source.
        /// </summary>
        private bool _sPressed;
        /// <summary>
        /// Last cleaned path as read by StartCleaning, matched against _theFrames to find the start
        /// index.
        /// </summary>
        private string _startImgId = "";
        /// <summary>
        /// Start strip setting, used for the subdirectory when no last cleaned file exists.
        /// </summary>
        private string _startStripId = ProjectParameters.GetStartStripSpec();
        /// <summary>
        /// Full paths of every file in the frame subdirectory, sorted; indices into this array are
        /// the frame indices used throughout.
        /// </summary>
        private string[] _theFrames;
        /// <summary>
        /// Frame directory plus the one-character subdirectory. StartCleaning sets it to null when
        /// the last cleaned path is too short to parse.
        /// </summary>
        private string _theBaseFrameDir = "";
        /// <summary>
        /// Compare colours in R, G, B order. BuildCorrImg writes them into the pixel buffer
        /// reversed, because 24-bit bitmaps store B, G, R.
        /// </summary>
        private byte[] _theCompCol1 = {0, 255, 255};
        private byte[] _theCompCol2 = {0, 0, 255};
        /// <summary>
        /// White pen for the selection boxes, created anew by each PreparePresentation call.
        /// </summary>
        private Pen _whitePen;
        private int _wLast = -1;
        /// <summary>
        /// Drag corners in picAnalysis pixels: _xTla and _yTla are where the left button went down,
        /// and _xBra and _yBra where it moved to or was released. Either pair may be the top-left
        /// one.
        /// </summary>
        private int _xBra = -1;
        private int _xLast = -1;
        private int _xTla = -1;
        private int _yBra = -1;
        private int _yLast = -1;
        private int _yTla = -1;

        /// <summary>
        /// Captions are set after InitializeComponent because SetLanguage writes into the controls
        /// that it creates.
        /// </summary>
        public ImageCleaner(string language, CineToVidPro aParent)
            {
            InitializeComponent();

            _theLanguage = language;
            SetLanguage(_theLanguage);

            _theParent = aParent;
            // The large layout sets a 1500 by 840 form, so it is offered only on a larger screen.
            // The Load handler runs later and may replace the screen size that this test reads.
            if (ProjectParameters.ScreenWidth > 1500 && ProjectParameters.ScreenHeight > 840)
                largePaneToolStripMenuItem.Enabled = true;
            else
                largePaneToolStripMenuItem.Enabled = false;
            }

        /// <summary>
        /// Fills captions and message texts from the MSG tables. The final step checks cbPrec,
        /// whose handler unchecks the other three boxes and sets _corrSourceInd to 0.
        /// </summary>
        public void SetLanguage(string theLanguage)
            {
            Text = MSG.C[31];

            _const01 = MSG.C[34];
            _const02 = MSG.C[35];
            _corrSource[0] = MSG.C[36];
            _corrSource[1] = MSG.C[37];
            _corrSource[2] = MSG.C[38];
            _corrSource[3] = MSG.C[39];

            btnJump100.Text = MSG.L[200];
            btn100back.Text = MSG.L[201];
            btnFromBegin.Text = MSG.L[202];
            btnFollowingToActual.Text = MSG.L[203];

            btnPrevToAct.Text = MSG.L[204];
            btnUndoAll.Text = MSG.L[205];
            btnUndoLast.Text = MSG.L[206];
            btnPrevious.Text = MSG.L[207];
            btnNext.Text = MSG.L[208];
            btnSetStart.Text = MSG.L[209];

            btnForwardStrip.Text = MSG.L[210];
            btnBackOnestrip.Text = MSG.L[211];
            lblPrecImg.Text = MSG.L[212];
            lblNextImg.Text = MSG.L[213];
            lblSensitivity.Text = MSG.L[214];
            lblMousePointer.Text = MSG.L[215];
            btnSetCompCol.Text = MSG.L[216];

            fileToolStripMenuItem.Text = MSG.C[32];
            fileExitToolStripMenuItem.Text = MSG.L[9];

            smallPaneToolStripMenuItem.Text = MSG.C[72];
            largePaneToolStripMenuItem.Text = MSG.C[73];

            _message01 = MSG.M[190];
            _message02 = MSG.M[191];
            _message03 = MSG.M[192];
            _message04 = MSG.M[193];
            _message05 = MSG.M[194];
            _message06 = MSG.M[195];
            _message07 = MSG.M[196];
            _message08 = MSG.M[197];
            _message08A = MSG.M[198];
            _message09 = MSG.M[199];
            _message10 = MSG.M[200];
            _message11 = MSG.M[201];
            _message12 = MSG.M[202];
            _message13 = MSG.M[203];
            _message14 = MSG.M[204];
            _message15 = MSG.M[205];
            _message16 = MSG.M[206];

            _message17 = MSG.M[207];
            _message18 = MSG.M[208];
            _message19 = MSG.M[209];
            _message20 = MSG.M[210];
            _message21 = MSG.M[211];

            cbPrec.Text = _corrSource[0];
            cbFoll.Text = _corrSource[1];
            cbActual.Text = _corrSource[2];
            cbScratch.Text = _corrSource[3];

            cbPrec.Checked = true;
            }


        /// <summary>
        /// Runs once when the form first shows. It fills the cursor list, puts the dark threshold
        /// into tbxCompCol2 and takes the screen size from CineToVidPro.ScreenSize when that has
        /// text. It then lays out the small pane, which goes on to load the first frame.
        /// </summary>
        private void ImageCleaner_Load(object sender, EventArgs e)
            {
            // move the form to its initial position
            Location = new Point(50, 50);

            const string screenSize = "";
            int cursor_1;
            int cursor_2;
            string screenSizeText;

            // These names are exactly what listBoxMousePointer_SelectedIndexChanged switches on.
            string[] aArray = {"UpArrow", "Cross", "Arrow", "IBeam"};
            listBoxMousePointer.Items.AddRange(aArray);
            picAnalysis.Cursor = Cursors.UpArrow;

            tbxCompCol2.Text = Convert.ToString(_darkCol);

            // With no text in CineToVidPro.ScreenSize, the empty screenSize constant is used and
            // the stored screen size stays as it was.
            if (CineToVidPro.ScreenSize.Length > 0)
                screenSizeText = CineToVidPro.ScreenSize;
            else
                screenSizeText = screenSize;

            if (screenSizeText.Length > 0)
                {
                // The text is the width, an x, then the height. For 1920x1080 the x is at position
                // 4, the width is 1920 and the height 1080. An x at position 0, or none at all,
                // leaves the stored size unchanged, and digits that do not parse make
                // Convert.ToInt32 throw.
                cursor_1 = screenSizeText.IndexOf("x");

                if (cursor_1 >= 1)
                    {
                    cursor_2 = screenSizeText.Length;
                    var x1 = Convert.ToInt32(screenSizeText.Substring(0, cursor_1).Trim());
                    ProjectParameters.ScreenHeight = Convert.ToInt32(screenSizeText.Substring(cursor_1 + 1, cursor_2 - cursor_1 - 1).Trim());
                    ProjectParameters.ScreenWidth = x1;
                    }
                }

            // setSmallSize ends in PreparePresentation, which starts cleaning, so the first frame
            // loads from here.
            setSmallSize();
            }

        /// <summary>
        /// Fits the frame's aspect ratio into the picture boxes, works out the scales between image
        /// and screen pixels, then calls StartCleaning. Both layout methods call it after they have
        /// resized the boxes, because the scales come from those sizes.
        /// </summary>
        public void PreparePresentation()
            {
            // With frame extension on, both sides grow by 5 percent using integer division, so
            // 1440 becomes 1440 + 72 = 1512 and ShowImages then expects frames of that size.
            if (ProjectParameters.GetFrameExtBool())
                {
                var frameWidthInt = ProjectParameters.GetFrameWidthInt();
                var frameHeightInt = ProjectParameters.GetFrameHeightInt();
                _imgWidth = frameWidthInt + (frameWidthInt*5)/100;
                _imgHeight = frameHeightInt + (frameHeightInt*5)/100;
                }

            // The image is first fitted to picAnalysis' width, then to its height if the result is
            // too tall. A 4:3 frame gives 720x540 in the 720x585 small box, which is a scale of
            // 0.5 for a 1440-wide frame. In the 945x710 large box it gives 945x709.
            _picRatio = (double) _imgWidth/_imgHeight;
            _picAWidth = picAnalysis.Width;
            _picAHeight = Convert.ToInt32(picAnalysis.Width/_picRatio);

            if (_picAHeight > picAnalysis.Height)
                {
                _picAHeight = picAnalysis.Height;
                _picAWidth = Convert.ToInt32(picAnalysis.Height*_picRatio);
                }

            // picControl is fitted the same way, giving _picCScaleX and _picCScaleY for
            // ConvCoordinates.
            _picCWidth = picControl.Width;
            _picCHeight = Convert.ToInt32(picControl.Width/_picRatio);

            if (_picCHeight > picControl.Height)
                {
                _picCHeight = picControl.Height;
                _picCWidth = Convert.ToInt32(picControl.Height*_picRatio);
                }

            // The side previews are fitted by height only, and their width follows the ratio.
            _picPFHeight = picPreceeding.Height;
            _picPFWidth = Convert.ToInt32(picPreceeding.Height*_picRatio);

            _picAScaleX = _picAWidth/(double) _imgWidth;
            _picAScaleY = _picAHeight/(double) _imgHeight;
            _picCScaleX = _picCWidth/(double) _imgWidth;
            _picCScaleY = _picCHeight/(double) _imgHeight;

            _whitePen = new Pen(Color.White, _penWidth);

            btnFromBegin.Select();
            // calc _framesToExtract
            if (_filmType < 7)
                _framesToExtract = _nrImgInStrip;
            if (_filmType == 7)
                _framesToExtract = _nrImgInStrip*_videoSpeed/(50.0/3.0);
            if (_filmType == 9 || _filmType == 10)
                _framesToExtract = _nrImgInStrip*_videoSpeed/18.0;
			if (_filmType == 11 || _filmType == 12)
				_framesToExtract = _nrImgInStrip;
			if (_filmType == 13)
				_framesToExtract = _nrImgInStrip * _videoSpeed / 16.0;
			if (_filmType == 14)
				_framesToExtract = _nrImgInStrip * (_videoSpeed / 18);
			if (_filmType > 14)
				_framesToExtract = _nrImgInStrip;

            // StartCleaning reloads from the last cleaned file, so a layout switch replaces any
            // correction that has not yet been saved.
            StartCleaning();
            }

        private void SetDarkColor(object sender, EventArgs e)
            {
            var enteredThreshold = tbxCompCol2.Text.Trim();
            var def = ProjectParameters.GetDarkThreshold();
            if (enteredThreshold != def)
                def = tbxCompCol2.Text.Trim();
            }

        /// <summary>
        /// Double-clicking the threshold box toggles _dPressed, and tbxCompCol shows OK while it is
        /// set.
        /// </summary>
        private void tbxCompCol2_MouseDoubleClick(object sender, MouseEventArgs e)
            {
            if (_dPressed)
                {
                _dPressed = false;
                tbxCompCol.Text = @"     ";
                }
            else
                {
                _dPressed = true;
                tbxCompCol.Text = @" OK  ";
                }
            }

        /// <summary>
        /// Called by the spinner and, with e null, by StartCleaning. With e null the saved setting
        /// is loaded and written into the spinner, which raises this handler again with an event
        /// argument when the value differs. The saved value has to lie within the spinner's range
        /// of 1 to 50, or setting Value throws.
        /// </summary>
        private void nUDColorDifference_ValueChanged(object sender, EventArgs e)
            {
            if (e == null)
                {
                _maxColDif = ProjectParameters.GetCleanColDifInt();
                nUDColorDifference.Value = _maxColDif;
                }
            else
                _maxColDif = (Int16) nUDColorDifference.Value;

            // The value also becomes _darkCol, so one spinner sets both the per-pixel step in
            // EvaluateDeviation and, doubled, the count threshold in TestSimilarity. The text
            // change raises SetDarkColor when the text differs.
            tbxCompCol2.Text = Convert.ToString(_maxColDif);
            _darkCol = _maxColDif;
            ProjectParameters.SetCleanColDifFromInt(_maxColDif);

            // The marks are rebuilt on _actImage, so corrections not yet saved are kept.
            if (_theFrames != null)
                {
                // When StartCleaning calls this, ShowImages has not yet loaded the new frames. The
                // rebuild then works on whatever bitmaps are still held, and ShowImages builds the
                // marks again afterwards.
                _corImage = BuildCorrImg(_actImage);
                if (_corImage == null)
                    txtMessages.Text = _message15 + _actImgId;
                else
                    {
                    _resCorImg = (Bitmap) _corImage.GetThumbnailImage(_picAWidth, _picAHeight, ThumbnailCallback, IntPtr.Zero);
                    picAnalysis.Image = _resCorImg;
                    }
                }
            }

        /// <summary>
        /// Maps the chosen name to the cursor shown over picAnalysis; a name outside the four cases
        /// changes nothing.
        /// </summary>
        private void listBoxMousePointer_SelectedIndexChanged(object sender, EventArgs e)
            {
            string pointer = "";
            pointer = listBoxMousePointer.SelectedItem.ToString();

            switch (pointer)
                {
                case "Arrow":
                    picAnalysis.Cursor = Cursors.Arrow;
                    break;
                case "Cross":
                    picAnalysis.Cursor = Cursors.Cross;
                    break;
                case "IBeam":
                    picAnalysis.Cursor = Cursors.IBeam;
                    break;
                case "UpArrow":
                    picAnalysis.Cursor = Cursors.UpArrow;
                    break;
                }
            }

        /// <summary>
        /// The four checkboxes act as one choice: checking one unchecks the others, whose handlers
        /// then do nothing because they act only on being checked. Unchecking the current box by
        /// hand leaves _corrSourceInd unchanged, so the last choice stays in force.
        /// </summary>
        private void cbPrec_CheckedChanged(object sender, EventArgs e)
            {
            if (cbPrec.Checked)
                {
                cbFoll.Checked = false;
                cbActual.Checked = false;
                cbScratch.Checked = false;
                _corrSourceInd = 0;
                }
            }

        private void cbFoll_CheckedChanged(object sender, EventArgs e)
            {
            if (cbFoll.Checked)
                {
                cbPrec.Checked = false;
                cbActual.Checked = false;
                cbScratch.Checked = false;
                _corrSourceInd = 1;
                }
            }

        private void cbActual_CheckedChanged(object sender, EventArgs e)
            {
            if (cbActual.Checked)
                {
                cbFoll.Checked = false;
                cbPrec.Checked = false;
                cbScratch.Checked = false;
                _corrSourceInd = 2;
                }
            }

        private void cbScratch_CheckedChanged(object sender, EventArgs e)
            {
            if (cbScratch.Checked)
                {
                cbFoll.Checked = false;
                cbActual.Checked = false;
                cbPrec.Checked = false;
                _corrSourceInd = 3;
                }
            }

        private void menuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
            {
            }

        private void fileExitToolStripMenuItem_Click(object sender, EventArgs e)
            {
            ExitDialog();
            }

        /// <summary>
        /// Lets the user pick compare colour 1, stores it in the project and shows it, re-reads
        /// compare colour 2, then rebuilds the marks with the new colours. Cancelling the dialog
        /// still rebuilds with the colours as they were.
        /// </summary>
        private void btnSetCompCol_Click(object sender, EventArgs e)
            {
            _aColorDialog = new ColorDialog {AllowFullOpen = true, ShowHelp = true};

            if (_aColorDialog.ShowDialog() == DialogResult.OK)
                {
                tbxCompCol.BackColor = _aColorDialog.Color;
                var testColor = tbxCompCol.BackColor;
                _cmp1Cr = testColor.R;
                _cmp1Cg = testColor.G;
                _cmp1Cb = testColor.B;
                _theCompCol1[0] = _cmp1Cr;
                _theCompCol1[1] = _cmp1Cg;
                _theCompCol1[2] = _cmp1Cb;
                // BuildCorrImg reads the marker colour back from the project settings, so the
                // choice has to be stored there to take effect.
                ProjectParameters.SetAnalysisColor(_cmp1Cr, _cmp1Cg, _cmp1Cb);

                _theCompCol2 = ProjectParameters.GetAnalysisColor2();
                _cmp2Cr = _theCompCol2[0];
                _cmp2Cg = _theCompCol2[1];
                _cmp2Cb = _theCompCol2[2];
                tbxCompCol2.BackColor = Color.FromArgb(_cmp2Cr, _cmp2Cg, _cmp2Cb);
            }

            _aColorDialog.Dispose();
            // The marks are rebuilt on _actImage, so corrections not yet saved are kept.
            _corImage = BuildCorrImg(_actImage);
            if (_corImage == null)
                txtMessages.Text = _message15 + _actImgId;
            else
                {
                _resCorImg = (Bitmap) _corImage.GetThumbnailImage(_picAWidth, _picAHeight, ThumbnailCallback, IntPtr.Zero);
                picAnalysis.Image = _resCorImg;
                }
            }

        /// <summary>
        /// Replaces the current frame with the preceding one. _prcImage is written over the current
        /// file, and over the next file too when that holds the same source frame. Proceed then
        /// reloads the same index, so the saved result is read back and shown.
        /// </summary>
        private void btnPrevToAct_Click(object sender, EventArgs e)
            {
            _actImgId = _theFrames[_actImgIndex];
            _follImgId = _theFrames[(_actImgIndex + 1)];
            // The copy test runs here for every film type, and TestIfDuplicate itself returns 0
            // for types without copies. _theFrames must have an entry at index + 1.
            _nextIsSame = TestIfDuplicate(_actImgId, _follImgId);
            string ioError;

            // SaveImgToFile returns the path it wrote, or that path prefixed with _ when writing
            // threw. The message chosen here goes in front of the status text.
            if (SaveImgToFile(_prcImage, _actImgIndex, _nextIsSame).StartsWith("_"))
                ioError = _message08;
            else
                ioError = _message08A;

            Proceed(_actImgIndex, ioError);

            return;
            }

        /// <summary>
        /// Works like btnPrevToAct_Click with the following frame as the source. When the next file
        /// is a copy, ShowImages read _folImage from index + 2.
        /// </summary>
        private void btnFollowingToActual_Click(object sender, EventArgs e)
            {
            _actImgId = _theFrames[_actImgIndex];
            _follImgId = _theFrames[(_actImgIndex + 1)];
            _nextIsSame = TestIfDuplicate(_actImgId, _follImgId);
            string ioError;

            if (SaveImgToFile(_folImage, _actImgIndex, _nextIsSame).StartsWith("_"))
                ioError = _message08;
            else
                ioError = _message08A;

            Proceed(_actImgIndex, ioError);

            return;
            }

        /// <summary>
        /// Saves the current frame, then moves 100 source frames forward through CalcTargetFrame.
        /// The target is clamped to _numberOfFrames - 2 so that a following file exists.
        /// </summary>
        private void btnJump100_Click(object sender, EventArgs e)
            {
            int newIndex = 0;
            string ioError = "";

            newIndex = CalcTargetFrame(_actImgIndex, 1, 100);

            _actImgId = _theFrames[_actImgIndex];
            _follImgId = _theFrames[(_actImgIndex + 1)];
            _nextIsSame = TestIfDuplicate(_actImgId, _follImgId);

            if (SaveImgToFile(_actImage, (_actImgIndex), _nextIsSame).StartsWith("_"))
                ioError = _message08;
            else
                ioError = _message08A;

            // Example: with 500 files, a target of 560 becomes index 498, whose neighbours 497 and
            // 499 both exist.
            if (newIndex > _numberOfFrames - 2)
                {
                txtMessages.Text = _message03;
                newIndex = _numberOfFrames - 2;
                } //eo if newIndex too big

            _actImgIndex = newIndex;
            ShowImages(_actImgIndex, ioError);
            }

        /// <summary>
        /// Mirrors btnJump100_Click going backwards. The lower clamp here is 2, while
        /// btnBackOnestrip_Click clamps to 1.
        /// </summary>
        private void btn100back_Click(object sender, EventArgs e)
            {
            int newIndex = 0;
            string ioError = "";

            newIndex = CalcTargetFrame(_actImgIndex, -1, 100);

            _actImgId = _theFrames[_actImgIndex];
            _follImgId = _theFrames[(_actImgIndex + 1)];
            _nextIsSame = TestIfDuplicate(_actImgId, _follImgId);

            if (SaveImgToFile(_actImage, _actImgIndex, _nextIsSame).StartsWith("_"))
                ioError = _message08;
            else
                ioError = _message08A;

            if (newIndex < 2)
                {
                txtMessages.Text = _message03;
                newIndex = 2;
                } //eo if newIndex too small

            _actImgIndex = newIndex;
            ShowImages(_actImgIndex, ioError);
            }

        /// <summary>
        /// Lets the user pick a start file in the frame directory. The subdirectory is the single
        /// character at position 4 of the chosen file name, and the file list is read again for it
        /// because _theFrames is cleared first.
        /// </summary>
        private void btnSetStart_Click(object sender, EventArgs e)
            {
            Bitmap startImage;

            OpenFileDialog select = null;
            txtMessages.Text = " ";

            select = new OpenFileDialog
                {
                InitialDirectory = ProjectParameters.GetFrameDir(),
                Filter = "Image files (*.jpg;*.png)|*.jpg;*.png"
                };
            select.ShowDialog();

            // With no file chosen SafeFileName is empty, so nothing changes apart from the
            // message.
            if (string.IsNullOrEmpty(select.SafeFileName))
                {
                txtMessages.Text = _message09;
                return;
                }

            _actFrameSubDir = select.SafeFileName.Substring(4, 1);
            _theBaseFrameDir = ProjectParameters.GetFrameDir() + ProjectParameters.BackSlash + _actFrameSubDir;

            if (Directory.Exists(_theBaseFrameDir))
                {
                _theFrames = null;
                GetFrameList(_theBaseFrameDir);
                _actImgId = _theBaseFrameDir + ProjectParameters.BackSlash + select.SafeFileName;

                // VerifyFile with -1 checks that the file numbered one below the chosen one is
                // listed, because the chosen frame needs a preceding frame. When it is not listed,
                // blank images are shown, but the choice is still stored as the last cleaned
                // image.
                if (!(VerifyFile(-1, _actImgId)))
                    {
                    txtMessages.Text = _message10 + _actImgId + _message11;

                    startImage = new Bitmap(picPreceeding.Width, picPreceeding.Height);
                    picPreceeding.Image = startImage;
                    picAnalysis.Image = startImage;
                    picFolowing.Image = startImage;
                    ProjectParameters.SetLastCleanImg(_actImgId);
                    return;
                    }

                ProjectParameters.SetLastCleanImg(_actImgId);
                txtMessages.Text = _const01 + select.SafeFileName;
                // StartCleaning reads the start back through the last cleaned image setting and
                // finds its index in the new list.
                StartCleaning();
                }
            else
                txtMessages.Text = _message17 + _actFrameSubDir + _message18;
            }

        /// <summary>
        /// Moves advance steps in direction dir (+1 or -1). For types 7, 8, 9 and 13 the index is
        /// turned into a source-frame count, moved, and turned back, so advance counts source
        /// frames rather than files.
        /// </summary>
        private int CalcTargetFrame(int frameNr, int dir, int advance)
            {
            int targetFrame = 0;
            int preceedFrame;
            int follFrame;

            if (_filmType < 7)
                targetFrame = frameNr + (dir*advance);
            // Example for type 7 at 25 fps, moving 100 forward from index 100: 100*50/75 = 66.67
            // rounds to source frame 67, plus 100 gives 167, and 167*75/50 = 250.5 is floored to
            // index 250.
            if (_filmType == 7)
                targetFrame = (int)
                              Math.Floor(((Convert.ToInt32((Math.Round((frameNr*50/(3*_videoSpeed)))) + (dir*advance)))*_videoSpeed*3/50));
            // Types 8 and 9 use 18 source frames per second. At 25 fps, index 100 is source frame
            // 72; plus 100 gives 172, and 172*25/18 = 238.9 is floored to 238.
            if (_filmType == 8 || _filmType == 9)
                targetFrame = (int)
							  Math.Floor((((Convert.ToInt32((Math.Round((frameNr*18/_videoSpeed)))) + (dir*advance)))*_videoSpeed/18));
			if (_filmType == 10 || _filmType == 11 || _filmType == 12)
				targetFrame = frameNr + (dir * advance);
			if (_filmType == 13)
				targetFrame = (int) Math.Floor(((Convert.ToInt32((Math.Round((frameNr*50/(3*_videoSpeed)))) + (dir*advance)))*_videoSpeed*3/50));
			if (_filmType > 13)
				targetFrame = frameNr + (dir * advance);

            // Index values are used as file numbers here. If the target forms a pair with the
            // index before it but not with the one after it, the target is the second of a pair,
            // so it steps back one and a save there also covers the copy. At type 9 and 25 fps,
            // target 3 pairs with 2 but not with 4, so 2 is returned.
            preceedFrame = targetFrame - 1;
            follFrame = targetFrame + 1;

            var prec = TestIfDuplicateInt(preceedFrame, targetFrame);
            var foll = TestIfDuplicateInt(targetFrame, follFrame);

            if ((prec == 1) && (foll == 0))
                targetFrame = targetFrame - 1;

            return targetFrame;
            }

        /// <summary>
        /// Moves one strip forward after saving. The try covers a current index that is the last
        /// one: index + 1 is then missing, the save is skipped, and the target becomes
        /// _numberOfFrames - 2.
        /// </summary>
        private void btnForwardStrip_Click(object sender, EventArgs e)
            {
            int newIndex = 0;
            string ioError = "";

            newIndex = CalcTargetFrame(_actImgIndex, 1, ProjectParameters.GetStripAdvanceInt());

            try
                {
                _actImgId = _theFrames[_actImgIndex];
                _follImgId = _theFrames[(_actImgIndex + 1)];
                _nextIsSame = TestIfDuplicate(_actImgId, _follImgId);

                if (SaveImgToFile(_actImage, _actImgIndex, _nextIsSame).StartsWith("_"))
                    ioError = _message08;
                else
                    ioError = _message08A;

                if (newIndex > _numberOfFrames - 2)
                    {
                    txtMessages.Text = _message03;
                    newIndex = _numberOfFrames - 2;
                    } //eo if newIndex too big
                }
            catch (IndexOutOfRangeException)
                {
                txtMessages.Text = _message03;
                newIndex = _numberOfFrames - 2;
                } //eo if newIndex too big

            _actImgIndex = newIndex;
            ShowImages(_actImgIndex, ioError);
            }

        /// <summary>
        /// Moves one strip back after saving. The target is clamped to at least 1 so that a
        /// preceding file exists.
        /// </summary>
        private void btnBackOnestrip_Click(object sender, EventArgs e)
            {
            string ioError = "";

            int newIndex = 0;

            newIndex = CalcTargetFrame(_actImgIndex, -1, ProjectParameters.GetStripAdvanceInt());

            _actImgId = _theFrames[_actImgIndex];
            _follImgId = _theFrames[(_actImgIndex + 1)];
            _nextIsSame = TestIfDuplicate(_actImgId, _follImgId);
            if (SaveImgToFile(_actImage, _actImgIndex, _nextIsSame).StartsWith("_"))
                ioError = _message08;
            else
                ioError = _message08A;

            if (newIndex < 1)
                {
                txtMessages.Text = _message03;
                newIndex = 1;
                } //eo if newIndex too small

            _actImgIndex = newIndex;
            ShowImages(_actImgIndex, ioError);
            }

        /// <summary>
        /// Returns to index 1 without saving the current frame.
        /// </summary>
        private void btnFromBegin_Click(object sender, EventArgs e)
            {
            _actImgIndex = 1;
            ShowImages(_actImgIndex, " ");
            }

        private void btnExit_Click(object sender, EventArgs e)
            {
            ExitDialog();
            }

        /// <summary>
        /// Steps back without saving the current frame, so corrections not yet saved are dropped
        /// when Proceed disposes the bitmaps. picAnalysis_MouseClick also calls it with null
        /// arguments, which it does not read.
        /// </summary>
        private void btnPrevious_Click(object sender, EventArgs e)
            {
            bool f0Exists = false;
            string thePresentFileId;

            string thePreviousFileId;
            string theFirstFileId;
            int testSame = 0;

            if (_actImgIndex > -1)
                {
                thePresentFileId = _theFrames[_actImgIndex];
                // Stepping to index - 1 needs that frame's own preceding file, numbered two below
                // the current one. The file three below is needed only to test index - 1 and index
                // - 2 as a pair.
                var f1Exists = VerifyFile(-2, thePresentFileId);
                f0Exists = VerifyFile(-3, thePresentFileId);

                if (f1Exists)
                    {
                    testSame = 0;

                    if (_actImgIndex >= 1)
                        {
                        // test if f0 is dublicate of f(-1) --.> jump 2 frames

                        if (f0Exists)
                            {
                            thePreviousFileId = _theFrames[_actImgIndex - 1];
                            theFirstFileId = _theFrames[(_actImgIndex - 2)];
                            testSame = TestIfDuplicate(thePreviousFileId, theFirstFileId);
                            }
                        else
                            testSame = 0;

                        // When the two frames before the current one hold the same source frame,
                        // the step goes back two so the first of the pair becomes current. This
                        // matches the way DoProceed skips the copy going forward.
                        if (testSame == 0)
                            _actImgIndex = _actImgIndex - 1;
                        else
                            _actImgIndex = _actImgIndex - 2;

                        Proceed(_actImgIndex, " ");
                        return;
                        } //eo if there is a preceeding file

                    txtMessages.Text = _message02;
                    _folImage.UnlockBits(_bmpDataF);
                    }
                else
                    txtMessages.Text = _message12;
                } //eo if (_actImgIndex >= 0)
            }

        /// <summary>
        /// Moves only when StartCleaning found a start frame.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
            {
            if (_actImgIndex > -1)
                DoProceed();
            }

        /// <summary>
        /// Restores only the box of the last correction; pressing it again restores the same box.
        /// </summary>
        private void btnUndoLast_Click(object sender, EventArgs e)
            {
            UndoCorrection(_xLast, _yLast, _wLast, _hLast);
            }

        /// <summary>
        /// Resets _actImage to the frame as ShowImages last read it, dropping every correction made
        /// since then, and rebuilds the marks and both thumbnails.
        /// </summary>
        private void btnUndoAll_Click(object sender, EventArgs e)
            {
            Image.GetThumbnailImageAbort callb01 = ThumbnailCallback;

            _actImage = new Bitmap(_backupImg);
            if (_actImage != null)
                {
                _corImage = BuildCorrImg(_actImage);
                if (_corImage == null)
                    {
                    txtMessages.Text = _message15 + _actImgId;
                    return;
                    }

                _resCorImg = (Bitmap) _corImage.GetThumbnailImage(_picAWidth, _picAHeight, callb01, IntPtr.Zero);
                picAnalysis.Image = _resCorImg;

                _resActImg = (Bitmap) _actImage.GetThumbnailImage(_picCWidth, _picCHeight, callb01, IntPtr.Zero);
                picControl.Image = _resActImg;
                }
            }

        /// <summary>
        /// Records the drag start clamped to the box: a point left of x = 1 counts as 0, and one at
        /// or past width - 1 counts as width - 1. Only the left button starts a selection.
        /// </summary>
        private void picAnalysis_MouseDown(object sender, MouseEventArgs mouseEv)
            {
            var aX = mouseEv.X;
            var aY = mouseEv.Y;

            if (mouseEv.Button == MouseButtons.Left)
                {
                if (aX < 1)
                    _xTla = 0;
                else if (aX >= picAnalysis.Width - 1)
                    _xTla = picAnalysis.Width - 1;
                else
                    _xTla = aX;

                if (aY < 1)
                    _yTla = 0;
                else if (aY >= picAnalysis.Height - 1)
                    _yTla = picAnalysis.Height - 1;
                else
                    _yTla = aY;

                _mouseDown = true;
                }
            }

        /// <summary>
        /// Ends the drag. The end point is clamped like the start, and the box is normalised so
        /// (xs, ys) is its top-left corner whichever way the user dragged; ConvCoordinates then
        /// converts it. Example: pressing at (300, 200) and releasing at (260, 240) gives a 40x40
        /// box at (260, 200).
        /// </summary>
        private void picAnalysis_MouseUp(object sender, MouseEventArgs mouseEv)
            {
            var aX = mouseEv.X;
            var aY = mouseEv.Y;
            int xs = 0, ys = 0;

            if (mouseEv.Button == MouseButtons.Left)
                {
                if (aX < 1)
                    _xBra = 0;
                else if (aX >= picAnalysis.Width - 1)
                    _xBra = picAnalysis.Width - 1;
                else
                    _xBra = aX;

                if (aY < 1)
                    _yBra = 0;
                else if (aY >= picAnalysis.Height - 1)
                    _yBra = picAnalysis.Height - 1;
                else
                    _yBra = aY;

                if (_mouseDown)
                    {
                    _sRecWa = Math.Abs(_xBra - _xTla);
                    _sRecHa = Math.Abs(_yBra - _yTla);

                    if (_xBra > _xTla)
                        xs = _xTla;
                    else
                        xs = _xBra;
                    if (_yBra > _yTla)
                        ys = _yTla;
                    else
                        ys = _yBra;

                    _selRectA = new Rectangle(xs, ys, _sRecWa, _sRecHa);
                    }

                _mouseDown = false;

                ConvCoordinates(xs, ys);
                picAnalysis.Invalidate();
                picControl.Invalidate();
                }
            }

        /// <summary>
        /// Rebuilds the box while the left button is held, so picAnalysis_Paint draws it under the
        /// pointer. These points are not clamped; MouseUp clamps them at the end.
        /// </summary>
        private void picAnalysis_MouseMove(object sender, MouseEventArgs mouseEv)
            {
            var aX = mouseEv.X;
            var aY = mouseEv.Y;
            int xs = 0, ys = 0;

            if (mouseEv.Button == MouseButtons.Left)
                {
                _xBra = aX;
                _yBra = aY;

                if (_mouseDown)
                    {
                    _sRecWa = Math.Abs(_xBra - _xTla);
                    _sRecHa = Math.Abs(_yBra - _yTla);

                    if (_xBra > _xTla)
                        xs = _xTla;
                    else
                        xs = _xBra;
                    if (_yBra > _yTla)
                        ys = _yTla;
                    else
                        ys = _yBra;

                    _selRectA = new Rectangle(xs, ys, _sRecWa, _sRecHa);
                    picAnalysis.Invalidate();
                    }
                }
            }

        /// <summary>
        /// Runs on each Invalidate from the drag handlers, so the white box follows the pointer.
        /// </summary>
        private void picAnalysis_Paint(object sender, PaintEventArgs e)
            {
            e.Graphics.DrawRectangle(_whitePen, _selRectA);
            }

        /// <summary>
        /// A left double-click saves and advances through DoProceed, and a right double-click
        /// blends every pixel of the box (source 3). The first click of a double-click also raises
        /// MouseClick, so a right double-click first applies the chosen source and then blends.
        /// </summary>
        private void picAnalysis_DoubleClick(object sender, MouseEventArgs e)
            {
            switch (e.Button)
                {
                case MouseButtons.Left:
                    DoProceed();
                    break;
                case MouseButtons.Right:
                    ApplyCorrection(_imgXtl, _imgYtl, _recWi, _recHi, 3);
                    break;
                }
            }

        /// <summary>
        /// The middle button and XButton2 save and advance, and XButton1 steps back. A right-click
        /// corrects the selected box with the chosen source, or with source 3 after S was pressed,
        /// and _corrSourceInd is restored afterwards.
        /// </summary>
        public void picAnalysis_MouseClick(object sender, MouseEventArgs e)
            {
            switch (e.Button)
                {
                case MouseButtons.Middle:
                    DoProceed();
                    break;
                case MouseButtons.XButton1:
                    btnPrevious_Click(this, null);
                    break;
                case MouseButtons.XButton2:
                    DoProceed();
                    break;
                case MouseButtons.Right:
                    var oldCor = _corrSourceInd;

                    if (_sPressed)
                        _corrSourceInd = 3;
                    ApplyCorrection(_imgXtl, _imgYtl, _recWi, _recHi, _corrSourceInd);
                    _corrSourceInd = oldCor;
                    break;
                }
            }

        /// <summary>
        /// Focus moves to picAnalysis so that its PreviewKeyDown sees the S key. Leaving the box
        /// hands focus to btnNext and clears the S state.
        /// </summary>
        private void picAnalysis_MouseEnter(object sender, EventArgs e)
            {
            _sPressed = false;
            picAnalysis.Select();
            }

        private void picAnalysis_MouseLeave(object sender, EventArgs e)
            {
            _sPressed = false;
            btnNext.Select();
            }

        /// <summary>
        /// Any key other than S clears the S state.
        /// </summary>
        private void picAnalysis_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
            {
            if (e.KeyCode == Keys.S)
                _sPressed = true;
            else
                _sPressed = false;
            }

        /// <summary>
        /// Saves the current frame, plus the next file when it holds the same source frame, then
        /// moves on one index, or two when _nextIsSame is 1 so the copy is skipped. Both branches
        /// need the files numbered two and three above the current one; without them it stays put
        /// and shows _message12. After a good save ioError is empty, so the status shows only
        /// _message05 and the count.
        /// </summary>
        private void DoProceed()
            {
            bool f0Exists;
            string thePresentFileId;
            string ioError = " I/O Error ";

            if (SaveImgToFile(_actImage, _actImgIndex, _nextIsSame).StartsWith("_"))
                ioError = _message08;
            else
                ioError = "";


            if (_nextIsSame == 0)
                {
                thePresentFileId = _theFrames[_actImgIndex];
                var f1Exists = VerifyFile(+2, thePresentFileId);
                f0Exists = VerifyFile(+3, thePresentFileId);

                if (f1Exists & f0Exists)
                    {
                    _actImgIndex = _actImgIndex + 1;
                    Proceed(_actImgIndex, ioError);
                    return;
                    }

                txtMessages.Text = _message12;
                return;
                }

            thePresentFileId = _theFrames[_actImgIndex];
            var g1Exists = VerifyFile(+2, thePresentFileId);
            f0Exists = VerifyFile(+3, thePresentFileId);

            if (g1Exists & f0Exists)
                {
                _actImgIndex = _actImgIndex + 2;
                Proceed(_actImgIndex, ioError);
                return;
                }

            txtMessages.Text = _message12;
            }

        /// <summary>
        /// Draws the ConvCoordinates box on the preview, so the user sees where the correction will
        /// fall on the current frame.
        /// </summary>
        private void picControl_Paint(object sender, PaintEventArgs e)
            {
            e.Graphics.DrawRectangle(_whitePen, _selRectC);
            }

        /// <summary>
        /// An index past the end is pulled back to the last file. The current file is then stored
        /// as the last cleaned image along with the colour setting, the INI file is written, the
        /// owner's reference is cleared and the form is disposed. The pixels of the current frame
        /// are not saved here.
        /// </summary>
        public void ExitDialog()
            {
            if (_actImgIndex > _numberOfFrames - 1)
                _actImgIndex = _numberOfFrames - 1;
            if (_actImgIndex > -1)
                ProjectParameters.SetLastCleanImg(_theFrames[_actImgIndex]);
            ProjectParameters.SetCleanColDifFromInt(_maxColDif);
            INIFile.SaveINIFile(ProjectParameters.GetINIFilePath());
            _theParent.TheImageCleanerDialog = null;
            Dispose();
            }

        /// <summary>
        /// Converts the drag box from picAnalysis pixels into image pixels, then into picControl
        /// pixels. A corner within 3 pixels of the left or top edge snaps to 0, and the corner
        /// stays at least 3 pixels inside the right and bottom edges. Example at scale 0.5: a 40x20
        /// box at (100, 50) becomes 80x40 at (200, 100); with a picControl scale of 0.15 the
        /// preview box is 12x6 at (30, 15).
        /// </summary>
        public void ConvCoordinates(int xTla, int yTla)
            {
            _imgXtl = Convert.ToInt32(Math.Round(xTla/_picAScaleX));

            if (_imgXtl < 3)
                _imgXtl = 0;
            if (_imgXtl >= _imgWidth - 3)
                _imgXtl = _imgWidth - 3;

            _imgYtl = Convert.ToInt32(Math.Round(yTla/_picAScaleY));

            if (_imgYtl < 3)
                _imgYtl = 0;
            if (_imgYtl >= _imgHeight - 3)
                _imgYtl = _imgHeight - 3;

            _recWi = Convert.ToInt32(Math.Round(_sRecWa/_picAScaleX));

            // The size shrinks so that the box ends at width - 1 or height - 1 at most, keeping
            // the far edge that ApplyCorSourceOwn samples inside the image.
            if (_imgXtl + _recWi >= _imgWidth)
                _recWi = _imgWidth - _imgXtl - 1;

            _recHi = Convert.ToInt32(Math.Round(_sRecHa/_picAScaleY));

            if (_imgYtl + _recHi >= _imgHeight)
                _recHi = _imgHeight - _imgYtl - 1;

            _cmpXtl = Convert.ToInt32(Math.Round(_imgXtl*_picCScaleX));
            _cmpYtl = Convert.ToInt32(Math.Round(_imgYtl*_picCScaleY));
            _cmpWi = Convert.ToInt32(Math.Round(_recWi*_picCScaleX));
            _cmpHi = Convert.ToInt32(Math.Round(_recHi*_picCScaleY));

            _selRectC = new Rectangle(_cmpXtl, _cmpYtl, _cmpWi, _cmpHi);
            }

        /// <summary>
        /// Disposes the seven bitmaps of the current position and shows the frame at aIndex. Below
        /// index 2 it warns but still loads. Past _numberOfFrames - 2 it warns and returns before
        /// disposing or loading, so the frames already shown stay on screen.
        /// </summary>
        public void Proceed(int aIndex, string ioError)
            {
            if (aIndex < 2)
                {
                txtMessages.Text = _message02;
                btnJump100.Select();
                }

            if (aIndex > _numberOfFrames - 2)
                {
                txtMessages.Text = _message03;
                btn100back.Select();
                return;
                }

            // Each field is set to null after disposal, so if a read fails in ShowImages,
            // BuildCorrImg sees a null neighbour and returns null instead of using a disposed
            // bitmap.
            if (_corImage != null)
                {
                _corImage.Dispose();
                _corImage = null;
                }
            if (_resPrcImg != null)
                {
                _resPrcImg.Dispose();
                _resPrcImg = null;
                }

            if (_resActImg != null)
                {
                _resActImg.Dispose();
                _resActImg = null;
                }
            if (_resFolImg != null)
                {
                _resFolImg.Dispose();
                _resFolImg = null;
                }
            if (_prcImage != null)
                {
                _prcImage.Dispose();
                _prcImage = null;
                }
            if (_actImage != null)
                {
                _actImage.Dispose();
                _actImage = null;
                }
            if (_folImage != null)
                {
                _folImage.Dispose();
                _folImage = null;
                }

            ShowImages(aIndex, ioError);
            }

        /// <summary>
        /// Reads and sorts the file list only when _theFrames is null. StartCleaning therefore
        /// reuses a list already read, while btnSetStart_Click clears the list to force a new read.
        /// The count and the message are refreshed on every call.
        /// </summary>
        private void GetFrameList(string frameSubDir)
            {
            if (_theFrames == null)
            {
                _theFrames = Directory.GetFiles(frameSubDir);
                Array.Sort(_theFrames);
            }

            _numberOfFrames = _theFrames.Length;

            txtMessages.Text = _message13 + frameSubDir + _message14 + _numberOfFrames.ToString();
            }

        /// <summary>
        /// Takes the six digits in front of the last dot, adds correction and pads the result back
        /// to six digits, then asks FindFileIndex whether any listed path contains that number.
        /// Example: a name ending 000123.jpg with correction -2 looks for 000121.
        /// </summary>
        private bool VerifyFile(int correction, string aFileId)
            {
            int dottPos;
            string num;

            dottPos = aFileId.LastIndexOf(".");
            num = Convert.ToString(Convert.ToInt32(aFileId.Substring(dottPos - 6, 6)) + correction);
            num = num.PadLeft(6, '0');

            return (FindFileIndex(num));
            }

        /// <summary>
        /// A linear scan of _theFrames; a hit ends the loop by pushing j past the end. Only whether
        /// a path contains the text matters, not the index where it was found.
        /// </summary>
        private bool FindFileIndex(string aFileNumber)
            {
            var j = 0;
            var aFile = -1;

            for (j = 0; j < _numberOfFrames; j++)
                {
                if (_theFrames[j].Contains(aFileNumber))
                    {
                    aFile = j;
                    j = _numberOfFrames + 5;
                    }
                }
            if (aFile == -1)
                return false;

            return true;
            }


        /// <summary>
        /// The abort callback that GetThumbnailImage requires; it answers false on every call.
        /// </summary>
        public bool ThumbnailCallback()
            {
            return false;
            }

        /// <summary>
        /// Decides where cleaning starts: from the last cleaned file when it exists, otherwise from
        /// the start strip setting. It derives the frame subdirectory, reads the file list, loads
        /// the colour setting, finds the start file's index and shows it. If no directory is found,
        /// it reports why and sets _actImgIndex to -1, which blocks navigation and the position
        /// save on exit.
        /// </summary>
        private void StartCleaning()
            {
            var i = 0;
            string aPattern;
            int posSubDir, last;

            aPattern = _projectId.ToUpper();

            _startImgId = ProjectParameters.GetLastCleanImg().Trim();

            // With no usable last file, the subdirectory is the one character four places after
            // the start of the last occurrence of the project id in the start strip setting.
            if ((!File.Exists(_startImgId)) || (_startImgId.Length == 0))
                {
                _startStripId = ProjectParameters.GetStartStripSpec();
                posSubDir = _startStripId.LastIndexOf(aPattern);
                _actFrameSubDir = _startStripId.Substring(posSubDir + 4, 1);
                _theBaseFrameDir = ProjectParameters.GetFrameDir() + ProjectParameters.BackSlash + _actFrameSubDir;
                }
            else
                {
                string normalized;
                normalized = _startImgId.ToUpper();

                // The search runs on an upper-case copy so that the id matches in any case, but
                // the parts are cut from the original path. More than 14 characters are needed
                // from the id to the end. The base directory is everything before the id minus one
                // character, which drops the separator in front of it.
                posSubDir = normalized.LastIndexOf(aPattern);
                last = normalized.Length;

                if (last - posSubDir > 14)
                    {
                    _actFrameSubDir = _startImgId.Substring(posSubDir + 4, 1);
                    _theBaseFrameDir = _startImgId.Substring(0, posSubDir - 1);
                    }
                else
                    {
                    _theBaseFrameDir = null;
                    _actFrameSubDir = "";
                    }
                }

            if ((_theBaseFrameDir != null) && (Directory.Exists(_theBaseFrameDir)))
                {
                GetFrameList(_theBaseFrameDir);
                _actImgIndex = 1;

                nUDColorDifference_ValueChanged(this, null);

                // The last cleaned path must match a listed path exactly, including case; if
                // nothing matches, index 1 is used.
                for (i = 0; i < _numberOfFrames; i++)
                    {
                    if (_theFrames[i] == _startImgId)
                        {
                        _actImgIndex = i;
                        i = _numberOfFrames + 1;
                        }
                    }

                // Clamping to between 1 and _numberOfFrames - 2 keeps a preceding and a following
                // file around the start. Example: with 500 files, a start at the last index, 499,
                // becomes 498.
                if (_actImgIndex < 1)
                    _actImgIndex = 1;
                if (_actImgIndex == _numberOfFrames - 1)
                    _actImgIndex = _numberOfFrames - 2;

                ShowImages(_actImgIndex, " ");
                }
            else
                {
                if (_theBaseFrameDir == null)
                    txtMessages.Text = _message20 + _startImgId + _message21;
                else
                    txtMessages.Text = _message17 + _actFrameSubDir + _message18 + _startImgId + _message19;

                _actImgIndex = -1;
                }
            }

        /// <summary>
        /// Loads the preceding, current and following frames for imgIndex, shows their thumbnails,
        /// builds the marked image and writes the status line with the strip number and the count
        /// of files left. When the next file holds the same source frame, the following frame is
        /// taken from imgIndex + 2, so it is the next different source frame.
        /// </summary>
        private void ShowImages(int imgIndex, string ioError)
            {
            string ioErrorMsg = "";
            string imagesToDo;

            string aStripNr = "";
            int nrStrips;
            Image.GetThumbnailImageAbort callb02 = ThumbnailCallback;

            bool adressBad = false;
            bool follBad = false;

            // Files left from this one to the end: with 500 files, index 120 gives 380.
            imagesToDo = Convert.ToString(_numberOfFrames - imgIndex);

            // Types 7 to 9 count strips in source frames at 18 per second. Index 250 at 25 fps
            // with a strip advance of 18 gives 250*18/(25*18) = 10. Other types divide the index
            // by the strip advance.
            if ((_filmType > 6) && (_filmType < 10))
                nrStrips = imgIndex*18/(ProjectParameters.GetFramesSecInt()*ProjectParameters.GetStripAdvanceInt());
            else
                nrStrips = imgIndex/ProjectParameters.GetStripAdvanceInt();

            aStripNr = Convert.ToString(nrStrips);

            // An index at either end of the list throws here. The method then shows only
            // _message01 and loads nothing.
            try
                {
                _actImgId = _theFrames[imgIndex];
                _precImgId = _theFrames[(imgIndex - 1)];
                _follImgId = _theFrames[(imgIndex + 1)];
                adressBad = false;
                }
            catch (Exception)
                {
                adressBad = true;
                txtMessages.Text = _message01;
                }

            if (adressBad == false)
                {
                // A blank ioError, as from navigation without a save, shows only _message05 and
                // the count of files left.
                if (ioError.Trim().Length < 1)
                    ioErrorMsg = _message05 + imagesToDo;
                else
                    ioErrorMsg = ioError + "  " + _message05 + imagesToDo;

                // Only types 7 to 9 are tested here. For every other type _nextIsSame is 0 after
                // this call, so saves write one file and DoProceed steps by one.
                if ((_filmType > 6) && (_filmType < 10))
                    _nextIsSame = TestIfDuplicate(_actImgId, _follImgId);
                else
                    _nextIsSame = 0;

                if (_nextIsSame == 0)
                    {
                    txtMessages.Text = _const03 + _const02 + aStripNr + _message04 + _actImgId + " --- " + ioErrorMsg;
                    _const03 = "";
                    }
                else
                    {
                    txtMessages.Text = _const03 + _const02 + aStripNr + _message04 + _actImgId + " --- " + ioErrorMsg + " --- " +
                                       _message06;
                    _const03 = "";
                    try
                        {
                        // The following frame becomes the file after the copy. At the end of the
                        // list this index throws, and no bitmap is loaded.
                        _follImgId = _theFrames[(imgIndex + 2)];
                        }
                    catch (Exception)
                        {
                        follBad = true;
                        txtMessages.Text = _message01;
                        }
                    }

                if (follBad == false)
                    {
                    _prcImage = ReadImgfromFile(_precImgId);

                    if (_prcImage != null)
                        {
                        _resPrcImg = (Bitmap)
                                     _prcImage.GetThumbnailImage(_picPFWidth, _picPFHeight, callb02, IntPtr.Zero);
                        picPreceeding.Image = _resPrcImg;
                        }

                    _actImage = ReadImgfromFile(_actImgId);

                    if (_actImage != null)
                        {
                        // A frame of another size is dropped, because the scales were computed for
                        // _imgWidth by _imgHeight and the marking needs equal sizes.
                        if (_actImage.Width != _imgWidth || _actImage.Height != _imgHeight)
                            {
                            txtMessages.Text = _message15 + _actImgId;
                            _actImage = null;
                            }
                        else
                            {
                            // The backup is taken before any correction, so both undo buttons
                            // return to the frame as it was read from its file.
                            _backupImg = new Bitmap(_actImage);
                            _resActImg = (Bitmap)
                                         _actImage.GetThumbnailImage(_picCWidth, _picCHeight, callb02,
                                                                     IntPtr.Zero);
                            picControl.Image = _resActImg;
                            }
                        }

                    _folImage = ReadImgfromFile(_follImgId);

                    if (_folImage != null)
                        {
                        _resFolImg = (Bitmap)
                                     _folImage.GetThumbnailImage(_picPFWidth, _picPFHeight, callb02, IntPtr.Zero);
                        picFolowing.Image = _resFolImg;
                        }

                    if (_actImage == null)
                        {
                        txtMessages.Text = _message15 + _actImgId;
                        return;
                        }

                    // BuildCorrImg needs both neighbours. If either failed to load, it returns
                    // null and only the message is shown.
                    _corImage = BuildCorrImg(_actImage);

                    if (_corImage == null)
                        {
                        txtMessages.Text = _message15 + _actImgId;
                        return;
                        }

                    if (_prcImage != null)
                        {
                        _resCorImg = (Bitmap)
                                     _corImage.GetThumbnailImage(_picAWidth, _picAHeight, callb02, IntPtr.Zero);
                        picAnalysis.Image = _resCorImg;
                        }
                    } //eo if (follBad == false)
                } //eo if (adressBad == false)
            }

        /// <summary>
        /// Two files hold the same source frame when their six-digit numbers map back to the same
        /// source frame, the way Generate Frames numbered them: it writes source frame k to the
        /// rounded (type 7) or truncated (types 9, 10 and 13) k*fps/speed and its copy right after
        /// it when the next frame is two further on. Types 8, 11 and 12 have no copies. The digits
        /// are read from ten to five characters before the end of the name, so both names must end
        /// in a four-character extension such as ".jpg". actImgId's length is used to index both
        /// names.
        /// </summary>
        private int TestIfDuplicate(string actImgId, string follImgId)
            {
            int testDuplicate = 0;
            var len = actImgId.Length;

            string num01, num02;
            num01 = actImgId.Substring(len - 10, 6);
            num02 = follImgId.Substring(len - 10, 6);

            int stripnr1;
            int stripnr2 = 0;

            double dbl01, dbl02;
            dbl01 = Convert.ToDouble(num01);
            dbl02 = Convert.ToDouble(num02);

            // Types below 7, types 8, 11 and 12, and types above 13 always return 0.
            if (_filmType < 7)
                testDuplicate = 0;
            // The factor 16.6666 is close to the 50/3 that CalcTargetFrame uses for this type. At
            // 25 fps, files 0 and 1 give 0.33 and 0.99999, which both round up to 1, so file 1 is
            // a copy; file 2 gives 1.67, which rounds up to 2.
            if (_filmType == 7)
                {
                stripnr1 = Convert.ToInt32(Math.Ceiling(((dbl01 + 0.5)*(16.6666)/_videoSpeed)));
                stripnr2 = Convert.ToInt32(Math.Ceiling(((dbl02 + 0.5)*(16.6666)/_videoSpeed)));
                if (stripnr1 == stripnr2)
                    testDuplicate = 1;
                else
                    testDuplicate = 0;
                }
            // Example at _videoSpeed 25: source frame 2 is file 2*25/18 = 2 and frame 3 file 4, so
            // file 3 is the copy: files 2 and 3 give (2+1)*18/25 = 2.16 and 2.88, both up to 3.
            if (_filmType == 9 || _filmType == 10)
                {
                stripnr1 = Convert.ToInt32(Math.Ceiling(((dbl01 + 1)*18/_videoSpeed)));
                stripnr2 = Convert.ToInt32(Math.Ceiling(((dbl02 + 1)*18/_videoSpeed)));
                if (stripnr1 == stripnr2)
                    testDuplicate = 1;
                else
                    testDuplicate = 0;
                }
			
			if (_filmType == 8 || _filmType == 11)
				testDuplicate = 0;
			// Type 13 uses 16 per second. At 25 fps, files 0 and 1 give 0.64 and 1.28, ceilings 1
			// and 2, so they are not copies; files 1 and 2 give 1.28 and 1.92, both 2, so file 2
			// is a copy of file 1.
			if (_filmType == 13)
				{
					stripnr1 = Convert.ToInt32(Math.Ceiling(((dbl01 + 1)*16/_videoSpeed)));
					stripnr2 = Convert.ToInt32(Math.Ceiling(((dbl02 + 1)*16/_videoSpeed)));
					if (stripnr1 == stripnr2)
						testDuplicate = 1;
					else
						testDuplicate = 0;
				} 
			
			if (_filmType > 13)
				testDuplicate = 0;

            return testDuplicate;
            }

        /// <summary>
        /// Runs the same tests as TestIfDuplicate on two index values directly instead of on the
        /// numbers in file names, so CalcTargetFrame can use it before any file is touched.
        /// </summary>
        private int TestIfDuplicateInt(int actIndex, int follIndex)
            {
            int testDuplicate = 0;
            var num01 = Convert.ToDouble(actIndex);
            var num02 = Convert.ToDouble(follIndex);

            int stripnr1;
            int stripnr2 = 0;

            if (_filmType < 7)
                testDuplicate = 0;
            if (_filmType == 7)
                {
                stripnr1 = Convert.ToInt32(Math.Ceiling(((num01 + 0.5)*(16.6666)/_videoSpeed)));
                stripnr2 = Convert.ToInt32(Math.Ceiling(((num02 + 0.5)*(16.6666)/_videoSpeed)));
                if (stripnr1 == stripnr2)
                    testDuplicate = 1;
                else
                    testDuplicate = 0;
                }
            if (_filmType == 9 || _filmType == 10)
                {
                stripnr1 = Convert.ToInt32(Math.Ceiling(((num01 + 1)*18/_videoSpeed)));
                stripnr2 = Convert.ToInt32(Math.Ceiling(((num02 + 1)*18/_videoSpeed)));
                if (stripnr1 == stripnr2)
                    testDuplicate = 1;
                else
                    testDuplicate = 0;
                }
			if (_filmType == 8 || _filmType == 11)
				testDuplicate = 0;
			if (_filmType == 13)
				{
					stripnr1 = Convert.ToInt32(Math.Ceiling(((num01 + 1)*16/_videoSpeed)));
					stripnr2 = Convert.ToInt32(Math.Ceiling(((num02 + 1)*16/_videoSpeed)));
					if (stripnr1 == stripnr2)
						testDuplicate = 1;
					else
						testDuplicate = 0;
				}

			if (_filmType > 13)
				testDuplicate = 0;

            return testDuplicate;
            }

        /// <summary>
        /// Builds the marked copy of actImage. Each pixel is compared with the same pixel in the
        /// preceding and following frames, and pixels that differ are painted in a marker colour.
        /// Returns null when the preceding or following frame or actImage is missing, or when the
        /// sizes of the preceding frame and actImage differ; callers then show _message15.
        /// </summary>
        private Bitmap BuildCorrImg(Bitmap actImage)
            {
            bool nullImg = false;
            IntPtr sourceA, destC;

            PixelFormat format;
            Rectangle rect;

            var crP = new byte[3];
            var crF = new byte[3];
            var crC = new byte[3];

            var Cxy = 0;
            int j, k, lj;

            int w01, h01, w02, h02;

            if (_prcImage == null || _folImage == null)
                {
                w01 = 0;
                h01 = 0;
                nullImg = true;
                }
            else
                {
                w01 = _prcImage.Width;
                h01 = _prcImage.Height;
                }

            if (actImage == null)
                {
                w02 = 0;
                h02 = 0;
                nullImg = true;
                }
            else
                {
                w02 = actImage.Width;
                h02 = actImage.Height;
                }

            if (!nullImg)
                {
                // Format24bppRgb rows are padded to a multiple of 4 bytes. The padded length is used
                // for _numBytes and the row starts; the scan loops read the width*3 pixel bytes.
                var ssStride = (w01*3 + 3)/4*4;
                // The marker colours are read from the project on every call, so a colour chosen
                // with btnSetCompCol_Click applies at the next rebuild.
                _theCompCol1 = ProjectParameters.GetAnalysisColor();
                ProjectParameters.SetAnalysisColor(_theCompCol1[0], _theCompCol1[1], _theCompCol1[2]);
                _theCompCol2 = ProjectParameters.GetAnalysisColor2();

                if ((w01 == w02) && (h01 == h02))
                    {
                    // Example: a 1001-pixel-wide frame has 3003 pixel bytes per row, padded to
                    // 3004, so 750 rows give a _numBytes of 2253000.
                    _numBytes = ssStride*h01;

                    format = PixelFormat.Format24bppRgb;
                    rect = new Rectangle(0, 0, w01, h01);

                    // The old marked bitmap is disposed before it is replaced. Callers assign the
                    // returned value back to _corImage, which is the same object.
                    if (_corImage != null)
                        _corImage.Dispose();


                    // Because the marked copy starts as a copy of actImage, unmarked pixels keep
                    // their own colour.
                    _corImage = new Bitmap(actImage);

                    // All four bitmaps are locked in Format24bppRgb, so the buffers have that
                    // layout whatever format the files were read in. They are unlocked again
                    // before returning, because the correction methods later use GetPixel and
                    // SetPixel on the same bitmaps.
                    _bmpDataC = _corImage.LockBits(rect, ImageLockMode.ReadWrite, format);
                   
					_bmpDataA = actImage.LockBits(rect, ImageLockMode.ReadWrite, format);

					_bmpDataP = _prcImage.LockBits(rect, ImageLockMode.ReadWrite, format);

					_bmpDataF = _folImage.LockBits(rect, ImageLockMode.ReadWrite, format);

                    sourceA = _bmpDataA.Scan0;
                    destC = _bmpDataC.Scan0;
                    var sourceF = _bmpDataF.Scan0;
                    var sourceP = _bmpDataP.Scan0;

                    _rgbValA = new byte[_numBytes];
                    _rgbValC = new byte[_numBytes];
                    _rgbValP = new byte[_numBytes];
                    _rgbValF = new byte[_numBytes];

                    Marshal.Copy(sourceA, _rgbValA, 0, _numBytes);
                    Marshal.Copy(destC, _rgbValC, 0, _numBytes);
                    Marshal.Copy(sourceP, _rgbValP, 0, _numBytes);
                    Marshal.Copy(sourceF, _rgbValF, 0, _numBytes);

                    // TestSimilarity picks the neighbour to compare with, 0 for preceding or 1 for
                    // following. Its result replaces the checkbox choice in _corrSourceInd, which
                    // a later right-click then uses.
                    _corrSourceInd = TestSimilarity(ref _rgbValA, ref _rgbValP, ref _rgbValF, w01, h01, ssStride);

                    // For each row, k runs over the width*3 pixel bytes three at a time and skips
                    // the row padding.
                    for (j = 0; j < h01; j++)
                        {
                        lj = j*ssStride;

                        for (k = lj; k < lj + w01*3; k = k + 3)
                            {
                            crP[0] = _rgbValP[k];
                            crP[1] = _rgbValP[k + 1];
                            crP[2] = _rgbValP[k + 2];

                            crC[0] = _rgbValA[k];
                            crC[1] = _rgbValA[k + 1];
                            crC[2] = _rgbValA[k + 2];

                            crF[0] = _rgbValF[k];
                            crF[1] = _rgbValF[k + 1];
                            crF[2] = _rgbValF[k + 2];

                            // EvaluateDeviation compares average brightness with the chosen
                            // neighbour. Of its results, -2 and 2 are painted in compare colour 1
                            // and -3 in compare colour 2; every other code leaves the pixel as it
                            // was.
                            Cxy = EvaluateDeviation(crP, crC, crF, _corrSourceInd);

                            if (Cxy < 0)
                                {
                                if (Cxy == -2)
                                    {
                                    // Compare colours are held as R, G, B while the buffer holds
                                    // B, G, R, so index 2 is written first.
                                    _rgbValC[k] = _theCompCol1[2];
                                    _rgbValC[k + 1] = _theCompCol1[1];
                                    _rgbValC[k + 2] = _theCompCol1[0];
                                    }

                                if (Cxy == -3)
                                    {
                                    _rgbValC[k] = _theCompCol2[2];
                                    _rgbValC[k + 1] = _theCompCol2[1];
                                    _rgbValC[k + 2] = _theCompCol2[0];
                                    }
                                }

                            if (Cxy > 0)
                                {
                                if (Cxy == 2)
                                    {
                                    _rgbValC[k] = _theCompCol1[2];
                                    _rgbValC[k + 1] = _theCompCol1[1];
                                    _rgbValC[k + 2] = _theCompCol1[0];
                                    }

                                if (Cxy == 3)
                                    {
                                    _rgbValC[k] = _theCompCol2[2];
                                    _rgbValC[k + 1] = _theCompCol2[1];
                                    _rgbValC[k + 2] = _theCompCol2[0];
                                    }
                                }
                            } //eo for all columns
                        } //eo for all rows

                    // Only the marked buffer is written back; the pixels of the other three
                    // bitmaps are left unchanged.
                    Marshal.Copy(_rgbValC, 0, destC, _numBytes);
                    _corImage.UnlockBits(_bmpDataC);

                    actImage.UnlockBits(_bmpDataA);
                    _folImage.UnlockBits(_bmpDataF);
                    _prcImage.UnlockBits(_bmpDataP);
                    }
                else
                    _corImage = null;
                }
            else
                _corImage = null;

            return _corImage;
            }

        /// <summary>
        /// Counts pixels whose average brightness differs from the preceding frame, and separately
        /// from the following frame, by more than twice _maxColDif. It returns 1 when more pixels
        /// differ from the preceding frame, otherwise 0, so marking uses the neighbour with fewer
        /// large differences and ties go to the preceding frame. Example with _maxColDif 12: a
        /// current value of 100 counts against a preceding 130 but not against a following 120. The
        /// parameters shadow the fields of the same names.
        /// </summary>
        private int TestSimilarity(ref byte[] _rgbValA, ref byte[] _rgbValP, ref byte[] _rgbValF, int aW,
                                   int aH, int aStride)
            {
            int i = 0;
            int j = aH;
            int k = aStride;
            int j01 = 0, j02 = 0, b;

            byte[] rgbP = new byte[3];
            byte[] rgbA = new byte[3];
            byte[] rgbF = new byte[3];

            int avgP, avgF;

            var colTestMax = 2*_maxColDif;

            j01 = 0;
            j02 = 0;

            for (j = 0; j < aH; j++)
                {
                var j0 = j*k;
                i = j0;

                for (i = j0; i < j0 + aW*3; i = i + 3)
                    {
                    rgbP[0] = _rgbValP[i + 0];
                    rgbP[1] = _rgbValP[i + 1];
                    rgbP[2] = _rgbValP[i + 2];

                    rgbA[0] = _rgbValA[i + 0];
                    rgbA[1] = _rgbValA[i + 1];
                    rgbA[2] = _rgbValA[i + 2];

                    rgbF[0] = _rgbValF[i + 0];
                    rgbF[1] = _rgbValF[i + 1];
                    rgbF[2] = _rgbValF[i + 2];

                    int avgA = (rgbA[0] + rgbA[1] + rgbA[2])/3;
                    avgP = (rgbP[0] + rgbP[1] + rgbP[2])/3;
                    avgF = (rgbF[0] + rgbF[1] + rgbF[2])/3;

                    if ((Math.Abs(avgA - avgP)) > colTestMax)
                        j01++;
                    if ((Math.Abs(avgA - avgF)) > colTestMax)
                        j02++;
                    }
                }

            if (j01 > j02)
                b = 1;
            else
                b = 0;

            return b;
            }

        /// <summary>
        /// Repairs the box at (xs, ys), w by h, in image pixels. Sources 2 and 3 go to
        /// ApplyCorSourceOwn. Sources 0 and 1 copy from the preceding or following frame, but only
        /// where _corImage shows a compare colour, so unmarked pixels inside the box are kept. The
        /// box is stored first for btnUndoLast, and both thumbnails are rebuilt at the end.
        /// </summary>
        private void ApplyCorrection(int xs, int ys, int w, int h, int source)
            {
            int e, f;
            Color color1, color3;

            byte R, G, B;

            bool doChange = false;

            Image.GetThumbnailImageAbort calback = ThumbnailCallback;
            _xLast = xs;
            _yLast = ys;
            _wLast = w;
            _hLast = h;

            if (source > 1)
                {
                if (source == 2)
                    ApplyCorSourceOwn(xs, ys, w, h, false);
                if (source == 3)
                    ApplyCorSourceOwn(xs, ys, w, h, true);
                }
            else
                {
                for (e = xs; e < xs + w; e++)
                    {
                    for (f = ys; f < ys + h; f++)
                        {
                        // The bounds test covers boxes that reach past the image; ConvCoordinates
                        // already keeps the left and top edges at 0 or more.
                        if ((e < _corImage.Width) && (f < _corImage.Height))
                            {
                            color1 = _corImage.GetPixel(e, f);
                            R = color1.R;
                            G = color1.G;
                            B = color1.B;

                            doChange = false;
                            // Compare colour 1 counts only while _dPressed is off; compare colour
                            // 2 counts in either state.
                            if (!_dPressed)
                                {
                                if ((R == _cmp1Cr) && (G == _cmp1Cg) &&
                                    (B == _cmp1Cb))
                                    {
                                    doChange = true;
                                    }
                                }

                            if (!doChange)
                                {
                                if ((R == _cmp2Cr) && (G == _cmp2Cg) &&
                                    (B == _cmp2Cb))
                                    {
                                    doChange = true;
                                    }
                                }

                            if (doChange)
                                {
                                color3 = color1;

                                if (source == 0)
                                    color3 = _prcImage.GetPixel(e, f);

                                if (source == 1)
                                    color3 = _folImage.GetPixel(e, f);

                                // Writing to _corImage as well removes the mark at once, so
                                // repeating the click on the same box changes nothing more.
                                _actImage.SetPixel(e, f, color3);
                                _corImage.SetPixel(e, f, color3);
                                } //eo if color change
                            } //eo if within limits
                        } //eo for all y
                    } //eo for all x
                }

            _resCorImg = (Bitmap) _corImage.GetThumbnailImage(_picAWidth, _picAHeight, calback, IntPtr.Zero);
            picAnalysis.Image = _resCorImg;

            _resActImg = (Bitmap) _actImage.GetThumbnailImage(_picCWidth, _picCHeight, calback, IntPtr.Zero);
            picControl.Image = _resActImg;
            }

        /// <summary>
        /// Fills the box with straight-line blends between the current frame's own edge pixels,
        /// across the narrow side. A box taller than wide blends along each row from (xs, f) to (xs
        /// + w, f); any other box, squares included, blends along each column from (e, ys) to (e,
        /// ys + h). With fullCor false only pixels in compare colour 1 change; with fullCor true
        /// every pixel does.
        /// </summary>
        private void ApplyCorSourceOwn(int xs, int ys, int w, int h, bool fullCor)
            {
            int e, f;

            Color color01, color02, color04, color05;
            byte R, G, B;
            bool doChange;

            if (w < h)
                {
                if (xs < 0)
                    xs = 0;
                // The width is cut so that xs + w, the far sample, is at most the last column; the
                // vertical branch does the same for rows.
                if (xs + w > _imgWidth - 1)
                    w = _imgWidth - 1 - xs;

                for (f = ys; f < ys + h; f++)
                    {
                    // The edge samples come from _actImage, not from the marked copy, so they are
                    // real colours even where the edge pixel is marked. They are read before the
                    // inner loop, which stops short of the far edge, so the writes never change
                    // the colours being blended.
                    color01 = _actImage.GetPixel(xs, f);
                    color02 = _actImage.GetPixel(xs + w, f);

                    for (e = xs; e < xs + w; e++)
                        {
                        if (!fullCor)
                            {
                            color04 = _corImage.GetPixel(e, f);
                            R = color04.R;
                            G = color04.G;
                            B = color04.B;

                            doChange = false;

                            if ((R == _cmp1Cr) && (G == _cmp1Cg) &&
                                (B == _cmp1Cb))
                                {
                                doChange = true;
                                }

                            if (doChange)
                                {
                                // pos runs from 0 to w - 1, so the first pixel keeps the near edge
                                // colour and the blend stops one step short of the far one.
                                color05 = CalcColor(color01, color02, w, e - xs);

                                _actImage.SetPixel(e, f, color05);
                                _corImage.SetPixel(e, f, color05);
                                }
                            }
                        else
                            {
                            color05 = CalcColor(color01, color02, w, e - xs);

                            _actImage.SetPixel(e, f, color05);
                            _corImage.SetPixel(e, f, color05);
                            }
                        } //eo for all e
                    } //eo for all f
                }
            else
                {
                if (ys < 0)
                    ys = 0;
                if (ys + h > _imgHeight - 1)
                    h = _imgHeight - 1 - ys;

                for (e = xs; e < xs + w; e++)
                    {
                    color01 = _actImage.GetPixel(e, ys);
                    color02 = _actImage.GetPixel(e, ys + h);

                    for (f = ys; f < ys + h; f++)
                        {
                        if (!fullCor)
                            {
                            color04 = _corImage.GetPixel(e, f);
                            R = color04.R;
                            G = color04.G;
                            B = color04.B;

                            doChange = false;

                            if ((R == _cmp1Cr) && (G == _cmp1Cg) &&
                                (B == _cmp1Cb))
                                {
                                doChange = true;
                                }

                            if (doChange)
                                {
                                color05 = CalcColor(color01, color02, h, f - ys);
                                _actImage.SetPixel(e, f, color05);
                                _corImage.SetPixel(e, f, color05);
                                }
                            }
                        else
                            {
                            color05 = CalcColor(color01, color02, h, f - ys);
                            _actImage.SetPixel(e, f, color05);
                            _corImage.SetPixel(e, f, color05);
                            }
                        } //eo for all f
                    } //eo for all e
                } //eo else
            }

        /// <summary>
        /// Integer blend from startColor at pos 0 towards endColor at pos width, with each channel
        /// clamped to 0..255. Example: red 40 to 120 over width 8 gives 40 + 80*2/8 = 60 at pos 2.
        /// Callers call it only inside loops where pos is less than width, so width is at least 1.
        /// </summary>
        private Color CalcColor(Color startColor, Color endColor, int width, int pos)
            {
            var r01 = startColor.R;
            var g01 = startColor.G;
            var b01 = startColor.B;
            var r02 = endColor.R;
            var g02 = endColor.G;
            var b02 = endColor.B;

            int r04, g04, b04;

            r04 = r01 + (((r02 - r01)*pos)/width);
            g04 = g01 + (((g02 - g01)*pos)/width);
            b04 = b01 + (((b02 - b01)*pos)/width);

            if (r04 > 255)
                r04 = 255;
            if (r04 < 0)
                r04 = 0;
            if (g04 > 255)
                g04 = 255;
            if (g04 < 0)
                g04 = 0;
            if (b04 > 255)
                b04 = 255;
            if (b04 < 0)
                b04 = 0;

            return Color.FromArgb(255, r04, g04, b04);
            }


        /// <summary>
        /// Copies the backup pixels for the box back into _actImage, then rebuilds the marks from
        /// it, which also restores the marks inside the box. With the initial box of -1 values the
        /// loops do not run.
        /// </summary>
        private void UndoCorrection(int xs, int ys, int w, int h)
            {
            int e, f;
            Color color01;

            Image.GetThumbnailImageAbort calback = ThumbnailCallback;

            for (e = xs; e < xs + w; e++)
                {
                for (f = ys; f < ys + h; f++)
                    {
                    // The backup and _actImage both have the expected frame size, and
                    // ConvCoordinates keeps the box inside it.
                    color01 = _backupImg.GetPixel(e, f);
                    _actImage.SetPixel(e, f, color01);
                    }
                }

            if (_actImage != null)
                {
                _corImage = BuildCorrImg(_actImage);
                if (_corImage == null)
                    {
                    txtMessages.Text = _message15 + _actImgId;
                    }
                else
                    {
                    _resCorImg = (Bitmap) _corImage.GetThumbnailImage(_picAWidth, _picAHeight, calback, IntPtr.Zero);
                    picAnalysis.Image = _resCorImg;

                    _resActImg = (Bitmap) _actImage.GetThumbnailImage(_picCWidth, _picCHeight, calback, IntPtr.Zero);
                    picControl.Image = _resActImg;
                    }
                }
            }

        /// <summary>
        /// Compares the average of the three channels of the current pixel with that of the
        /// preceding pixel (corrSource 0) or the following pixel (1). Darker by more than _darkCol
        /// gives -2, or -3 when the current average is under 100. Brighter by more than _darkCol
        /// gives 1, or 2 when the preceding pixel (source 0) or the current pixel (source 1) is
        /// above 230. Example with _darkCol 12: current 90 against preceding 110 gives -3, and 150
        /// against 120 gives 1.
        /// </summary>
        private int EvaluateDeviation(byte[] cP, byte[] cA, byte[] cF, int corrSource)
            {
            var c = 0;

            int lA;
            int lP;
            int lF;

            lA = (cA[0] + cA[1] + cA[2])/3;
            lP = (cP[0] + cP[1] + cP[2])/3;
            lF = (cF[0] + cF[1] + cF[2])/3;

            c = 0;

            if (corrSource == 0)
                {
                if (
                        lA < ((lP - _darkCol))
                    )
                    {
                    c = -1;
                    if (lA < (lP - _darkCol))
                        {
                        c = -2;
                        if (lA < 100)
                            c = -3;
                        }
                    }

                if (
                        lA > (lP + _darkCol))
                    {
                    c = 1;
                    if (lP > 230)
                        {
                        c = 2;
                        }
                    }
                } //eo if preceding image

            if (corrSource == 1)
                {
                if (
                        lA < ((lF - _darkCol))
                    )
                    {
                    c = -1;
                    if (lA < (lF - _darkCol))
                        {
                        c = -2;
                        if (lA < 100)
                            c = -3;
                        }
                    }

                if (
                        lA > (lF + _darkCol))
                    {
                    c = 1;
                    if (lA > 230)
                        {
                        c = 2;
                        }
                    }
                } //eo if following image

            return c;
            }

        /// <summary>
        /// Returns the bitmap decoded from the file at the path, or null with _message07 when the
        /// data is not a valid image.
        /// </summary>
        private Bitmap ReadImgfromFile(string theImageFileId)
            {
            FileStream imageFile;
            Bitmap retImg = null;

            // A path that does not exist is created as an empty file. Reading it with the image data
            // validated then throws (Mono's Bitmap constructor would defer that to the first use),
            // and null is returned with _message07. The file is copied into memory and closed at
            // once, because a Bitmap built from a stream reads from it for its lifetime.
            imageFile = new FileStream(theImageFileId, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
            MemoryStream imageData = new MemoryStream();
            imageFile.CopyTo(imageData);
            imageFile.Close();

            try
                {
                retImg = (Bitmap) Image.FromStream(imageData, false, true);
                }
            catch (Exception)
                {
                txtMessages.Text = _message07;
                retImg = null;
                }
            return retImg;
            }


        /// <summary>
        /// Encodes aFrame according to the file's extension, as JPEG with the project's quality or
        /// as PNG, and writes it over the file at fileNameIndex, then over the next file too when
        /// isSame is 1. Each write records that file as the last cleaned image. It returns the last
        /// path written, or that path prefixed with _ when a write threw.
        /// </summary>
        private string SaveImgToFile(Bitmap aFrame, int fileNameIndex, int isSame)
            {
            ImageCodecInfo encInfo = null;
            EncoderParameter thisEncParam;
            EncoderParameters encParams = null;
            int pos;
            string suffix;

            FileStream frameToSave;
            string theError;
            string fileName = "";


            pos = _theFrames[fileNameIndex].LastIndexOf(".") + 1;

            suffix = _theFrames[fileNameIndex].Substring(pos).Trim();

            // The extension is compared in upper case, so .JPG and .jpg both match. For any other
            // extension encInfo stays null and no image is written.
            if (suffix.ToUpper() == "JPG")
                {
                encInfo = MovieStrip.GetEncoder(ImageFormat.Jpeg);
                encParams = new EncoderParameters(1);
                // The quality comes from the project's compression setting, passed as a long.
                thisEncParam = new EncoderParameter(Encoder.Quality, (long) Convert.ToDouble(ProjectParameters.GetImgCompRateInt()));
                encParams.Param[0] = thisEncParam;
                }

            if (suffix.ToUpper() == "PNG")
                {
                encInfo = MovieStrip.GetEncoder(ImageFormat.Png);
                encParams = null;
                }

            try
                {
                fileName = _theFrames[fileNameIndex];
                frameToSave = new FileStream(fileName, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);

                if (encInfo != null)
                    {
                    aFrame.Save(frameToSave, encInfo, encParams);
                    frameToSave.Flush();
                    frameToSave.Dispose();
                    ProjectParameters.SetLastCleanImg(fileName);

                    if (isSame == 1)
                        {
                        // The copy goes to the next listed file, which _nextIsSame reports as
                        // holding the same source frame.
                        fileName = _theFrames[fileNameIndex + 1];
                        frameToSave = new FileStream(fileName, FileMode.Create);
                        aFrame.Save(frameToSave, encInfo, encParams);
                        frameToSave.Flush();
                        frameToSave.Dispose();
                        ProjectParameters.SetLastCleanImg(fileName);
                        }
                    }
                theError = fileName;
                }
            catch (Exception ex)
                {
                // The exception is written to the console and turned into the _ prefix that the
                // callers test.
                Console.WriteLine("2412 File " + fileName + " probably locked. Exception =" + ex);
                theError = "_" + fileName;
                }

            return theError;
            }


        /// <summary>
        /// Lays out the 1120x710 form with 160-pixel-high previews sized to the frame's aspect
        /// ratio and places the form near the screen centre. It loads both compare colours from the
        /// project into the fields and swatches, then calls PreparePresentation, which computes the
        /// scales from these sizes and restarts cleaning.
        /// </summary>
        private void setSmallSize()
            {
            var prvHeight = 160;

            double ratio = (double) ProjectParameters.GetFrameWidthInt()/ProjectParameters.GetFrameHeightInt();

            // Example: a 1440x1080 frame has a ratio of 1.333, so the previews are 213x160.
            var prvWidth = Convert.ToInt32((prvHeight)*ratio);

            Size = new Size(1120, 710);

            txtMessages.Size = new Size(1080, 21);
            txtMessages.Location = new Point(12, 21);

            lblPrecImg.Size = new Size(115, 15);
            lblPrecImg.Location = new Point(12, 45);
            picPreceeding.Size = new Size(prvWidth, prvHeight);
            picPreceeding.Location = new Point(12, 62);

            btnPrevToAct.Size = new Size(172, 23);
            btnPrevToAct.Location = new Point(12, 240);

            picControl.Size = new Size(prvWidth, prvHeight);
            picControl.Location = new Point(12, 275);

            btnFollowingToActual.Size = new Size(172, 23);
            btnFollowingToActual.Location = new Point(12, 447);

            picFolowing.Size = new Size(prvWidth, prvHeight);
            picFolowing.Location = new Point(12, 476);

            lblNextImg.Size = new Size(109, 15);
            lblNextImg.Location = new Point(9, 649);

            picAnalysis.Size = new Size(720, 585);
            picAnalysis.Location = new Point(228, 62);

            lblMousePointer.Size = new Size(141, 15);
            lblMousePointer.Location = new Point(965, 62);
            listBoxMousePointer.Size = new Size(111, 30);
            listBoxMousePointer.Location = new Point(979, 82);

            btnSetCompCol.Size = new Size(113, 23);
            btnSetCompCol.Location = new Point(979, 123);

            lblSensitivity.Size = new Size(71, 13);
            lblSensitivity.Location = new Point(1008, 162);

            tbxCompCol.Size = new Size(24, 20);
            tbxCompCol.Location = new Point(979,178);

            tbxCompCol2.Size = new Size(24, 20);
            tbxCompCol2.Location = new Point(1011, 178);

            nUDColorDifference.Size = new Size(47, 20);
            nUDColorDifference.Location = new Point(1047, 178);

            cbPrec.Size = new Size(96, 17);
            cbPrec.Location = new Point(980, 217);

            cbFoll.Size = new Size(90, 17);
            cbFoll.Location = new Point(980, 234);

            cbActual.Size = new Size(78, 17);
            cbActual.Location = new Point(980, 251);

            cbScratch.Size = new Size(110, 17);
            cbScratch.Location = new Point(980, 268);

            btnUndoLast.Size = new Size(115, 23);
            btnUndoLast.Location = new Point(980, 295);

            btnUndoAll.Size = new Size(115, 23);
            btnUndoAll.Location = new Point(980, 326);
            btnSetStart.Size = new Size(115, 23);
            btnSetStart.Location = new Point(980, 357);

            btnFromBegin.Size = new Size(115, 23);
            btnFromBegin.Location = new Point(980, 388);

            btnForwardStrip.Size = new Size(115, 23);
            btnForwardStrip.Location = new Point(980, 418);

            btnBackOnestrip.Size = new Size(115, 23);
            btnBackOnestrip.Location = new Point(980, 450);

            btnJump100.Size = new Size(115, 23);
            btnJump100.Location = new Point(980, 481);

            btn100back.Size = new Size(115, 23);
            btn100back.Location = new Point(980, 512);

            btnPrevious.Size = new Size(115, 23);
            btnPrevious.Location = new Point(980, 543);

            btnNext.Size = new Size(115, 23);
            btnNext.Location = new Point(980, 574);

            btnExit.Size = new Size(115, 23);
            btnExit.Location = new Point(980, 633);

            var formLoc = new Point();
            // Half the form size, 560 by 355 for 1120x710, is taken off half the screen size.
            formLoc.X = (ProjectParameters.ScreenWidth/2) - 560;
            formLoc.Y = (ProjectParameters.ScreenHeight/2) - 355;

            Location = formLoc;
            this.Validate();

            _theCompCol1 = ProjectParameters.GetAnalysisColor();

            _cmp1Cr = _theCompCol1[0];
            _cmp1Cg = _theCompCol1[1];
            _cmp1Cb = _theCompCol1[2];

            ProjectParameters.SetAnalysisColor(_cmp1Cr, _cmp1Cg, _cmp1Cb);
            tbxCompCol.BackColor = Color.FromArgb(_cmp1Cr, _cmp1Cg, _cmp1Cb);

            _theCompCol2 = ProjectParameters.GetAnalysisColor2();
            _cmp2Cr = _theCompCol2[0];
            _cmp2Cg = _theCompCol2[1];
            _cmp2Cb = _theCompCol2[2];
            tbxCompCol2.BackColor = Color.FromArgb(_cmp2Cr, _cmp2Cg, _cmp2Cb);

            PreparePresentation();
            BringToFront();
            }

        /// <summary>
        /// The large layout: a 1500x840 form, 171-pixel-high side previews and a 280-pixel-high
        /// current-frame preview, followed by the same colour loading and PreparePresentation call
        /// as setSmallSize.
        /// </summary>
        private void setlargeSize()
            {
            var prvWidth = 0;
            var prvHeight1 = 171; // Preceeding/following
            var prvHeight2 = 280; // Actual image

            Size = new Size(1120, 710);

            double ratio = (double) ProjectParameters.GetFrameWidthInt()/ProjectParameters.GetFrameHeightInt();

            prvWidth = Convert.ToInt32((prvHeight1)*ratio);
            var prvWidth2 = Convert.ToInt32((prvHeight2)*ratio);
            Size = new Size(1500, 840);

            txtMessages.Size = new Size(1458, 21);
            txtMessages.Location = new Point(12, 21);

            lblPrecImg.Size = new Size(115, 15);
            lblPrecImg.Location = new Point(12, 45);
            picPreceeding.Size = new Size(prvWidth, prvHeight1);
            picPreceeding.Location = new Point(12, 67);

            btnPrevToAct.Size = new Size(172, 23);
            btnPrevToAct.Location = new Point(12, 247);

            picControl.Size = new Size(prvWidth2, prvHeight2);
            picControl.Location = new Point(12, 277);

            btnFollowingToActual.Size = new Size(172, 23);
            btnFollowingToActual.Location = new Point(12, 567);

            picFolowing.Size = new Size(prvWidth, prvHeight1);
            picFolowing.Location = new Point(12, 600);

            lblNextImg.Size = new Size(109, 20);
            lblNextImg.Location = new Point(9, 775);

            picAnalysis.Size = new Size(945, 710);
            picAnalysis.Location = new Point(390, 67);

            lblMousePointer.Size = new Size(141, 15);
            lblMousePointer.Location = new Point(1340, 45);
            listBoxMousePointer.Size = new Size(111, 30);
            listBoxMousePointer.Location = new Point(1355, 65);

            btnSetCompCol.Size = new Size(113, 23);
            btnSetCompCol.Location = new Point(1355, 106);
            lblSensitivity.Size = new Size(71, 13);
            lblSensitivity.Location = new Point(1383, 145);
            tbxCompCol.Size = new Size(24, 20);
            tbxCompCol.Location = new Point(1355, 161);
            tbxCompCol2.Size = new Size(24, 20);
            tbxCompCol2.Location = new Point(1386, 161);
            nUDColorDifference.Size = new Size(47, 20);
            nUDColorDifference.Location = new Point(1422, 161);

            cbPrec.Size = new Size(96, 17);
            cbPrec.Location = new Point(1355, 200);
            cbFoll.Size = new Size(90, 17);
            cbFoll.Location = new Point(1355, 217);
            cbActual.Size = new Size(78, 17);
            cbActual.Location = new Point(1355, 234);
            cbScratch.Size = new Size(110, 17);
            cbScratch.Location = new Point(1355, 251);

            btnUndoLast.Size = new Size(115, 23);
            btnUndoLast.Location = new Point(1355, 278);
            btnUndoAll.Size = new Size(115, 23);
            btnUndoAll.Location = new Point(1355, 309);
            btnSetStart.Size = new Size(115, 23);
            btnSetStart.Location = new Point(1355, 340);
            btnFromBegin.Size = new Size(115, 23);
            btnFromBegin.Location = new Point(1355, 371);
            btnForwardStrip.Size = new Size(115, 23);
            btnForwardStrip.Location = new Point(1355, 402);
            btnBackOnestrip.Size = new Size(115, 23);
            btnBackOnestrip.Location = new Point(1355, 433);
            btnJump100.Size = new Size(115, 23);
            btnJump100.Location = new Point(1355, 464);
            btn100back.Size = new Size(115, 23);
            btn100back.Location = new Point(1355, 495);
            btnPrevious.Size = new Size(115, 23);
            btnPrevious.Location = new Point(1355, 526);
            btnNext.Size = new Size(115, 23);
            btnNext.Location = new Point(1355, 557);
            btnExit.Size = new Size(115, 23);
            btnExit.Location = new Point(1355, 760);


            var formLoc = new Point();
            formLoc.X = (ProjectParameters.ScreenWidth/2) - 750;
            formLoc.Y = (ProjectParameters.ScreenHeight/2) - 430;

            Location = formLoc;

            _theCompCol1 = ProjectParameters.GetAnalysisColor();
            _cmp1Cr = _theCompCol1[0];
            _cmp1Cg = _theCompCol1[1];
            _cmp1Cb = _theCompCol1[2];
            ProjectParameters.SetAnalysisColor(_cmp1Cr, _cmp1Cg, _cmp1Cb);
            tbxCompCol.BackColor = Color.FromArgb(_cmp1Cr, _cmp1Cg, _cmp1Cb);
            _theCompCol2 = ProjectParameters.GetAnalysisColor2();
            _cmp2Cr = _theCompCol2[0];
            _cmp2Cg = _theCompCol2[1];
            _cmp2Cb = _theCompCol2[2];
            tbxCompCol2.BackColor = Color.FromArgb(_cmp2Cr, _cmp2Cg, _cmp2Cb);

            PreparePresentation();
            this.BringToFront();
            }

        private void smallPaneToolStripMenuItem_Click(object sender, EventArgs e)
            {
            setSmallSize();
            }

        private void largePaneToolStripMenuItem_Click(object sender, EventArgs e)
            {
            setlargeSize();
            }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox txtMessages;
        private System.Windows.Forms.PictureBox picFolowing;
        private System.Windows.Forms.PictureBox picAnalysis;
        private System.Windows.Forms.PictureBox picControl;
        private System.Windows.Forms.PictureBox picPreceeding;
        private System.Windows.Forms.Label lblPrecImg;
        private System.Windows.Forms.Label lblNextImg;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fileExitToolStripMenuItem;
        private System.Windows.Forms.Button btnPrevToAct;
        private System.Windows.Forms.Button btnFollowingToActual;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnFromBegin;
        private System.Windows.Forms.Button btnJump100;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnPrevious;
        private System.Windows.Forms.NumericUpDown nUDColorDifference;
        private System.Windows.Forms.Label lblSensitivity;
        private System.Windows.Forms.Button btn100back;
        private System.Windows.Forms.Button btnUndoLast;
        private System.Windows.Forms.Button btnUndoAll;
        private System.Windows.Forms.Button btnForwardStrip;
        private System.Windows.Forms.Button btnSetStart;
        private System.Windows.Forms.Button btnBackOnestrip;
        private System.Windows.Forms.ColorDialog compColDialog;
        private System.Windows.Forms.Button btnSetCompCol;
        private System.Windows.Forms.TextBox tbxCompCol;
        private System.Windows.Forms.Label lblMousePointer;
        private System.Windows.Forms.ListBox listBoxMousePointer;
        private System.Windows.Forms.CheckBox cbPrec;
        private System.Windows.Forms.CheckBox cbFoll;
        private System.Windows.Forms.CheckBox cbActual;
        private System.Windows.Forms.CheckBox cbScratch;
        private System.Windows.Forms.TextBox tbxCompCol2;
        private System.Windows.Forms.ToolStripMenuItem smallPaneToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem largePaneToolStripMenuItem;

        /// <summary>
        /// Disposes the designer's component container, then the base form.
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
        /// Designer layout of the controls and their event wiring. setSmallSize or setlargeSize
        /// replaces the sizes and positions set here when the form loads.
        /// </summary>
        private void InitializeComponent()
            {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImageCleaner));
            this.txtMessages = new System.Windows.Forms.TextBox();
            this.picFolowing = new System.Windows.Forms.PictureBox();
            this.picAnalysis = new System.Windows.Forms.PictureBox();
            this.picControl = new System.Windows.Forms.PictureBox();
            this.picPreceeding = new System.Windows.Forms.PictureBox();
            this.lblPrecImg = new System.Windows.Forms.Label();
            this.lblNextImg = new System.Windows.Forms.Label();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fileExitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnPrevToAct = new System.Windows.Forms.Button();
            this.btnFollowingToActual = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnFromBegin = new System.Windows.Forms.Button();
            this.btnJump100 = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnPrevious = new System.Windows.Forms.Button();
            this.nUDColorDifference = new System.Windows.Forms.NumericUpDown();
            this.lblSensitivity = new System.Windows.Forms.Label();
            this.btn100back = new System.Windows.Forms.Button();
            this.btnUndoLast = new System.Windows.Forms.Button();
            this.btnUndoAll = new System.Windows.Forms.Button();
            this.btnForwardStrip = new System.Windows.Forms.Button();
            this.btnSetStart = new System.Windows.Forms.Button();
            this.btnBackOnestrip = new System.Windows.Forms.Button();
            this.compColDialog = new System.Windows.Forms.ColorDialog();
            this.btnSetCompCol = new System.Windows.Forms.Button();
            this.tbxCompCol = new System.Windows.Forms.TextBox();
            this.lblMousePointer = new System.Windows.Forms.Label();
            this.listBoxMousePointer = new System.Windows.Forms.ListBox();
            this.cbPrec = new System.Windows.Forms.CheckBox();
            this.cbFoll = new System.Windows.Forms.CheckBox();
            this.cbActual = new System.Windows.Forms.CheckBox();
            this.cbScratch = new System.Windows.Forms.CheckBox();
            this.tbxCompCol2 = new System.Windows.Forms.TextBox();
            this.smallPaneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.largePaneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.picFolowing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAnalysis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPreceeding)).BeginInit();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nUDColorDifference)).BeginInit();
            this.SuspendLayout();

            // 
            // txtMessages
            // 
            this.txtMessages.BackColor = System.Drawing.Color.White;
            this.txtMessages.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMessages.ForeColor = System.Drawing.Color.Red;
            this.txtMessages.Location = new System.Drawing.Point(12, 21);
            this.txtMessages.Name = "txtMessages";
            this.txtMessages.ReadOnly = true;
            this.txtMessages.Size = new System.Drawing.Size(1458, 21);
            this.txtMessages.TabIndex = 0;

            // 
            // picFolowing
            // 
            this.picFolowing.Location = new System.Drawing.Point(12, 600);
            this.picFolowing.Name = "picFolowing";
            this.picFolowing.Size = new System.Drawing.Size(210, 171);
            this.picFolowing.TabIndex = 1;
            this.picFolowing.TabStop = false;

            // 
            // picAnalysis
            // 
            this.picAnalysis.BackColor = System.Drawing.SystemColors.Control;
            this.picAnalysis.Cursor = System.Windows.Forms.Cursors.Cross;
            this.picAnalysis.Location = new System.Drawing.Point(378, 65);
            this.picAnalysis.Name = "picAnalysis";
            this.picAnalysis.Size = new System.Drawing.Size(945, 710);
            this.picAnalysis.TabIndex = 2;
            this.picAnalysis.TabStop = false;
            this.picAnalysis.WaitOnLoad = true;
            this.picAnalysis.Paint += new System.Windows.Forms.PaintEventHandler(this.picAnalysis_Paint);
            this.picAnalysis.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picAnalysis_MouseClick);
            this.picAnalysis.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.picAnalysis_DoubleClick);
            this.picAnalysis.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picAnalysis_MouseDown);
            this.picAnalysis.MouseEnter += new System.EventHandler(this.picAnalysis_MouseEnter);
            this.picAnalysis.MouseLeave += new System.EventHandler(this.picAnalysis_MouseLeave);
            this.picAnalysis.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picAnalysis_MouseMove);
            this.picAnalysis.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picAnalysis_MouseUp);
            this.picAnalysis.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.picAnalysis_PreviewKeyDown);

            // 
            // picControl
            // 
            this.picControl.Location = new System.Drawing.Point(12, 270);
            this.picControl.Name = "picControl";
            this.picControl.Size = new System.Drawing.Size(360, 292);
            this.picControl.TabIndex = 3;
            this.picControl.TabStop = false;
            this.picControl.Paint += new System.Windows.Forms.PaintEventHandler(this.picControl_Paint);

            // 
            // picPreceeding
            // 
            this.picPreceeding.Location = new System.Drawing.Point(12, 62);
            this.picPreceeding.Name = "picPreceeding";
            this.picPreceeding.Size = new System.Drawing.Size(210, 171);
            this.picPreceeding.TabIndex = 4;
            this.picPreceeding.TabStop = false;

            // 
            // lblPrecImg
            // 
            this.lblPrecImg.AutoSize = true;
            this.lblPrecImg.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPrecImg.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblPrecImg.Location = new System.Drawing.Point(12, 45);
            this.lblPrecImg.Name = "lblPrecImg";
            this.lblPrecImg.Size = new System.Drawing.Size(115, 15);
            this.lblPrecImg.TabIndex = 5;
            this.lblPrecImg.Text = "preceding image";

            // 
            // lblNextImg
            // 
            this.lblNextImg.AutoSize = true;
            this.lblNextImg.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNextImg.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblNextImg.Location = new System.Drawing.Point(9, 774);
            this.lblNextImg.Name = "lblNextImg";
            this.lblNextImg.Size = new System.Drawing.Size(109, 15);
            this.lblNextImg.TabIndex = 6;
            this.lblNextImg.Text = "following image";

            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1484, 24);
            this.menuStrip1.TabIndex = 7;
            this.menuStrip1.Text = "menuStrip";
            this.menuStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.menuStrip1_ItemClicked);

            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.smallPaneToolStripMenuItem,
            this.largePaneToolStripMenuItem,
            this.fileExitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "File";

            // 
            // fileExitToolStripMenuItem
            // 
            this.fileExitToolStripMenuItem.Name = "fileExitToolStripMenuItem";
            this.fileExitToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.fileExitToolStripMenuItem.Text = "Exit ";
            this.fileExitToolStripMenuItem.Click += new System.EventHandler(this.fileExitToolStripMenuItem_Click);

            // 
            // btnPrevToAct
            // 
            this.btnPrevToAct.Location = new System.Drawing.Point(12, 240);
            this.btnPrevToAct.Name = "btnPrevToAct";
            this.btnPrevToAct.Size = new System.Drawing.Size(172, 23);
            this.btnPrevToAct.TabIndex = 8;
            this.btnPrevToAct.Text = "Copy previous to actual image";
            this.btnPrevToAct.UseVisualStyleBackColor = true;
            this.btnPrevToAct.Click += new System.EventHandler(this.btnPrevToAct_Click);

            // 
            // btnFollowingToActual
            // 
            this.btnFollowingToActual.Location = new System.Drawing.Point(12, 570);
            this.btnFollowingToActual.Name = "btnFollowingToActual";
            this.btnFollowingToActual.Size = new System.Drawing.Size(172, 23);
            this.btnFollowingToActual.TabIndex = 9;
            this.btnFollowingToActual.Text = "Copy following to actual image";
            this.btnFollowingToActual.UseVisualStyleBackColor = true;
            this.btnFollowingToActual.Click += new System.EventHandler(this.btnFollowingToActual_Click);

            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(1354, 764);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(115, 23);
            this.btnExit.TabIndex = 10;
            this.btnExit.Text = "Exit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);

            // 
            // btnFromBegin
            // 
            this.btnFromBegin.Location = new System.Drawing.Point(1355, 371);
            this.btnFromBegin.Name = "btnFromBegin";
            this.btnFromBegin.Size = new System.Drawing.Size(115, 25);
            this.btnFromBegin.TabIndex = 11;
            this.btnFromBegin.Text = "To first frame";
            this.btnFromBegin.UseVisualStyleBackColor = true;
            this.btnFromBegin.Click += new System.EventHandler(this.btnFromBegin_Click);

            // 
            // btnJump100
            // 
            this.btnJump100.Location = new System.Drawing.Point(1355, 464);
            this.btnJump100.Name = "btnJump100";
            this.btnJump100.Size = new System.Drawing.Size(115, 25);
            this.btnJump100.TabIndex = 12;
            this.btnJump100.Text = "advance 100 frames";
            this.btnJump100.UseVisualStyleBackColor = true;
            this.btnJump100.Click += new System.EventHandler(this.btnJump100_Click);

            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(1355, 557);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(115, 25);
            this.btnNext.TabIndex = 14;
            this.btnNext.Text = "&Next";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);

            // 
            // btnPrevious
            // 
            this.btnPrevious.Location = new System.Drawing.Point(1355, 526);
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.Size = new System.Drawing.Size(115, 25);
            this.btnPrevious.TabIndex = 15;
            this.btnPrevious.Text = "Previous";
            this.btnPrevious.UseVisualStyleBackColor = true;
            this.btnPrevious.Click += new System.EventHandler(this.btnPrevious_Click);

            // 
            // nUDColorDifference
            // 
            this.nUDColorDifference.Location = new System.Drawing.Point(1422, 161);
            this.nUDColorDifference.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.nUDColorDifference.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nUDColorDifference.Name = "nUDColorDifference";
            this.nUDColorDifference.Size = new System.Drawing.Size(47, 20);
            this.nUDColorDifference.TabIndex = 16;
            this.nUDColorDifference.Value = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.nUDColorDifference.ValueChanged += new System.EventHandler(this.nUDColorDifference_ValueChanged);

            // 
            // lblSensitivity
            // 
            this.lblSensitivity.AutoSize = true;
            this.lblSensitivity.Location = new System.Drawing.Point(1383, 145);
            this.lblSensitivity.Name = "lblSensitivity";
            this.lblSensitivity.Size = new System.Drawing.Size(71, 13);
            this.lblSensitivity.TabIndex = 17;
            this.lblSensitivity.Text = "col difference";

            // 
            // btn100back
            // 
            this.btn100back.Location = new System.Drawing.Point(1355, 495);
            this.btn100back.Name = "btn100back";
            this.btn100back.Size = new System.Drawing.Size(115, 25);
            this.btn100back.TabIndex = 18;
            this.btn100back.Text = "100 frames back";
            this.btn100back.UseVisualStyleBackColor = true;
            this.btn100back.Click += new System.EventHandler(this.btn100back_Click);

            // 
            // btnUndoLast
            // 
            this.btnUndoLast.Location = new System.Drawing.Point(1355, 278);
            this.btnUndoLast.Name = "btnUndoLast";
            this.btnUndoLast.Size = new System.Drawing.Size(115, 25);
            this.btnUndoLast.TabIndex = 19;
            this.btnUndoLast.Text = "Undo last";
            this.btnUndoLast.UseVisualStyleBackColor = true;
            this.btnUndoLast.Click += new System.EventHandler(this.btnUndoLast_Click);

            // 
            // btnUndoAll
            // 
            this.btnUndoAll.Location = new System.Drawing.Point(1355, 309);
            this.btnUndoAll.Name = "btnUndoAll";
            this.btnUndoAll.Size = new System.Drawing.Size(115, 25);
            this.btnUndoAll.TabIndex = 20;
            this.btnUndoAll.Text = "Undo all";
            this.btnUndoAll.UseVisualStyleBackColor = true;
            this.btnUndoAll.Click += new System.EventHandler(this.btnUndoAll_Click);

            // 
            // btnForwardStrip
            // 
            this.btnForwardStrip.Location = new System.Drawing.Point(1355, 402);
            this.btnForwardStrip.Name = "btnForwardStrip";
            this.btnForwardStrip.Size = new System.Drawing.Size(115, 25);
            this.btnForwardStrip.TabIndex = 21;
            this.btnForwardStrip.Text = "advance 1 strip";
            this.btnForwardStrip.UseVisualStyleBackColor = true;
            this.btnForwardStrip.Click += new System.EventHandler(this.btnForwardStrip_Click);

            // 
            // btnSetStart
            // 
            this.btnSetStart.Location = new System.Drawing.Point(1355, 340);
            this.btnSetStart.Name = "btnSetStart";
            this.btnSetStart.Size = new System.Drawing.Size(115, 25);
            this.btnSetStart.TabIndex = 22;
            this.btnSetStart.Text = "set start image";
            this.btnSetStart.UseVisualStyleBackColor = true;
            this.btnSetStart.Click += new System.EventHandler(this.btnSetStart_Click);

            // 
            // btnBackOnestrip
            // 
            this.btnBackOnestrip.Location = new System.Drawing.Point(1355, 433);
            this.btnBackOnestrip.Name = "btnBackOnestrip";
            this.btnBackOnestrip.Size = new System.Drawing.Size(115, 25);
            this.btnBackOnestrip.TabIndex = 23;
            this.btnBackOnestrip.Text = "back 1 strip";
            this.btnBackOnestrip.UseVisualStyleBackColor = true;
            this.btnBackOnestrip.Click += new System.EventHandler(this.btnBackOnestrip_Click);

            // 
            // btnSetCompCol
            // 
            this.btnSetCompCol.Location = new System.Drawing.Point(1354, 106);
            this.btnSetCompCol.Name = "btnSetCompCol";
            this.btnSetCompCol.Size = new System.Drawing.Size(113, 25);
            this.btnSetCompCol.TabIndex = 24;
            this.btnSetCompCol.Text = "set compare color";
            this.btnSetCompCol.UseVisualStyleBackColor = true;
            this.btnSetCompCol.Click += new System.EventHandler(this.btnSetCompCol_Click);

            // 
            // tbxCompCol
            // 
            this.tbxCompCol.Location = new System.Drawing.Point(1354, 161);
            this.tbxCompCol.Margin = new System.Windows.Forms.Padding(2);
            this.tbxCompCol.Name = "tbxCompCol";
            this.tbxCompCol.Size = new System.Drawing.Size(24, 20);
            this.tbxCompCol.TabIndex = 25;

            // 
            // lblMousePointer
            // 
            this.lblMousePointer.AutoSize = true;
            this.lblMousePointer.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMousePointer.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblMousePointer.Location = new System.Drawing.Point(1326, 45);
            this.lblMousePointer.Name = "lblMousePointer";
            this.lblMousePointer.Size = new System.Drawing.Size(141, 15);
            this.lblMousePointer.TabIndex = 26;
            this.lblMousePointer.Text = "select mouse pointer";

            // 
            // listBoxMousePointer
            // 
            this.listBoxMousePointer.FormattingEnabled = true;
            this.listBoxMousePointer.Location = new System.Drawing.Point(1354, 65);
            this.listBoxMousePointer.Margin = new System.Windows.Forms.Padding(2);
            this.listBoxMousePointer.Name = "listBoxMousePointer";
            this.listBoxMousePointer.Size = new System.Drawing.Size(111, 30);
            this.listBoxMousePointer.TabIndex = 28;
            this.listBoxMousePointer.SelectedIndexChanged += new System.EventHandler(this.listBoxMousePointer_SelectedIndexChanged);

            // 
            // cbPrec
            // 
            this.cbPrec.AutoSize = true;
            this.cbPrec.Location = new System.Drawing.Point(1355, 200);
            this.cbPrec.Margin = new System.Windows.Forms.Padding(2);
            this.cbPrec.Name = "cbPrec";
            this.cbPrec.Size = new System.Drawing.Size(96, 17);
            this.cbPrec.TabIndex = 29;
            this.cbPrec.Text = "from preceding";
            this.cbPrec.UseVisualStyleBackColor = true;
            this.cbPrec.CheckedChanged += new System.EventHandler(this.cbPrec_CheckedChanged);

            // 
            // cbFoll
            // 
            this.cbFoll.AutoSize = true;
            this.cbFoll.Location = new System.Drawing.Point(1355, 217);
            this.cbFoll.Margin = new System.Windows.Forms.Padding(2);
            this.cbFoll.Name = "cbFoll";
            this.cbFoll.Size = new System.Drawing.Size(90, 17);
            this.cbFoll.TabIndex = 30;
            this.cbFoll.Text = "from following";
            this.cbFoll.UseVisualStyleBackColor = true;
            this.cbFoll.CheckedChanged += new System.EventHandler(this.cbFoll_CheckedChanged);

            // 
            // cbActual
            // 
            this.cbActual.AutoSize = true;
            this.cbActual.Location = new System.Drawing.Point(1355, 234);
            this.cbActual.Margin = new System.Windows.Forms.Padding(2);
            this.cbActual.Name = "cbActual";
            this.cbActual.Size = new System.Drawing.Size(78, 17);
            this.cbActual.TabIndex = 31;
            this.cbActual.Text = "from actual";
            this.cbActual.UseVisualStyleBackColor = true;
            this.cbActual.CheckedChanged += new System.EventHandler(this.cbActual_CheckedChanged);

            // 
            // cbScratch
            // 
            this.cbScratch.AutoSize = true;
            this.cbScratch.Location = new System.Drawing.Point(1355, 251);
            this.cbScratch.Margin = new System.Windows.Forms.Padding(2);
            this.cbScratch.Name = "cbScratch";
            this.cbScratch.Size = new System.Drawing.Size(110, 17);
            this.cbScratch.TabIndex = 32;
            this.cbScratch.Text = "remove scratches";
            this.cbScratch.UseVisualStyleBackColor = true;
            this.cbScratch.CheckedChanged += new System.EventHandler(this.cbScratch_CheckedChanged);

            // 
            // tbxCompCol2
            // 
            this.tbxCompCol2.Location = new System.Drawing.Point(1386, 161);
            this.tbxCompCol2.Margin = new System.Windows.Forms.Padding(2);
            this.tbxCompCol2.Name = "tbxCompCol2";
            this.tbxCompCol2.Size = new System.Drawing.Size(24, 20);
            this.tbxCompCol2.TabIndex = 33;
            this.tbxCompCol2.TextChanged += new System.EventHandler(this.SetDarkColor);
            this.tbxCompCol2.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.tbxCompCol2_MouseDoubleClick);

            // 
            // smallPaneToolStripMenuItem
            // 
            this.smallPaneToolStripMenuItem.Name = "smallPaneToolStripMenuItem";
            this.smallPaneToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.smallPaneToolStripMenuItem.Text = "Small Pane";
            this.smallPaneToolStripMenuItem.Click += new System.EventHandler(this.smallPaneToolStripMenuItem_Click);

            // 
            // largePaneToolStripMenuItem
            // 
            this.largePaneToolStripMenuItem.Name = "largePaneToolStripMenuItem";
            this.largePaneToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.largePaneToolStripMenuItem.Text = "Large Pane";
            this.largePaneToolStripMenuItem.Click += new System.EventHandler(this.largePaneToolStripMenuItem_Click);

            // 
            // ImageCleaner
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(1484, 801);
            this.Controls.Add(this.tbxCompCol2);
            this.Controls.Add(this.cbScratch);
            this.Controls.Add(this.cbActual);
            this.Controls.Add(this.cbFoll);
            this.Controls.Add(this.cbPrec);
            this.Controls.Add(this.listBoxMousePointer);
            this.Controls.Add(this.lblMousePointer);
            this.Controls.Add(this.tbxCompCol);
            this.Controls.Add(this.btnSetCompCol);
            this.Controls.Add(this.btnBackOnestrip);
            this.Controls.Add(this.btnSetStart);
            this.Controls.Add(this.btnForwardStrip);
            this.Controls.Add(this.btnUndoAll);
            this.Controls.Add(this.btnUndoLast);
            this.Controls.Add(this.btn100back);
            this.Controls.Add(this.lblSensitivity);
            this.Controls.Add(this.nUDColorDifference);
            this.Controls.Add(this.btnPrevious);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnJump100);
            this.Controls.Add(this.btnFromBegin);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnFollowingToActual);
            this.Controls.Add(this.btnPrevToAct);
            this.Controls.Add(this.lblNextImg);
            this.Controls.Add(this.lblPrecImg);
            this.Controls.Add(this.picPreceeding);
            this.Controls.Add(this.picControl);
            this.Controls.Add(this.picAnalysis);
            this.Controls.Add(this.picFolowing);
            this.Controls.Add(this.txtMessages);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "ImageCleaner";
            this.Text = "ImageCleaner";
            this.Load += new System.EventHandler(this.ImageCleaner_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picFolowing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAnalysis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPreceeding)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nUDColorDifference)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

            }

        #endregion
        }
    }
