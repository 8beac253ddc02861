/*
 * Lets the user tune how frames are cut from scanned movie strips and check the result on a
 * preview. The constructor copies the stored ProjectParameters into the controls and sizes the
 * preview. It then calls btnLoad_Click, which through GetFrames reads and locks the two strips
 * named by the parent and runs PerformApply. PerformApply writes every control value back to
 * ProjectParameters and passes the corrections to MovieStrip.SetCorrValues. It then extracts an
 * end frame from the first strip and a start frame from the second, and shows them interleaved by
 * MergeFrames or alone through ShowScaledFrame. After that first apply sets _imagesLoaded, each
 * value handler stores its change at once, and closing or Return runs doReturn once, which saves
 * the project through the parent and unlocks and releases both strips.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace CineToVidPro
{
	/// <summary>
	/// Form tied to the parent CineToVidPro window: the parent keeps it in TheAdjustDialog, which
	/// doReturn clears, and several buttons call straight back into the parent.
	/// </summary>
	public class AdjustDialog : Form
	{
		private IContainer components;

		/// <summary>
		/// pictureBoxFrame holds the scaled preview; the constructor resizes it from the frame's
		/// aspect ratio, using the height set in InitializeComponent as the upper limit.
		/// </summary>
		private PictureBox pictureBoxFrame;
		private TextBox txtMessages;
		private NumericUpDown numericUpDownImgUD;
		private Label lblImgUpDown;
		private Label lblImgLeftRight;
		private NumericUpDown numericUpDownImgLR;
		private Label lblImgRot;
		private NumericUpDown numericUpDownRot;
		private Label lblGateUD;
		private NumericUpDown numericUpDownGateLRnew;
		private Label lblGateLR;
		private NumericUpDown numericUpDownGateUDnew;
		private Button btnReturn;
		private Button btnLoad;
		private Button btnReset;
		private Button btnTest;
		private Button btnShowEnd;
		private Button btnShowMerged;
		private Button btnShowStart;
		private Label lblPresentedIs;
		/// <summary>
		/// Shows one of the parent's shared marker images to tell which frame is in
		/// pictureBoxFrame; ShowScaledFrame sets it together with the preview.
		/// </summary>
		private PictureBox pictureBoxActImg;
		private Button btnApply;
		private NumericUpDown numericUpDownImgHeight;
		private NumericUpDown numericUpDownImgWidth;
		private Label lblImgDimAdjust;
		private Label lblMoveDirIn;
		private Label lblMoveDirDe;
		private Label lblRot_1;
		private Label lblAdjWH_1;
		private Label lblAdjHW_2;
		private Label lblBorderAdj_U;
		private Label lblBrdrUDVal;
		private NumericUpDown numericUpDownBendLeft;
		private NumericUpDown numericUpDownBendRight;
		private Label lblBendLeft;
		private Label lblBendRight;
		private NumericUpDown numericUpDownCorrWidth;
		private Label lblBendWidth_1;
		private Label lblCorWMax;
		private Label lblFramesAffected;
		private NumericUpDown framesAdjustment;
		private Label lblAccuracy_1;
		private NumericUpDown accuracyAdjustment;
		private CheckBox cBxUseBorderAdjustment;
		private Label lblImgPos;
		private Label lblImgWidth;
		private Label lblImgHeight;
		private Label lblBorderAdj;
		private GroupBox gBxAutomBorderAdj;
		private Label lblBorderAdj_D;
		private Label LblBendWidth_2;
		private GroupBox gBxAutomBorderAdjParm;
		private Label lblAccuracy_2;
		private Label lblFilmGateAdjust;
		private Label lblGateUR;
		private Label lblGateDL;
		private Label lblResolution_1;
		private TextBox tBxResolution;
		private Label lblEvalHint_1;
		private Button btnEvaluate;
		private Label lblEvalHint_2;
		private Label lblGrey_1;
		private Label lblGrey_2;
		private NumericUpDown numericUpDownGreyValue;
		private Label lblWhiteCal_2;
		private Label lblWhiteCal_1;
		private TextBox tBxWhiteCal;
		private CheckBox cBxNegativeFilm;
		private Label lblActImgWidth;
		private TextBox txtImgWidth;
		private Label lblActImgHeight;
		private TextBox txtImgHeight;
		private Label lblMovieFormat;
		private Label lblActImageFormat;
		private Label lblResolution_2;
		private Button btnStartExtraction;
		private CheckBox cBxCustom;
		private Label lblRot_2;
		private Label lblNoFirstFrame_1;
		private Label lblTransportDir;
		private Label lblFramesToUse_1;
		private Label lblStripTransportation;
		private NumericUpDown numericUpDownNo1Frame;
		private NumericUpDown numericUpDownStripAdvance;
		private ComboBox cBxTransportDirection;
		private Label label1;
		private Label lblFramesToUse_2;
		private Label lblNoFirstFrame_2;
		private Label lblScratchRemoval;
		private Label lblScrW2;
		private Label lblMinScrL2;
		private NumericUpDown numUpDwnScrProz;
		private Label lblMinScrL1;
		private Label lblScrW;
		private NumericUpDown numUpDwnScrW;

		/// <summary>
		/// Size passed to every ExtractFrame call: the original frame plus the extension margins,
		/// fixed once in the constructor.
		/// </summary>
		private readonly Size _aImageSize;
		private readonly Bitmap _emptyImg;
		private readonly Bitmap _endImg;

		private readonly Point _dialogPos = new Point(2, 2);
		/// <summary>
		/// Extension margins, 5 percent of the stored frame width and height with integer division,
		/// e.g. 1200 x 900 gives 60 and 45; the yellow border is placed half of each margin in from
		/// the corner.
		/// </summary>
		private readonly int _extX;
		private readonly int _extY;
		/// <summary>
		/// Margins actually added to _aImageSize and passed to SetPicBoxDim; _extW drops to zero
		/// for film types 3, 6 and 9 when frame extension is on.
		/// </summary>
		private readonly int _extH;
		private readonly int _extW;
		/// <summary>
		/// Film type number read once; types 3, 6, 9, 10 and 12 change widths, border rectangles or
		/// allowed shifts further down.
		/// </summary>
		private readonly int _filmType = ProjectParameters.GetFilmTypeInt();
		/// <summary>
		/// Frame width including the width margin where extension applies; only film type 6 uses
		/// it, for its border rectangle.
		/// </summary>
		private readonly int _frameWidth;

		private readonly string _language;
		/// <summary>
		/// Pen width of the yellow border; the constructor raises it to 4 when the resolution
		/// exceeds 4799.
		/// </summary>
		private readonly int _lineWidth = 2;

		private readonly Bitmap _mergedImg;
		private readonly int _orgFrameHeight;
		private readonly int _orgFrameWidth;
		/// <summary>
		/// Preview size from SetPicBoxDim; ShowScaledFrame scales every shown bitmap to exactly
		/// this size.
		/// </summary>
		private readonly Size _picBoxSize;
		private readonly int _picBoxXPos;
		private readonly int _picBoxYPos;
		private readonly Bitmap _start0Img;
		private readonly Bitmap _start1Img;

		private readonly CineToVidPro _theParent;

		public int DialogWidth;

		/// <summary>
		/// Static copy of the parent's screen size text, taken only when the parent's text is
		/// non-empty, so it keeps the last non-empty value across dialog instances.
		/// </summary>
		private static string _theScreenSize = "";

		/// <summary>
		/// Texts for the error codes returned by MovieStrip.ReadStripFile, chosen in GetFrames.
		/// </summary>
		private readonly string _errMsg04 = MSG.E[4];
		private readonly string _errMsg08 = MSG.E[8];
		private readonly string _errMsg12 = MSG.E[12];
		private readonly string _errMsg16 = MSG.E[16];
		private readonly string _errMsg20 = MSG.E[20];
		private readonly string _errMsg24 = MSG.E[24];
		/// <summary>
		/// Localised message texts; the constructor assigns the same indexes again, except
		/// _message12, which gets MSG.M[426] only here.
		/// </summary>
		private readonly string _message01 = MSG.M[1];
		private readonly string _message02 = MSG.M[2];
		private readonly string _message03 = MSG.M[3];
		private readonly string _message04 = MSG.M[4];
		private readonly string _message05 = MSG.M[5];
		private readonly string _message06 = MSG.M[6];
		private readonly string _message07 = MSG.M[7];
		private readonly string _message08 = MSG.M[8];
		private readonly string _message09 = MSG.M[9];
		private readonly string _message10 = MSG.M[10];
		private readonly string _message11 = MSG.M[11];
		private readonly string _message12 = MSG.M[426];
		private readonly string _message13 = MSG.M[12];
		private readonly string _message14 = MSG.M[13];
		private readonly string _message15 = MSG.M[14];
		private readonly string _message16 = MSG.M[15];
		private readonly string _message17 = MSG.M[16];
		private readonly string _message18 = MSG.M[17];
		private readonly string _message19 = MSG.M[18];
		private readonly string _message20 = MSG.M[19];
		private readonly string _message21 = MSG.M[20];
		private readonly string _message22 = MSG.M[21];
		private readonly string _message23 = MSG.M[22];
		private readonly string _message24 = MSG.M[23];
		private readonly string _message25 = MSG.M[24];
		private readonly string _message26 = MSG.M[25];
		private readonly string _message27 = MSG.M[26];
		private readonly string _message28 = MSG.M[27];
		private readonly string _message29 = MSG.M[28];
		private readonly string _message30 = MSG.M[29];
		private readonly string _message31 = MSG.M[30];
		private readonly string _message32 = MSG.M[31];
		private readonly string _message33 = MSG.M[32];
		private readonly string _message34 = MSG.M[33];
		private readonly string _message35 = MSG.M[34];
		private readonly string _message36 = MSG.M[35];
		private readonly string _message37 = MSG.M[36];
		private readonly string _message38 = MSG.M[37];
		private readonly string _message39 = MSG.M[38];

		/// <summary>
		/// Static guard so doReturn acts once per dialog; the constructor clears it, and both
		/// Return and FormClosing call doReturn.
		/// </summary>
		private static bool _returnDone = false;

		/// <summary>
		/// _endAvailable and _startAvailable record whether GetFrames read the first and the second
		/// strip without error; they become PerformApply's arguments.
		/// </summary>
		private bool _endAvailable;
		private Bitmap _endFrame;
		/// <summary>
		/// Strip objects this dialog created or took over; doReturn unlocks and disposes each one
		/// still set.
		/// </summary>
		private MovieStrip _firstStrip;
		private string _firstStripId = "";
		private string _firstStripName = "";
		/// <summary>
		/// Which frame btnTest_Click shows next: false shows the second strip's following frame,
		/// true the end frame.
		/// </summary>
		private bool _flipFlop;
		private int _frameHeight;
		/// <summary>
		/// Cached frame _rightFrameNr + 1 of the second strip for the Test toggle; PerformApply
		/// clears it so the next test extracts it again.
		/// </summary>
		private Bitmap _frameNr1;
		/// <summary>
		/// Yellow border rectangle, recomputed from the film type by MergeFrames and PrepareFrame
		/// before each drawing.
		/// </summary>
		private Rectangle _imageBorders;
		/// <summary>
		/// False until PerformApply first runs; while false the value handlers do not store control
		/// values, so the values loaded in the constructor are not written back.
		/// </summary>
		private bool _imagesLoaded;
		/// <summary>
		/// Frame numbers last extracted: left from the first strip for the end frame, right from
		/// the second strip for the start frame.
		/// </summary>
		private int _leftFrameNr;
		private Bitmap _mergedFrame;

		private string _msgTxt;
		/// <summary>
		/// Set by GetFrames when a strip file cannot be read; it skips reading the second strip and
		/// disables the view buttons.
		/// </summary>
		private bool _onlyOneStrip;
		private int _picBoxHeight;
		private int _picBoxWidth;
		private double _ratioI;
		private int _rightFrameNr;
		private MovieStrip _secondStrip;
		private string _secondStripId = "";
		private string _secondStripName = "";
		private bool _startAvailable;
		private Bitmap _startFrame;
		private Point _windowCenter;

		/// <summary>
		/// Static click counter: 0 makes the next btnLoad_Click do the full load, any higher value
		/// only asks the parent to reset its adjustment parameters.
		/// </summary>
		public static int btnLoadClickCount = 0;

		/// <summary>
		/// Builds the dialog from the stored project settings and loads the preview frames before
		/// the form is shown.
		/// </summary>
		public AdjustDialog(CineToVidPro aParent)
		{
			if (CineToVidPro.ScreenSize.Length > 0)
			{
				_theScreenSize = CineToVidPro.ScreenSize;
			}

			DialogWidth = Width;
			_returnDone = false;

			_theParent = aParent;
			_firstStrip = null;
			_secondStrip = null;
			_language = CineToVidPro.LanguageCode;
			_extX = ProjectParameters.GetFrameWidthInt() * 5 / 100;
			_extY = ProjectParameters.GetFrameHeightInt() * 5 / 100;

			if (ProjectParameters.GetResolutionInt() > 4799)
			{
				_lineWidth = 4;
			}

			// InitializeComponent must run first because InitFields and everything below use its
			// controls; it also wires the ValueChanged handlers, so later value assignments fire
			// them while _imagesLoaded is still false.
			InitializeComponent();
			InitFields(_language);

			lblActImageFormat.Text = ProjectParameters.GetFilmType();

			_imagesLoaded = false;
			_orgFrameHeight = ProjectParameters.GetFrameHeightInt();
			_orgFrameWidth = ProjectParameters.GetFrameWidthInt();

			_extH = _extY;
			_extW = _extX;

			// With frame extension the frame grows by the margins, but types 3, 6 and 9 keep the
			// original width, e.g. 1200 x 900 becomes 1200 x 945 for them and 1260 x 945
			// otherwise.
			if (ProjectParameters.GetFrameExtBool())
			{
				_frameHeight = _orgFrameHeight + _extH;

				if ((_filmType == 3) ||
					(_filmType == 6) ||
					(_filmType == 9))
				{
					_extW = 0;
					_frameWidth = _orgFrameWidth;
				}
				else
				{
					_frameWidth = _orgFrameWidth + _extW;
				}
			}
			else
			{
				_frameHeight = _orgFrameHeight;
				_frameWidth = _orgFrameWidth;
			}

			// Replaces the preset list with the project's four direction items, so index i here
			// matches directionItems[i], which transportDirection_Changed relies on.
			cBxTransportDirection.Items.Clear();
			cBxTransportDirection.Items.Add(ProjectParameters.directionItems[0]);
			cBxTransportDirection.Items.Add(ProjectParameters.directionItems[1]);
			cBxTransportDirection.Items.Add(ProjectParameters.directionItems[2]);
			cBxTransportDirection.Items.Add(ProjectParameters.directionItems[3]);

			_message01 = MSG.M[1];
			_message02 = MSG.M[2];
			_message03 = MSG.M[3];
			_message04 = MSG.M[4];
			_message05 = MSG.M[5];
			_message06 = MSG.M[6];
			_message07 = MSG.M[7];
			_message08 = MSG.M[8];
			_message09 = MSG.M[9];
			_message10 = MSG.M[10];
			_message11 = MSG.M[11];
			_message13 = MSG.M[12];
			_message14 = MSG.M[13];
			_message15 = MSG.M[14];
			_message16 = MSG.M[15];
			_message17 = MSG.M[16];
			_message18 = MSG.M[17];
			_message19 = MSG.M[18];
			_message20 = MSG.M[19];
			_message21 = MSG.M[20];
			_message22 = MSG.M[21];
			_message23 = MSG.M[22];
			_message24 = MSG.M[23];
			_message25 = MSG.M[24];
			_message26 = MSG.M[25];
			_message27 = MSG.M[26];
			_message28 = MSG.M[27];
			_message29 = MSG.M[28];
			_message30 = MSG.M[29];
			_message31 = MSG.M[30];
			_message32 = MSG.M[31];
			_message33 = MSG.M[32];
			_message34 = MSG.M[33];
			_message35 = MSG.M[34];
			_message36 = MSG.M[35];
			_message37 = MSG.M[36];
			_message38 = MSG.M[37];
			_message39 = MSG.M[38];

			_errMsg04 = MSG.E[4];
			_errMsg08 = MSG.E[8];
			_errMsg12 = MSG.E[12];
			_errMsg16 = MSG.E[16];
			_errMsg20 = MSG.E[20];

			txtMessages.Text = "";
			// Position that would center the dialog, from the screen size and the dialog size set
			// by InitializeComponent.
			_windowCenter = new Point((ProjectParameters.ScreenWidth / 2) - (Size.Width / 2),
									  (ProjectParameters.ScreenHeight / 2) - (Size.Height / 2));
			// Each stored value is loaded inside a try block: NumericUpDown.Value throws
			// ArgumentOutOfRangeException outside Minimum..Maximum, and the catch then sets a
			// default, here 3.
			try
			{
				numericUpDownNo1Frame.Value = ProjectParameters.GetNrFirstFrameInt();
			}
			catch (Exception)
			{
				numericUpDownNo1Frame.Value = 3;
			}
			try
			{
				numericUpDownStripAdvance.Value = ProjectParameters.GetStripAdvanceInt();
			}
			catch (Exception)
			{
				numericUpDownStripAdvance.Value = 0;
			}
			// Ranges are set before any stored value is loaded, because the limits from
			// InitializeComponent, such as -100..100, would reject larger shifts; shifts allow 40
			// percent of the frame size, e.g. width 1200 gives -480..480.
			numericUpDownImgLR.Maximum = _orgFrameWidth * 4 / 10;
			numericUpDownImgLR.Minimum = -_orgFrameWidth * 4 / 10;
			numericUpDownImgUD.Maximum = _orgFrameHeight * 4 / 10;
			numericUpDownImgUD.Minimum = -_orgFrameHeight * 4 / 10;

			numericUpDownGateLRnew.Maximum = _orgFrameWidth * 4 / 10;
			numericUpDownGateLRnew.Minimum = -_orgFrameWidth * 4 / 10;
			numericUpDownGateUDnew.Maximum = _orgFrameHeight * 4 / 10;
			numericUpDownGateUDnew.Minimum = -_orgFrameHeight * 4 / 10;

			// Size and bend corrections allow 4 percent of the frame size, e.g. 1200 gives
			// -48..48.
			numericUpDownImgWidth.Maximum = _orgFrameWidth * 4 / 100;
			numericUpDownImgWidth.Minimum = -_orgFrameWidth * 4 / 100;
			numericUpDownImgHeight.Maximum = _orgFrameHeight * 4 / 100;
			numericUpDownImgHeight.Minimum = -_orgFrameHeight * 4 / 100;

			numericUpDownBendLeft.Maximum = _orgFrameHeight * 4 / 100;
			numericUpDownBendLeft.Minimum = -_orgFrameHeight * 4 / 100;
			numericUpDownBendRight.Maximum = _orgFrameHeight * 4 / 100;
			numericUpDownBendRight.Minimum = -_orgFrameHeight * 4 / 100;

			// Scratch width may reach 2 percent of the width, e.g. 24 for 1200; the length is a
			// percentage from 0 to 100.
			numUpDwnScrW.Maximum = _orgFrameWidth * 20 / 1000;
			numUpDwnScrW.Minimum = 0;
			numUpDwnScrProz.Maximum = 100;
			numUpDwnScrProz.Minimum = 0;

			// Accuracy runs from 3 up to 2 percent of the height, e.g. 900 gives 3..18.
			accuracyAdjustment.Maximum = _orgFrameHeight * 2 / 100;
			accuracyAdjustment.Minimum = 3;

			framesAdjustment.Maximum = ProjectParameters.GetStripAdvanceInt();
			framesAdjustment.Minimum = 0;

			// Compares the stored orientation with all four items; the last match wins, and 0 is
			// kept when none match.
			int ttIndex = 0;
			if (ProjectParameters.directionItems[0] == ProjectParameters.GetFilmOrientation())
			{
				ttIndex = 0;
			}
			if (ProjectParameters.directionItems[1] == ProjectParameters.GetFilmOrientation())
			{
				ttIndex = 1;
			}
			if (ProjectParameters.directionItems[2] == ProjectParameters.GetFilmOrientation())
			{
				ttIndex = 2;
			}
			if (ProjectParameters.directionItems[3] == ProjectParameters.GetFilmOrientation())
			{
				ttIndex = 3;
			}

			cBxTransportDirection.Text = ProjectParameters.directionItems[ttIndex];

			try
			{
				numericUpDownImgLR.Value = ProjectParameters.GetJumpLeftRightInt();
			}
			catch (Exception)
			{
				numericUpDownImgLR.Value = 0;
			}
			try
			{
				numericUpDownImgUD.Value = ProjectParameters.GetJumpUpDownInt();
			}
			catch (Exception)
			{
				numericUpDownImgUD.Value = 0;
			}
			try
			{
				numericUpDownRot.Value = ProjectParameters.GetFrameRotInt();
			}
			catch (Exception)
			{
				numericUpDownRot.Value = 0;
			}
			try
			{
				numericUpDownImgWidth.Value = ProjectParameters.GetFrameWAdjInt();
			}
			catch (Exception)
			{
				numericUpDownImgWidth.Value = 0;
			}
			try
			{
				numericUpDownImgHeight.Value = ProjectParameters.GetFrameHAdjInt();
			}
			catch (Exception)
			{
				numericUpDownImgHeight.Value = 0;
			}

			try
			{
				numericUpDownGateUDnew.Value = ProjectParameters.GetGateUpDownInt();
			}
			catch (Exception)
			{
				numericUpDownGateUDnew.Value = 0;
			}
			try
			{
				numericUpDownGateLRnew.Value = ProjectParameters.GetGateLeftRightInt();
			}
			catch (Exception)
			{
				numericUpDownGateLRnew.Value = 0;
			}

			try
			{
				numericUpDownBendLeft.Value = ProjectParameters.GetBrdrBendLeftFromInt();
			}
			catch (Exception)
			{
				numericUpDownBendLeft.Value = 0;
			}
			try
			{
				numericUpDownBendRight.Value = ProjectParameters.GetBrdrBendRightFromInt();
			}
			catch (Exception)
			{
				numericUpDownBendRight.Value = 0;
			}
			try
			{
				numericUpDownCorrWidth.Value = ProjectParameters.GetBrdrBendWidthFromInt();
			}
			catch (Exception)
			{
				numericUpDownCorrWidth.Value = 0;
			}
			try
			{
				// Until images are loaded, accuracyAdjustment_ValueChanged stores 7 instead of the
				// control value whenever this assignment changes the value.
				accuracyAdjustment.Value = ProjectParameters.GetCompAccuracyFromInt();
			}
			catch (Exception)
			{
				// Fallback is the middle of the range computed in decimal, e.g. 3..21 gives 12; an
				// odd sum keeps a half, which the (int) casts elsewhere cut off.
				accuracyAdjustment.Value = (accuracyAdjustment.Minimum + accuracyAdjustment.Maximum) / 2;
			}
			try
			{
				numUpDwnScrW.Value = ProjectParameters.GetScratchWidthAsInt();
			}
			catch (Exception)
			{
				// Fallback scratch width is 1 percent of the frame width, e.g. 12 for 1200, stored
				// at once so the project holds a value inside the range.
				numUpDwnScrW.Value = _orgFrameWidth / 100;
				ProjectParameters.SetScratchWidthFromInt((int)numUpDwnScrW.Value);
			}
			try
			{
				numUpDwnScrProz.Value = ProjectParameters.GetScratchLengthAsInt();
			}
			catch (Exception)
			{
				numUpDwnScrProz.Value = 40;
				ProjectParameters.SetScratchLengthFromInt(40);
			}
			try
			{
				framesAdjustment.Value = ProjectParameters.GetFramesToBendFromInt();
			}
			catch (Exception)
			{
				// Fallback frame count is the strip advance, the top of this control's range.
				framesAdjustment.Value = ProjectParameters.GetStripAdvanceInt();
			}

			// _aImageSize always adds the height margin _extH whatever the extension flag; types 3
			// and 6 keep the original width, all others add _extW.
			if ((_filmType == 3) || (_filmType == 6))
			{
				_aImageSize = new Size(_orgFrameWidth, _orgFrameHeight + _extH);
			}
			else
			{
				_aImageSize = new Size(_orgFrameWidth + _extW, _orgFrameHeight + _extH);
			}

			cBxCustom.Checked = false;

			// Setting Checked fires the CheckedChanged handler when the state changes; for the
			// border box, automBrdrCor_Changed then also writes automBorderCor and, when checked,
			// sets the parent's thread count to 1.
			cBxNegativeFilm.Checked = ProjectParameters.GetNegativeFilmBool();
			cBxUseBorderAdjustment.Checked = ProjectParameters.GetAutoBorderCorr();

			// This assignment fixes the final state of the two border groups: the manual group is
			// off while automatic correction is on, the parameter group the reverse.
			if (cBxUseBorderAdjustment.Checked)
			{
				gBxAutomBorderAdjParm.Enabled = true;
				gBxAutomBorderAdj.Enabled = false;
			}
			else
			{
				gBxAutomBorderAdjParm.Enabled = false;
				gBxAutomBorderAdj.Enabled = true;
			}

			tBxResolution.Text = ProjectParameters.GetResolution();
			numericUpDownGreyValue.Value = ProjectParameters.GetColorSetInt();
			tBxWhiteCal.Text = ProjectParameters.GetColorCal();
			txtImgWidth.Text = ProjectParameters.GetFrameWidth().Trim();
			txtImgHeight.Text = ProjectParameters.GetFrameHeight().Trim();

			// Checking the box fires isCustomDim_CheckedChanged, which enables the size fields and
			// stores the flag.
			if (ProjectParameters.GetCustFrameSizeAsBool())
			{
				cBxCustom.Checked = true;
			}
			else
			{
				cBxCustom.Checked = false;
			}

			// Sizes the preview to the frame's aspect ratio and places it 18 pixels below
			// lblResolution_2.
			_picBoxSize = SetPicBoxDim(pictureBoxFrame, _aImageSize, _extH, _extW);
			pictureBoxFrame.Size = _picBoxSize;
			_picBoxXPos = lblResolution_2.Location.X;
			_picBoxYPos = lblResolution_2.Location.Y + 18;
			pictureBoxFrame.Location = new Point(_picBoxXPos, _picBoxYPos);
			pictureBoxFrame.Invalidate();

			// Marker images come from the parent's shared fields; the empty marker stays until a
			// frame is displayed.
			_mergedImg = CineToVidPro.mergedImg;
			_start0Img = CineToVidPro.start0Img;
			_start1Img = CineToVidPro.start1Img;
			_endImg = CineToVidPro.endImg;
			_emptyImg = CineToVidPro.emptyImg;
			pictureBoxActImg.Image = _emptyImg;
			pictureBoxFrame.Image = null;

			_imagesLoaded = false;
			btnLoad.Select();

			// Resetting the static counter makes this call do the full first load, so strips are
			// read and the first preview built while the dialog is still being constructed.
			btnLoadClickCount = 0;
			btnLoad_Click(this, null);

		} // ctor


		/// <summary>
		/// Runs on first display, after the constructor has already loaded the frames.
		/// </summary>
		private void AdjustDialog_Load(object sender, EventArgs e)
		{
			AdjustDialogWindow();
		}


		/// <summary>
		/// Places the dialog 2 pixels from the screen's right edge and vertically either centered
		/// (CenterWindows == 1) or 2 pixels below the parent's top, e.g. a 1360-wide screen and a
		/// 1220-wide dialog give x = 138. It then disables the view and Test buttons that GetFrames
		/// may have enabled, so they stay off until Apply or Reset turns them on.
		/// </summary>
		private void AdjustDialogWindow()
		{
			int xPos = 2;
			int yPos = 2;
			int dlgWidth = Width;
			int dlgHeight = Height;
			Size clientSize = new Size(0, 0);
			Point diaglogPos = new Point(0, 0);

			if (ProjectParameters.CenterWindows == 1)
			{
				xPos = (ProjectParameters.ScreenWidth - dlgWidth - 2);
				yPos = ((ProjectParameters.ScreenHeight - dlgHeight) / 2) + 2;
			}
			else
			{
				xPos = (ProjectParameters.ScreenWidth - dlgWidth - 2);
				yPos = _theParent.Location.Y + 2;
			}

			diaglogPos = new Point(xPos, yPos);
			Location = diaglogPos;
			Validate();

			btnShowMerged.Enabled = false;
			btnShowEnd.Enabled = false;
			btnShowStart.Enabled = false;
			btnTest.Enabled = false;

			BringToFront();

		} // AdjustDialogWindow


		/// <summary>
		/// Returns a preview size with the aspect ratio of the frame without margins: width 864 and
		/// height 864 * ratio, or, if that is taller than the box, the box height with the width
		/// derived back. E.g. 1260 x 945 with margins 60 and 45 gives ratio 900 / 1200 = 0.75 and
		/// height 648; a box height of 611 then gives 815 x 611 (611 / 0.75 = 814.67, rounded). A
		/// zero image width gives 864 x 648 and a message, and the ratio is also kept in _ratioI.
		/// </summary>
		public Size SetPicBoxDim(PictureBox aPicBox, Size aImgSize, int extH, int extW)
		{
			int picWidth = 0;
			int picHeight = 0;
			int refImgWidth = 0;
			int refImgHeight = 0;
			Size aPicBoxSize;

			refImgWidth = aPicBox.Size.Width;
			picWidth = aImgSize.Width;
			picHeight = aImgSize.Height;

			if (picWidth != 0)
			{
				_ratioI =
					Convert.ToDouble((double)(picHeight - extH) / (double)(picWidth - extW));
				refImgWidth = 864;
				refImgHeight = Convert.ToInt32(refImgWidth * _ratioI);

				if (aPicBox.Size.Height < refImgHeight)
				{
					refImgHeight = aPicBox.Size.Height;
					refImgWidth = Convert.ToInt32(refImgHeight / _ratioI);
				}

				aPicBoxSize = new Size(refImgWidth, refImgHeight);
			}
			else
			{
				aPicBoxSize = new Size(864, 648);
				txtMessages.Text = _message04;
			}

			return aPicBoxSize;
		}


		/// <summary>
		/// Sets the window title and every caption from the MSG tables, then loads the border
		/// correction state, accuracy and frame count from the project; the constructor sets the
		/// two border groups again after this returns.
		/// </summary>
		public void InitFields(string lang)
		{
			Text = MSG.C[10];
			btnApply.Text = MSG.L[1];
			btnEvaluate.Text = MSG.L[2];
			btnLoad.Text = MSG.L[3];
			btnTest.Text = MSG.L[4];
			btnShowStart.Text = MSG.L[5];
			btnShowMerged.Text = MSG.L[6];
			btnShowEnd.Text = MSG.L[7];
			btnReset.Text = MSG.L[8];
			btnReturn.Text = MSG.L[9];
			btnStartExtraction.Text = MSG.L[10];
			cBxUseBorderAdjustment.Text = MSG.L[11];
			cBxNegativeFilm.Text = MSG.L[12];
			cBxCustom.Text = MSG.L[13];
			gBxAutomBorderAdj.Text = MSG.L[14];
			gBxAutomBorderAdjParm.Text = MSG.L[15];
			lblImgPos.Text = MSG.L[16];
			lblImgUpDown.Text = MSG.L[17];
			lblImgLeftRight.Text = MSG.L[18];
			lblMoveDirIn.Text = MSG.L[19];
			lblMoveDirDe.Text = MSG.L[20];
			lblImgRot.Text = MSG.L[21];
			lblRot_1.Text = MSG.L[22];
			lblRot_2.Text = MSG.L[23];
			lblImgDimAdjust.Text = MSG.L[24];
			lblImgWidth.Text = MSG.L[25];
			lblImgHeight.Text = MSG.L[26];
			lblAdjWH_1.Text = MSG.L[27];
			lblAdjHW_2.Text = MSG.L[28];
			lblBorderAdj.Text = MSG.L[29];
			lblBendWidth_1.Text = MSG.L[30];
			LblBendWidth_2.Text = MSG.L[31];
			lblBendLeft.Text = MSG.L[32];
			lblBendRight.Text = MSG.L[33];
			lblBorderAdj_U.Text = MSG.L[34];
			lblBorderAdj_D.Text = MSG.L[35];
			lblAccuracy_1.Text = MSG.L[36];
			lblAccuracy_2.Text = MSG.L[37];
			lblFramesAffected.Text = MSG.L[38];
			lblCorWMax.Text = MSG.L[39];
			lblFilmGateAdjust.Text = MSG.L[40];
			lblGateUD.Text = MSG.L[41];
			lblGateLR.Text = MSG.L[42];
			lblGateUR.Text = MSG.L[43];
			lblGateDL.Text = MSG.L[44];
			lblResolution_1.Text = MSG.L[45];
			lblResolution_2.Text = MSG.L[46];
			lblEvalHint_1.Text = MSG.L[47];
			lblEvalHint_2.Text = MSG.L[48];
			lblGrey_1.Text = MSG.L[49];
			lblGrey_2.Text = MSG.L[50];
			lblWhiteCal_1.Text = MSG.L[51];
			lblWhiteCal_2.Text = MSG.L[52];
			lblActImgWidth.Text = MSG.L[53];
			lblActImgHeight.Text = MSG.L[54];
			lblMovieFormat.Text = MSG.L[55];
			lblActImageFormat.Text = MSG.L[56];
			lblStripTransportation.Text = MSG.L[57];
			lblTransportDir.Text = MSG.L[58];
			lblNoFirstFrame_1.Text = MSG.L[59];
			lblNoFirstFrame_2.Text = MSG.L[60];
			lblFramesToUse_1.Text = MSG.L[61];
			lblFramesToUse_2.Text = MSG.L[62];
			lblScrW.Text = MSG.L[330];
			lblScrW2.Text = MSG.L[331];
			lblMinScrL1.Text = MSG.L[332];
			lblMinScrL2.Text = MSG.L[333];
			lblScratchRemoval.Text = MSG.L[334];
			lblPresentedIs.Text = MSG.L[63];

			// Setting Checked fires automBrdrCor_Changed when the state changes, which sets the
			// groups and automBorderCor itself before the block below assigns the groups directly.
			cBxUseBorderAdjustment.Checked = ProjectParameters.GetAutoBorderCorr();

			if (cBxUseBorderAdjustment.Checked)
			{
				gBxAutomBorderAdj.Enabled = true;
				gBxAutomBorderAdjParm.Enabled = false;
			}
			else
			{
				gBxAutomBorderAdj.Enabled = false;
				gBxAutomBorderAdjParm.Enabled = true;
			}

			accuracyAdjustment.Text = ProjectParameters.GetCompAccuracy();
			framesAdjustment.Text = ProjectParameters.GetFramesToBend();

		} // InitFields


		/// <summary>
		/// Switches between automatic and manual border correction: the manual bend group is usable
		/// only while automatic is off, and the flag string in ProjectParameters follows the box.
		/// Turning it on also sets the parent's NumberThreads to 1 and shows a hint; turning it off
		/// leaves the thread count as it is.
		/// </summary>
		private void automBrdrCor_Changed(object sender, EventArgs e)
		{
			if (cBxUseBorderAdjustment.Checked)
			{
				gBxAutomBorderAdj.Enabled = false;
				gBxAutomBorderAdjParm.Enabled = true;
				ProjectParameters.automBorderCor = "1";
				_theParent.NumberThreads = 1;
				txtMessages.Text = _message38;
			}
			else
			{
				gBxAutomBorderAdj.Enabled = true;
				gBxAutomBorderAdjParm.Enabled = false;
				ProjectParameters.automBorderCor = "0";
			}

		} // automBrdrCor_Changed


		/// <summary>
		/// Stores the accuracy once images are loaded; before that each change stores the fixed 7,
		/// the same as the control's initial value.
		/// </summary>
		private void accuracyAdjustment_ValueChanged(object sender, EventArgs e)
		{
			int tThresh = 7;

			if (_imagesLoaded)
			{
				ProjectParameters.SetCompAccuracyFromInt((int)accuracyAdjustment.Value);
			}
			else
			{
				ProjectParameters.SetCompAccuracyFromInt(tThresh);
			}

		} // accuracyAdjustment_ValueChanged


		/// <summary>
		/// Like the handlers below, stores its value only after PerformApply has set _imagesLoaded,
		/// so values assigned during construction are not written back.
		/// </summary>
		private void framesAdjustment_ValueChanged(object sender, EventArgs e)
		{
			if (_imagesLoaded)
			{
				ProjectParameters.SetFramesToBendFromInt((int)framesAdjustment.Value);
			}

		} // framesAdjustment_ValueChanged


		/// <summary>
		/// Image shift up or down; stored without a message.
		/// </summary>
		private void numericUpDownImgUD_ValueChanged(object sender, EventArgs e)
		{
			if (_imagesLoaded)
			{
				ProjectParameters.SetJumpUpDownFromInt((int)numericUpDownImgUD.Value);
			}
		}


		/// <summary>
		/// For film type 6 the left/right shift is forced to 0 with a note; assigning 0 fires this
		/// handler once more, which takes the same branch and stops because the value no longer
		/// changes.
		/// </summary>
		private void numericUpDownImgLR_ValueChanged(object sender, EventArgs e)
		{
			if (_imagesLoaded)
			{
				if (_filmType == 6)
				{
					int ilr = 0;
					numericUpDownImgLR.Value = 0;
					ProjectParameters.SetJumpLeftRightFromInt(ilr);
					txtMessages.Text = _message02;
				}
				else
				{
					ProjectParameters.SetJumpLeftRightFromInt((int)numericUpDownImgLR.Value);
					txtMessages.Text = _message01;
				}
			}
		}


		/// <summary>
		/// Rotation is stored as the control's integer value, with the positive direction given by
		/// the captions.
		/// </summary>
		private void numericUpDownRot_ValueChanged(object sender, EventArgs e)
		{
			if (_imagesLoaded)
			{
				ProjectParameters.SetFrameRotFromInt((int)numericUpDownRot.Value);
				txtMessages.Text = _message01;
			}
		}


		/// <summary>
		/// Same rule as the image shift: film type 6 keeps the gate shift at 0.
		/// </summary>
		private void numericUpDownGateLRnew_ValueChanged(object sender, EventArgs e)
		{
			if (_imagesLoaded)
			{
				if (_filmType == 6)
				{
					int ilr = 0;
					numericUpDownGateLRnew.Value = 0;
					ProjectParameters.SetGateLeftRightFromInt(ilr);
					txtMessages.Text = _message02;
				}
				else
				{
					ProjectParameters.SetGateLeftRightFromInt((int)numericUpDownGateLRnew.Value);
					txtMessages.Text = _message01;
				}
			}
		}


		private void numericUpDownGateUDnew_ValueChanged(object sender, EventArgs e)
		{
			if (_imagesLoaded)
			{
				// Stored as shown, as Apply and Return store it and the dialog loads it.
				ProjectParameters.SetGateUpDownFromInt((int)numericUpDownGateUDnew.Value);
				txtMessages.Text = _message01;
			}
		}


		/// <summary>
		/// Height and width corrections are stored the same way and show the same hint as the
		/// shifts.
		/// </summary>
		private void numericUpDownImgHeight_ValueChanged(object sender, EventArgs e)
		{
			if (_imagesLoaded)
			{
				ProjectParameters.SetFrameHAdjFromInt((int)numericUpDownImgHeight.Value);
				txtMessages.Text = _message01;
			}
		}


		private void numericUpDownImgWidth_ValueChanged(object sender, EventArgs e)
		{
			if (_imagesLoaded)
			{
				ProjectParameters.SetFrameWAdjFromInt((int)numericUpDownImgWidth.Value);
				txtMessages.Text = _message01;
			}
		}


		/// <summary>
		/// The bend and correction width handlers share their own hint, distinct from the shift
		/// hint.
		/// </summary>
		private void numericUpDownBendLeftValue_ValueChanged(object sender, EventArgs e)
		{
			if (_imagesLoaded)
			{
				ProjectParameters.SetBrdrBendLeftFromInt((int)numericUpDownBendLeft.Value);
				txtMessages.Text = _message07;
			}
		}


		private void numericUpDownBendRightValue_ValueChanged(object sender, EventArgs e)
		{
			if (_imagesLoaded)
			{
				ProjectParameters.SetBrdrBendRightFromInt((int)numericUpDownBendRight.Value);
				txtMessages.Text = _message07;
			}
		}


		private void numericUpDownCorrWidth_ValueChanged(object sender, EventArgs e)
		{
			if (_imagesLoaded)
			{
				ProjectParameters.SetBrdrBendWidthFromInt((int)numericUpDownCorrWidth.Value);
				txtMessages.Text = _message07;
			}
		}


		/// <summary>
		/// Scratch width and minimum scratch length in percent share one hint; both are stored once
		/// images are loaded.
		/// </summary>
		private void numUpDwnScrW_ValueChanged(object sender, EventArgs e)
		{
			if (_imagesLoaded)
			{
				ProjectParameters.SetScratchWidthFromInt((int)numUpDwnScrW.Value);
				txtMessages.Text = _message39;
			}
		}


		private void numUpDwnScrProz_ValueChanged(object sender, EventArgs e)
		{
			if (_imagesLoaded)
			{
				ProjectParameters.SetScratchLengthFromInt((int)numUpDwnScrProz.Value);
				txtMessages.Text = _message39;
			}
		}


		/// <summary>
		/// Stores the chosen direction item and passes the index to the parent; the index must
		/// match the item order filled in the constructor.
		/// </summary>
		private void transportDirection_Changed(object sender, EventArgs e)
		{
			int selectedIndex = cBxTransportDirection.SelectedIndex;
			ProjectParameters.SetFilmOrientation(ProjectParameters.directionItems[selectedIndex]);
			_theParent.changeTransportDirection(selectedIndex);
		}


		/// <summary>
		/// Accepts a strip setting only if first frame plus advance stays below the strip's hole
		/// count, e.g. 20 holes allow first 3 with advance 16 (19) but not 17 (20); on rejection
		/// the message ends with the hole count.
		/// </summary>
		private bool testStripLength(int nrFirstFrame, int stripAdvance)
		{
			bool doit = false;

			if (ProjectParameters.GetMaxNumberOfHoles() > (nrFirstFrame + stripAdvance))
			{
				txtMessages.Text = " ";
				doit = true;
			}
			else
			{
				txtMessages.Text = MSG.E[24] + Convert.ToString(ProjectParameters.GetMaxNumberOfHoles());
				doit = false;
			}

			return doit;
		}


		/// <summary>
		/// Stores the new first frame only if it fits with the current advance, but asks the parent
		/// to refresh its start values either way; a rejected value stays visible in the control
		/// without being stored. DoEvents lets the window repaint before the handler returns.
		/// </summary>
		private void numberFirstFrame_Changed(object sender, EventArgs e)
		{
			int newNrFirstFrame = 0;
			int currNrStripAdvance = ProjectParameters.GetStripAdvanceInt();

			newNrFirstFrame = (int)numericUpDownNo1Frame.Value;

			if (testStripLength(newNrFirstFrame, currNrStripAdvance))
			{
				ProjectParameters.SetNrFirstFrameFromInt(newNrFirstFrame);
			}
			_theParent.AdjustStartValues();
			Application.DoEvents();
		}


		/// <summary>
		/// Same check using the new advance and the stored first frame.
		/// </summary>
		private void stripAdvance_Changed(object sender, EventArgs e)
		{
			int newStripAdvance = 0;
			int currNrFirstFrame = ProjectParameters.GetNrFirstFrameInt();

			newStripAdvance = (int)numericUpDownStripAdvance.Value;

			if (testStripLength(currNrFirstFrame, newStripAdvance))
			{
				ProjectParameters.SetStripAdvanceFromInt(newStripAdvance);
			}
			_theParent.AdjustStartValues();
			Application.DoEvents();
		}


		/// <summary>
		/// Stores the grey threshold and colors the control in that grey; it is also wired to the
		/// preview's VisibleChanged, and in both cases acts only after images are loaded.
		/// </summary>
		private void greyValue_Changed(object sender, EventArgs e)
		{
			if (_imagesLoaded)
			{
				int aValue = (int)numericUpDownGreyValue.Value;
				ProjectParameters.SetColorSetFromInt(aValue);
				AdjustGrey(aValue);
			}

		} // greyValue_Changed


		/// <summary>
		/// Mirrors the checkbox into the negative film flag at any time, not only after loading.
		/// </summary>
		private void isNegative_CheckedChanged(object sender, EventArgs e)
		{
			if (cBxNegativeFilm.Checked)
			{
				ProjectParameters.SetNegativeFilmFromBool(true);
			}
			else
			{
				ProjectParameters.SetNegativeFilmFromBool(false);
			}
		}


		/// <summary>
		/// Custom size enables the width and height fields; turning it off restores the default
		/// size the parent computes for the current resolution, and writing those texts fires the
		/// TextChanged handlers, which store them.
		/// </summary>
		private void isCustomDim_CheckedChanged(object sender, EventArgs e)
		{
			if (cBxCustom.Checked)
			{
				txtImgWidth.Enabled = true;
				txtImgHeight.Enabled = true;
				ProjectParameters.SetCustFrameSizeFromBool(true);
			}
			else
			{
				txtImgWidth.Enabled = false;
				txtImgHeight.Enabled = false;
				ProjectParameters.SetCustFrameSizeFromBool(false);
				Size defSize = _theParent.DefineFrameDimensions(ProjectParameters.GetResolutionInt());
				txtImgWidth.Text = Convert.ToString(defSize.Width);
				txtImgHeight.Text = Convert.ToString(defSize.Height);
			}
		}


		/// <summary>
		/// Stores the trimmed text as typed with no numeric check; btnLoad_Click only rejects empty
		/// fields.
		/// </summary>
		private void frameWidthValue_TextChanged(object sender, EventArgs e)
		{
			ProjectParameters.SetFrameWidth(txtImgWidth.Text.Trim());
		}


		private void frameHeightValue_TextChanged(object sender, EventArgs e)
		{
			ProjectParameters.SetFrameHeight(txtImgHeight.Text.Trim());
		}


		// adjust the background color for hole detection
		public void AdjustGrey(int aValue)
		{
			int grey = aValue;

			// Values outside the control's range, 210..255 as set in InitializeComponent, fall
			// back to 220.
			if ((grey < numericUpDownGreyValue.Minimum) || (grey > numericUpDownGreyValue.Maximum))
			{
				grey = 220;
			}

			// Assigning the value it already has raises no ValueChanged, so the call from
			// greyValue_Changed does not loop.
			numericUpDownGreyValue.Value = grey;
			// Builds a Win32 COLORREF (0x00BBGGRR) with the same value in red, green and blue,
			// e.g. 240 gives 15790320, a light grey.
			int iGreyColor = grey + (256 * grey) + (65536 * grey);
			numericUpDownGreyValue.BackColor = ColorTranslator.FromWin32(iGreyColor);
		}


		/// <summary>
		/// Any way of closing the form saves through doReturn; the guard stops a second save after
		/// btnReturn_Click.
		/// </summary>
		private void AdjustDialog_FormClosing(object sender, FormClosingEventArgs e)
		{
			doReturn();
		}


		/// <summary>
		/// Saves through doReturn, then disposes the form directly.
		/// </summary>
		public void btnReturn_Click(object sender, EventArgs e)
		{
			doReturn();
			Dispose();
		}


		/// <summary>
		/// Writes the shift, size, rotation, bend and gate values to ProjectParameters, saves the
		/// project through the parent, updates the parent's first frame, strip advance and scratch
		/// displays, and clears its reference to this dialog. Last it unlocks and disposes both
		/// strips.
		/// </summary>
		private void doReturn()
		{
			if (!_returnDone)
			{
				ProjectParameters.SetJumpUpDownFromInt((int)numericUpDownImgUD.Value);
				ProjectParameters.SetJumpLeftRightFromInt((int)numericUpDownImgLR.Value);
				ProjectParameters.SetFrameRotFromInt((int)numericUpDownRot.Value);
				ProjectParameters.SetFrameWAdjFromInt((int)numericUpDownImgWidth.Value);
				ProjectParameters.SetFrameHAdjFromInt((int)numericUpDownImgHeight.Value);

				ProjectParameters.SetBrdrBendLeftFromInt((int)numericUpDownBendLeft.Value);
				ProjectParameters.SetBrdrBendRightFromInt((int)numericUpDownBendRight.Value);
				ProjectParameters.SetGateUpDownFromInt((int)numericUpDownGateUDnew.Value);
				ProjectParameters.SetGateLeftRightFromInt((int)numericUpDownGateLRnew.Value);

				// The parent's save handler runs after the values above are set, so the saved
				// project includes them.
				_theParent.saveParametersOfActiveProjectToolStripMenuItem_Click(_theParent, null);

				// update first frame and strip advance display
				_theParent.SetNumberFirstFrame(ProjectParameters.GetNrFirstFrameInt());
				_theParent.SetStripAdvance(ProjectParameters.GetStripAdvanceInt());

				// update frame size display
				_theParent.SetScrRemPrmLabel();
				// release this control (only one instance allowed)
				_theParent.TheAdjustDialog = null;
				_theParent.BringToFront();

				// Each strip is unlocked, then disposed by its id, then dropped, so a later dialog
				// can lock it again.
				if (_firstStrip != null)
				{
					_firstStrip.UnlockStrip();
					MovieStrip.DisposeMovieStrip(_firstStripId);
					_firstStrip = null;
				}
				if (_secondStrip != null)
				{
					_secondStrip.UnlockStrip();
					MovieStrip.DisposeMovieStrip(_secondStripId);
					_secondStrip = null;
				}
				_returnDone = true;
			}
		} // doReturn()


		/// <summary>
		/// Loads the frames on the first call and afterwards only asks the parent to reset its
		/// adjustment parameters; both paths first release the strips MovieStrip keeps statically.
		/// </summary>
		private void btnLoad_Click(object sender, EventArgs e)
		{
			// Unlocks the static strips and frees their images before reloading, so GetFrames can
			// lock them again.
			if (MovieStrip.StartMovieStrip != null)
			{
				MovieStrip.StartMovieStrip.UnlockStrip();
				MovieStrip.StartMovieStrip.ReleaseImage();
			}
			if (MovieStrip.SecondMovieStrip != null)
			{
				MovieStrip.SecondMovieStrip.UnlockStrip();
				MovieStrip.SecondMovieStrip.ReleaseImage();
			}
			// Empty width or height text stops the load with a message only.
			if ((txtImgWidth.Text.Trim().Length < 1) || (txtImgHeight.Text.Trim().Length < 1))
			{
				txtMessages.Text = _message12;
			}
			else
			{
				if (btnLoadClickCount == 0)
				{
					txtMessages.Text = _message03;
					ProjectParameters.SetCustFrameSizeFromBool(cBxCustom.Checked);
					ProjectParameters.SetFrameWidth(txtImgWidth.Text.Trim());
					ProjectParameters.SetFrameHeight(txtImgHeight.Text.Trim());
					// Sprocket hole positioning is set with this dialog's fixed position (2, 2)
					// around GetFrames and reset afterwards.
					_theParent.CallSetSprocketHolePos(_dialogPos);
					btnLoad.Enabled = true;
					btnShowStart.Enabled = true;
					btnShowEnd.Enabled = true;
					btnShowMerged.Enabled = true;
					btnLoadClickCount++;
					GetFrames();
					_theParent.ResetSetSprocketHolePos();
				}
				else
				{
					// Later clicks do not reload frames; they only reset the parent's adjustment
					// parameters.
					_theParent.ReSetAdjustmentParameters();
				}

			}
		} // btnLoad_Click


		/// <summary>
		/// Shows the start frame; the message names the second strip, where PerformApply takes it
		/// from. The marker is set after ShowScaledFrame, so it appears even when no start frame
		/// exists.
		/// </summary>
		private void btnShowStart_Click(object sender, EventArgs e)
		{
			ShowScaledFrame(_startFrame, 's');
			pictureBoxActImg.Image = _start0Img;
			txtMessages.Text = _message25 + _secondStripId;
		}


		/// <summary>
		/// Runs the full apply with the availability found by GetFrames and enables the view and
		/// Test buttons that the Load event turned off.
		/// </summary>
		private void btnApply_Click(object sender, EventArgs e)
		{
			PerformApply(_startAvailable, _endAvailable);
			btnTest.Enabled = true;
			btnShowMerged.Enabled = true;
			btnShowEnd.Enabled = true;
			btnShowStart.Enabled = true;
		}


		/// <summary>
		/// With no stored resolution, the parent evaluates it from the start strip file and the
		/// result is shown, or only a message appears when no file is named. With a stored
		/// resolution the parent still evaluates the file, but the box shows the stored value.
		/// </summary>
		private void btnEvaluate_Click(object sender, EventArgs e)
		{
			string fileName = ProjectParameters.GetStartStrip();
			string resSetting = ProjectParameters.GetResolution();
			int calcResolution = 0;

			if (resSetting.Length < 1)
			{
				if (fileName.Length < 1)
				{
					txtMessages.Text = _message37;
				}
				else
				{
					calcResolution = _theParent.EvaluateImageResolution(fileName);
					tBxResolution.Text = Convert.ToString(calcResolution).Trim();
				}
			}
			else
			{
				calcResolution = _theParent.EvaluateImageResolution(fileName);
				tBxResolution.Text = resSetting.Trim();
			}
		}


		/// <summary>
		/// Stores every control value, hands the corrections to MovieStrip.SetCorrValues, extracts
		/// the end frame from the first strip and the start frame from the second, and shows the
		/// merged view or the one frame that exists.
		/// </summary>
		private void PerformApply(bool useStart, bool useEnd)
		{
			int ud = 0;
			int lr = 0;
			int jmpud = 0;
			int jmplr = 0;
			bool strt = false;
			bool evaluate = false;

			txtMessages.Text = _message06;
			ud = (int)numericUpDownGateUDnew.Value;
			lr = (int)numericUpDownGateLRnew.Value;
			jmpud = (int)numericUpDownImgUD.Value;
			jmplr = (int)numericUpDownImgLR.Value;
			ProjectParameters.SetGateUpDownFromInt(ud);
			ProjectParameters.SetGateLeftRightFromInt(lr);
			ProjectParameters.SetJumpUpDownFromInt(jmpud);
			ProjectParameters.SetJumpLeftRightFromInt(jmplr);
			ProjectParameters.SetFrameRotFromInt((int)numericUpDownRot.Value);
			ProjectParameters.SetFrameWAdjFromInt((int)numericUpDownImgWidth.Value);
			ProjectParameters.SetFrameHAdjFromInt((int)numericUpDownImgHeight.Value);
			ProjectParameters.SetBrdrBendLeftFromInt((int)numericUpDownBendLeft.Value);
			ProjectParameters.SetBrdrBendRightFromInt((int)numericUpDownBendRight.Value);
			ProjectParameters.SetAutoBorderCorr(cBxUseBorderAdjustment.Checked);
			ProjectParameters.SetCompAccuracyFromInt((int)accuracyAdjustment.Value);
			ProjectParameters.SetFramesToBendFromInt((int)framesAdjustment.Value);

			// The log line only tells whether the left bend is positive or not.
			if (CineToVidPro.LoggingActive)
			{
				if (ProjectParameters.GetBrdrBendLeftFromInt() > 0)
				{
					_msgTxt = _message10;
				}
				else
				{
					_msgTxt = _message11;
				}

				LogFile.WriteToLog(_msgTxt, true, 0);
			}

			txtMessages.Text = _message13;
			// SetCorrValues gets the values just stored, read back through the getters; a false
			// result skips extracting both frames, and _startFrame then keeps the bitmap it held
			// before.
			evaluate = MovieStrip.SetCorrValues(ProjectParameters.GetJumpUpDownInt(), ProjectParameters.GetJumpLeftRightInt(), ProjectParameters.GetFrameWAdjInt(), ProjectParameters.GetFrameHAdjInt(), ProjectParameters.GetFrameRotInt(), ProjectParameters.GetBrdrBendLeftFromInt(), ProjectParameters.GetBrdrBendRightFromInt());

			if ((useEnd) && (evaluate != false))
			{
				_endFrame = null;

				// Reuses MovieStrip's static start strip when one exists, otherwise opens the
				// strip by the parent's id.
				if (MovieStrip.StartMovieStrip == null)
				{
					_firstStrip = new MovieStrip(CineToVidPro.StartMovieStripId);
				}
				else
				{
					_firstStrip = MovieStrip.GetStartStrip();
				}

				if (_firstStrip != null)
				{
					// End frame is the last frame used on the first strip, first + advance - 1,
					// e.g. first 3 and advance 16 give 18.
					_leftFrameNr = ProjectParameters.GetNrFirstFrameInt() + ProjectParameters.GetStripAdvanceInt() - 1;
					_endFrame = _firstStrip.ExtractFrame(_leftFrameNr, _aImageSize, 0, 0, false);
					if (_endFrame == null)
					{
						_endAvailable = false;
						txtMessages.Text =
							_message17 + CineToVidPro.StartMovieStripId +
							_message18 + _leftFrameNr + _message19;
					}
				}
			}
			else
			{
				_endFrame = null;
			}

			if (useStart)
			{
				if (evaluate)
				{
					_startFrame = null;

					if (MovieStrip.SecondMovieStrip == null)
					{
						_secondStrip = new MovieStrip(CineToVidPro.SecondMovieStripId);
					}
					else
					{
						_secondStrip = MovieStrip.GetSecondStrip();
					}

					if (_secondStrip != null)
					{
						// Start frame is the frame before the first used one on the second strip,
						// e.g. first 3 gives 2; with first 1 there is none before, so frame 1 is
						// used and a message says so.
						if (ProjectParameters.GetNrFirstFrameInt() == 1)
						{
							_rightFrameNr = ProjectParameters.GetNrFirstFrameInt();
							txtMessages.Text =
								_message20 + _secondStripId + _message21 + _rightFrameNr + _message23;
						}
						else
						{
							_rightFrameNr = ProjectParameters.GetNrFirstFrameInt() - 1;
						}

						_startFrame = _secondStrip.ExtractFrame(_rightFrameNr, _aImageSize, 0, 0, false);
						// Clearing the cache makes the next Test extract the neighbour frame again
						// with the new settings.
						_frameNr1 = null;

						// If that frame cannot be extracted the next one is tried, while
						// _rightFrameNr keeps its value.
						if (_startFrame == null)
						{
							_startFrame = _secondStrip.ExtractFrame(_rightFrameNr + 1, _aImageSize, 0, 0, false);
							if (_startFrame == null)
							{
								txtMessages.Text =
									_message20 + _secondStripId + _message22 + _rightFrameNr + _message24 +
									(_rightFrameNr + 1) + ".";
							}
							else
							{
								strt = false;
							}
						}
					}
				}
			}

			// From here on the value handlers store their changes.
			_imagesLoaded = true;

			// With both frames the merged view is shown, with one missing the other is shown
			// alone; with both missing both branches run, the preview is cleared and the last
			// message names the first strip.
			if ((_endFrame != null) && (_startFrame != null))
			{
				_mergedFrame = MergeFrames(_startFrame, _endFrame, strt, _rightFrameNr);
				ShowScaledFrame(_mergedFrame, 'm');
			}
			else
			{
				if (_endFrame == null)
				{
					ShowScaledFrame(_startFrame, 's');
					txtMessages.Text = _message14 + _secondStripId + _message16;
				}
				if (_startFrame == null)
				{
					ShowScaledFrame(_endFrame, 'e');
					txtMessages.Text = _message15 + _firstStripId + _message16;
				}
			}
		} // PerformApply


		/// <summary>
		/// Shows the last merged frame again without recomputing it; a null frame clears the
		/// preview.
		/// </summary>
		private void btnMerged_Click(object sender, EventArgs e)
		{
			ShowScaledFrame(_mergedFrame, 'm');
			pictureBoxActImg.Invalidate();
		}


		/// <summary>
		/// The end frame comes from the first strip, hence the first strip id in the message.
		/// </summary>
		private void btnShowEnd_Click_1(object sender, EventArgs e)
		{
			ShowScaledFrame(_endFrame, 'e');
			pictureBoxActImg.Invalidate();
			txtMessages.Text = _message26 + _firstStripId;
		}


		/// <summary>
		/// Alternates on each click between frame _rightFrameNr + 1 of the second strip and the end
		/// frame; any exception, such as a missing second strip, only shows a message.
		/// </summary>
		private void btnTest_Click(object sender, EventArgs e)
		{
			txtMessages.Text = _message27;
			try
			{
				if (_frameNr1 == null)
				{
					_frameNr1 = _secondStrip.ExtractFrame(_rightFrameNr + 1, _aImageSize, 0, 0, false);
				}

				if (!_flipFlop)
				{
					ShowScaledFrame(_frameNr1, 'S');
					_flipFlop = true;
					pictureBoxActImg.Invalidate();
				}
				else
				{
					ShowScaledFrame(_endFrame, 'e');
					_flipFlop = false;
					pictureBoxActImg.Invalidate();
				}
			}
			catch (Exception)
			{
				txtMessages.Text = _message28;
			}

		} // btnTest_Click


		/// <summary>
		/// Sets every shift, size, rotation and bend value to 0, turns automatic border correction
		/// off and restores the scratch defaults, 1 percent of the width (e.g. 12 for 1200) and 40
		/// percent, then applies. Once images are loaded, each assignment also stores itself
		/// through its handler before PerformApply stores everything again.
		/// </summary>
		private void btnReset_Click(object sender, EventArgs e)
		{
			int iTyp = ProjectParameters.GetResolutionInt();

			pictureBoxActImg.Image = _emptyImg;
			pictureBoxFrame.Image = null;

			numericUpDownImgHeight.Value = 0;
			numericUpDownImgWidth.Value = 0;
			numericUpDownGateUDnew.Value = 0;
			numericUpDownGateLRnew.Value = 0;
			numericUpDownImgLR.Value = 0;
			numericUpDownImgUD.Value = 0;
			numericUpDownRot.Value = 0;
			numericUpDownBendLeft.Value = 0;
			numericUpDownBendRight.Value = 0;
			cBxUseBorderAdjustment.Checked = false;
			ProjectParameters.SetAutoBorderCorr(false);
			btnShowMerged.Enabled = true;
			btnShowEnd.Enabled = true;
			btnShowStart.Enabled = true;
			btnTest.Enabled = true;
			txtMessages.Text = " ";

			numUpDwnScrW.Value = _orgFrameWidth / 100;
			ProjectParameters.SetScratchWidthFromInt((int)numUpDwnScrW.Value);
			numUpDwnScrProz.Value = 40;
			ProjectParameters.SetScratchLengthFromInt(40);

			btnApply_Click(this, null);
		}


		/// <summary>
		/// Updates the parent's scratch, first frame and advance displays, saves the project,
		/// disables the parent's dialog button and starts frame generation in the parent; this
		/// dialog stays open.
		/// </summary>
		private void btnContinueExtraction_Clicked(object sender, EventArgs e)
		{
			_theParent.SetScrRemPrmLabel();
			_theParent.SetNumberFirstFrame(ProjectParameters.GetNrFirstFrameInt());
			_theParent.SetStripAdvance(ProjectParameters.GetStripAdvanceInt());
			_theParent.saveParametersOfActiveProjectToolStripMenuItem_Click(_theParent, null);
			_theParent.DisableDlgButton();
			_theParent.BringToFront();
			_theParent.btnGenFrames_Click(this, null);
		}


		/// <summary>
		/// Reads both strip files named by the parent, locks each strip that was read, sets the
		/// availability flags and view buttons, and builds the first preview through PerformApply.
		/// </summary>
		private void GetFrames()
		{
			int stripLenRet = 0;
			int ind = 0;
			int refIndex = 8;
			// Strip ids are taken only when the strip folder holds at least one file; otherwise
			// ids and names stay empty and no strip is read.
			if (Directory.GetFiles(ProjectParameters.GetStripDir()).Length > 0)
			{
				_firstStripId = CineToVidPro.StartMovieStripId.Trim();
				_secondStripId = CineToVidPro.SecondMovieStripId.Trim();
				// Each ID is cut after its own last separator; an empty second ID gives an empty
				// name.
				ind = _firstStripId.LastIndexOf(ProjectParameters.BackSlash);
				_firstStripName = _firstStripId.Substring(ind + 1);
				_secondStripName = _secondStripId.Substring(_secondStripId.LastIndexOf(ProjectParameters.BackSlash) + 1);
			}
			else
			{
				_firstStripId = "";
				_secondStripId = "";
				_firstStripName = "";
				_secondStripName = "";
			}

			if (_firstStripId.Length > 0)
			{
				if (_firstStrip == null)
				{
					_firstStrip = new MovieStrip(_firstStripId);
				}
				// ReadStripFile returns 0 on success; the codes 24, 20, 16, 12, 8 and 4 each
				// select their message, and other positive codes set none.
				refIndex = _firstStrip.ReadStripFile(_theParent, true, false);

				if (refIndex > 0)
				{
					if (refIndex == 24)
					{
						txtMessages.Text = _errMsg24;
					}
					if (refIndex == 20)
					{
						txtMessages.Text = _errMsg20;
					}
					if (refIndex == 16)
					{
						txtMessages.Text = _errMsg16;
					}
					if (refIndex == 12)
					{
						txtMessages.Text = _errMsg12;
					}
					if (refIndex == 8)
					{
						txtMessages.Text = _errMsg08;
					}
					if (refIndex == 4)
					{
						txtMessages.Text = _errMsg04;
					}
					// A read error on the first strip marks only one strip usable, so the second
					// strip is not read at all.
					_onlyOneStrip = true;
					_endAvailable = false;
				}
				else
				{
					_onlyOneStrip = false;
					_endAvailable = true;
					// LockStrip returns 0 on success; on failure the strip is disposed, and a
					// result of 1 selects one message, any other value the other.
					stripLenRet = _firstStrip.LockStrip();
					if (stripLenRet > 0)
					{
						MovieStrip.DisposeMovieStrip(_firstStripId);
						_firstStrip = null;
						if (stripLenRet == 1)
						{
							txtMessages.Text = _message08;
						}
						else
						{
							txtMessages.Text = _message09;
						}
					}
				}
			}

			if ((_secondStripId.Length > 0) && (!_onlyOneStrip))
			{
				if (_secondStrip == null)
				{
					_secondStrip = new MovieStrip(_secondStripId);
				}
				refIndex = _secondStrip.ReadStripFile(_theParent, true, false);

				if (refIndex > 0)
				{
					if (refIndex == 24)
					{
						txtMessages.Text = _errMsg24;
					}
					if (refIndex == 20)
					{
						txtMessages.Text = _errMsg20;
					}
					if (refIndex == 16)
					{
						txtMessages.Text = _errMsg16;
					}
					if (refIndex == 12)
					{
						txtMessages.Text = _errMsg12;
					}
					if (refIndex == 8)
					{
						txtMessages.Text = _errMsg08;
					}
					if (refIndex == 4)
					{
						txtMessages.Text = _errMsg04;
					}
					_onlyOneStrip = true;
					_startAvailable = false;
				}
				else
				{
					_startAvailable = true;
					stripLenRet = _secondStrip.LockStrip();
					if (stripLenRet > 0)
					{
						MovieStrip.DisposeMovieStrip(_secondStripId);
						_secondStrip = null;
						if (stripLenRet == 1)
						{
							txtMessages.Text = _message08;
						}
						else
						{
							txtMessages.Text = _message09;
						}
					}
				}
			}

			if ((!_startAvailable) && (!_endAvailable))
			{
				btnShowMerged.Enabled = false;
				btnShowEnd.Enabled = false;
				btnShowStart.Enabled = false;
				btnTest.Enabled = false;
			}
			else
			{
				btnShowMerged.Enabled = true;
				btnShowEnd.Enabled = true;
				btnShowStart.Enabled = true;
				btnTest.Enabled = true;
			}

			// stripLenRet holds the result of the last LockStrip call, or 0 when none ran, so the
			// preview is built unless that lock failed.
			if (stripLenRet == 0)
			{
				PerformApply(_startAvailable, _endAvailable);
			}

			// Runs last so a read error overrides the enabling above.
			if (_onlyOneStrip)
			{
				btnShowMerged.Enabled = false;
				btnShowEnd.Enabled = false;
				btnShowStart.Enabled = false;
				btnTest.Enabled = false;
			}
		} // GetFrames


		/// <summary>
		/// Shows a frame scaled to _picBoxSize together with its marker image: 's', 'S' and 'e'
		/// first get the yellow border through PrepareFrame, while 'm' already carries it from
		/// MergeFrames. A null bitmap or any other type clears both picture boxes.
		/// </summary>
		private void ShowScaledFrame(Bitmap aBitmap, char imgType)
		{
			Bitmap imgResized = null;
			Bitmap pbImg = null;

			if (aBitmap != null)
			{
				switch (imgType)
				{
					case 's':
						{
							imgResized = new Bitmap(PrepareFrame(aBitmap), _picBoxSize);
							pbImg = _start0Img;

							break;
						}
					case 'S':
						{
							imgResized = new Bitmap(PrepareFrame(aBitmap), _picBoxSize);
							pbImg = _start1Img;

							break;
						}
					case 'e':
						{
							imgResized = new Bitmap(PrepareFrame(aBitmap), _picBoxSize);
							pbImg = _endImg;

							break;
						}
					case 'm':
						{
							imgResized = new Bitmap(aBitmap, _picBoxSize);
							pbImg = _mergedImg;

							break;
						}
				} // switch
			}

			pictureBoxFrame.Image = imgResized;
			pictureBoxActImg.Image = pbImg;

		} // ShowScaledFrame


		/// <summary>
		/// Builds a bitmap of the start frame's size in which every 10 x 10 block holds four 5 x 5
		/// squares, start frame top-left and bottom-right, end frame top-right and bottom-left.
		/// Each square copies the same pixel position from its source, so nothing moves and any
		/// offset between the frames shows as breaks at square edges. The yellow border is drawn on
		/// top, and a text naming both strips is logged and shown.
		/// </summary>
		private Bitmap MergeFrames(Bitmap aStartFrame, Bitmap aEndFrame, bool iStartChanged, int iStart)
		{
			int lrPixel = 10;
			int udPixel = 10;
			int xSize = 5;
			int ySize = 5;
			int fType = ProjectParameters.GetFilmTypeInt();
			int dX;
			int dY;
			string appMergParm;
			Bitmap mergFrame;
			int ieX, ieY, ix, iy;

			Point[] destPara = new Point[3];

			txtMessages.Text = _message29;
			// Border starts half a margin in, e.g. margins 60 and 45 give (31, 22), and is the
			// original width minus 3; type 6 starts at x 2 with _frameWidth - 4, types 10 and 12
			// subtract 5.
			dX = _extX / 2 + 1;
			dY = _extY / 2;
			_imageBorders = new Rectangle(new Point(dX, dY), new Size(_orgFrameWidth - 3, _orgFrameHeight));

			if (fType == 6)
			{
				dX = 2;
				dY = _extY / 2;
				_imageBorders = new Rectangle(new Point(dX, dY), new Size(_frameWidth - 4, _orgFrameHeight));
			}

			if (fType == 10)
			{
				dX = _extX / 2 + 1;
				dY = _extY / 2;
				_imageBorders = new Rectangle(new Point(dX, dY), new Size(_orgFrameWidth - 5, _orgFrameHeight));
			}

			if (fType == 12)
			{
				dX = _extX / 2 + 1;
				dY = _extY / 2;
				_imageBorders = new Rectangle(new Point(dX, dY), new Size(_orgFrameWidth - 5, _orgFrameHeight));
			}

			mergFrame = new Bitmap(aStartFrame.Width, aStartFrame.Height);

			_picBoxHeight = pictureBoxFrame.Height;
			_picBoxWidth = pictureBoxFrame.Width;

			Rectangle srcRegion;
		
			Graphics g1 = Graphics.FromImage(mergFrame);
			g1.Clear(Color.WhiteSmoke);

			// interleave start and end frame in a checkerboard pattern
			for (iy = 0; iy < aStartFrame.Height; iy = iy + udPixel)
			{
				for (ix = 0; ix < aStartFrame.Width; ix = ix + lrPixel)
				{
					// ieX holds the row from iy and ieY the column from ix, so points are built as
					// (ieY, ieX).
					ieX = iy;
					ieY = ix;

					// The three points are upper-left, upper-right and lower-left of a 5 x 5
					// square, so DrawImage copies the source square unscaled to the same place.
					destPara[0] = new Point(ieY, ieX);
					destPara[1] = new Point(ieY + xSize, ieX);
					destPara[2] = new Point(ieY, ieX + ySize);
					srcRegion = new Rectangle(ieY, ieX, xSize, ySize);
					g1.DrawImage(aStartFrame, destPara, srcRegion, GraphicsUnit.Pixel);

					// Half a step right: end frame square.
					ieY += lrPixel / 2;

					destPara[0] = new Point(ieY, ieX);
					destPara[1] = new Point(ieY + xSize, ieX);
					destPara[2] = new Point(ieY, ieX + ySize);
					srcRegion = new Rectangle(ieY, ieX, xSize, ySize);
					g1.DrawImage(aEndFrame, destPara, srcRegion, GraphicsUnit.Pixel);

					// Half a step down and back to the left edge for the lower-left end frame
					// square; the step right after it gives the lower-right start frame square.
					ieX += udPixel / 2;
					ieY -= lrPixel / 2;

					destPara[0] = new Point(ieY, ieX);
					destPara[1] = new Point(ieY + xSize, ieX);
					destPara[2] = new Point(ieY, ieX + ySize);
					// src Rectangle
					srcRegion = new Rectangle(ieY, ieX, xSize, ySize);
					//draw to destination:
					g1.DrawImage(aEndFrame, destPara, srcRegion, GraphicsUnit.Pixel);

					ieY += lrPixel / 2;
					destPara[0] = new Point(ieY, ieX);
					destPara[1] = new Point(ieY + xSize, ieX);
					destPara[2] = new Point(ieY, ieX + ySize);
					// src Rectangle
					srcRegion = new Rectangle(ieY, ieX, xSize, ySize);
					//draw to destination:
					g1.DrawImage(aStartFrame, destPara, srcRegion, GraphicsUnit.Pixel);

				} // for ix
			} // for iy

			g1.DrawRectangle(new Pen(Color.Yellow, _lineWidth), _imageBorders);
			g1.Dispose();

			appMergParm = _message30 + _firstStripName + _message31 + _secondStripName + _message32;

			// The extra text with iStart and iStart + 1 is added only when iStartChanged is set.
			if (iStartChanged)
			{
				appMergParm = appMergParm + _message33 + iStart + _message34 + (iStart + 1) + _message35 +
							  _secondStripName + _message36;
			}

			if (CineToVidPro.LoggingActive)
			{
				LogFile.WriteToLog(appMergParm, true, 0);
			}

			txtMessages.Text = appMergParm;

			return mergFrame;
		} // MergeFrames


		/// <summary>
		/// Returns a copy of the frame on a WhiteSmoke canvas with the yellow border drawn over it,
		/// leaving the input bitmap unchanged; the border follows the same film type rules as in
		/// MergeFrames.
		/// </summary>
		private Bitmap PrepareFrame(Bitmap aFrame)
		{
			int dX;
			int dY;

			switch (_filmType)
			{
				case 6:
					{
						dX = 2;
						dY = _extY / 2;
						_imageBorders = new Rectangle(new Point(dX, dY), new Size(_frameWidth - 4, _orgFrameHeight));
						break;
					}
				case 10:
				case 12:
					{
						dX = _extX / 2 + 1;
						dY = _extY / 2;
						_imageBorders = new Rectangle(new Point(dX, dY), new Size(_orgFrameWidth - 5, _orgFrameHeight));
						break;
					}
				default:
					{
						dX = _extX / 2 + 1;
						dY = _extY / 2;
						_imageBorders = new Rectangle(new Point(dX, dY), new Size(_orgFrameWidth - 3, _orgFrameHeight));
						break;
					}
			}

			Bitmap frame = new Bitmap(aFrame.Width, aFrame.Height);

			Graphics g1 = Graphics.FromImage(frame);
			g1.Clear(Color.WhiteSmoke);

			g1.DrawImage(aFrame, 0, 0);

			g1.DrawRectangle(new Pen(Color.Yellow, _lineWidth), _imageBorders);
			g1.Dispose();

			return frame;
		} // PrepareFrame


		/// <summary>
		/// Disposes the component container only when called through Dispose(), then the form's own
		/// resources.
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


		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdjustDialog));
			this.pictureBoxFrame = new System.Windows.Forms.PictureBox();
			this.txtMessages = new System.Windows.Forms.TextBox();
			this.numericUpDownImgUD = new System.Windows.Forms.NumericUpDown();
			this.lblImgUpDown = new System.Windows.Forms.Label();
			this.lblImgLeftRight = new System.Windows.Forms.Label();
			this.numericUpDownImgLR = new System.Windows.Forms.NumericUpDown();
			this.lblImgRot = new System.Windows.Forms.Label();
			this.numericUpDownRot = new System.Windows.Forms.NumericUpDown();
			this.lblGateUD = new System.Windows.Forms.Label();
			this.numericUpDownGateLRnew = new System.Windows.Forms.NumericUpDown();
			this.lblGateLR = new System.Windows.Forms.Label();
			this.numericUpDownGateUDnew = new System.Windows.Forms.NumericUpDown();
			this.btnReturn = new System.Windows.Forms.Button();
			this.btnLoad = new System.Windows.Forms.Button();
			this.btnReset = new System.Windows.Forms.Button();
			this.btnTest = new System.Windows.Forms.Button();
			this.btnShowEnd = new System.Windows.Forms.Button();
			this.btnShowMerged = new System.Windows.Forms.Button();
			this.btnShowStart = new System.Windows.Forms.Button();
			this.lblPresentedIs = new System.Windows.Forms.Label();
			this.btnApply = new System.Windows.Forms.Button();
			this.numericUpDownImgHeight = new System.Windows.Forms.NumericUpDown();
			this.numericUpDownImgWidth = new System.Windows.Forms.NumericUpDown();
			this.lblImgDimAdjust = new System.Windows.Forms.Label();
			this.lblMoveDirIn = new System.Windows.Forms.Label();
			this.lblMoveDirDe = new System.Windows.Forms.Label();
			this.lblRot_1 = new System.Windows.Forms.Label();
			this.lblAdjWH_1 = new System.Windows.Forms.Label();
			this.lblAdjHW_2 = new System.Windows.Forms.Label();
			this.lblBorderAdj_U = new System.Windows.Forms.Label();
			this.lblBrdrUDVal = new System.Windows.Forms.Label();
			this.numericUpDownBendLeft = new System.Windows.Forms.NumericUpDown();
			this.pictureBoxActImg = new System.Windows.Forms.PictureBox();
			this.numericUpDownBendRight = new System.Windows.Forms.NumericUpDown();
			this.lblBendLeft = new System.Windows.Forms.Label();
			this.lblBendRight = new System.Windows.Forms.Label();
			this.numericUpDownCorrWidth = new System.Windows.Forms.NumericUpDown();
			this.lblBendWidth_1 = new System.Windows.Forms.Label();
			this.lblCorWMax = new System.Windows.Forms.Label();
			this.lblFramesAffected = new System.Windows.Forms.Label();
			this.framesAdjustment = new System.Windows.Forms.NumericUpDown();
			this.lblAccuracy_1 = new System.Windows.Forms.Label();
			this.accuracyAdjustment = new System.Windows.Forms.NumericUpDown();
			this.cBxUseBorderAdjustment = new System.Windows.Forms.CheckBox();
			this.lblImgPos = new System.Windows.Forms.Label();
			this.lblImgWidth = new System.Windows.Forms.Label();
			this.lblImgHeight = new System.Windows.Forms.Label();
			this.lblBorderAdj = new System.Windows.Forms.Label();
			this.gBxAutomBorderAdj = new System.Windows.Forms.GroupBox();
			this.lblBorderAdj_D = new System.Windows.Forms.Label();
			this.LblBendWidth_2 = new System.Windows.Forms.Label();
			this.gBxAutomBorderAdjParm = new System.Windows.Forms.GroupBox();
			this.lblAccuracy_2 = new System.Windows.Forms.Label();
			this.lblFilmGateAdjust = new System.Windows.Forms.Label();
			this.lblGateUR = new System.Windows.Forms.Label();
			this.lblGateDL = new System.Windows.Forms.Label();
			this.lblResolution_1 = new System.Windows.Forms.Label();
			this.tBxResolution = new System.Windows.Forms.TextBox();
			this.lblEvalHint_1 = new System.Windows.Forms.Label();
			this.btnEvaluate = new System.Windows.Forms.Button();
			this.lblEvalHint_2 = new System.Windows.Forms.Label();
			this.lblGrey_1 = new System.Windows.Forms.Label();
			this.lblGrey_2 = new System.Windows.Forms.Label();
			this.numericUpDownGreyValue = new System.Windows.Forms.NumericUpDown();
			this.lblWhiteCal_2 = new System.Windows.Forms.Label();
			this.lblWhiteCal_1 = new System.Windows.Forms.Label();
			this.tBxWhiteCal = new System.Windows.Forms.TextBox();
			this.cBxNegativeFilm = new System.Windows.Forms.CheckBox();
			this.lblActImgWidth = new System.Windows.Forms.Label();
			this.txtImgWidth = new System.Windows.Forms.TextBox();
			this.lblActImgHeight = new System.Windows.Forms.Label();
			this.txtImgHeight = new System.Windows.Forms.TextBox();
			this.lblMovieFormat = new System.Windows.Forms.Label();
			this.lblActImageFormat = new System.Windows.Forms.Label();
			this.lblResolution_2 = new System.Windows.Forms.Label();
			this.btnStartExtraction = new System.Windows.Forms.Button();
			this.cBxCustom = new System.Windows.Forms.CheckBox();
			this.lblRot_2 = new System.Windows.Forms.Label();
			this.lblNoFirstFrame_1 = new System.Windows.Forms.Label();
			this.lblTransportDir = new System.Windows.Forms.Label();
			this.lblFramesToUse_1 = new System.Windows.Forms.Label();
			this.lblStripTransportation = new System.Windows.Forms.Label();
			this.numericUpDownNo1Frame = new System.Windows.Forms.NumericUpDown();
			this.numericUpDownStripAdvance = new System.Windows.Forms.NumericUpDown();
			this.cBxTransportDirection = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.lblFramesToUse_2 = new System.Windows.Forms.Label();
			this.lblNoFirstFrame_2 = new System.Windows.Forms.Label();
			this.lblScratchRemoval = new System.Windows.Forms.Label();
			this.lblScrW2 = new System.Windows.Forms.Label();
			this.lblMinScrL2 = new System.Windows.Forms.Label();
			this.numUpDwnScrProz = new System.Windows.Forms.NumericUpDown();
			this.lblMinScrL1 = new System.Windows.Forms.Label();
			this.lblScrW = new System.Windows.Forms.Label();
			this.numUpDwnScrW = new System.Windows.Forms.NumericUpDown();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxFrame)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownImgUD)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownImgLR)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownRot)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownGateLRnew)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownGateUDnew)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownImgHeight)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownImgWidth)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownBendLeft)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxActImg)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownBendRight)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownCorrWidth)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.framesAdjustment)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.accuracyAdjustment)).BeginInit();
			this.gBxAutomBorderAdj.SuspendLayout();
			this.gBxAutomBorderAdjParm.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownGreyValue)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownNo1Frame)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownStripAdvance)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numUpDwnScrProz)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numUpDwnScrW)).BeginInit();
			this.SuspendLayout();
			// 
			// pictureBoxFrame
			// 
			this.pictureBoxFrame.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.pictureBoxFrame.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.pictureBoxFrame.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBoxFrame.ErrorImage = null;
			this.pictureBoxFrame.InitialImage = null;
			this.pictureBoxFrame.Location = new System.Drawing.Point(169, 56);
			this.pictureBoxFrame.Margin = new System.Windows.Forms.Padding(0);
			this.pictureBoxFrame.MaximumSize = new System.Drawing.Size(864, 648);
			this.pictureBoxFrame.Name = "pictureBoxFrame";
			this.pictureBoxFrame.Size = new System.Drawing.Size(864, 611);
			this.pictureBoxFrame.TabIndex = 0;
			this.pictureBoxFrame.TabStop = false;
			this.pictureBoxFrame.WaitOnLoad = true;
			this.pictureBoxFrame.VisibleChanged += new System.EventHandler(this.greyValue_Changed);
			// 
			// txtMessages
			// 
			this.txtMessages.BackColor = System.Drawing.Color.White;
			this.txtMessages.ForeColor = System.Drawing.Color.Red;
			this.txtMessages.Location = new System.Drawing.Point(13, 1);
			this.txtMessages.Margin = new System.Windows.Forms.Padding(4);
			this.txtMessages.Multiline = true;
			this.txtMessages.Name = "txtMessages";
			this.txtMessages.ReadOnly = true;
			this.txtMessages.Size = new System.Drawing.Size(1573, 22);
			this.txtMessages.TabIndex = 1;
			// 
			// numericUpDownImgUD
			// 
			this.numericUpDownImgUD.Location = new System.Drawing.Point(14, 52);
			this.numericUpDownImgUD.Margin = new System.Windows.Forms.Padding(4);
			this.numericUpDownImgUD.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
			this.numericUpDownImgUD.Name = "numericUpDownImgUD";
			this.numericUpDownImgUD.Size = new System.Drawing.Size(47, 20);
			this.numericUpDownImgUD.TabIndex = 2;
			this.numericUpDownImgUD.ValueChanged += new System.EventHandler(this.numericUpDownImgUD_ValueChanged);
			// 
			// lblImgUpDown
			// 
			this.lblImgUpDown.AutoSize = true;
			this.lblImgUpDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblImgUpDown.ForeColor = System.Drawing.Color.Blue;
			this.lblImgUpDown.Location = new System.Drawing.Point(12, 76);
			this.lblImgUpDown.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblImgUpDown.Name = "lblImgUpDown";
			this.lblImgUpDown.Size = new System.Drawing.Size(50, 13);
			this.lblImgUpDown.TabIndex = 3;
			this.lblImgUpDown.Text = "up/down";
			// 
			// lblImgLeftRight
			// 
			this.lblImgLeftRight.AutoSize = true;
			this.lblImgLeftRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblImgLeftRight.ForeColor = System.Drawing.Color.Blue;
			this.lblImgLeftRight.Location = new System.Drawing.Point(88, 76);
			this.lblImgLeftRight.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblImgLeftRight.Name = "lblImgLeftRight";
			this.lblImgLeftRight.Size = new System.Drawing.Size(46, 13);
			this.lblImgLeftRight.TabIndex = 4;
			this.lblImgLeftRight.Text = "left/right";
			// 
			// numericUpDownImgLR
			// 
			this.numericUpDownImgLR.Location = new System.Drawing.Point(91, 52);
			this.numericUpDownImgLR.Margin = new System.Windows.Forms.Padding(4);
			this.numericUpDownImgLR.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
			this.numericUpDownImgLR.Name = "numericUpDownImgLR";
			this.numericUpDownImgLR.Size = new System.Drawing.Size(46, 20);
			this.numericUpDownImgLR.TabIndex = 5;
			this.numericUpDownImgLR.ValueChanged += new System.EventHandler(this.numericUpDownImgLR_ValueChanged);
			// 
			// lblImgRot
			// 
			this.lblImgRot.AutoSize = true;
			this.lblImgRot.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblImgRot.ForeColor = System.Drawing.Color.Blue;
			this.lblImgRot.Location = new System.Drawing.Point(14, 122);
			this.lblImgRot.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblImgRot.Name = "lblImgRot";
			this.lblImgRot.Size = new System.Drawing.Size(118, 13);
			this.lblImgRot.TabIndex = 6;
			this.lblImgRot.Text = "image angle adjustment";
			// 
			// numericUpDownRot
			// 
			this.numericUpDownRot.Location = new System.Drawing.Point(17, 139);
			this.numericUpDownRot.Margin = new System.Windows.Forms.Padding(4);
			this.numericUpDownRot.Maximum = new decimal(new int[] {
            300,
            0,
            0,
            0});
			this.numericUpDownRot.Minimum = new decimal(new int[] {
            300,
            0,
            0,
            -2147483648});
			this.numericUpDownRot.Name = "numericUpDownRot";
			this.numericUpDownRot.Size = new System.Drawing.Size(44, 20);
			this.numericUpDownRot.TabIndex = 7;
			this.numericUpDownRot.ValueChanged += new System.EventHandler(this.numericUpDownRot_ValueChanged);
			// 
			// lblGateUD
			// 
			this.lblGateUD.AutoSize = true;
			this.lblGateUD.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblGateUD.ForeColor = System.Drawing.Color.Blue;
			this.lblGateUD.Location = new System.Drawing.Point(18, 599);
			this.lblGateUD.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblGateUD.Name = "lblGateUD";
			this.lblGateUD.Size = new System.Drawing.Size(50, 13);
			this.lblGateUD.TabIndex = 8;
			this.lblGateUD.Text = "up/down";
			// 
			// numericUpDownGateLRnew
			// 
			this.numericUpDownGateLRnew.Location = new System.Drawing.Point(89, 575);
			this.numericUpDownGateLRnew.Margin = new System.Windows.Forms.Padding(4);
			this.numericUpDownGateLRnew.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
			this.numericUpDownGateLRnew.Name = "numericUpDownGateLRnew";
			this.numericUpDownGateLRnew.Size = new System.Drawing.Size(46, 20);
			this.numericUpDownGateLRnew.TabIndex = 9;
			this.numericUpDownGateLRnew.ValueChanged += new System.EventHandler(this.numericUpDownGateLRnew_ValueChanged);
			// 
			// lblGateLR
			// 
			this.lblGateLR.AutoSize = true;
			this.lblGateLR.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblGateLR.ForeColor = System.Drawing.Color.Blue;
			this.lblGateLR.Location = new System.Drawing.Point(89, 599);
			this.lblGateLR.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblGateLR.Name = "lblGateLR";
			this.lblGateLR.Size = new System.Drawing.Size(46, 13);
			this.lblGateLR.TabIndex = 10;
			this.lblGateLR.Text = "left/right";
			// 
			// numericUpDownGateUDnew
			// 
			this.numericUpDownGateUDnew.Location = new System.Drawing.Point(18, 575);
			this.numericUpDownGateUDnew.Margin = new System.Windows.Forms.Padding(4);
			this.numericUpDownGateUDnew.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
			this.numericUpDownGateUDnew.Name = "numericUpDownGateUDnew";
			this.numericUpDownGateUDnew.Size = new System.Drawing.Size(50, 20);
			this.numericUpDownGateUDnew.TabIndex = 11;
			this.numericUpDownGateUDnew.ValueChanged += new System.EventHandler(this.numericUpDownGateUDnew_ValueChanged);
			// 
			// btnReturn
			// 
			this.btnReturn.Location = new System.Drawing.Point(1062, 646);
			this.btnReturn.Margin = new System.Windows.Forms.Padding(4);
			this.btnReturn.Name = "btnReturn";
			this.btnReturn.Size = new System.Drawing.Size(120, 28);
			this.btnReturn.TabIndex = 12;
			this.btnReturn.Text = "Close Dialog";
			this.btnReturn.UseVisualStyleBackColor = true;
			this.btnReturn.Click += new System.EventHandler(this.btnReturn_Click);
			// 
			// btnLoad
			// 
			this.btnLoad.Location = new System.Drawing.Point(1058, 348);
			this.btnLoad.Margin = new System.Windows.Forms.Padding(4);
			this.btnLoad.Name = "btnLoad";
			this.btnLoad.Size = new System.Drawing.Size(120, 28);
			this.btnLoad.TabIndex = 13;
			this.btnLoad.Text = "Load   Images";
			this.btnLoad.UseVisualStyleBackColor = true;
			this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
			// 
			// btnReset
			// 
			this.btnReset.Location = new System.Drawing.Point(1062, 574);
			this.btnReset.Margin = new System.Windows.Forms.Padding(4);
			this.btnReset.Name = "btnReset";
			this.btnReset.Size = new System.Drawing.Size(120, 28);
			this.btnReset.TabIndex = 14;
			this.btnReset.Text = "Reset Parameters";
			this.btnReset.UseVisualStyleBackColor = true;
			this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
			// 
			// btnTest
			// 
			this.btnTest.Location = new System.Drawing.Point(1059, 383);
			this.btnTest.Margin = new System.Windows.Forms.Padding(4);
			this.btnTest.Name = "btnTest";
			this.btnTest.Size = new System.Drawing.Size(120, 28);
			this.btnTest.TabIndex = 15;
			this.btnTest.Text = "T e s t";
			this.btnTest.UseVisualStyleBackColor = true;
			this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
			// 
			// btnShowEnd
			// 
			this.btnShowEnd.Location = new System.Drawing.Point(1059, 488);
			this.btnShowEnd.Margin = new System.Windows.Forms.Padding(4);
			this.btnShowEnd.Name = "btnShowEnd";
			this.btnShowEnd.Size = new System.Drawing.Size(120, 28);
			this.btnShowEnd.TabIndex = 16;
			this.btnShowEnd.Text = "E n d   I m g";
			this.btnShowEnd.UseVisualStyleBackColor = true;
			this.btnShowEnd.Click += new System.EventHandler(this.btnShowEnd_Click_1);
			// 
			// btnShowMerged
			// 
			this.btnShowMerged.Location = new System.Drawing.Point(1059, 453);
			this.btnShowMerged.Margin = new System.Windows.Forms.Padding(4);
			this.btnShowMerged.Name = "btnShowMerged";
			this.btnShowMerged.Size = new System.Drawing.Size(120, 28);
			this.btnShowMerged.TabIndex = 17;
			this.btnShowMerged.Text = "M e r g e d   I m g";
			this.btnShowMerged.UseVisualStyleBackColor = true;
			this.btnShowMerged.Click += new System.EventHandler(this.btnMerged_Click);
			// 
			// btnShowStart
			// 
			this.btnShowStart.Location = new System.Drawing.Point(1059, 418);
			this.btnShowStart.Margin = new System.Windows.Forms.Padding(4);
			this.btnShowStart.Name = "btnShowStart";
			this.btnShowStart.Size = new System.Drawing.Size(120, 28);
			this.btnShowStart.TabIndex = 18;
			this.btnShowStart.Text = "S t a r t   I m g";
			this.btnShowStart.UseVisualStyleBackColor = true;
			this.btnShowStart.Click += new System.EventHandler(this.btnShowStart_Click);
			// 
			// lblPresentedIs
			// 
			this.lblPresentedIs.AutoSize = true;
			this.lblPresentedIs.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblPresentedIs.ForeColor = System.Drawing.Color.Blue;
			this.lblPresentedIs.Location = new System.Drawing.Point(1063, 523);
			this.lblPresentedIs.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblPresentedIs.Name = "lblPresentedIs";
			this.lblPresentedIs.Size = new System.Drawing.Size(113, 15);
			this.lblPresentedIs.TabIndex = 20;
			this.lblPresentedIs.Text = "Presented image is";
			// 
			// btnApply
			// 
			this.btnApply.Location = new System.Drawing.Point(17, 645);
			this.btnApply.Margin = new System.Windows.Forms.Padding(4);
			this.btnApply.Name = "btnApply";
			this.btnApply.Size = new System.Drawing.Size(120, 28);
			this.btnApply.TabIndex = 22;
			this.btnApply.Text = "Refresh image";
			this.btnApply.UseVisualStyleBackColor = true;
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// 
			// numericUpDownImgHeight
			// 
			this.numericUpDownImgHeight.Location = new System.Drawing.Point(87, 214);
			this.numericUpDownImgHeight.Margin = new System.Windows.Forms.Padding(4);
			this.numericUpDownImgHeight.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
			this.numericUpDownImgHeight.Name = "numericUpDownImgHeight";
			this.numericUpDownImgHeight.Size = new System.Drawing.Size(50, 20);
			this.numericUpDownImgHeight.TabIndex = 24;
			this.numericUpDownImgHeight.ValueChanged += new System.EventHandler(this.numericUpDownImgHeight_ValueChanged);
			// 
			// numericUpDownImgWidth
			// 
			this.numericUpDownImgWidth.Location = new System.Drawing.Point(15, 214);
			this.numericUpDownImgWidth.Margin = new System.Windows.Forms.Padding(4);
			this.numericUpDownImgWidth.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
			this.numericUpDownImgWidth.Name = "numericUpDownImgWidth";
			this.numericUpDownImgWidth.Size = new System.Drawing.Size(46, 20);
			this.numericUpDownImgWidth.TabIndex = 25;
			this.numericUpDownImgWidth.ValueChanged += new System.EventHandler(this.numericUpDownImgWidth_ValueChanged);
			// 
			// lblImgDimAdjust
			// 
			this.lblImgDimAdjust.AutoSize = true;
			this.lblImgDimAdjust.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblImgDimAdjust.ForeColor = System.Drawing.Color.Blue;
			this.lblImgDimAdjust.Location = new System.Drawing.Point(14, 197);
			this.lblImgDimAdjust.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblImgDimAdjust.Name = "lblImgDimAdjust";
			this.lblImgDimAdjust.Size = new System.Drawing.Size(139, 13);
			this.lblImgDimAdjust.TabIndex = 26;
			this.lblImgDimAdjust.Text = "image dimension adjustment";
			// 
			// lblMoveDirIn
			// 
			this.lblMoveDirIn.AutoSize = true;
			this.lblMoveDirIn.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblMoveDirIn.ForeColor = System.Drawing.Color.Blue;
			this.lblMoveDirIn.Location = new System.Drawing.Point(12, 89);
			this.lblMoveDirIn.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblMoveDirIn.Name = "lblMoveDirIn";
			this.lblMoveDirIn.Size = new System.Drawing.Size(124, 13);
			this.lblMoveDirIn.TabIndex = 28;
			this.lblMoveDirIn.Text = "up and right:      increase";
			// 
			// lblMoveDirDe
			// 
			this.lblMoveDirDe.AutoSize = true;
			this.lblMoveDirDe.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblMoveDirDe.ForeColor = System.Drawing.Color.Blue;
			this.lblMoveDirDe.Location = new System.Drawing.Point(12, 102);
			this.lblMoveDirDe.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblMoveDirDe.Name = "lblMoveDirDe";
			this.lblMoveDirDe.Size = new System.Drawing.Size(127, 13);
			this.lblMoveDirDe.TabIndex = 29;
			this.lblMoveDirDe.Text = "down and left:   decrease";
			// 
			// lblRot_1
			// 
			this.lblRot_1.AutoSize = true;
			this.lblRot_1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblRot_1.ForeColor = System.Drawing.Color.Blue;
			this.lblRot_1.Location = new System.Drawing.Point(14, 162);
			this.lblRot_1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblRot_1.Name = "lblRot_1";
			this.lblRot_1.Size = new System.Drawing.Size(125, 13);
			this.lblRot_1.TabIndex = 30;
			this.lblRot_1.Text = "clockwise: positive value";
			// 
			// lblAdjWH_1
			// 
			this.lblAdjWH_1.AutoSize = true;
			this.lblAdjWH_1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblAdjWH_1.ForeColor = System.Drawing.Color.Blue;
			this.lblAdjWH_1.Location = new System.Drawing.Point(13, 255);
			this.lblAdjWH_1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblAdjWH_1.Name = "lblAdjWH_1";
			this.lblAdjWH_1.Size = new System.Drawing.Size(81, 13);
			this.lblAdjWH_1.TabIndex = 31;
			this.lblAdjWH_1.Text = "stretch: positive";
			// 
			// lblAdjHW_2
			// 
			this.lblAdjHW_2.AutoSize = true;
			this.lblAdjHW_2.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblAdjHW_2.ForeColor = System.Drawing.Color.Blue;
			this.lblAdjHW_2.Location = new System.Drawing.Point(13, 268);
			this.lblAdjHW_2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblAdjHW_2.Name = "lblAdjHW_2";
			this.lblAdjHW_2.Size = new System.Drawing.Size(82, 13);
			this.lblAdjHW_2.TabIndex = 32;
			this.lblAdjHW_2.Text = "shrink: negative";
			// 
			// lblBorderAdj_U
			// 
			this.lblBorderAdj_U.AutoSize = true;
			this.lblBorderAdj_U.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblBorderAdj_U.ForeColor = System.Drawing.Color.Blue;
			this.lblBorderAdj_U.Location = new System.Drawing.Point(9, 57);
			this.lblBorderAdj_U.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblBorderAdj_U.Name = "lblBorderAdj_U";
			this.lblBorderAdj_U.Size = new System.Drawing.Size(80, 13);
			this.lblBorderAdj_U.TabIndex = 37;
			this.lblBorderAdj_U.Text = "up:      increase";
			// 
			// lblBrdrUDVal
			// 
			this.lblBrdrUDVal.AutoSize = true;
			this.lblBrdrUDVal.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblBrdrUDVal.ForeColor = System.Drawing.Color.Blue;
			this.lblBrdrUDVal.Location = new System.Drawing.Point(13, 387);
			this.lblBrdrUDVal.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblBrdrUDVal.Name = "lblBrdrUDVal";
			this.lblBrdrUDVal.Size = new System.Drawing.Size(90, 13);
			this.lblBrdrUDVal.TabIndex = 36;
			this.lblBrdrUDVal.Text = "img brdr up/down";
			// 
			// numericUpDownBendLeft
			// 
			this.numericUpDownBendLeft.Location = new System.Drawing.Point(8, 20);
			this.numericUpDownBendLeft.Margin = new System.Windows.Forms.Padding(4);
			this.numericUpDownBendLeft.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.numericUpDownBendLeft.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            -2147483648});
			this.numericUpDownBendLeft.Name = "numericUpDownBendLeft";
			this.numericUpDownBendLeft.Size = new System.Drawing.Size(39, 20);
			this.numericUpDownBendLeft.TabIndex = 35;
			this.numericUpDownBendLeft.ValueChanged += new System.EventHandler(this.numericUpDownBendLeftValue_ValueChanged);
			// 
			// pictureBoxActImg
			// 
			this.pictureBoxActImg.ErrorImage = null;
			this.pictureBoxActImg.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxActImg.Image")));
			this.pictureBoxActImg.InitialImage = global::CineToVidPro.Properties.Resources.empty;
			this.pictureBoxActImg.Location = new System.Drawing.Point(1065, 542);
			this.pictureBoxActImg.Margin = new System.Windows.Forms.Padding(4);
			this.pictureBoxActImg.Name = "pictureBoxActImg";
			this.pictureBoxActImg.Size = new System.Drawing.Size(113, 23);
			this.pictureBoxActImg.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBoxActImg.TabIndex = 21;
			this.pictureBoxActImg.TabStop = false;
			// 
			// numericUpDownBendRight
			// 
			this.numericUpDownBendRight.Location = new System.Drawing.Point(73, 20);
			this.numericUpDownBendRight.Margin = new System.Windows.Forms.Padding(4);
			this.numericUpDownBendRight.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.numericUpDownBendRight.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            -2147483648});
			this.numericUpDownBendRight.Name = "numericUpDownBendRight";
			this.numericUpDownBendRight.Size = new System.Drawing.Size(43, 20);
			this.numericUpDownBendRight.TabIndex = 42;
			this.numericUpDownBendRight.ValueChanged += new System.EventHandler(this.numericUpDownBendRightValue_ValueChanged);
			// 
			// lblBendLeft
			// 
			this.lblBendLeft.AutoSize = true;
			this.lblBendLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblBendLeft.ForeColor = System.Drawing.Color.Blue;
			this.lblBendLeft.Location = new System.Drawing.Point(17, 44);
			this.lblBendLeft.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblBendLeft.Name = "lblBendLeft";
			this.lblBendLeft.Size = new System.Drawing.Size(21, 13);
			this.lblBendLeft.TabIndex = 43;
			this.lblBendLeft.Text = "left";
			// 
			// lblBendRight
			// 
			this.lblBendRight.AutoSize = true;
			this.lblBendRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblBendRight.ForeColor = System.Drawing.Color.Blue;
			this.lblBendRight.Location = new System.Drawing.Point(79, 44);
			this.lblBendRight.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblBendRight.Name = "lblBendRight";
			this.lblBendRight.Size = new System.Drawing.Size(27, 13);
			this.lblBendRight.TabIndex = 45;
			this.lblBendRight.Text = "right";
			// 
			// numericUpDownCorrWidth
			// 
			this.numericUpDownCorrWidth.Location = new System.Drawing.Point(15, 329);
			this.numericUpDownCorrWidth.Margin = new System.Windows.Forms.Padding(4);
			this.numericUpDownCorrWidth.Name = "numericUpDownCorrWidth";
			this.numericUpDownCorrWidth.Size = new System.Drawing.Size(46, 20);
			this.numericUpDownCorrWidth.TabIndex = 46;
			this.numericUpDownCorrWidth.ValueChanged += new System.EventHandler(this.numericUpDownCorrWidth_ValueChanged);
			// 
			// lblBendWidth_1
			// 
			this.lblBendWidth_1.AutoSize = true;
			this.lblBendWidth_1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblBendWidth_1.ForeColor = System.Drawing.Color.Blue;
			this.lblBendWidth_1.Location = new System.Drawing.Point(69, 325);
			this.lblBendWidth_1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblBendWidth_1.Name = "lblBendWidth_1";
			this.lblBendWidth_1.Size = new System.Drawing.Size(82, 13);
			this.lblBendWidth_1.TabIndex = 47;
			this.lblBendWidth_1.Text = "correction width";
			// 
			// lblCorWMax
			// 
			this.lblCorWMax.AutoSize = true;
			this.lblCorWMax.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCorWMax.ForeColor = System.Drawing.Color.Blue;
			this.lblCorWMax.Location = new System.Drawing.Point(3, 90);
			this.lblCorWMax.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblCorWMax.Name = "lblCorWMax";
			this.lblCorWMax.Size = new System.Drawing.Size(120, 13);
			this.lblCorWMax.TabIndex = 59;
			this.lblCorWMax.Text = "maximum: strip advance";
			// 
			// lblFramesAffected
			// 
			this.lblFramesAffected.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblFramesAffected.ForeColor = System.Drawing.Color.Blue;
			this.lblFramesAffected.Location = new System.Drawing.Point(49, 64);
			this.lblFramesAffected.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblFramesAffected.Name = "lblFramesAffected";
			this.lblFramesAffected.Size = new System.Drawing.Size(76, 13);
			this.lblFramesAffected.TabIndex = 58;
			this.lblFramesAffected.Text = "number frames";
			// 
			// framesAdjustment
			// 
			this.framesAdjustment.Location = new System.Drawing.Point(5, 62);
			this.framesAdjustment.Margin = new System.Windows.Forms.Padding(4);
			this.framesAdjustment.Name = "framesAdjustment";
			this.framesAdjustment.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.framesAdjustment.Size = new System.Drawing.Size(40, 20);
			this.framesAdjustment.TabIndex = 57;
			this.framesAdjustment.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
			this.framesAdjustment.ValueChanged += new System.EventHandler(this.framesAdjustment_ValueChanged);
			// 
			// lblAccuracy_1
			// 
			this.lblAccuracy_1.AutoSize = true;
			this.lblAccuracy_1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblAccuracy_1.ForeColor = System.Drawing.Color.Blue;
			this.lblAccuracy_1.Location = new System.Drawing.Point(52, 22);
			this.lblAccuracy_1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblAccuracy_1.Name = "lblAccuracy_1";
			this.lblAccuracy_1.Size = new System.Drawing.Size(51, 13);
			this.lblAccuracy_1.TabIndex = 56;
			this.lblAccuracy_1.Text = "accuracy";
			// 
			// accuracyAdjustment
			// 
			this.accuracyAdjustment.Location = new System.Drawing.Point(5, 27);
			this.accuracyAdjustment.Margin = new System.Windows.Forms.Padding(4);
			this.accuracyAdjustment.Name = "accuracyAdjustment";
			this.accuracyAdjustment.Size = new System.Drawing.Size(39, 20);
			this.accuracyAdjustment.TabIndex = 55;
			this.accuracyAdjustment.Value = new decimal(new int[] {
            7,
            0,
            0,
            0});
			this.accuracyAdjustment.ValueChanged += new System.EventHandler(this.accuracyAdjustment_ValueChanged);
			// 
			// cBxUseBorderAdjustment
			// 
			this.cBxUseBorderAdjustment.AutoSize = true;
			this.cBxUseBorderAdjustment.ForeColor = System.Drawing.Color.Blue;
			this.cBxUseBorderAdjustment.Location = new System.Drawing.Point(15, 305);
			this.cBxUseBorderAdjustment.Name = "cBxUseBorderAdjustment";
			this.cBxUseBorderAdjustment.Size = new System.Drawing.Size(61, 17);
			this.cBxUseBorderAdjustment.TabIndex = 54;
			this.cBxUseBorderAdjustment.Text = "on / off";
			this.cBxUseBorderAdjustment.UseVisualStyleBackColor = true;
			this.cBxUseBorderAdjustment.CheckedChanged += new System.EventHandler(this.automBrdrCor_Changed);
			// 
			// lblImgPos
			// 
			this.lblImgPos.AutoSize = true;
			this.lblImgPos.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblImgPos.ForeColor = System.Drawing.Color.Blue;
			this.lblImgPos.Location = new System.Drawing.Point(14, 32);
			this.lblImgPos.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblImgPos.Name = "lblImgPos";
			this.lblImgPos.Size = new System.Drawing.Size(128, 13);
			this.lblImgPos.TabIndex = 60;
			this.lblImgPos.Text = "image position adjustment";
			// 
			// lblImgWidth
			// 
			this.lblImgWidth.AutoSize = true;
			this.lblImgWidth.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblImgWidth.ForeColor = System.Drawing.Color.Blue;
			this.lblImgWidth.Location = new System.Drawing.Point(19, 238);
			this.lblImgWidth.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblImgWidth.Name = "lblImgWidth";
			this.lblImgWidth.Size = new System.Drawing.Size(32, 13);
			this.lblImgWidth.TabIndex = 61;
			this.lblImgWidth.Text = "width";
			// 
			// lblImgHeight
			// 
			this.lblImgHeight.AutoSize = true;
			this.lblImgHeight.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblImgHeight.ForeColor = System.Drawing.Color.Blue;
			this.lblImgHeight.Location = new System.Drawing.Point(94, 238);
			this.lblImgHeight.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblImgHeight.Name = "lblImgHeight";
			this.lblImgHeight.Size = new System.Drawing.Size(36, 13);
			this.lblImgHeight.TabIndex = 62;
			this.lblImgHeight.Text = "height";
			// 
			// lblBorderAdj
			// 
			this.lblBorderAdj.AutoSize = true;
			this.lblBorderAdj.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblBorderAdj.ForeColor = System.Drawing.Color.Blue;
			this.lblBorderAdj.Location = new System.Drawing.Point(14, 290);
			this.lblBorderAdj.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblBorderAdj.Name = "lblBorderAdj";
			this.lblBorderAdj.Size = new System.Drawing.Size(140, 13);
			this.lblBorderAdj.TabIndex = 63;
			this.lblBorderAdj.Text = "automatic border adjustment";
			// 
			// gBxAutomBorderAdj
			// 
			this.gBxAutomBorderAdj.Controls.Add(this.lblBorderAdj_D);
			this.gBxAutomBorderAdj.Controls.Add(this.lblBendRight);
			this.gBxAutomBorderAdj.Controls.Add(this.lblBendLeft);
			this.gBxAutomBorderAdj.Controls.Add(this.numericUpDownBendRight);
			this.gBxAutomBorderAdj.Controls.Add(this.lblBorderAdj_U);
			this.gBxAutomBorderAdj.Controls.Add(this.numericUpDownBendLeft);
			this.gBxAutomBorderAdj.Enabled = false;
			this.gBxAutomBorderAdj.ForeColor = System.Drawing.Color.Blue;
			this.gBxAutomBorderAdj.Location = new System.Drawing.Point(13, 357);
			this.gBxAutomBorderAdj.Name = "gBxAutomBorderAdj";
			this.gBxAutomBorderAdj.Size = new System.Drawing.Size(141, 100);
			this.gBxAutomBorderAdj.TabIndex = 64;
			this.gBxAutomBorderAdj.TabStop = false;
			this.gBxAutomBorderAdj.Text = "manually set values";
			// 
			// lblBorderAdj_D
			// 
			this.lblBorderAdj_D.AutoSize = true;
			this.lblBorderAdj_D.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblBorderAdj_D.ForeColor = System.Drawing.Color.Blue;
			this.lblBorderAdj_D.Location = new System.Drawing.Point(9, 70);
			this.lblBorderAdj_D.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblBorderAdj_D.Name = "lblBorderAdj_D";
			this.lblBorderAdj_D.Size = new System.Drawing.Size(83, 13);
			this.lblBorderAdj_D.TabIndex = 65;
			this.lblBorderAdj_D.Text = "down: decrease";
			// 
			// LblBendWidth_2
			// 
			this.LblBendWidth_2.AutoSize = true;
			this.LblBendWidth_2.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.LblBendWidth_2.ForeColor = System.Drawing.Color.Blue;
			this.LblBendWidth_2.Location = new System.Drawing.Point(68, 336);
			this.LblBendWidth_2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.LblBendWidth_2.Name = "LblBendWidth_2";
			this.LblBendWidth_2.Size = new System.Drawing.Size(84, 13);
			this.LblBendWidth_2.TabIndex = 65;
			this.LblBendWidth_2.Text = "% of frame width";
			// 
			// gBxAutomBorderAdjParm
			// 
			this.gBxAutomBorderAdjParm.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.gBxAutomBorderAdjParm.Controls.Add(this.lblAccuracy_2);
			this.gBxAutomBorderAdjParm.Controls.Add(this.lblCorWMax);
			this.gBxAutomBorderAdjParm.Controls.Add(this.lblFramesAffected);
			this.gBxAutomBorderAdjParm.Controls.Add(this.lblAccuracy_1);
			this.gBxAutomBorderAdjParm.Controls.Add(this.accuracyAdjustment);
			this.gBxAutomBorderAdjParm.Controls.Add(this.framesAdjustment);
			this.gBxAutomBorderAdjParm.ForeColor = System.Drawing.Color.Blue;
			this.gBxAutomBorderAdjParm.Location = new System.Drawing.Point(12, 448);
			this.gBxAutomBorderAdjParm.Name = "gBxAutomBorderAdjParm";
			this.gBxAutomBorderAdjParm.Size = new System.Drawing.Size(142, 117);
			this.gBxAutomBorderAdjParm.TabIndex = 66;
			this.gBxAutomBorderAdjParm.TabStop = false;
			this.gBxAutomBorderAdjParm.Text = "parameter settings";
			// 
			// lblAccuracy_2
			// 
			this.lblAccuracy_2.AutoSize = true;
			this.lblAccuracy_2.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblAccuracy_2.ForeColor = System.Drawing.Color.Blue;
			this.lblAccuracy_2.Location = new System.Drawing.Point(52, 37);
			this.lblAccuracy_2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblAccuracy_2.Name = "lblAccuracy_2";
			this.lblAccuracy_2.Size = new System.Drawing.Size(60, 13);
			this.lblAccuracy_2.TabIndex = 60;
			this.lblAccuracy_2.Text = "default =  7";
			// 
			// lblFilmGateAdjust
			// 
			this.lblFilmGateAdjust.AutoSize = true;
			this.lblFilmGateAdjust.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblFilmGateAdjust.ForeColor = System.Drawing.Color.Blue;
			this.lblFilmGateAdjust.Location = new System.Drawing.Point(15, 558);
			this.lblFilmGateAdjust.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblFilmGateAdjust.Name = "lblFilmGateAdjust";
			this.lblFilmGateAdjust.Size = new System.Drawing.Size(105, 13);
			this.lblFilmGateAdjust.TabIndex = 67;
			this.lblFilmGateAdjust.Text = "film gate adsjustment";
			// 
			// lblGateUR
			// 
			this.lblGateUR.AutoSize = true;
			this.lblGateUR.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblGateUR.ForeColor = System.Drawing.Color.Blue;
			this.lblGateUR.Location = new System.Drawing.Point(18, 615);
			this.lblGateUR.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblGateUR.Name = "lblGateUR";
			this.lblGateUR.Size = new System.Drawing.Size(118, 13);
			this.lblGateUR.TabIndex = 69;
			this.lblGateUR.Text = "up and right:    increase";
			// 
			// lblGateDL
			// 
			this.lblGateDL.AutoSize = true;
			this.lblGateDL.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblGateDL.ForeColor = System.Drawing.Color.Blue;
			this.lblGateDL.Location = new System.Drawing.Point(17, 626);
			this.lblGateDL.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblGateDL.Name = "lblGateDL";
			this.lblGateDL.Size = new System.Drawing.Size(121, 13);
			this.lblGateDL.TabIndex = 70;
			this.lblGateDL.Text = "down and left: decrease";
			// 
			// lblResolution_1
			// 
			this.lblResolution_1.AutoSize = true;
			this.lblResolution_1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblResolution_1.ForeColor = System.Drawing.Color.Blue;
			this.lblResolution_1.Location = new System.Drawing.Point(166, 30);
			this.lblResolution_1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblResolution_1.Name = "lblResolution_1";
			this.lblResolution_1.Size = new System.Drawing.Size(52, 13);
			this.lblResolution_1.TabIndex = 71;
			this.lblResolution_1.Text = "resolution";
			// 
			// tBxResolution
			// 
			this.tBxResolution.BackColor = System.Drawing.Color.Silver;
			this.tBxResolution.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tBxResolution.Location = new System.Drawing.Point(221, 32);
			this.tBxResolution.Name = "tBxResolution";
			this.tBxResolution.Size = new System.Drawing.Size(40, 22);
			this.tBxResolution.TabIndex = 72;
			// 
			// lblEvalHint_1
			// 
			this.lblEvalHint_1.AutoSize = true;
			this.lblEvalHint_1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblEvalHint_1.ForeColor = System.Drawing.Color.Blue;
			this.lblEvalHint_1.Location = new System.Drawing.Point(272, 30);
			this.lblEvalHint_1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblEvalHint_1.Name = "lblEvalHint_1";
			this.lblEvalHint_1.Size = new System.Drawing.Size(65, 13);
			this.lblEvalHint_1.TabIndex = 73;
			this.lblEvalHint_1.Text = "if field empty";
			// 
			// btnEvaluate
			// 
			this.btnEvaluate.Location = new System.Drawing.Point(356, 29);
			this.btnEvaluate.Margin = new System.Windows.Forms.Padding(4);
			this.btnEvaluate.Name = "btnEvaluate";
			this.btnEvaluate.Size = new System.Drawing.Size(70, 28);
			this.btnEvaluate.TabIndex = 74;
			this.btnEvaluate.Text = "Evaluate";
			this.btnEvaluate.UseVisualStyleBackColor = true;
			this.btnEvaluate.Click += new System.EventHandler(this.btnEvaluate_Click);
			// 
			// lblEvalHint_2
			// 
			this.lblEvalHint_2.AutoSize = true;
			this.lblEvalHint_2.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblEvalHint_2.ForeColor = System.Drawing.Color.Blue;
			this.lblEvalHint_2.Location = new System.Drawing.Point(272, 44);
			this.lblEvalHint_2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblEvalHint_2.Name = "lblEvalHint_2";
			this.lblEvalHint_2.Size = new System.Drawing.Size(76, 13);
			this.lblEvalHint_2.TabIndex = 75;
			this.lblEvalHint_2.Text = "press evaluate";
			// 
			// lblGrey_1
			// 
			this.lblGrey_1.AutoSize = true;
			this.lblGrey_1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblGrey_1.ForeColor = System.Drawing.Color.Blue;
			this.lblGrey_1.Location = new System.Drawing.Point(442, 30);
			this.lblGrey_1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblGrey_1.Name = "lblGrey_1";
			this.lblGrey_1.Size = new System.Drawing.Size(71, 13);
			this.lblGrey_1.TabIndex = 76;
			this.lblGrey_1.Text = "grey value for";
			// 
			// lblGrey_2
			// 
			this.lblGrey_2.AutoSize = true;
			this.lblGrey_2.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblGrey_2.ForeColor = System.Drawing.Color.Blue;
			this.lblGrey_2.Location = new System.Drawing.Point(442, 44);
			this.lblGrey_2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblGrey_2.Name = "lblGrey_2";
			this.lblGrey_2.Size = new System.Drawing.Size(74, 13);
			this.lblGrey_2.TabIndex = 77;
			this.lblGrey_2.Text = "hole detection";
			// 
			// numericUpDownGreyValue
			// 
			this.numericUpDownGreyValue.ForeColor = System.Drawing.Color.Black;
			this.numericUpDownGreyValue.Location = new System.Drawing.Point(524, 35);
			this.numericUpDownGreyValue.Margin = new System.Windows.Forms.Padding(4);
			this.numericUpDownGreyValue.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
			this.numericUpDownGreyValue.Minimum = new decimal(new int[] {
            210,
            0,
            0,
            0});
			this.numericUpDownGreyValue.Name = "numericUpDownGreyValue";
			this.numericUpDownGreyValue.Size = new System.Drawing.Size(46, 20);
			this.numericUpDownGreyValue.TabIndex = 78;
			this.numericUpDownGreyValue.Value = new decimal(new int[] {
            240,
            0,
            0,
            0});
			this.numericUpDownGreyValue.ValueChanged += new System.EventHandler(this.greyValue_Changed);
			// 
			// lblWhiteCal_2
			// 
			this.lblWhiteCal_2.AutoSize = true;
			this.lblWhiteCal_2.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblWhiteCal_2.ForeColor = System.Drawing.Color.Blue;
			this.lblWhiteCal_2.Location = new System.Drawing.Point(583, 46);
			this.lblWhiteCal_2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblWhiteCal_2.Name = "lblWhiteCal_2";
			this.lblWhiteCal_2.Size = new System.Drawing.Size(78, 13);
			this.lblWhiteCal_2.TabIndex = 80;
			this.lblWhiteCal_2.Text = "from calibration";
			// 
			// lblWhiteCal_1
			// 
			this.lblWhiteCal_1.AutoSize = true;
			this.lblWhiteCal_1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblWhiteCal_1.ForeColor = System.Drawing.Color.Blue;
			this.lblWhiteCal_1.Location = new System.Drawing.Point(583, 32);
			this.lblWhiteCal_1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblWhiteCal_1.Name = "lblWhiteCal_1";
			this.lblWhiteCal_1.Size = new System.Drawing.Size(61, 13);
			this.lblWhiteCal_1.TabIndex = 79;
			this.lblWhiteCal_1.Text = "white value";
			// 
			// tBxWhiteCal
			// 
			this.tBxWhiteCal.BackColor = System.Drawing.Color.White;
			this.tBxWhiteCal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tBxWhiteCal.Location = new System.Drawing.Point(668, 34);
			this.tBxWhiteCal.Name = "tBxWhiteCal";
			this.tBxWhiteCal.Size = new System.Drawing.Size(32, 22);
			this.tBxWhiteCal.TabIndex = 81;
			this.tBxWhiteCal.Text = "255";
			// 
			// cBxNegativeFilm
			// 
			this.cBxNegativeFilm.AutoSize = true;
			this.cBxNegativeFilm.ForeColor = System.Drawing.Color.Blue;
			this.cBxNegativeFilm.Location = new System.Drawing.Point(717, 36);
			this.cBxNegativeFilm.Name = "cBxNegativeFilm";
			this.cBxNegativeFilm.Size = new System.Drawing.Size(85, 17);
			this.cBxNegativeFilm.TabIndex = 82;
			this.cBxNegativeFilm.Text = "negative film";
			this.cBxNegativeFilm.UseVisualStyleBackColor = true;
			this.cBxNegativeFilm.CheckedChanged += new System.EventHandler(this.isNegative_CheckedChanged);
			// 
			// lblActImgWidth
			// 
			this.lblActImgWidth.AutoSize = true;
			this.lblActImgWidth.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblActImgWidth.ForeColor = System.Drawing.Color.Blue;
			this.lblActImgWidth.Location = new System.Drawing.Point(1056, 67);
			this.lblActImgWidth.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblActImgWidth.Name = "lblActImgWidth";
			this.lblActImgWidth.Size = new System.Drawing.Size(63, 13);
			this.lblActImgWidth.TabIndex = 83;
			this.lblActImgWidth.Text = "image width";
			// 
			// txtImgWidth
			// 
			this.txtImgWidth.BackColor = System.Drawing.Color.White;
			this.txtImgWidth.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtImgWidth.Location = new System.Drawing.Point(1138, 63);
			this.txtImgWidth.Name = "txtImgWidth";
			this.txtImgWidth.Size = new System.Drawing.Size(38, 22);
			this.txtImgWidth.TabIndex = 84;
			this.txtImgWidth.TextChanged += new System.EventHandler(this.frameWidthValue_TextChanged);
			// 
			// lblActImgHeight
			// 
			this.lblActImgHeight.AutoSize = true;
			this.lblActImgHeight.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblActImgHeight.ForeColor = System.Drawing.Color.Blue;
			this.lblActImgHeight.Location = new System.Drawing.Point(1056, 94);
			this.lblActImgHeight.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblActImgHeight.Name = "lblActImgHeight";
			this.lblActImgHeight.Size = new System.Drawing.Size(67, 13);
			this.lblActImgHeight.TabIndex = 85;
			this.lblActImgHeight.Text = "image heigth";
			// 
			// txtImgHeight
			// 
			this.txtImgHeight.BackColor = System.Drawing.Color.White;
			this.txtImgHeight.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtImgHeight.Location = new System.Drawing.Point(1138, 90);
			this.txtImgHeight.Name = "txtImgHeight";
			this.txtImgHeight.Size = new System.Drawing.Size(38, 22);
			this.txtImgHeight.TabIndex = 86;
			this.txtImgHeight.TextChanged += new System.EventHandler(this.frameHeightValue_TextChanged);
			// 
			// lblMovieFormat
			// 
			this.lblMovieFormat.AutoSize = true;
			this.lblMovieFormat.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblMovieFormat.ForeColor = System.Drawing.Color.Blue;
			this.lblMovieFormat.Location = new System.Drawing.Point(819, 35);
			this.lblMovieFormat.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblMovieFormat.Name = "lblMovieFormat";
			this.lblMovieFormat.Size = new System.Drawing.Size(90, 15);
			this.lblMovieFormat.TabIndex = 87;
			this.lblMovieFormat.Text = "movie format";
			// 
			// lblActImageFormat
			// 
			this.lblActImageFormat.AutoSize = true;
			this.lblActImageFormat.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblActImageFormat.ForeColor = System.Drawing.Color.Blue;
			this.lblActImageFormat.Location = new System.Drawing.Point(928, 37);
			this.lblActImageFormat.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblActImageFormat.Name = "lblActImageFormat";
			this.lblActImageFormat.Size = new System.Drawing.Size(104, 13);
			this.lblActImageFormat.TabIndex = 88;
			this.lblActImageFormat.Text = "Super 8    18 ( no ff )";
			// 
			// lblResolution_2
			// 
			this.lblResolution_2.AutoSize = true;
			this.lblResolution_2.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblResolution_2.ForeColor = System.Drawing.Color.Blue;
			this.lblResolution_2.Location = new System.Drawing.Point(166, 44);
			this.lblResolution_2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblResolution_2.Name = "lblResolution_2";
			this.lblResolution_2.Size = new System.Drawing.Size(32, 13);
			this.lblResolution_2.TabIndex = 89;
			this.lblResolution_2.Text = "in dpi";
			// 
			// btnStartExtraction
			// 
			this.btnStartExtraction.Location = new System.Drawing.Point(1062, 608);
			this.btnStartExtraction.Margin = new System.Windows.Forms.Padding(4);
			this.btnStartExtraction.Name = "btnStartExtraction";
			this.btnStartExtraction.Size = new System.Drawing.Size(120, 28);
			this.btnStartExtraction.TabIndex = 90;
			this.btnStartExtraction.Text = "Start Extraction";
			this.btnStartExtraction.UseVisualStyleBackColor = true;
			this.btnStartExtraction.Click += new System.EventHandler(this.btnContinueExtraction_Clicked);
			// 
			// cBxCustom
			// 
			this.cBxCustom.AutoSize = true;
			this.cBxCustom.ForeColor = System.Drawing.Color.Blue;
			this.cBxCustom.Location = new System.Drawing.Point(1058, 37);
			this.cBxCustom.Name = "cBxCustom";
			this.cBxCustom.Size = new System.Drawing.Size(123, 17);
			this.cBxCustom.TabIndex = 92;
			this.cBxCustom.Text = "custom size (yes/no)";
			this.cBxCustom.UseVisualStyleBackColor = true;
			this.cBxCustom.CheckedChanged += new System.EventHandler(this.isCustomDim_CheckedChanged);
			// 
			// lblRot_2
			// 
			this.lblRot_2.AutoSize = true;
			this.lblRot_2.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblRot_2.ForeColor = System.Drawing.Color.Blue;
			this.lblRot_2.Location = new System.Drawing.Point(14, 176);
			this.lblRot_2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblRot_2.Name = "lblRot_2";
			this.lblRot_2.Size = new System.Drawing.Size(140, 13);
			this.lblRot_2.TabIndex = 93;
			this.lblRot_2.Text = "counter clockwise: negative";
			// 
			// lblNoFirstFrame_1
			// 
			this.lblNoFirstFrame_1.AutoSize = true;
			this.lblNoFirstFrame_1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblNoFirstFrame_1.ForeColor = System.Drawing.Color.Blue;
			this.lblNoFirstFrame_1.Location = new System.Drawing.Point(1054, 193);
			this.lblNoFirstFrame_1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblNoFirstFrame_1.Name = "lblNoFirstFrame_1";
			this.lblNoFirstFrame_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblNoFirstFrame_1.Size = new System.Drawing.Size(57, 13);
			this.lblNoFirstFrame_1.TabIndex = 96;
			this.lblNoFirstFrame_1.Text = "number of ";
			// 
			// lblTransportDir
			// 
			this.lblTransportDir.AutoSize = true;
			this.lblTransportDir.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTransportDir.ForeColor = System.Drawing.Color.Blue;
			this.lblTransportDir.Location = new System.Drawing.Point(1054, 143);
			this.lblTransportDir.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblTransportDir.Name = "lblTransportDir";
			this.lblTransportDir.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.lblTransportDir.Size = new System.Drawing.Size(114, 13);
			this.lblTransportDir.TabIndex = 94;
			this.lblTransportDir.Text = "transportation direction";
			// 
			// lblFramesToUse_1
			// 
			this.lblFramesToUse_1.AutoSize = true;
			this.lblFramesToUse_1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblFramesToUse_1.ForeColor = System.Drawing.Color.Blue;
			this.lblFramesToUse_1.Location = new System.Drawing.Point(1054, 224);
			this.lblFramesToUse_1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblFramesToUse_1.Name = "lblFramesToUse_1";
			this.lblFramesToUse_1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.lblFramesToUse_1.Size = new System.Drawing.Size(76, 13);
			this.lblFramesToUse_1.TabIndex = 98;
			this.lblFramesToUse_1.Text = "number frames";
			// 
			// lblStripTransportation
			// 
			this.lblStripTransportation.AutoSize = true;
			this.lblStripTransportation.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblStripTransportation.ForeColor = System.Drawing.Color.Blue;
			this.lblStripTransportation.Location = new System.Drawing.Point(1050, 122);
			this.lblStripTransportation.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblStripTransportation.Name = "lblStripTransportation";
			this.lblStripTransportation.Size = new System.Drawing.Size(128, 15);
			this.lblStripTransportation.TabIndex = 100;
			this.lblStripTransportation.Text = "strip transportation";
			// 
			// numericUpDownNo1Frame
			// 
			this.numericUpDownNo1Frame.Location = new System.Drawing.Point(1136, 197);
			this.numericUpDownNo1Frame.Margin = new System.Windows.Forms.Padding(4);
			this.numericUpDownNo1Frame.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDownNo1Frame.Name = "numericUpDownNo1Frame";
			this.numericUpDownNo1Frame.Size = new System.Drawing.Size(39, 20);
			this.numericUpDownNo1Frame.TabIndex = 101;
			this.numericUpDownNo1Frame.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDownNo1Frame.ValueChanged += new System.EventHandler(this.numberFirstFrame_Changed);
			// 
			// numericUpDownStripAdvance
			// 
			this.numericUpDownStripAdvance.Location = new System.Drawing.Point(1136, 228);
			this.numericUpDownStripAdvance.Margin = new System.Windows.Forms.Padding(4);
			this.numericUpDownStripAdvance.Name = "numericUpDownStripAdvance";
			this.numericUpDownStripAdvance.Size = new System.Drawing.Size(39, 20);
			this.numericUpDownStripAdvance.TabIndex = 102;
			this.numericUpDownStripAdvance.ValueChanged += new System.EventHandler(this.stripAdvance_Changed);
			// 
			// cBxTransportDirection
			// 
			this.cBxTransportDirection.FormattingEnabled = true;
			this.cBxTransportDirection.Items.AddRange(new object[] {
            "toLeft",
            "toLeftmirrored",
            "toRight",
            "toRightmirrored"});
			this.cBxTransportDirection.Location = new System.Drawing.Point(1054, 159);
			this.cBxTransportDirection.Name = "cBxTransportDirection";
			this.cBxTransportDirection.Size = new System.Drawing.Size(121, 21);
			this.cBxTransportDirection.TabIndex = 103;
			this.cBxTransportDirection.SelectedIndexChanged += new System.EventHandler(this.transportDirection_Changed);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.ForeColor = System.Drawing.Color.Blue;
			this.label1.Location = new System.Drawing.Point(1005, 263);
			this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.label1.Name = "label1";
			this.label1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.label1.Size = new System.Drawing.Size(0, 13);
			this.label1.TabIndex = 104;
			// 
			// lblFramesToUse_2
			// 
			this.lblFramesToUse_2.AutoSize = true;
			this.lblFramesToUse_2.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblFramesToUse_2.ForeColor = System.Drawing.Color.Blue;
			this.lblFramesToUse_2.Location = new System.Drawing.Point(1054, 237);
			this.lblFramesToUse_2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblFramesToUse_2.Name = "lblFramesToUse_2";
			this.lblFramesToUse_2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblFramesToUse_2.Size = new System.Drawing.Size(63, 13);
			this.lblFramesToUse_2.TabIndex = 105;
			this.lblFramesToUse_2.Text = "to extract    ";
			// 
			// lblNoFirstFrame_2
			// 
			this.lblNoFirstFrame_2.AutoSize = true;
			this.lblNoFirstFrame_2.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblNoFirstFrame_2.ForeColor = System.Drawing.Color.Blue;
			this.lblNoFirstFrame_2.Location = new System.Drawing.Point(1054, 206);
			this.lblNoFirstFrame_2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblNoFirstFrame_2.Name = "lblNoFirstFrame_2";
			this.lblNoFirstFrame_2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblNoFirstFrame_2.Size = new System.Drawing.Size(52, 13);
			this.lblNoFirstFrame_2.TabIndex = 106;
			this.lblNoFirstFrame_2.Text = "first frame";
			// 
			// lblScratchRemoval
			// 
			this.lblScratchRemoval.AutoSize = true;
			this.lblScratchRemoval.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblScratchRemoval.ForeColor = System.Drawing.Color.Blue;
			this.lblScratchRemoval.Location = new System.Drawing.Point(1053, 261);
			this.lblScratchRemoval.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblScratchRemoval.Name = "lblScratchRemoval";
			this.lblScratchRemoval.Size = new System.Drawing.Size(108, 15);
			this.lblScratchRemoval.TabIndex = 107;
			this.lblScratchRemoval.Text = "scratch removal";
			// 
			// lblScrW2
			// 
			this.lblScrW2.AutoSize = true;
			this.lblScrW2.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblScrW2.ForeColor = System.Drawing.Color.Blue;
			this.lblScrW2.Location = new System.Drawing.Point(1054, 295);
			this.lblScrW2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblScrW2.Name = "lblScrW2";
			this.lblScrW2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblScrW2.Size = new System.Drawing.Size(68, 13);
			this.lblScrW2.TabIndex = 113;
			this.lblScrW2.Text = "width ( pixel )";
			// 
			// lblMinScrL2
			// 
			this.lblMinScrL2.AutoSize = true;
			this.lblMinScrL2.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblMinScrL2.ForeColor = System.Drawing.Color.Blue;
			this.lblMinScrL2.Location = new System.Drawing.Point(1054, 323);
			this.lblMinScrL2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblMinScrL2.Name = "lblMinScrL2";
			this.lblMinScrL2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblMinScrL2.Size = new System.Drawing.Size(75, 13);
			this.lblMinScrL2.TabIndex = 112;
			this.lblMinScrL2.Text = "% img height   ";
			// 
			// numUpDwnScrProz
			// 
			this.numUpDwnScrProz.Location = new System.Drawing.Point(1136, 315);
			this.numUpDwnScrProz.Margin = new System.Windows.Forms.Padding(4);
			this.numUpDwnScrProz.Name = "numUpDwnScrProz";
			this.numUpDwnScrProz.Size = new System.Drawing.Size(39, 20);
			this.numUpDwnScrProz.TabIndex = 111;
			this.numUpDwnScrProz.Value = new decimal(new int[] {
            40,
            0,
            0,
            0});
			this.numUpDwnScrProz.ValueChanged += new System.EventHandler(this.numUpDwnScrProz_ValueChanged);
			// 
			// lblMinScrL1
			// 
			this.lblMinScrL1.AutoSize = true;
			this.lblMinScrL1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblMinScrL1.ForeColor = System.Drawing.Color.Blue;
			this.lblMinScrL1.Location = new System.Drawing.Point(1054, 311);
			this.lblMinScrL1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblMinScrL1.Name = "lblMinScrL1";
			this.lblMinScrL1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.lblMinScrL1.Size = new System.Drawing.Size(78, 13);
			this.lblMinScrL1.TabIndex = 109;
			this.lblMinScrL1.Text = "min. scr. length";
			// 
			// lblScrW
			// 
			this.lblScrW.AutoSize = true;
			this.lblScrW.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblScrW.ForeColor = System.Drawing.Color.Blue;
			this.lblScrW.Location = new System.Drawing.Point(1054, 282);
			this.lblScrW.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblScrW.Name = "lblScrW";
			this.lblScrW.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblScrW.Size = new System.Drawing.Size(67, 13);
			this.lblScrW.TabIndex = 108;
			this.lblScrW.Text = "max. scratch";
			// 
			// numUpDwnScrW
			// 
			this.numUpDwnScrW.Location = new System.Drawing.Point(1136, 287);
			this.numUpDwnScrW.Margin = new System.Windows.Forms.Padding(4);
			this.numUpDwnScrW.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
			this.numUpDwnScrW.Name = "numUpDwnScrW";
			this.numUpDwnScrW.Size = new System.Drawing.Size(39, 20);
			this.numUpDwnScrW.TabIndex = 114;
			this.numUpDwnScrW.Value = new decimal(new int[] {
            7,
            0,
            0,
            0});
			this.numUpDwnScrW.ValueChanged += new System.EventHandler(this.numUpDwnScrW_ValueChanged);
			// 
			// AdjustDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.ClientSize = new System.Drawing.Size(1204, 681);
			this.Controls.Add(this.numUpDwnScrW);
			this.Controls.Add(this.lblScrW2);
			this.Controls.Add(this.lblMinScrL2);
			this.Controls.Add(this.numUpDwnScrProz);
			this.Controls.Add(this.lblMinScrL1);
			this.Controls.Add(this.lblScrW);
			this.Controls.Add(this.lblScratchRemoval);
			this.Controls.Add(this.lblNoFirstFrame_2);
			this.Controls.Add(this.lblFramesToUse_2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.cBxTransportDirection);
			this.Controls.Add(this.numericUpDownStripAdvance);
			this.Controls.Add(this.numericUpDownNo1Frame);
			this.Controls.Add(this.lblStripTransportation);
			this.Controls.Add(this.lblFramesToUse_1);
			this.Controls.Add(this.lblNoFirstFrame_1);
			this.Controls.Add(this.lblTransportDir);
			this.Controls.Add(this.lblRot_2);
			this.Controls.Add(this.cBxCustom);
			this.Controls.Add(this.btnStartExtraction);
			this.Controls.Add(this.lblResolution_2);
			this.Controls.Add(this.lblActImageFormat);
			this.Controls.Add(this.lblMovieFormat);
			this.Controls.Add(this.txtImgHeight);
			this.Controls.Add(this.lblActImgHeight);
			this.Controls.Add(this.txtImgWidth);
			this.Controls.Add(this.lblActImgWidth);
			this.Controls.Add(this.cBxNegativeFilm);
			this.Controls.Add(this.tBxWhiteCal);
			this.Controls.Add(this.lblWhiteCal_2);
			this.Controls.Add(this.lblWhiteCal_1);
			this.Controls.Add(this.numericUpDownGreyValue);
			this.Controls.Add(this.lblGrey_2);
			this.Controls.Add(this.lblGrey_1);
			this.Controls.Add(this.lblEvalHint_2);
			this.Controls.Add(this.btnEvaluate);
			this.Controls.Add(this.lblEvalHint_1);
			this.Controls.Add(this.tBxResolution);
			this.Controls.Add(this.lblResolution_1);
			this.Controls.Add(this.lblGateDL);
			this.Controls.Add(this.lblGateUR);
			this.Controls.Add(this.lblFilmGateAdjust);
			this.Controls.Add(this.gBxAutomBorderAdjParm);
			this.Controls.Add(this.LblBendWidth_2);
			this.Controls.Add(this.gBxAutomBorderAdj);
			this.Controls.Add(this.lblBendWidth_1);
			this.Controls.Add(this.lblBorderAdj);
			this.Controls.Add(this.numericUpDownCorrWidth);
			this.Controls.Add(this.lblImgHeight);
			this.Controls.Add(this.lblImgWidth);
			this.Controls.Add(this.lblImgPos);
			this.Controls.Add(this.cBxUseBorderAdjustment);
			this.Controls.Add(this.lblBrdrUDVal);
			this.Controls.Add(this.lblAdjHW_2);
			this.Controls.Add(this.lblAdjWH_1);
			this.Controls.Add(this.lblRot_1);
			this.Controls.Add(this.lblMoveDirDe);
			this.Controls.Add(this.lblMoveDirIn);
			this.Controls.Add(this.lblImgDimAdjust);
			this.Controls.Add(this.numericUpDownImgWidth);
			this.Controls.Add(this.numericUpDownImgHeight);
			this.Controls.Add(this.btnApply);
			this.Controls.Add(this.pictureBoxActImg);
			this.Controls.Add(this.lblPresentedIs);
			this.Controls.Add(this.btnShowStart);
			this.Controls.Add(this.btnShowMerged);
			this.Controls.Add(this.btnShowEnd);
			this.Controls.Add(this.btnTest);
			this.Controls.Add(this.btnReset);
			this.Controls.Add(this.btnLoad);
			this.Controls.Add(this.btnReturn);
			this.Controls.Add(this.numericUpDownGateUDnew);
			this.Controls.Add(this.lblGateLR);
			this.Controls.Add(this.numericUpDownGateLRnew);
			this.Controls.Add(this.lblGateUD);
			this.Controls.Add(this.numericUpDownRot);
			this.Controls.Add(this.lblImgRot);
			this.Controls.Add(this.numericUpDownImgLR);
			this.Controls.Add(this.lblImgLeftRight);
			this.Controls.Add(this.lblImgUpDown);
			this.Controls.Add(this.numericUpDownImgUD);
			this.Controls.Add(this.txtMessages);
			this.Controls.Add(this.pictureBoxFrame);
			this.ForeColor = System.Drawing.Color.Blue;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Margin = new System.Windows.Forms.Padding(4);
			this.MaximumSize = new System.Drawing.Size(1360, 1200);
			this.MinimumSize = new System.Drawing.Size(800, 600);
			this.Name = "AdjustDialog";
			this.Text = "AdjustDialog";
			this.Load += new System.EventHandler(this.AdjustDialog_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AdjustDialog_FormClosing);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxFrame)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownImgUD)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownImgLR)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownRot)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownGateLRnew)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownGateUDnew)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownImgHeight)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownImgWidth)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownBendLeft)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxActImg)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownBendRight)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownCorrWidth)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.framesAdjustment)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.accuracyAdjustment)).EndInit();
			this.gBxAutomBorderAdj.ResumeLayout(false);
			this.gBxAutomBorderAdj.PerformLayout();
			this.gBxAutomBorderAdjParm.ResumeLayout(false);
			this.gBxAutomBorderAdjParm.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownGreyValue)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownNo1Frame)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownStripAdvance)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numUpDwnScrProz)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numUpDwnScrW)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

	}
}
