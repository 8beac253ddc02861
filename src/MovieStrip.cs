/*
 * Loads one scanned film strip, finds its sprocket holes and cuts corrected frame images out of
 * it. ReadStripFile loads and turns the bitmap, LockStrip copies its pixels into RgbValS,
 * FindHoleBorders turns that copy into hole centres, and SetCorrValues with UpdateCorrValues fill
 * per-frame correction tables. ExtractFrame then uses getStartPoint, the
 * GetStabilizedFramePosition object and GetPinCushCorFrame to cut, rotate and scale each frame.
 * StoreExtractedFrame and SaveImgInFile write the frame under a number taken from the strip name.
 * Hole sizes, advance and correction tables are static and shared by all strips, while hole
 * centres and the pixel copy belong to one strip, so holes must be found before frames are
 * extracted.
 */
using Kaliko.ImageLibrary;
using Kaliko.ImageLibrary.Filters;
using System;
using System.IO;
using System.Text;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Xml.Serialization;

namespace CineToVidPro
{
    /// <summary>
    /// One instance per strip image file. The static slots below point at the instances whose path
    /// equals the start, second, end or current strip id.
    /// </summary>
    public class MovieStrip
    {
        /// <summary>
        /// The null initializer applies to one thread only. Any other thread also starts with null
        /// and sees a strip here only after its own constructor call sets it.
        /// </summary>
        [ThreadStatic]  // one for each extraction thread, as CineToVidPro.ActualMovieStripId
        public static MovieStrip ActualMovieStrip = null;
        /// <summary>
        /// Each slot is set by the constructor when a new strip's path equals the matching id of
        /// CineToVidPro, and cleared again by DisposeMovieStrip.
        /// </summary>
        public static MovieStrip StartMovieStrip = null;
        public static MovieStrip SecondMovieStrip = null;
        public static MovieStrip EndMovieStrip = null;

        /// <summary>
        /// Built on the first getUnsharpMaskFilter call and reused for every later sharpened frame.
        /// </summary>
        public static UnsharpMaskFilter usmFilter = null;

        /// <summary>
        /// Number of hole centres kept for the current strip. FindHoleBorders overwrites the
        /// default 80 with the index of the last completed hole plus one.
        /// </summary>
        public static int nrEntries = 80;

        // Camera Aperture Sizes
        public static double FwNormal = 10.3; public static double FhNormal = 7.6;
        public static double FwSuper = 12.4; public static double FhSuper = 7.55;
        public static double FwSuperEx = 13.3; public static double FhSuperEx = 7.55;
        public static double FwUltra = 12.4; public static double FhUltra = 6.23;
        public static double FwCScope = 14.4; public static double FhCScope = 6.1;
        public static double FwAllGate = 15.7; public static double FhAllGate = 7.6;
        public static double FwSuper8 = 5.56; public static double FwSuper8m = 6.5; public static double FhSuper8 = 4.17;
        public static double FwRegular8 = 4.70; public static double FhRegular8 = 3.40;
        public static double FwP95 = 8.6; public static double FhP95 = 6.4;

        // Film Format Definitions
        public static double SpHoleW = 1.83f; // width 35mm sprocket hole
        public static double SpHoleH = 1.27f; // height 35mm sprocket hole
        public static double FilmAdv = 7.62f; // 35mm film frame advance
        public static double CtrSndTrk = 12.26f; // 35mm retooled AF sound track center
        public static double SndTrkWdth = 0.875; // 35mm retooled AF sound track width

        public static double SpHoleHS8 = 1.17; // height 8mm sprocket hole
        public static double SpHoleWS8 = 0.94; // width 8mm sprocket hole
        public static double FilmAdvS8 = 4.23; // 8mm and super 8mm film frame advance
        public static double SpHoleHR8 = 1.31; // height regular 8mm sprocket hole
        public static double SpHoleWR8 = 1.86; // width regular 8mm sprocket hole
        public static double FilmAdvR8 = 3.79; // regular 8mm film frame advance
        public static double SpHoleHP95 = 1.032; // height p95 8.5mm sprocket hole
        public static double SpHoleWP95 = 2.46; // width p95 8.5mm sprocket hole
        public static double FilmAdvP95 = 7.461; // p95 8.5mm film frame advance
        /// <summary>
        /// Millimetres per inch; dividing a dpi value by it gives pixels per millimetre.
        /// </summary>
        public static double OneInch = 25.4;

        /// <summary>
        /// Set to -1 by ReadStripFile when the load fails before the hole search starts.
        /// </summary>
        public static int StripRes = 0;  // default resolution for calculated hole position values in dpi
        /// <summary>
        /// Both hole sizes are in strip pixels. X runs along the strip and comes from the hole
        /// height constant, Y runs across it and comes from the hole width, so for 35mm at 2400 dpi
        /// X is 120 px and Y is 173 px.
        /// </summary>
        public static int HoleExtensionX = 0; // x-extended size of hole overview image in pixels
        public static int HoleExtensionY = 0; // y-extended size of hole overview image in pixels
        /// <summary>
        /// Hole-to-hole distance in pixels. FindHoleBorders derives it from the format (720 px for
        /// 35mm at 2400 dpi), and SetHolePosition can also set it directly.
        /// </summary>
        public static int FilmAdvance = 0; // normal frame advance
        public static int CenterDistX = 0;
        /// <summary>
        /// FindHoleBorders fills the sound track values only for formats 1 to 6.
        /// </summary>
        public static int SndCtrDistY = 0;
        public static int SndChnWdthY = 0;
        public static int SecHoleCtrY = 0;
        public static int SecHoleCtrX = 0;
        /// <summary>
        /// StartHoleCY is the Y every hole centre starts from before FindLBForInd refines it. It is
        /// also the fallback when that search fails for the first hole.
        /// </summary>
        public static int StartHoleCX = 0;
        public static int StartHoleCY = 0;

        /// <summary>
        /// This strip's horizontal dpi as read from the bitmap, or -1 after a failed load.
        /// </summary>
        public int HorImgRes = 0;

        /// <summary>
        /// Outcome of the last correction table build; SetCorrValues and UpdateCorrValues both
        /// return it.
        /// </summary>
        public static bool CorrCalculated = false;
        /// <summary>
        /// Read as a last hole index. It sizes the tail fill of the correction tables and offsets
        /// where the right-border search starts after each left border.
        /// </summary>
        private static int _indexLastHole = 0;

        /// <summary>
        /// Localised texts filled by SwitchLanguage. They are joined with numbers to form log,
        /// warning and error lines.
        /// </summary>
        private static string _msg01a = ""; private static string _msg01b = "";
        private static string _msg01c = ""; private static string _msg02a = "";
        private static string _msg02b = ""; private static string _msg02c = "";
        private static string _msg02d = ""; private static string _msg02e = "";
        private static string _msg02f = ""; private static string _msg02g = "";
        private static string _msg02h = ""; private static string _msg04a = "";
        private static string _msg04d = ""; private static string _msg04e = "";
        private static string _msg04g = ""; private static string _msg04h = "";
        private static string _msg05a = ""; private static string _msg05b = "";
        private static string _msg05c = ""; private static string _msg05d = "";
        private static string _msg05e = ""; private static string _msg05f = "";
        private static string _msg05g = ""; private static string _msg07a = "";
        private static string _msg07b = ""; private static string _msg07c = "";
        private static string _msg08a = ""; private static string _msg08b = "";
        private static string _msg09a = ""; private static string _msg09b = "";
        private static string _msg09c = ""; private static string _msg10a = "";
        private static string _msg10b = ""; private static string _msg11a = ""; private static string _msg11b = ""; private static string _msg12 = ""; private static string _msg13 = "";
        private static string _msg15 = ""; private static string _msg16 = "";
        /// <summary>
        /// Holds the last assembled log line; it is static, so it is shared by all strips and
        /// threads.
        /// </summary>
        public static string MsgTxt = "";

        // Array for sprocket hole center coordinates L2R and R2L
        public Point[] HoleCenterL2R = new Point[50];
        /// <summary>
        /// HoleCenterL2R is filled left to right in 50 fixed slots. It is set to null once
        /// FindHoleBorders has copied its entries here in reverse, so index 0 holds the rightmost
        /// hole; getStartPoint and ExtractFrame index this array by frame.
        /// </summary>
        public Point[] HoleCenterR2L = new Point[50];

        // Arrays for frame corrections to get a uniformly sized extracted frames
        public static float[] _jumpUD = new float[60];
        /// <summary>
        /// Correction tables indexed by zero-based frame number, with 60 slots each and shared by
        /// all strips. SetCorrValues and UpdateCorrValues fill them as linear ramps, and
        /// ExtractFrame reads one entry per frame.
        /// </summary>
        public static float[] _jumpLR = new float[60];
        public static float[] _rotCor = new float[60];
        public static float[] _sizeWidth = new float[60];
        public static float[] _sizeHeight = new float[60];
        public static double[] _borderCorL = new double[60];
        public static double[] _borderCorR = new double[60];
        public static Bitmap LeftBrdrLast = null;
        public static Bitmap LeftBrdrFirst = null;
        public static Bitmap RightBrdrLast = null;
        public static Bitmap RightBrdrFirst = null;
        public static Rectangle BorderRect = new Rectangle(0, 0, 0, 0);
        /// <summary>
        /// Last start point handed out by getStartPoint. It is returned again when a frame index
        /// has no hole pair or the lookup throws.
        /// </summary>
        private int prevStartX = 0;
        private int prevStartY = 0;
        /// <summary>
        /// Cleared by SetHolePosition whenever a new reference hole is set.
        /// </summary>
        public static bool joinAdjusted = false;

        public string TheStripId = "";
        public string TheStripName = "";
        /// <summary>
        /// Copied from nrEntries and passed to ProjectParameters, where SetCorrValues and
        /// UpdateCorrValues read it back as the highest usable frame count.
        /// </summary>
        public static int MaxNumberHoles = 0;
        /// <summary>
        /// Mean width in pixels of the holes measured by FindHoleBorders, which starts it at the
        /// nominal HoleExtensionX.
        /// </summary>
        public static int _avrgHoleWidthX = 0;
        public static int _avrgFrameAdvanceX = 0;
        /// <summary>
        /// Trimmed mean of the left and right border spacing. correctBorders computes it and uses
        /// it to replace border positions that stray from it.
        /// </summary>
        public static int _actualAdvance = 0;
        /// <summary>
        /// Upper edge of the horizontal band scanned for holes; SetHolePosition sets it to the
        /// chosen hole's Y.
        /// </summary>
        public static int positionSprocketHoleCenterY = 0;
        public Size imgSize;
        /// <summary>
        /// Pixels of border shift per hole of distance from the strip middle: resolution / 10000,
        /// so 0.24 at 2400 dpi.
        /// </summary>
        private double _holeBrdrCorr = 0d;
        private string _language = "";
        /// <summary>
        /// Read once when the strip object is made. ReadStripFile uses it to rotate or mirror the
        /// bitmap, and "toRight" leaves the bitmap as loaded.
        /// </summary>
        private readonly string _filmOrientation = ProjectParameters.GetFilmOrientation();
        private GetStabilizedFramePosition theStabilFramePos = new GetStabilizedFramePosition();
        /// <summary>
        /// All pixel offsets in this class assume this format: three bytes per pixel in blue,
        /// green, red order, with each row starting at y * stride.
        /// </summary>
        private readonly PixelFormat _pxf = PixelFormat.Format24bppRgb;
        /// <summary>
        /// NumBytesS, _strideS and RgbValS describe the managed copy of the strip pixels made by
        /// LockStrip. The stride includes row padding, so it can exceed width * 3.
        /// </summary>
        public int NumBytesS = 0;
        private IntPtr _ptrS;
        private Rectangle _rectS;
        private BitmapData _bmpDataS = null;
        private int _strideS = 0;
        public byte[] RgbValS;
        public Bitmap StripBitmap = null;
        public Bitmap RotatedBitmap = null;
        private Bitmap _theThumbNail = null;
        /// <summary>
        /// True between LockStrip and UnlockStrip. LockStrip checks it so that LockBits is never
        /// requested twice on the same bitmap.
        /// </summary>
        public bool _stripLocked = false;
        private CineToVidPro _theParent = null;
        /// <summary>
        /// One entry per expected hole, holding -1 while no border was found. FindHoleBorders sizes
        /// and fills these arrays, and correctBorders evens them out.
        /// </summary>
        private int[] _rightBorders = null;
        private int[] _leftBorders = null;

        /// <summary>
        /// Registers the new strip in every static slot whose configured id equals the path, so one
        /// strip can fill several slots. The bitmap is not loaded here; ReadStripFile does that.
        /// </summary>
        public MovieStrip(string aStripId)
        {
            this.TheStripId = aStripId;
            // ActualMovieStrip is per thread, so only the constructing thread sees this
            // assignment.
            if (this.TheStripId.CompareTo(CineToVidPro.ActualMovieStripId) == 0)
            {
                ActualMovieStrip = this;
            }
            if (this.TheStripId.CompareTo(CineToVidPro.StartMovieStripId) == 0)
            {
                StartMovieStrip = this;
            }
            if (this.TheStripId.CompareTo(CineToVidPro.SecondMovieStripId) == 0)
            {
                SecondMovieStrip = this;
            }
            if (this.TheStripId.CompareTo(CineToVidPro.EndMovieStripId) == 0)
            {
                EndMovieStrip = this;
            }
        }

        /// <summary>
        /// Returns the calling thread's current strip, which is null on a thread that has not
        /// constructed one.
        /// </summary>
        public static MovieStrip getActualStrip()
        {
            return ActualMovieStrip;
        }

        public static MovieStrip GetStartStrip()
        {
            return StartMovieStrip;
        }

        public static MovieStrip GetSecondStrip()
        {
            return SecondMovieStrip;
        }

        /// <summary>
        /// Releases the image of each static slot whose id equals aStripId and clears that slot.
        /// Exceptions are only written to the console. Afterwards a full garbage collection runs
        /// and waits for finalizers, whether or not a release failed.
        /// </summary>
        public static void DisposeMovieStrip(string aStripId)
        {
            try
            {
                if ((aStripId.CompareTo(CineToVidPro.ActualMovieStripId) == 0) && (ActualMovieStrip != null))
                {
                    ActualMovieStrip.ReleaseImage();
                    ActualMovieStrip = null;
                }
                if ((aStripId.CompareTo(CineToVidPro.StartMovieStripId) == 0) && (StartMovieStrip != null))
                {
                    StartMovieStrip.ReleaseImage();
                    StartMovieStrip = null;
                }
                if ((aStripId.CompareTo(CineToVidPro.SecondMovieStripId) == 0) && (SecondMovieStrip != null))
                {
                    SecondMovieStrip.ReleaseImage();
                    SecondMovieStrip = null;
                }
                if ((aStripId.CompareTo(CineToVidPro.EndMovieStripId) == 0) && (EndMovieStrip != null))
                {
                    EndMovieStrip.ReleaseImage();
                    EndMovieStrip = null;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine ("0307 MovieStrip Exception: ex=" + ex);
            }
            System.GC.Collect();
            System.GC.WaitForPendingFinalizers();

        }

        /// <summary>
        /// Scales the strip to a fixed height and keeps its aspect ratio. Example: a 40000 × 3000
        /// strip in a 300 px box gives heightCorr 10 and a 4000 × 300 image. Returns null for a
        /// zero-height strip or on any exception; the caller owns the returned bitmap.
        /// </summary>
        public Image getResizedImage(int stripBoxHeight)
        {
            Bitmap theResizedStrip = null;
            try
            {
                double heightCorr = (double)this.StripBitmap.Height / (double)stripBoxHeight;
                int newStripWidth;
                int newStripHeight = stripBoxHeight;

                newStripWidth = (int)Math.Round((double)StripBitmap.Width / heightCorr);

                // A zero height makes heightCorr 0; this check returns before the width computed
                // from it is used.
                if (StripBitmap.Height < 1)
                {
                    theResizedStrip = null;
                    return theResizedStrip;
                }
                // Releases a LockStrip hold so GDI+ can read the bitmap for drawing; the RgbValS
                // copy stays valid.
                UnlockStrip();

                theResizedStrip = new Bitmap(newStripWidth, newStripHeight);
                using (Graphics gr = Graphics.FromImage(theResizedStrip))
                {
                    gr.DrawImage(this.StripBitmap, 0, 0, newStripWidth, newStripHeight);
                }
            }
            catch (Exception exc)
            {
                Console.WriteLine("349 MovieStrip StripBitmap=" + this.StripBitmap + ",  ex = " + exc);
                theResizedStrip = null;
            }
            return theResizedStrip;
        }
        /// <summary>
        /// Loads and prepares the strip and returns an error code. 0 means success, 4 means the
        /// file name could not be split, 8 means the resolution is below 1200 dpi or unreadable, 12
        /// means there is no bitmap or the hole search or correction tables failed, and 16 means a
        /// failure while the bitmap was loaded or turned. With findTheHoles it also locks the
        /// pixels, finds the holes and builds the tables; without it only the resolution is
        /// checked.
        /// </summary>
        public int ReadStripFile(CineToVidPro aParent, bool findTheHoles, bool testJoining)
        {
            int errCode = 0;
            int ptPos = 0;
            int leng = 0;
            int sect = 0;
            _language = CineToVidPro.LanguageCode;
            // The message texts are loaded first because FindHoleBorders and the correction
            // builders put them into log lines.
            SwitchLanguage(_language); // load text strings in the selected language
            _theParent = aParent;
            try
            {
                errCode = 0;
                sect = 0;
                // An already loaded bitmap is reused, so a second call does not reload the file
                // but does apply the orientation switch again.
                if (this.StripBitmap == null)
                {
                    try
                    {
                        // TheStripId is used as the file path. A load failure is only logged and
                        // leads to code 12 below.
                        StripBitmap = new Bitmap(this.TheStripId);
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine("0392 MovieStrip ex=" + e);
                        StripBitmap = null;
                    }
                }
                if (StripBitmap != null)
                {
                    if (this._filmOrientation != null)
                    {
                        // Brings each recorded scan orientation to the layout the hole search
                        // works on. "toRight" is used as loaded, and an unknown value leaves the
                        // bitmap unchanged.
                        switch (this._filmOrientation)
                        {
                            case "toLeft":
                                StripBitmap.RotateFlip(RotateFlipType.Rotate180FlipNone);
                                break;
                            case "toLeft, mirrored":
                                StripBitmap.RotateFlip(RotateFlipType.RotateNoneFlipX);
                                break;
                            case "toRight":
                                break;
                            case "toRight, mirrored":
                                StripBitmap.RotateFlip(RotateFlipType.Rotate180FlipX);
                                break;
                        }
                    }
                    sect = 1;
                    // The strip name is the file name between the last backslash and the first
                    // dot, so "...\scanA007.tif" gives "scanA007". Without a dot, Substring throws
                    // and the catch returns 4.
                    ptPos = this.TheStripId.LastIndexOf(ProjectParameters.BackSlash);
                    this.TheStripName = TheStripId.Substring(ptPos + 1);
                    leng = this.TheStripName.IndexOf(".");
                    this.TheStripName = this.TheStripName.Substring(0, leng);
                    sect = 2;
                    // The resolution comes from the bitmap's own dpi metadata. It is stored in
                    // ProjectParameters for all later pixel size calculations, while HorImgRes
                    // keeps this strip's copy.
                    ProjectParameters.SetResolutionFromFloat(StripBitmap.HorizontalResolution);
                    HorImgRes = ProjectParameters.GetResolutionInt();
                    sect = 3;
           
                    if (findTheHoles)
                    {
                        // The pixel copy must exist before FindHoleBorders runs, because that
                        // method reads only RgbValS; FindHoleBorders unlocks the strip again when
                        // it finishes.
                        this.LockStrip();
                        sect = 4;
                        errCode = FindHoleBorders(testJoining);
                        sect = 5;
                        // Correction tables are built only when the hole search returned a value
                        // below 1 or 20; otherwise its code is returned unchanged.
                        if ((errCode < 1 || errCode == 20))
                        {
                            sect = 6;
                            sect = 7;
                            // A false result from SetCorrValues, for example when the first frame
                            // plus advance reaches past the holes found, becomes code 12.
                            bool hasCorrArrays = SetCorrValues(
                              ProjectParameters.GetJumpUpDownInt(), ProjectParameters.GetJumpLeftRightInt(),
                              ProjectParameters.GetFrameWAdjInt(), ProjectParameters.GetFrameHAdjInt()
                              , ProjectParameters.GetFrameRotInt(), ProjectParameters.GetBrdrBendLeftFromInt(),
                                ProjectParameters.GetBrdrBendRightFromInt());
                            sect = 8;
                            if (!hasCorrArrays)
                            {
                                errCode = 12;
                            }
                        }
                    }
                    else
                    {
                        sect = 9;
                        // Without a hole search only the resolution is validated; 1200 dpi is the
                        // lowest accepted value.
                        if (ProjectParameters.GetResolutionInt() < 1200)
                        {
                            errCode = 8; //resolution has to be at least 1200 dpi
                        }
                        else
                        {
                            errCode = 0;
                        }
                    }
                }
                else
                {
                    errCode = 12;
                }
            }
            catch
            {
                // sect records the step that failed, so each stage reports its own error code.
                // Failures from sect 3 on (hole search, correction arrays) give 12.
                if (sect == 0)
                {
                    // -1 marks that no resolution was taken from this strip.
                    StripRes = -1;
                    HorImgRes = -1;
                    errCode = 16;
                }
                if (sect == 1)
                {
                    StripRes = -1;
                    HorImgRes = -1;
                    errCode = 4;
                }
                if (sect == 2)
                {
                    StripRes = -1;
                    HorImgRes = -1;
                    errCode = 8;
                }
                if (sect >= 3)
                {
                    // From sect 3 on the strip may still be locked, so the hold is released here.
                    errCode = 12;
                    this.UnlockStrip();
                }
            }
            return errCode;
        }

        /// <summary>
        /// Locks the whole bitmap as 24bpp and copies all rows, padding included, into RgbValS;
        /// every pixel read in this class goes through that copy. Returns 0, or 3 on failure. A
        /// previous hold is released first because LockBits cannot be applied twice to the same
        /// bitmap.
        /// </summary>
        public int LockStrip()
        {
            int result = 0;
            if (this._stripLocked)
            {
                UnlockStrip();
            }
            try
            {
                this._rectS = new Rectangle(0, 0, this.StripBitmap.Width, this.StripBitmap.Height);
                this._bmpDataS = StripBitmap.LockBits(this._rectS, ImageLockMode.ReadWrite, _pxf);
                this._ptrS = _bmpDataS.Scan0;
                this._strideS = _bmpDataS.Stride;
                // Abs guards against a negative stride, which GDI+ reports for bottom-up layouts.
                NumBytesS = Math.Abs(_strideS * StripBitmap.Height);
                RgbValS = new byte[NumBytesS];
                Marshal.Copy(_ptrS, RgbValS, 0, NumBytesS);
                this._stripLocked = true;
                result = 0;
            }
            catch (Exception exc)
            {
                Console.WriteLine("0538 MovieStrip exception =" + exc);
                result = 3;
            }
            return result;
        }

        /// <summary>
        /// Releases the LockBits hold. RgbValS is not copied back, so edits to that array never
        /// reach the bitmap, but the array itself stays usable for frame extraction.
        /// </summary>
        public void UnlockStrip()
        {
            if (this._stripLocked)
            {
                try
                {
                    StripBitmap.UnlockBits(_bmpDataS);
                    this._stripLocked = false;
                }
                catch (Exception exc)
                {
                    Console.WriteLine ("0561 MovieStrip.UnlockStrip ex=" + exc);
                }
            }
        }

        /// <summary>
        /// Copies fixed entries of MSG.C and MSG.M into the message fields. The fields are static,
        /// so the last call sets the texts for every strip.
        /// </summary>
        public void SwitchLanguage(string language)
        {
            MovieStrip._msg02b = MSG.C[51];
            MovieStrip._msg02c = MSG.C[52];
            MovieStrip._msg02d = MSG.C[53];
            MovieStrip._msg02e = MSG.C[54];
            MovieStrip._msg02f = MSG.C[55];
            MovieStrip._msg02g = MSG.C[56];
            MovieStrip._msg02h = MSG.C[57];
            MovieStrip._msg01a = MSG.M[280];
            MovieStrip._msg01b = MSG.M[281];
            MovieStrip._msg01c = MSG.M[282];
            MovieStrip._msg02a = MSG.M[283];
            MovieStrip._msg04a = MSG.M[286];
            MovieStrip._msg04d = MSG.M[290];
            MovieStrip._msg04e = MSG.M[291];
            MovieStrip._msg04g = MSG.M[295];
            MovieStrip._msg04h = MSG.M[296];
            MovieStrip._msg05a = MSG.M[297];
            MovieStrip._msg05b = MSG.M[298];
            MovieStrip._msg05c = MSG.M[299];
            MovieStrip._msg05d = MSG.M[300];
            MovieStrip._msg05e = MSG.M[301];
            MovieStrip._msg05f = MSG.M[302];
            MovieStrip._msg05g = MSG.M[303];
            MovieStrip._msg07a = MSG.M[306];
            MovieStrip._msg07b = MSG.M[307];
            MovieStrip._msg07c = MSG.M[308];
            MovieStrip._msg08a = MSG.M[309];
            MovieStrip._msg08b = MSG.M[310];
            MovieStrip._msg09a = MSG.M[311];
            MovieStrip._msg09b = MSG.M[312];
            MovieStrip._msg09c = MSG.M[313];
            MovieStrip._msg10a = MSG.M[314];
            MovieStrip._msg10b = MSG.M[315];
            MovieStrip._msg11a = MSG.M[316];
            MovieStrip._msg11b = MSG.M[317];
            MovieStrip._msg12 = MSG.M[318];
            MovieStrip._msg13 = MSG.M[319];
            MovieStrip._msg15 = MSG.M[321];
            MovieStrip._msg16 = MSG.M[322];
        }
        /// <summary>
        /// Stores a reference hole centre and frame advance in the shared statics, which become the
        /// start values for the next hole search, and logs them when logging is on.
        /// </summary>
        public static void SetHolePosition(int aXPos, int aYPos, int filmAdv)
        {
            SecHoleCtrX = aXPos;
            SecHoleCtrY = aYPos;
            StartHoleCX = aXPos;
            StartHoleCY = aYPos;
            FilmAdvance = filmAdv;
            _avrgFrameAdvanceX = filmAdv;
            positionSprocketHoleCenterY = aYPos;
            joinAdjusted = false;
            if (CineToVidPro.LoggingActive)
            {
                MsgTxt = _msg01a + aXPos + _msg01b + aYPos + _msg01c + filmAdv;
                LogFile.WriteToLog(MsgTxt, true);
            }
        }

        /// <summary>
        /// Rebuilds only the two border bend tables, as a linear ramp over GetFramesToBendFromInt
        /// frames instead of the strip advance used by SetCorrValues. Entries before firstFrame get
        /// the full value, ramp entry i gets brdrCor − round((i − firstFrame + 1) × brdrCor /
        /// framesToBend), and the tail copies entry lastframe − 1. Example: brdrCorL 8, 4 frames to
        /// bend, first frame 3 (firstFrame 2): indices 0 and 1 get 8, then 6, 4, 2 and 0 at index
        /// 5.
        /// </summary>
        public static bool UpdateCorrValues(int brdrCorL, int brdrCorR)
        {
            double framesToBend = ProjectParameters.GetFramesToBendFromInt();
            double corrL, corrR;
            int maxHoles = ProjectParameters.GetMaxNumberOfHoles();
            int firstFrame = ProjectParameters.GetNrFirstFrameInt() - 1;
            int numberOfFramesToBend = ProjectParameters.GetFramesToBendFromInt();
            int numElements = _indexLastHole + 2;
            int i = 0;
            float iDelta = 0f;

            int lastframe = firstFrame + numberOfFramesToBend;
            // The clamp comes after lastframe is fixed. A first frame of 1 (firstFrame 0)
            // therefore starts the ramp at index 0 but still ends it at numberOfFramesToBend.
            if (firstFrame < 1)
            {
                firstFrame = 1;
            }
            // With no frames to bend, both steps are 0 and every ramp entry equals the full
            // correction.
            if (framesToBend > 0)
            {
                corrL = (double)brdrCorL / framesToBend;
                corrR = (double)brdrCorR / framesToBend;
            }
            else
            {
                corrL = 0;
                corrR = 0;
            }

            // The ramp must end within the holes found. If it would not, both border tables are
            // zeroed over maxHoles entries and the result is false.
            if ((firstFrame + numberOfFramesToBend - 1) > maxHoles)
            {
                if (CineToVidPro.LoggingActive)
                {
                    MsgTxt = _msg13 + " S = " + (firstFrame + numberOfFramesToBend)
                    + ", 1.F =" + firstFrame + ", Nr =" + numberOfFramesToBend + ", mx =" + maxHoles;
                    LogFile.WriteToLog(MsgTxt, true);
                }
                for (i = 0; i < maxHoles; i++)
                {
                    MovieStrip._borderCorL[i] = 0d;
                    MovieStrip._borderCorR[i] = 0d;
                }
                MovieStrip.CorrCalculated = false;
            }
            else
            {
                // first frame
                for (i = 0; i < firstFrame; i++)
                {
                    MovieStrip._borderCorL[i] = brdrCorL;
                    MovieStrip._borderCorR[i] = brdrCorR;
                }
                try
                {
                    int first = firstFrame - 1;
                    if (first < 0)
                    {
                        first = 0;
                    }
                    for (i = first; i <= lastframe; i++)
                    {
                        iDelta = (i - firstFrame + 1);
                        MovieStrip._borderCorL[i] = brdrCorL - Math.Round(iDelta * corrL);
                        MovieStrip._borderCorR[i] = brdrCorR- Math.Round(iDelta * corrR);
                        if (CineToVidPro.LoggingActive)
                        {
                            MsgTxt = _msg02a + i + _msg02b + _jumpUD[i] + _msg02c + _jumpLR[i] + _msg02d + _sizeWidth[i] + _msg02e + _sizeHeight[i] + _msg02f + _rotCor[i] + _msg02g + _borderCorL[i] + _msg02h + _borderCorR[i];
                            LogFile.WriteToLog(MsgTxt, true);
                        }
                    }
                }
                catch (Exception) 
                {
                    if (CineToVidPro.LoggingActive)
                    {
                        LogFile.WriteToLog(_msg16, true);
                    }
                    MovieStrip.CorrCalculated = false;
                }

                try
                {
                    // Entries past the ramp up to _indexLastHole + 1 keep the last ramp value, so
                    // later frames keep the final correction.
                    for (i = lastframe; i < numElements; i++)
                    {
                        MovieStrip._borderCorL[i] = MovieStrip._borderCorL[lastframe - 1];
                        MovieStrip._borderCorR[i] = MovieStrip._borderCorR[lastframe - 1];
                    }
                }
                catch (Exception e) 
                {
                    Console.WriteLine("0732 i = " + Convert.ToString(i) + ", jl = " + Convert.ToString(lastframe) + ",  MovieStrip exception = " + e); 
                }
                MovieStrip.CorrCalculated = true;
            }
            return MovieStrip.CorrCalculated;
        }

        /// <summary>
        /// Builds all seven correction tables as linear ramps over the strip advance. Each setting
        /// applies in full before the first frame and shrinks by value / advance per frame after
        /// it. Example: jmpUD 10, advance 5, first frame 2 (firstFrameSet 1): _jumpUD gets 10, 8,
        /// 6, 4, 2 and 0 at indices 0 to 5. The border tables are then rebuilt by UpdateCorrValues.
        /// </summary>
        public static bool SetCorrValues(int jmpUD, int jmpLR, int frameW, int frameH, int rotPix, int brdrCorL, int brdrCorR)
        {
            int firstFrame, i;
            float iDelta = 0f;
            int firstFrameSet = ProjectParameters.GetNrFirstFrameInt() - 1;
            int stripAdvance = ProjectParameters.GetStripAdvanceInt();
            int lastFrame = firstFrameSet + stripAdvance;
            int numElements = 0, maxHoles = ProjectParameters.GetMaxNumberOfHoles();
            double rotCor = 0;      // rotation angle to be corrected in deg per advance distance
            double advDist = (double)ProjectParameters.GetStripAdvanceInt();
            double adjUD = (double)jmpUD / advDist;
            double adjLR = (double)jmpLR / advDist;
            double adjW = (double)frameW / advDist;
            double adjH = (double)frameH / advDist;
            double adjBrdL = (double)brdrCorL / advDist;
            double adjBrdR = (double)brdrCorR / advDist;

            numElements =MovieStrip._indexLastHole + 2;
  
            // Rotation per frame in degrees: the angle of rotPix over half of ten times the frame
            // width, divided by π/180 and by the advance. Example: rotPix 10, frame width 100,
            // advance 5 give atan2(10, 500) ≈ 0.0200 rad ≈ 1.146°, which is 0.229° per frame.
            rotCor = Math.Atan2((double)rotPix, (double)((ProjectParameters.GetFrameWidthInt() * 10) / 2) )/ 0.017453293d / advDist;
 
            // Same guard as in UpdateCorrValues: a first frame plus advance past the known holes
            // leaves the tables untouched and returns false.
            if ((firstFrameSet + stripAdvance - 1) > maxHoles)
            {
                if (CineToVidPro.LoggingActive)
                {
                    MsgTxt = _msg13 + " S = " + (firstFrameSet + stripAdvance)
                    + ", 1.F =" + firstFrameSet + ", Nr =" + stripAdvance + ", mx =" + maxHoles;
                    LogFile.WriteToLog(MsgTxt, true);
                }
                MovieStrip.CorrCalculated = false;
            }
            else
            {
                // first frame
                for (i = 0; i < firstFrameSet; i++)
                {
                    // Frames before the first extracted one carry the full value of each setting,
                    // while the rotation table holds the one-frame angle.
                    MovieStrip._jumpUD[i] = (float)jmpUD;
                    MovieStrip._jumpLR[i] = (float)jmpLR;
                    MovieStrip._sizeWidth[i] = (float)frameW;
                    MovieStrip._sizeHeight[i] = (float)frameH;
                    MovieStrip._rotCor[i] = (float)rotCor;
                    MovieStrip._borderCorL[i] = brdrCorL;
                    MovieStrip._borderCorR[i] = brdrCorR;
                }
                try
                {
                    firstFrame = firstFrameSet - 1;
                    if (firstFrame < 0)
                    {
                        firstFrame = 0;
                    }
                    for (i = firstFrame; i <= lastFrame; i++)
                    {
                        iDelta = (i - firstFrameSet + 1);
                        MovieStrip._jumpUD[i] = (float)jmpUD - (float)Math.Round(iDelta * adjUD);
                        MovieStrip._jumpLR[i] = (float)jmpLR - (float)Math.Round(iDelta * adjLR);
                        MovieStrip._sizeWidth[i] = (float)frameW - (float)Math.Round(iDelta * adjW);
                        MovieStrip._sizeHeight[i] = (float)frameH - (float)Math.Round(iDelta * adjH);
                        // Unlike the other tables, rotation starts at 0 for the first frame and
                        // grows by rotCor per frame.
                        MovieStrip._rotCor[i] = (float)rotCor * iDelta;
                        MovieStrip._borderCorL[i] = brdrCorL -  Math.Round(iDelta * adjBrdL);
                        MovieStrip._borderCorR[i] = brdrCorR - Math.Round(iDelta * adjBrdR);
                        if (CineToVidPro.LoggingActive)
                        {
                            MsgTxt = _msg02a + i + _msg02b + _jumpUD[i] + _msg02c + _jumpLR[i] + _msg02d + _sizeWidth[i] + _msg02e + _sizeHeight[i] + _msg02f + _rotCor[i] + _msg02g + _borderCorL[i] + _msg02h + _borderCorR[i];
                            LogFile.WriteToLog(MsgTxt, true);
                        }
                    }
                }
                catch (Exception)
                {
                    if (CineToVidPro.LoggingActive)
                    {
                        LogFile.WriteToLog(_msg16, true);
                    }
                    MovieStrip.CorrCalculated = false;
                }

                try
                {
                    // Entries past the ramp copy the last ramp entry of every table, so frames
                    // beyond the advance reuse the final corrections.
                    for (i = lastFrame; i < numElements; i++)
                    {
                        MovieStrip._jumpUD[i] = MovieStrip._jumpUD[lastFrame - 1];
                        MovieStrip._jumpLR[i] = MovieStrip._jumpLR[lastFrame - 1];
                        MovieStrip._sizeWidth[i] = MovieStrip._sizeWidth[lastFrame - 1];
                        MovieStrip._sizeHeight[i] = MovieStrip._sizeHeight[lastFrame - 1];
                        MovieStrip._rotCor[i] = MovieStrip._rotCor[lastFrame - 1]; 
                        MovieStrip._borderCorL[i] = MovieStrip._borderCorL[lastFrame - 1];
                        MovieStrip._borderCorR[i] = MovieStrip._borderCorR[lastFrame - 1];
                    }
                }
                catch (Exception e) 
                {
                    Console.WriteLine("0848 MovieStrip - Exception = " + e);
                }
                // The border tables are rebuilt over the bend length, and that call's result
                // becomes the overall result.
                MovieStrip.CorrCalculated = UpdateCorrValues(brdrCorL, brdrCorR);
            }
            return MovieStrip.CorrCalculated;
        }

        public int GetHorRes()
        {
            return HorImgRes;
        }

        public Bitmap GetFullStrip()
        {
            return StripBitmap;
        }

        public int GetStripWidth()
        {
            return StripBitmap.Width;
        }

        public int GetStripHeight()
        {
            return StripBitmap.Height;
        }

        /// <summary>
        /// Abort callback for GetThumbnailImage; returning false never asks to abort.
        /// </summary>
        public bool ThumbnailCallback()
        {
            return false;
        }

        /// <summary>
        /// Returns a GDI+ thumbnail of the whole strip at the given size, or null when creating it
        /// fails.
        /// </summary>
        public Bitmap GetThumbNail(int aThumbWidth, int aThumbHeight)
        {
            try
            {
                Image.GetThumbnailImageAbort myCallback = new Image.GetThumbnailImageAbort(this.ThumbnailCallback);
                Image thumbImage = StripBitmap.GetThumbnailImage(aThumbWidth, aThumbHeight, myCallback, IntPtr.Zero);
                _theThumbNail = (Bitmap)thumbImage;
            }
            catch (Exception)
            {
                _theThumbNail = null;
            }
            return _theThumbNail;
        }

        /// <summary>
        /// Disposes the thumbnail and the strip bitmap but keeps the references, so any later use
        /// of this instance's image raises an exception. Nothing happens when no strip was loaded.
        /// </summary>
        public void ReleaseImage()
        {
            if (StripBitmap != null)
            {
                if (_theThumbNail != null)
                {
                    _theThumbNail.Dispose();
                }
                StripBitmap.Dispose();
            }
        }
        /// <summary>
        /// Checks whether a frame starting at row yVal fits in the strip height. It returns 0 when
        /// the frame fits, otherwise the row the frame would reach (or the frame size for some
        /// types), and -1 when the bitmap cannot be read. The frame size across the strip is the
        /// project frame width, plus 5% with frame extension except for types 2 and 6. Example:
        /// width 1000 with extension gives 1050, so type 4 with yVal 200 needs a strip higher than
        /// 1250 px.
        /// </summary>
        public int TestStripHeight(int aFilmType, int yVal)
        {
            int result = 0;
            int height = 0;
            int frameHeight = ProjectParameters.GetFrameWidthInt();
            try
            {
                height = StripBitmap.Height;
                result = 0;
            }
            catch (Exception)
            {
                result = -1;
            }
            if (result != -1)
            {
                if (ProjectParameters.GetFrameExtBool())
                {
                    if (aFilmType != 2 && aFilmType != 6)
                    {
                        frameHeight = frameHeight + ((ProjectParameters.GetFrameWidthInt() * 5) / 100);
                    }
                }
                // Type 0 always passes. Types 5 and 6 ignore yVal and need the frame plus 10 px,
                // and types 13 to 15 only need half the frame below yVal.
                switch (aFilmType)
                {
                    case 0:
                        result = 0;
                        break;
                    case 1:
                        if (yVal + (HoleExtensionY / 2) + frameHeight < height)
                        {
                            result = 0;
                        }
                        else
                        {
                            result = yVal + (HoleExtensionY / 2) + frameHeight;
                        }
                        break;
                    case 2:
                        if (yVal + (HoleExtensionY / 2) + frameHeight < height)
                        {
                            result = 0;
                        }
                        else
                        {
                            result = yVal + (HoleExtensionY / 2) + frameHeight;
                        }
                        break;
                    case 3:
                        if (yVal + frameHeight < height)
                        {
                            result = 0;
                        }
                        else
                        {
                            result = yVal + (HoleExtensionY / 2) + frameHeight;
                        }
                        break;
                    case 4:
                        if (yVal + frameHeight < height)
                        {
                            result = 0;
                        }
                        else
                        {
                            result = yVal + frameHeight;
                        }
                        break;
                    case 5:
                        if ((frameHeight + 10) < height)
                        {
                            result = 0;
                        }
                        else
                        {
                            result = frameHeight;
                        }
                        break;
                    case 6:
                        if ((frameHeight + 10) < height)
                        {
                            result = 0;
                        }
                        else
                        {
                            result = frameHeight + 10;
                        }
                        break;
                    case 7:
                    case 8:
                        // The custom format measures from half a hole above yVal and keeps a
                        // margin of resolution / 100 px, which is 24 px at 2400 dpi.
                        if (ProjectParameters.GetFrameFormat() == "custom")
                        {
                            if (yVal - (HoleExtensionY / 2) + frameHeight < height- ProjectParameters.GetResolutionInt() / 100)
                            {
                                result = 0;
                            }
                            else
                            {
                                result = frameHeight;
                            }
                        }
                        else
                        {
                            if (yVal + (HoleExtensionY / 2) + frameHeight < height)
                            {
                                result = 0;
                            }
                            else
                            {
                                result = frameHeight;
                            }
                        }
                        break;
                    case 9:
                        if (yVal + (HoleExtensionY / 2) + frameHeight < height)
                        {
                            result = 0;
                        }
                        else
                        {
                            result = frameHeight;
                        }
                        break;
                    case 10:
                        if (yVal + (HoleExtensionY / 2) + frameHeight < height)
                        {
                            result = 0;
                        }
                        else
                        {
                            result = frameHeight;
                        }
                        break;
                    case 11:
                        if (yVal + (HoleExtensionY / 2) + frameHeight < height)
                        {
                            result = 0;
                        }
                        else
                        {
                            result = frameHeight;
                        }
                        break;
                    case 12:
                        if (yVal + (HoleExtensionY / 2) + frameHeight < height)
                        {
                            result = 0;
                        }
                        else
                        {
                            result = frameHeight;
                        }
                        break;
                    case 13:
                    case 14:
                    case 15:
                        if (yVal + (frameHeight/2) < height)
                        {
                            result = 0;
                        }
                        else
                        {
                            result = frameHeight; 
                        }
                        break;
                    default:
                        if (yVal + (HoleExtensionY / 2) + frameHeight < height)
                        {
                            result = 0;
                        }
                        else
                        {
                            result = frameHeight;
                        }
                        break;
                }
            }
            return result;
        }

        /// <summary>
        /// Finds hole positions in the locked pixel copy and fills HoleCenterR2L. Each column
        /// becomes '1' or '0' by counting dark pixels in a thin band at the hole row. Searching
        /// that text for "1100" and "0011" gives each hole's left and right border; the borders are
        /// evened out, each centre's Y is refined by FindLBForInd, and the list is reversed and
        /// smoothed. Returns 0, or 12 when the border pass or the last hole's Y search failed.
        /// Needs LockStrip first and unlocks at the end.
        /// </summary>
        public int FindHoleBorders(bool testJoining)
        {
            int result = 0, leftBorderPos, rightBorderPos, middleBorderPos;
            int filmFormat = ProjectParameters.GetFilmTypeInt();
            int sectionStart = 0;
            int sectionThere = 0;
            int middleBorderPosition = 0;
            int hWidth = 0;
            int delta = 0, totalDelta = 0, pixVal = 0, pixCount = 0, a = 0, b = 0;
            int hCount = 0, lastValHole = 0, incs = 0;
            int bLeftBordPos = 0, endStripVal = 0, intNr = 0;
            // This is pixels per millimetre. At 2400 dpi it is 2400/25.4 ≈
            // 94.49, so a 35mm advance of 7.62 mm becomes 720 px.
            double pixelsPerMm = (ProjectParameters.GetResolutionInt() / OneInch);
            char[] holeMarks;
            string holeMarkText;
            int intCnt1 = 0, intRowCount = 0;
            int[] bandLimitsY = new int[2] { 0, 0 };
            int limitTop, limitBottom;
            int holeWOVar;
            int sprocketWOVar;
            int searchHeight;
            // Allowed Y jump between neighbouring hole centres: resolution / 400, which is 6 px at
            // 2400 dpi.
            int searchDelta = ProjectParameters.GetResolutionInt() / 400;
            int xDif, lastLeftHolePixX = 0;
            bool inverted = ProjectParameters.GetNegativeFilmBool();
            // Grey level limit: samples at or below 95% of the colour set value count as dark, so
            // a setting of 200 gives 190.
            holeWOVar = (ProjectParameters.GetColorSetInt() * 95) / 100;

            // compute the size of the film format in pixels
            switch (filmFormat)
            {
                // Formats 1 to 6 use the 35mm constants, 7 and 8 the R8 constants, 9 to 12 the S8
                // constants and 13 to 15 the P95 constants. Any other format leaves the previous
                // static sizes in place.
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                case 6:
                    HoleExtensionX = (int)Math.Round(SpHoleH * pixelsPerMm);
                    HoleExtensionY = (int)Math.Round(SpHoleW * pixelsPerMm);
                    FilmAdvance = (int)Math.Round(FilmAdv * pixelsPerMm);
                    SndCtrDistY = (int)Math.Round(CtrSndTrk * pixelsPerMm);
                    SndChnWdthY = (int)Math.Round(SndTrkWdth * pixelsPerMm);
                    break;
                case 7:
                case 8:
                    HoleExtensionX = (int)Math.Round(SpHoleHR8 * pixelsPerMm);
                    HoleExtensionY = (int)Math.Round(SpHoleWR8 * pixelsPerMm);
                    FilmAdvance = (int)Math.Round(FilmAdvR8 * pixelsPerMm);
                    break;
                case 9:
                case 10:
                case 11:
                case 12:
                    HoleExtensionX = (int)Math.Round(SpHoleHS8 * pixelsPerMm);
                    HoleExtensionY = (int)Math.Round(SpHoleWS8 * pixelsPerMm);
                    FilmAdvance = (int)Math.Round(FilmAdvS8 * pixelsPerMm);
                    break;
                case 13:
                case 14:
                case 15:
                    HoleExtensionX = (int)Math.Round(SpHoleHP95 * pixelsPerMm);
                    HoleExtensionY = (int)Math.Round(SpHoleWP95 * pixelsPerMm);
                    FilmAdvance = (int)Math.Round(FilmAdvP95 * pixelsPerMm);
                    break;
            }
            // determine border correction factor for controlling distortion correction
            _holeBrdrCorr = ((double)ProjectParameters.GetResolutionInt()) / 10000d;
            // The averages start at the nominal sizes; the measured values replace them further
            // down.
            _avrgFrameAdvanceX = FilmAdvance;
            _avrgHoleWidthX = HoleExtensionX;
            // cut the left and right image borders
            delta = (FilmAdvance * 90) / 100;
            // hWidth and middleBorderPosition size the scan band at 20% and 25% of the hole extent
            // across the strip. The 80% value is the row-count limit for negative film, and the
            // 110% value is the room a last hole needs before the strip end.
            hWidth = (HoleExtensionY * 2) / 10;
            middleBorderPosition = (HoleExtensionY * 25) / 100;
            int rightBorderPositionIterations = (HoleExtensionY * 8) / 10;
            int sizeSecondBorderIterationHor = (HoleExtensionX * 11) / 10;

            // Expected hole count, rounded to nearest. A 10000 px strip with a 720 px advance
            // gives 13 with remainder 640; 640 is over 360, so the count is 14.
            hCount = StripBitmap.Width / FilmAdvance;
            if (StripBitmap.Width % FilmAdvance > FilmAdvance / 2)
            {
                hCount = hCount + 1;
            }
            _rightBorders = new int[hCount];
            _leftBorders = new int[hCount];
            for (intCnt1 = 0; intCnt1 < hCount; intCnt1++)
            {
                _rightBorders[intCnt1] = -1;
                _leftBorders[intCnt1] = -1;
            }
            holeMarks = new char[StripBitmap.Width];

             // For formats below 13 the band starts at the hole centre row and reaches 25% of the
             // hole extent downwards, while formats 13 to 15 use ±20% around it. Example: 35mm at
             // 2400 dpi has a 173 px extent, giving a band of 43 rows.
             if (filmFormat < 13)
            {
                bandLimitsY[0] = positionSprocketHoleCenterY;
                bandLimitsY[1] = positionSprocketHoleCenterY + middleBorderPosition;
            }
            else
            {
                bandLimitsY[0] = positionSprocketHoleCenterY - hWidth;
                bandLimitsY[1] = positionSprocketHoleCenterY + hWidth;
            }
            limitTop = bandLimitsY[0];
            limitBottom = bandLimitsY[1];
            // A column counts as dark when more than 80% of the band rows are dark; with 43 rows
            // that means at least 35.
            sprocketWOVar = ((limitBottom - limitTop) * 80) / 100;

            int imgWidth = StripBitmap.Width;
            // create a string of lines
            for (int i = 0; i < imgWidth; i++)
            {
                // Each sample averages nine bytes: blue, green and red of pixels i, i+1 and i+2 in
                // row j, so it smooths over three columns. Samples that run past the buffer end
                // throw and count as 0, which is dark.
                intRowCount = 0;
                for (int j = limitTop; j < limitBottom; j++)
                {
                    a = j * _strideS + i * 3;
                    b = j * _strideS + (i + 1) * 3;
                    int c = j * _strideS + (i + 2) * 3;
                    try
                    {
                        pixVal = ((int)RgbValS[a] + (int)RgbValS[a + 1] + (int)RgbValS[a + 2] +
                                     +(int)RgbValS[b] + (int)RgbValS[b + 1] + (int)RgbValS[b + 2] +
                                     (int)RgbValS[c] + (int)RgbValS[c + 1] + (int)RgbValS[c + 2]) / 9;
                    }
                    catch(Exception)
                    {
                        pixVal = 0;
                    }
                    if (pixVal > 254) pixVal = 255;
                    if (pixVal < 1) pixVal = 0;
                    // Samples at or below the limit count 1, brighter ones 0.
                    if (pixVal > holeWOVar)
                    {
                        pixCount = 0;
                    }
                    else
                    {
                        pixCount = 1;
                    }
                    intRowCount = intRowCount + pixCount;
                }
                // For positive film '1' means the column is mostly dark. For negative film the
                // count is compared with 80% of the hole extent instead of 80% of the band height.
                if (!inverted)
                {
                    if (intRowCount > sprocketWOVar)
                    {
                        holeMarks[i] = '1';
                    }
                    else
                    {
                        holeMarks[i] = '0';
                    }
                }
                else
                {
                   if (intRowCount < rightBorderPositionIterations)
                    {
                        holeMarks[i] = '0';
                    }
                    else
                    {
                        holeMarks[i] = '1';
                    }
                }
            }

            incs = 0;
            leftBorderPos = 0;
            rightBorderPos = 0;
            holeMarkText = null;
            holeMarkText = new string(holeMarks);
            // If the strip starts in a bright run, the search starts ten columns past its first
            // bright-to-dark step, so the part-hole at the strip edge is not taken as a left
            // border.
            if (holeMarks[0] == '0')
            {
                leftBorderPos = holeMarkText.IndexOf("0011", 0) + 10;
            }
            else
            {
                leftBorderPos = 0;
            }
            totalDelta = 0;
            sectionThere = 0;
            bLeftBordPos = 0;
            lastValHole = 0;
            endStripVal = 0;
            lastLeftHolePixX = 0;
            // Each pass pairs a dark-to-bright step ("1100", left border) with the next
            // bright-to-dark step ("0011", right border); both indices point two columns before
            // the change. The loop ends by pushing leftBorderPos past the end when no step is
            // found or the next hole would not fit before the strip end.
            while (leftBorderPos < holeMarks.Length)
            {
                sectionStart = holeMarkText.IndexOf("1100", leftBorderPos);
                if (sectionStart >= 0)
                {
                    _leftBorders[sectionThere] = sectionStart;
                    // A left border closer to the end than 110% of a hole plus one advance is kept
                    // in _leftBorders, but its hole is not measured.
                    if (sectionStart + sizeSecondBorderIterationHor + FilmAdvance > StripBitmap.Width)
                    {
                        leftBorderPos = holeMarks.Length + 10;
                    }
                    else
                    {
                        leftBorderPos = sectionStart + delta;
                        lastValHole = sectionThere;
                        rightBorderPos = sectionStart + _indexLastHole;
                        endStripVal = sectionThere;
                        sectionStart = holeMarkText.IndexOf("0011", rightBorderPos);
                        if (sectionStart < 0)
                        {
                            leftBorderPos = holeMarks.Length + 10;
                        }
                        else
                        {
                            // Only a completed pair advances the slot, counts toward the width
                            // average and becomes the last good index bLeftBordPos.
                            _rightBorders[endStripVal] = sectionStart;
                            lastLeftHolePixX = _rightBorders[endStripVal] - _leftBorders[endStripVal];
                            incs = incs + 1;
                            totalDelta = totalDelta + lastLeftHolePixX;
                            bLeftBordPos = endStripVal;
                            sectionThere = endStripVal + 1;
                        }
                    }
                }
                else
                {
                    leftBorderPos = holeMarks.Length + 10;
                }
            }

            // lastValHole can run one ahead of the last completed pair, so it is cut back to keep
            // only measured holes.
            if (lastValHole > bLeftBordPos)
            {
                lastValHole = bLeftBordPos;
            }
            // If no hole was completed, incs is 0 and this division throws; ReadStripFile turns
            // that into code 12.
            _avrgHoleWidthX = totalDelta / incs;
            correctBorders((bLeftBordPos + 1));

            // Holes before the middle index move their left border right, and holes from the
            // middle on move their right border left, by _holeBrdrCorr per hole of distance.
            // Example: at 2400 dpi with 11 holes the middle is 5, so hole 0 shifts +1 px (0.24 × 5
            // rounded) and hole 10 shifts −1 px.
            middleBorderPos = bLeftBordPos / 2;
            try
            {
                for (intCnt1 = 0; intCnt1 < bLeftBordPos + 1; intCnt1++)
                {
                      if (intCnt1 < middleBorderPos)
                      {
                         _leftBorders[intCnt1] = _leftBorders[intCnt1] - (int)Math.Round(_holeBrdrCorr * (double)(intCnt1 - middleBorderPos));
                      }
                      else
                      {
                          _rightBorders[intCnt1] = _rightBorders[intCnt1] + (int)Math.Round(_holeBrdrCorr * (double)(middleBorderPos - intCnt1));
                      }
                      xDif = _leftBorders[intCnt1] + _rightBorders[intCnt1];
                    // Centre X is the midpoint of the two borders, rounded down by integer maths.
                    // Y starts at StartHoleCY until FindLBForInd refines it.
                    HoleCenterL2R[intCnt1].X = xDif * 5 / 10;
                    HoleCenterL2R[intCnt1].Y = StartHoleCY;
                }
            }
            catch(Exception)
            {
                result = 12;
            }

            if (result <= 0)
            {
                for (intCnt1 = 0; intCnt1 < bLeftBordPos + 1; intCnt1++)
                {
                    // limitBottom, the lower band edge, is the row around which FindLBForInd looks
                    // for each hole's bright-to-dark edge.
                    result = FindLBForInd(HoleCenterL2R, intCnt1, limitBottom);
                    if (result == 12)
                    {
                        // A failed search logs a warning with the count of holes still to the
                        // right and reuses the previous hole's Y, or StartHoleCY for the first
                        // hole.
                        MsgTxt = this.TheStripId + "  " + _msg09a + (hCount - intCnt1) + _msg09c;

                        LogFile.WriteToLog(MsgTxt, true);
                        ErrorFile.WriteToError(MsgTxt, true);
                        CineToVidPro.WarningCount++;
                        if (intCnt1 > 0)
                        {
                            HoleCenterL2R[intCnt1].Y = HoleCenterL2R[intCnt1 - 1].Y;
                        }
                        else
                        {
                            HoleCenterL2R[intCnt1].Y = StartHoleCY;
                        }
                    }
                    // A hole found too far from its neighbour's Y is forced back in line.
                    if ((intCnt1 > 0) && (intCnt1 < bLeftBordPos))
                    {
                        searchHeight = Math.Abs( HoleCenterL2R[intCnt1].Y - HoleCenterL2R[intCnt1 - 1].Y);
                        if (searchHeight > searchDelta)
                        {
                            HoleCenterL2R[intCnt1].Y = HoleCenterL2R[intCnt1 - 1].Y;
                            CineToVidPro.WarningCount++;
                            MsgTxt = _msg04h + this.TheStripName + ": " + _msg04a + (bLeftBordPos - intCnt1) + _msg04d + searchDelta + _msg04e + searchHeight + _msg04g;
                            LogFile.WriteToLog(MsgTxt, true);
                        }
                    }
                }
            }
            // transfer the data into an array right 2 left
            nrEntries = lastValHole + 1;
            // The first frame and the strip advance define the index range that SmoothCoordinates
            // corrects.
            int firstFrame = System.Convert.ToInt32(ProjectParameters.GetNrFirstFrame());
            int index = ProjectParameters.GetStripAdvanceInt();
            MovieStrip.MaxNumberHoles = nrEntries;
            // Publishing the count lets SetCorrValues reject a first frame plus advance that
            // reaches past the holes found.
            ProjectParameters.SetMaxNumberOfHoles(MovieStrip.MaxNumberHoles);
            HoleCenterR2L = new Point[nrEntries];
            for (intCnt1 = 0; intCnt1 < nrEntries; intCnt1++)
            {
                intNr = nrEntries - intCnt1 - 1;
                HoleCenterR2L[intNr] = HoleCenterL2R[intCnt1];
            }
            HoleCenterL2R = null;
            // SmoothCoordinates reads the entry before its range, so a first frame of 1 makes it
            // stop at once and leave the centres unsmoothed.
            SmoothCoordinates(firstFrame - 1, firstFrame - 1 + index);
            UnlockStrip();

            return result;
        }

        /// <summary>
        /// Refines the Y of hole theInd. It scans rows within a third of the hole extent around
        /// endY, over columns within 30% of the hole size on each side of the centre X, and puts
        /// the centre half a hole extent above the first bright-to-dark row found. Returns 12 and
        /// leaves Y unchanged when no edge appears. Example: 35mm at 2400 dpi scans rows endY ± 57
        /// and columns X ± 36, and the centre becomes edge − 86.
        /// </summary>
        private int FindLBForInd(Point[] HoleCenterL2R, int theInd, int endY)
        {
            int result = 0;
            int startSearchY, endSearchY, startSearchX, endSearchX;
            int theLB = -1;
            int diffLength = 0;
            int correction = (HoleExtensionY * 50) / 100;
            int dist = (HoleExtensionX * 30) / 100;

            startSearchY = endY - (HoleExtensionY / 3);
            endSearchY = endY + (HoleExtensionY / 3);
            startSearchX = HoleCenterL2R[theInd].X - dist;
            endSearchX = HoleCenterL2R[theInd].X + dist;
            diffLength=Math.Abs(endSearchX-startSearchX);
            theLB = evaluateLB(startSearchY, endSearchY, startSearchX, endSearchX, diffLength);
            if (theLB < 0)
            {
                result = 12;
            }
            else
            {
                HoleCenterL2R[theInd].Y = theLB - correction;
                result = 0;
            }
            return result;
        }

        /// <summary>
        /// Marks each window row '1' when more than 80% of its samples are dark, else '0'. Returns
        /// the index of the first "0011" for positive film or "1100" for negative film, or -1 when
        /// there is none. The index is a strip row two rows before the change. Rows above the
        /// window are prefilled so that they cannot start the searched pattern.
        /// </summary>
        private int evaluateLB(int searchStartY, int searchEndY, int searchStartX, int searchEndX, int compareLength)
        {
            int theLB = -1;
            int totalDelta = 0;
            // The threshold is 80% of the window width, for example 57 of 72 columns.
            int totalThreshold = ((searchEndX - searchStartX) * 80) / 100;
            int delta = 0;
            char[] holeMarks = new char[searchEndY];
            string holeMarkText;
            int pixVal = 0, a, b, c, valSetter;
            bool inverted = ProjectParameters.GetNegativeFilmBool();
            int kValSetter;
            valSetter = ProjectParameters.GetColorSetInt();
  
            // A colour set above 250 is capped at a limit of 243; below that the limit is 95% of
            // the setting, as in FindHoleBorders.
            if (valSetter > 250)
            {
                kValSetter = 243;
            }
            else
            {
                kValSetter = (valSetter * 95) / 100;
            }
            if (!inverted)
            {
                for (int i = 0; i < searchEndY; i++)
                {
                    holeMarks[i] = '1';
                }
            }
            else
            {
                for (int i = 0; i < searchEndY; i++)
                {
                    holeMarks[i] = '0';
                }
            }
            for (int i = searchStartY; i < searchEndY; i++)
            {
                totalDelta = 0;
                for (int j = searchStartX; j < searchEndX; j++)
                {
                    // Unlike the column scan, each sample here averages a vertical run: pixel j in
                    // rows i, i+1 and i+2.
                    a = i * _strideS + j * 3;
                    b = (i + 1) * _strideS + j * 3;
                    c = (i + 2) * _strideS + j * 3;
                    try
                    {
                        pixVal = ((int)RgbValS[a] + (int)RgbValS[a + 1] + (int)RgbValS[a + 2] +
                                     +(int)RgbValS[b] + (int)RgbValS[b + 1] + (int)RgbValS[b + 2] +
                                     (int)RgbValS[c] + (int)RgbValS[c + 1] + (int)RgbValS[c + 2]) / 9;
                        if (pixVal > 255) pixVal = 255;
                        if (pixVal < 0) pixVal = 0;
                    }
                    catch (Exception)
                    {
                        pixVal = 0;
                    }
                    if ( pixVal > kValSetter)
                    {
                        delta = 0;
                    }
                    else
                    {
                        delta = 1;
                    }
                    totalDelta = totalDelta + delta;
                }
                if (!inverted)
                {
                    if (totalDelta > totalThreshold)
                    {
                        holeMarks[i] = '1';
                    }
                    else
                    {
                        holeMarks[i] = '0';
                    }
                }
                else
                {
                    if (totalDelta < totalThreshold)
                    {
                        holeMarks[i] = '0';
                    }
                    else
                    {
                        holeMarks[i] = '1';
                    }
                }
            }
            // Joining the marks into a string turns the edge search into a plain IndexOf.
            holeMarkText = new string(holeMarks);
            if (!inverted )
            {
                theLB = holeMarkText.IndexOf("0011", 0);
            }
            else
            {
                theLB = holeMarkText.IndexOf("1100", 0);
            }
            return theLB;
        }

        /// <summary>
        /// Replaces border positions whose spacing disagrees with the typical advance. It takes the
        /// gaps between neighbouring borders up to the shorter filled run of each array, drops the
        /// smallest and largest gap, and averages the rest into _actualAdvance. Fewer than four
        /// holes make this average fail; the exception is only logged and the borders stay as they
        /// were.
        /// </summary>
        private void correctBorders( int maxNrHoles)
        {
            int idxMin = 0, idxr = 0, idxl = 0;
            int averageDist, avrgDistSum = 0;
            int averageDistRight, avrgDistSumRight = 0;
            int maxAdvanceLeft = 0, minAdvanceLeft = 0;
            int maxAdvanceRight = 0, minAdvanceRight = 0;
            int count = 0;
            try
            {
                int maxNrOfHoles = maxNrHoles;
                // The loop variable is pushed past the limit to stop at the first -1, so idxr ends
                // as the last filled left index; the next loop does the same for the right
                // borders.
                for (int i = 0; i < maxNrOfHoles; i++)
                {
                    if (_leftBorders[i] == -1)
                    {
                        idxr = i - 1;
                        i = maxNrOfHoles + 5;
                    }
                    else
                    {
                        idxr = i;
                    }
                }
                for (int i = 0; i < maxNrOfHoles; i++)
                {
                    if (_rightBorders[i] == -1)
                    {
                        idxl = i - 1;
                        i = maxNrOfHoles + 5;
                    }
                    else
                    {
                        idxl = i;
                    }
                }
                // idxMin is one more than the smaller last index, which is the number of leading
                // holes with both borders set.
                if (idxl == idxr)
                {
                    idxMin = idxl + 1;
                }
                if (idxl > idxr)
                {
                    idxMin = idxr + 1;
                }
                if (idxr > idxl)
                {
                    idxMin = idxl + 1;
                }
                Console.WriteLine("1652 iMin=" + idxMin + ", ir =" + idxl + ", il=" + idxr);
                int[] lDist = new int[idxMin];
                int[] rDist = new int[idxMin];
                for (int i = 0; i < idxMin; i++)
                {
                    lDist[i] = -1;
                    rDist[i] = -1;
                }
                avrgDistSum = 0;
                avrgDistSumRight = 0;
                count = 0;
                for (int i = 0; i < idxMin - 1; i++)
                {
                    lDist[i] = _leftBorders[i + 1] - _leftBorders[i];
                    avrgDistSum = avrgDistSum + lDist[i];
                    rDist[i] = _rightBorders[i + 1] - _rightBorders[i];
                    avrgDistSumRight = avrgDistSumRight + rDist[i];
                    count++;
                }
                // Min and max start from the third gap, so at least three gaps must exist.
                minAdvanceRight = rDist[2];
                maxAdvanceLeft = lDist[2];
                maxAdvanceRight = rDist[2];
                minAdvanceLeft = lDist[2];
                for (int i = 0; i < idxMin - 1; i++)
                {
                    if (lDist[i] <= minAdvanceLeft)
                    {
                        minAdvanceLeft = lDist[i];
                    }
                    if (rDist[i] <= minAdvanceRight)
                    {
                        minAdvanceRight = rDist[i];
                    }
                    if (lDist[i] >= maxAdvanceLeft)
                    {
                        maxAdvanceLeft = lDist[i];
                    }
                    if (rDist[i] >= maxAdvanceRight)
                    {
                        maxAdvanceRight = rDist[i];
                    }
                }
                // Trimmed mean example: gaps 720, 721, 719, 730 and 720 sum to 3610; dropping 719
                // and 730 leaves 2161 over 3 gaps, which is 720 px.
                avrgDistSum = avrgDistSum - minAdvanceLeft - maxAdvanceLeft;
                avrgDistSumRight = avrgDistSumRight - minAdvanceRight - maxAdvanceRight;
                averageDist = avrgDistSum / (count - 2);
                averageDistRight = avrgDistSumRight / (count - 2);
                MovieStrip._actualAdvance = (averageDist + averageDistRight) / 2;
                for (int i = 0; i < idxMin - 2; i++)
                {

                    // A left and right gap differing by more than 2 px flags a bad border, and
                    // each side is reset only when its own gap is more than 2 px off the average.
                    // Resets build on the already corrected previous border.
                    if (Math.Abs(lDist[i] - rDist[i]) > 2)
                    {
                        if (Math.Abs(lDist[i] - MovieStrip._actualAdvance) > 2)
                        {
                            _leftBorders[i + 1] = _leftBorders[i] + MovieStrip._actualAdvance;
                        }
                        if (Math.Abs(rDist[i] - MovieStrip._actualAdvance) > 2)
                        {
                            _rightBorders[i + 1] = _rightBorders[i] + MovieStrip._actualAdvance;
                        }
                    }
                }
            }
            catch (Exception e) 
            {
                Console.WriteLine("1683 Exception: " + e); 
            }
        }

        /// <summary>
        /// Cleans up the hole centres of HoleCenterR2L from firstIndex to lastIndex in place.
        /// Single Y and X outliers, whose steps on both sides exceed diffSpread, get their
        /// neighbours' mean. Spacings that differ from the average by more than diffSpread are
        /// logged, and a three-point moving average ends the work. Entries from firstIndex − 1 to
        /// lastIndex are read, and any exception stops the work where it happens and returns false.
        /// </summary>
        private bool SmoothCoordinates(int firstIndex, int lastIndex)
        {
            bool goodResult = true;
            float diffY = 0;
            int countDist = 0;
            int distSum = 0;
            int partInd = 0;
            // Tolerance in pixels: resolution × 3 / 1000 in integer maths, which is 7 px at 2400
            // dpi.
            int diffSpread = (int)Math.Round((double)(ProjectParameters.GetResolutionInt() * 3 / 1000));
            int distAverage = 0;
            int[] signedDistX=new int[lastIndex+1];
            int[] signedDistY = new int[lastIndex + 1];

            signedDistX[0] = 0;
            signedDistY[0] = 0;
            diffY = 0;
            try
            {
                // Because index 0 is the rightmost hole, previous-minus-current X steps are
                // positive and about one advance. The signed X steps are summed for the average
                // before they are stored as absolute values.
                for (partInd = firstIndex; partInd < lastIndex + 1; partInd++)
                {
                    signedDistY[partInd] = HoleCenterR2L[partInd - 1].Y - HoleCenterR2L[partInd].Y;
                    diffY = diffY + signedDistY[partInd];
                    signedDistY[partInd] = Math.Abs(signedDistY[partInd]);
                    signedDistX[partInd] = HoleCenterR2L[partInd - 1].X - HoleCenterR2L[partInd].X;
                    distSum = distSum + signedDistX[partInd];
                    signedDistX[partInd] = Math.Abs(signedDistX[partInd]);
                    countDist++;
                }
                // Mean X step, truncated toward zero: steps of 720, 722 and 719 give 720.
                distAverage = (int)Math.Truncate((double)distSum / (double)countDist);

                for (partInd = firstIndex; partInd < lastIndex; partInd++)
                {
                    // At index 1, a large step in followed by a small step out marks entry 0 as
                    // the odd one, so entry 0 gets the mean Y of entries 1 and 2.
                    if (partInd == 1)
                    {
                        if ((signedDistY[partInd] > diffSpread) && (signedDistY[partInd + 1] < diffSpread))
                        {
                            HoleCenterR2L[partInd - 1].Y = (HoleCenterR2L[partInd].Y + HoleCenterR2L[partInd + 1].Y) / 2;
                        }
                        else
                        {
                            if ((signedDistY[partInd] > diffSpread) && (signedDistY[partInd + 1] > diffSpread))
                            {
                                HoleCenterR2L[partInd].Y = (HoleCenterR2L[partInd - 1].Y + HoleCenterR2L[partInd + 1].Y) / 2;
                            }
                        }
                    }
                    else
                    {
                        if ((signedDistY[partInd] > diffSpread) && (signedDistY[partInd + 1] > diffSpread))
                        {
                            HoleCenterR2L[partInd].Y = (HoleCenterR2L[partInd - 1].Y + HoleCenterR2L[partInd + 1].Y) / 2;
                        }
                    }
                }

                for (partInd = firstIndex; partInd < lastIndex + 1; partInd++)
                {
                    // This check only logs and counts a warning; the position changes come from
                    // the checks after it.
                    if ((Math.Abs(signedDistX[partInd]) > Math.Abs(distAverage + diffSpread)) || (Math.Abs(signedDistX[partInd]) < Math.Abs(distAverage - diffSpread)))
                    {
                        MsgTxt = _msg04h + this.TheStripName + ": " + signedDistX[partInd] + _msg05a + _msg05b + partInd + _msg05c + (partInd + 1) + _msg05d + distAverage + _msg05e;
                        LogFile.WriteToLog(MsgTxt, true);
                        CineToVidPro.WarningCount++;
                    }
                    if (partInd == 1)
                    {
                        if ((signedDistX[partInd] > diffSpread) && (signedDistX[partInd + 1] < diffSpread))
                        {
                            HoleCenterR2L[partInd - 1].X = HoleCenterR2L[partInd].X - distAverage;
                        }
                        else
                        {
                            if ((signedDistY[partInd] > diffSpread) && (signedDistY[partInd + 1] > diffSpread))
                            {
                                HoleCenterR2L[partInd].X = (HoleCenterR2L[partInd - 1].X + HoleCenterR2L[partInd + 1].X) / 2;
                            }
                        }
                    }
                    else
                    {
                        // At lastIndex − 1, a small step in followed by a large step out sets the
                        // last entry's X to this entry's X plus distAverage.
                        if (partInd == (lastIndex - 1))
                        {
                            if (signedDistX[partInd] < diffSpread && signedDistX[partInd + 1] > diffSpread)
                            {
                                HoleCenterR2L[partInd + 1].X = HoleCenterR2L[partInd].X + distAverage;
                            }
                            else
                            {
                                if ((signedDistY[partInd] > diffSpread) && (signedDistY[partInd + 1] > diffSpread))
                                {
                                    HoleCenterR2L[partInd].X = (HoleCenterR2L[partInd - 1].X + HoleCenterR2L[partInd + 1].X) / 2;
                                }
                            }
                        }
                        else
                        {
                            // Elsewhere an entry's X is replaced by its neighbours' mean when both
                            // Y steps around it exceed diffSpread.
                            if ((signedDistY[partInd] > diffSpread) && (signedDistY[partInd + 1] > diffSpread))
                            {
                                HoleCenterR2L[partInd].X = (HoleCenterR2L[partInd - 1].X + HoleCenterR2L[partInd + 1].X) / 2;
                            }
                        }
                    }
                }
                // The final three-point moving average over X and Y runs in place, so each entry
                // already uses the smoothed value of the entry before it.
                for (partInd = firstIndex; partInd < lastIndex; partInd++)
                {
                    int x = (HoleCenterR2L[partInd - 1].X + HoleCenterR2L[partInd].X + HoleCenterR2L[partInd + 1].X) / 3;
                    HoleCenterR2L[partInd].X = x;
                    int y = (HoleCenterR2L[partInd - 1].Y + HoleCenterR2L[partInd].Y + HoleCenterR2L[partInd + 1].Y) / 3;
                    HoleCenterR2L[partInd].Y = y;
                }
            }
            catch (Exception)
            {
                goodResult = false;
            }
            return goodResult;
        }

        /// <summary>
        /// Returns the top-left strip pixel of frame frameIndex, plus the project gate offsets. X
        /// runs along the strip: types 1 to 8 centre the frame between holes frameIndex and
        /// frameIndex + 1, and types 9 to 15 place it from one hole. Y comes per type from the hole
        /// centre and part of the hole extent, or from the strip top for type 6. Past the used
        /// range, with a missing next hole or on an exception, the previous point is returned;
        /// unknown types give (0, 0).
        /// </summary>
        public Point getStartPoint(int filmType, int frameIndex, int h, int w)
        {
            int pX = 0;
            int pY = 0;
            int smArrSize = ProjectParameters.GetNrFirstFrameInt() - 1 + ProjectParameters.GetStripAdvanceInt();
            if (frameIndex > smArrSize)
            {
                return new Point(this.prevStartX, this.prevStartY);
            }
            try
            {
                int locIndex = frameIndex + 1;
                if ((locIndex) > (HoleCenterR2L.Length - 1))
                {
                    pX = this.prevStartX;
                    pY = this.prevStartY;
                }
                else
                {
                    switch (filmType)
                    {
                        case 1:
                            // Example: centres at X 1800 and 1080 with h 680 give 1440 − 340 =
                            // 1100 before the gate offset.
                            pX = (HoleCenterR2L[frameIndex].X + HoleCenterR2L[locIndex].X) / 2
                                - (h /2 )+ ProjectParameters.GetGateUpDownInt();
                             pY = (HoleCenterR2L[frameIndex].Y + HoleCenterR2L[locIndex].Y) / 2
                                +(HoleExtensionY / 2)  + ProjectParameters.GetGateLeftRightInt();
                            break;
                        case 2:
                            pX = (HoleCenterR2L[frameIndex].X + HoleCenterR2L[locIndex].X) / 2
                                - (h / 2) + ProjectParameters.GetGateUpDownInt();
                            pY = (HoleCenterR2L[frameIndex].Y + HoleCenterR2L[locIndex].Y) / 2
                                + (HoleExtensionY / 2) + ProjectParameters.GetGateLeftRightInt();
                            break;
                        case 3:
                            pX = (HoleCenterR2L[frameIndex].X + HoleCenterR2L[locIndex].X) / 2
                                - (h / 2) + ProjectParameters.GetGateUpDownInt();
                            pY = (HoleCenterR2L[frameIndex].Y + HoleCenterR2L[locIndex].Y) / 2
                                + ProjectParameters.GetGateLeftRightInt();
                            break;
                        case 4:
                            pX = (HoleCenterR2L[frameIndex].X + HoleCenterR2L[locIndex].X) / 2
                                - (h / 2) + ProjectParameters.GetGateUpDownInt();
                            pY = (HoleCenterR2L[frameIndex].Y + HoleCenterR2L[locIndex].Y) / 2
                                + ProjectParameters.GetGateLeftRightInt();
                            break;
                        case 5:
                            pX = (HoleCenterR2L[frameIndex].X + HoleCenterR2L[locIndex].X) / 2
                                - (h / 2) + ProjectParameters.GetGateUpDownInt();
                            pY = (HoleCenterR2L[frameIndex].Y + HoleCenterR2L[locIndex].Y) / 2
                                - ((HoleExtensionY * 7)/10 ) + ProjectParameters.GetGateLeftRightInt();
                            break;
                        case 6:
                            pX = (HoleCenterR2L[frameIndex].X + HoleCenterR2L[locIndex].X) / 2
                                - (h / 2) + ProjectParameters.GetGateUpDownInt();
                            pY = 1 + ProjectParameters.GetGateLeftRightInt();
                            break;
                        case 7:
                        case 8:
                            pX = (HoleCenterR2L[frameIndex].X + HoleCenterR2L[locIndex].X) / 2
                                - (h / 2) + ProjectParameters.GetGateUpDownInt();
                            pY = (HoleCenterR2L[frameIndex].Y + HoleCenterR2L[locIndex].Y) / 2
                                + (HoleExtensionY * 50 / 100) + ProjectParameters.GetGateLeftRightInt();
                            break;
                        case 9:
                            pX = HoleCenterR2L[frameIndex].X 
                                - (h / 2) + ProjectParameters.GetGateUpDownInt();
                            pY = HoleCenterR2L[frameIndex].Y +
                                (HoleExtensionY / 2) + ProjectParameters.GetGateLeftRightInt();
                            break;
                        case 10:
                            pX = HoleCenterR2L[frameIndex].X
                                - (h / 2) + ProjectParameters.GetGateUpDownInt();
                            pY = HoleCenterR2L[frameIndex].Y
                                - (HoleExtensionY / 2) + ProjectParameters.GetGateLeftRightInt();
                            break;
                        case 11:
                            pX = HoleCenterR2L[frameIndex].X
                                - (h / 2) + ProjectParameters.GetGateUpDownInt();
                            pY = HoleCenterR2L[frameIndex].Y +
                                (HoleExtensionY / 2) + ProjectParameters.GetGateLeftRightInt();
                            break;
                        case 12:
                            pX = HoleCenterR2L[frameIndex].X
                                - (h / 2) + ProjectParameters.GetGateUpDownInt();
                            pY = HoleCenterR2L[frameIndex].Y
                                - (HoleExtensionY / 2) + ProjectParameters.GetGateLeftRightInt();
                            break;
                        case 13:
                        case 14:
                        case 15:
                            pX = HoleCenterR2L[frameIndex].X + (HoleExtensionX / 2)
                                 + ProjectParameters.GetGateUpDownInt();
                            pY = HoleCenterR2L[frameIndex].Y - (w / 2)  +
                                ProjectParameters.GetGateLeftRightInt();
                            break;
                        default:
                            pX = 0;
                            pY = 0;
                       break;
                    }
                }

            }
            catch(Exception)
            {
                pX = this.prevStartX;
                pY = this.prevStartY;
            }
            Point startPoint = new Point(pX, pY);
            this.prevStartX = pX;
            this.prevStartY = pY;
            return startPoint;
        }

        /// <summary>
        /// Cuts frame frameNumber (1-based) out of the strip, or returns null. It takes the start
        /// point and lets the stabiliser adjust it, then copies the region with border bend
        /// correction and optionally sharpens it. The copy is turned by 270°, drawn with the
        /// rotation and scale tables applied, and trimmed of its extension margin. The caller owns
        /// the result.
        /// </summary>
        public Bitmap ExtractFrame(int frameNumber, Size aFrameSize, int extW, int extH, bool stabilize)
        {
            int tWidth = 0;
            Bitmap TheFrame = null;
            Bitmap FrameSmaller = null;
            Bitmap lastOne = null;
            bool stabili = stabilize;
            bool arrayIndexisTooHigh;
            Point startPoint,cut;
            Point[] corr;
            int filmFormat = ProjectParameters.GetFilmTypeInt();
            int imgNr = frameNumber - 1;
            float frame_w, frame_h;
            int picHeight;
            int brd_l, brd_r;
            float rotCor;
            int lastFrameIdx = ProjectParameters.GetNrFirstFrameInt() + ProjectParameters.GetStripAdvanceInt() - 1;
            int firstFrameSet = ProjectParameters.GetNrFirstFrameInt() - 1;
            int frameWidth = aFrameSize.Width;
            int frameHeight = aFrameSize.Height;
            int frameWidthPixel = ProjectParameters.GetFrameWidthInt();
            int frameHeightPixel = ProjectParameters.GetFrameHeightInt();
            Graphics gr;
            Rectangle rDest;
            int sX=0, sY=0, xDiff=0;
            // The log line reads HoleCenterR2L[imgNr], so it is written only for a frame with a
            // detected hole; the range check below decides on the frame.
            if (CineToVidPro.LoggingActive && imgNr >= 0 && imgNr < this.HoleCenterR2L.Length)
            {
                LogFile.WriteToLog(this.TheStripId + " " + _msg07a + frameNumber + _msg07b + this.HoleCenterR2L[imgNr].X + _msg07c + this.HoleCenterR2L[imgNr].Y, true);
            }
            try
            {
                // Example: first frame 2 and advance 5 accept frame numbers 2 to 7 (imgNr 1 to 6).
                if (imgNr < firstFrameSet || imgNr > lastFrameIdx)
                {
                    arrayIndexisTooHigh = true;
                    TheFrame = null;
                }
                else
                {
                    // Reading _jumpLR also confirms that imgNr lies inside the 60-slot tables; an
                    // exception skips the frame.
                    tWidth = (int)_jumpLR[imgNr];
                    arrayIndexisTooHigh = false;
                }
            }
            catch
            {
                arrayIndexisTooHigh = true;
                TheFrame = null;
            }
            if (!arrayIndexisTooHigh)
            {
                // Per-frame correction values are taken from the shared tables.
                brd_l = (int)Math.Round(_borderCorL[imgNr]);
                brd_r = (int)Math.Round(_borderCorR[imgNr]);
                rotCor = _rotCor[imgNr];
                frame_w = _sizeWidth[imgNr];
                frame_h = _sizeHeight[imgNr];
                startPoint = getStartPoint(filmFormat, imgNr, frameHeight, frameWidth);
                // The strip is horizontal, so the point's Y is the frame's offset across the
                // strip. sX and sY are replaced by the stabiliser's point before they are used.
                xDiff = startPoint.Y;
                sY = startPoint.X;
                sX = startPoint.Y;
                try
                {
                    picHeight = StripBitmap.Height;
                }
                catch (ArgumentException)
                {
                    picHeight = 0;
                }
                // frameWidth is the frame's extent across the strip here. If the start row plus
                // that extent exceeds the strip height, the frame is dropped and the overflow in
                // pixels is logged.
                if (frameWidth + xDiff > picHeight)
                {
                    int endSearchXPos = frameWidth + xDiff - StripBitmap.Height;
                    if (CineToVidPro.LoggingActive)
                    {
                        LogFile.WriteToLog(_msg08a + endSearchXPos + _msg08b, true);
                    }
                    TheFrame = null;
                }
                else
                {
                    try
                    {
                        if (lastOne != null)
                        {
                            lastOne.Dispose();
                            lastOne = null;
                        }
                        // This bitmap only holds a place; it is disposed and replaced once the cut
                        // exists.
                        TheFrame = new Bitmap(frameWidth - extW, frameHeight - extH);
                        // Stabilisation is switched off when extraction starts at frame 1 or
                        // below.
                        if (ProjectParameters.GetNrFirstFrameInt() < 2)
                        {
                            stabili = false;
                        }

                        corr = theStabilFramePos.GetStabilFramePosition(RgbValS, _strideS, imgNr, frameHeight,
                            frameWidth, extW, extH, _jumpLR, _jumpUD, this, stabili);
                        cut = corr[0];
                        // The final cut origin is the stabiliser's base point plus its correction
                        // offset.
                        sX = cut.X + corr[1].X; sY = cut.Y + corr[1].Y;
                        // Width and height are passed swapped. The cut is frameHeight wide along
                        // the strip and frameWidth high across it, and the 270° turn below makes
                        // it frameWidth × frameHeight.
                        lastOne = GetPinCushCorFrame(imgNr, brd_l, brd_r, frameHeight, frameWidth, sX, sY, extH);
                        if (lastOne == null)
                        {
                            TheFrame.Dispose();
                            TheFrame = null;
                            if (CineToVidPro.LoggingActive)
                            {
                                LogFile.WriteToLog(this.TheStripId + " " + _msg09a
                                + frameNumber 
                                + _msg09b, true);
                            }
                        }
                        else
                        {
                            // Sharpening returns a new bitmap, so the unsharpened one is disposed
                            // here.
                            if (ProjectParameters.GetSharpenImgBool() && ProjectParameters.GetSharpMatrixString().Length > 0)
                            {
                                Bitmap unsharpened = lastOne;
                                lastOne = SharpenImage(lastOne);
                                unsharpened.Dispose();
                            }
                            lastOne.RotateFlip(RotateFlipType.Rotate270FlipNone);

                            if (TheFrame != null)
                            {
                                TheFrame.Dispose();
                                TheFrame = null;
                            }
                            TheFrame = new Bitmap(lastOne.Width, lastOne.Height);
                            gr = Graphics.FromImage(TheFrame);
                            gr.PageUnit = GraphicsUnit.Pixel;
                            gr.InterpolationMode = InterpolationMode.High;
                            gr.Clear(Color.Beige);
                            // Both transforms are appended, so the frame is rotated by rotCor
                            // degrees first and then scaled.
                            gr.RotateTransform(rotCor, MatrixOrder.Append);
                            // Size corrections become scale factors: width 1000, no extension and
                            // a correction of 10 px give (1000 + 10) / 1000 = 1.01.
                            frame_w = ((lastOne.Width + extW + frame_w) / (lastOne.Width + extW));
                            frame_h = ((lastOne.Height + extH + frame_h) / (lastOne.Height + extH));
                            gr.ScaleTransform(frame_w, frame_h, MatrixOrder.Append);
                            if(extH>0)
                            {
                                frame_w = lastOne.Width / frameWidthPixel;
                                frame_h = lastOne.Height / frameHeightPixel;
                                gr.ScaleTransform(frame_w, frame_h, MatrixOrder.Append);
                                // With an extension margin the image is drawn larger than the
                                // target and moved up and left by half the margins, so the margin
                                // falls outside. Without a margin it is drawn inset.
                                rDest = new Rectangle(-extH/2, -extW/2, lastOne.Width + extW, lastOne.Height + extH);
                            }
                            else
                            {
                                rDest = new Rectangle(extH / 2, extW / 2, lastOne.Width - extW, lastOne.Height - extH);
                            }
                            gr.DrawImage(lastOne, rDest, 0, 0,
                            lastOne.Width, lastOne.Height, GraphicsUnit.Pixel);
                            gr.Dispose();
                            lastOne.Dispose();
                            lastOne = null;
                            // The result is cut to the project frame size, or 105% of it with
                            // frame extension, starting half a margin in.
                            if (extH > 0)
                            {
                                if (ProjectParameters.GetFrameExtBool())
                                {
                                    FrameSmaller = new Bitmap(ProjectParameters.GetFrameWidthInt() * 105 / 100, ProjectParameters.GetFrameHeightInt() *105/100);
                                    rDest = new Rectangle(0, 0, ProjectParameters.GetFrameWidthInt() * 105 / 100, ProjectParameters.GetFrameHeightInt() * 105 / 100);
                                }
                                else
                                {
                                    FrameSmaller = new Bitmap(ProjectParameters.GetFrameWidthInt(), ProjectParameters.GetFrameHeightInt());
                                    rDest = new Rectangle(0, 0, ProjectParameters.GetFrameWidthInt(), ProjectParameters.GetFrameHeightInt());
                                }
                                Graphics grFrame = Graphics.FromImage(FrameSmaller);
                                grFrame.PageUnit = GraphicsUnit.Pixel;
                                grFrame.InterpolationMode = InterpolationMode.High;
                                grFrame.Clear(Color.Beige);
                                grFrame.DrawImage(TheFrame, rDest, extW/2, extH/2, ProjectParameters.GetFrameWidthInt(),
                                ProjectParameters.GetFrameHeightInt(), GraphicsUnit.Pixel);
                                grFrame.Dispose();
                                TheFrame.Dispose();
                                TheFrame = null;
                            }
                            else
                            {
                                // Without a margin the drawn frame is copied unchanged.
                                FrameSmaller = new Bitmap(TheFrame);
                                TheFrame.Dispose();
                                TheFrame = null;
                            }
                        }
                    }
                    catch (System.ArgumentException)
                    {
                        if (CineToVidPro.LoggingActive)
                        {
                            LogFile.WriteToLog(this.TheStripId + " " + _msg10a
                           + frameNumber + _msg10b, true);
                        }
                        if (TheFrame != null)
                        {
                            TheFrame.Dispose();
                            TheFrame = null;
                        }
                    }
                    catch (System.OutOfMemoryException)
                    {
                        if (CineToVidPro.LoggingActive)
                        {
                            LogFile.WriteToLog(this.TheStripId + " " + _msg11a
                           + frameNumber + _msg11b, true);
                        }
                        if (TheFrame != null)
                        {
                            TheFrame.Dispose();
                            TheFrame = null;
                        }
                    }

                }
            }
            return FrameSmaller;
        }

        /// <summary>
        /// Copies a w × h region starting at (startX, startY) of RgbValS into a new 24bpp bitmap
        /// row by row, shifting each row along the strip to straighten bent frame borders. The
        /// first extH rows shift by the full left bend, and rows up to sectionLeft shift by an
        /// amount that falls off with the square of the distance from that zone's edge. Middle rows
        /// are not shifted, and the mirrored zones at the end use the right bend. Returns null when
        /// a copy leaves the buffer.
        /// </summary>
        public Bitmap GetPinCushCorFrame(int imgIndex, int bendLeft,
            int bendRight, int w, int h, int startX, int startY, int extH)
        {
            IntPtr ptrD;
            Rectangle rectD;
            int strideD;
            int lineXInd = 0, strideXDiff, numBytes;
            BitmapData bmpDataD;
            byte[] rgbValD;
            Bitmap cutFrame = null;
            double bL = System.Convert.ToDouble(bendLeft);
            double bR = System.Convert.ToDouble(bendRight);
            double thePosBorderL = 0, thePosBorderR = 0;
            int a, b;
            int lastValY = 0;
            int numVertBorderChanges = 0;
            double pxlHeight;
            double powCor = 1;
            int[] bordChanges=new int[h];
            int indexArr = 0;
            cutFrame = new Bitmap(w, h);
            rectD = new Rectangle(0, 0, w, h);
            bmpDataD = cutFrame.LockBits(rectD, ImageLockMode.ReadWrite, _pxf);
            strideD = bmpDataD.Stride;
            numBytes = strideD * h;
            ptrD = bmpDataD.Scan0;
            rgbValD = new byte[numBytes];
            
            // The bend zone height sectionLeft is BrdrBendWidth percent of h and is used at both
            // ends; h 1000 at 20% gives 200 rows.
            int sectionLeft = h * ProjectParameters.GetBrdrBendWidthFromInt() / 100;

            powCor = 1;
            for (int i = 0; i < (bendLeft+ bendRight) * 2; i++)
            {
                bordChanges[i] = 0;
            }
            indexArr = 0;
            try
            {
            double wQuLeft = (Math.Pow((double)sectionLeft, 2));
            double wQuRight = (Math.Pow((double)sectionLeft, 2));
            // pincushion correction left side
            for (int j = 0; j < h - 1; j++)
            {
                lineXInd = 0;
                numVertBorderChanges = 0;
                if (j <= extH)
                {
                    numVertBorderChanges = System.Convert.ToInt32(bL);
                }
                if ( j > extH && j < sectionLeft)
                {
                    // Example: bend 8, sectionLeft 200 and row 100 give 8 × 100² / 200² = 2, and a
                    // positive bend turns that into a shift of −2 pixels, which is −6 bytes.
                    powCor = (Math.Pow((double)(sectionLeft - j), 2));
                    pxlHeight = Math.Abs(bL * powCor / wQuRight);
                    if (bL > 0)
                    {
                        thePosBorderL = -pxlHeight;
                    }
                    else
                    {
                        thePosBorderL = pxlHeight;
                    }
                    numVertBorderChanges = System.Convert.ToInt32(thePosBorderL);
                    bordChanges[j] = numVertBorderChanges;
                }
                if (j >= sectionLeft && j <= h - sectionLeft)
                {
                    numVertBorderChanges = 0;
                }
                // pincushion correction right side
                if (j > h - sectionLeft && j < h - extH)
                {
                    powCor = (Math.Pow((double)j - (h - sectionLeft), 2));
                    pxlHeight = Math.Abs(bR * powCor / wQuLeft);
                    if (bR > 0)
                    {
                        thePosBorderR = -pxlHeight;
                    }
                    else
                    {
                        thePosBorderR = pxlHeight;
                    }
                    numVertBorderChanges = System.Convert.ToInt32(thePosBorderR);
                    bordChanges[j] = numVertBorderChanges;
                }
                if (j >= h - extH)
                {
                    numVertBorderChanges = System.Convert.ToInt32(bR);
                }
                if (lastValY != numVertBorderChanges)
                {
                    lastValY = numVertBorderChanges;
                    bordChanges[indexArr] = j;
                    indexArr = indexArr + 1;
                }
                lineXInd = numVertBorderChanges * 3;
                // copy from calculated position j on the strip
                if ((startY - 1 + j) <= 0)
                {
                    a = 0;
                }
                else
                {
                    a = (startY - 1 + j) * _strideS + startX * 3 + lineXInd;
                }
                b = j * strideD;
                strideXDiff = strideD;
                // Copies one full destination stride, padding included, from the strip row. A
                // source range past the end of RgbValS throws, and the catch returns null.
                Array.Copy(RgbValS, a, rgbValD, b, strideXDiff);
            }
            Marshal.Copy(rgbValD, 0, ptrD, numBytes);
            cutFrame.UnlockBits(bmpDataD);
            }
            catch (Exception) 
            {
                cutFrame = null;
            }
          return cutFrame;
        }

        /// <summary>
        /// Saves a frame under a global frame number computed from the strip name and disposes
        /// aFrame once it is saved. Character 4 of TheStripName names the subdirectory, and the
        /// rest must parse as the section number; the index is section × strip advance + aImgNr.
        /// Formats 7, 9, 10, 13 and 14 rescale that index to the output frame rate and write a
        /// frame twice where numbers would be skipped. Returns the saved path, "error", or "" when
        /// the name does not parse, leaving aFrame undisposed.
        /// </summary>
        public string StoreExtractedFrame(Bitmap aFrame, int aImgNr)
        {
            string resultId = "";
            int numParts = 0;
            int beginInt = 0;
            int endInt = 0;
            bool extImg = false;
            int filmFormat = ProjectParameters.GetFilmTypeInt();
            int chunkSize = ProjectParameters.GetStripAdvanceInt();
            string fileDir = ProjectParameters.GetFrameDir();
            string subDirName = "";
            int sectionId = 0;
            string subDirId;
            bool error = false;
            int framesPerSec = ProjectParameters.GetFramesSecInt();
            // Example: "scanA007" gives subdirectory "A" and section 7, so with an advance of 5,
            // frame 3 becomes 38.
            subDirName = this.TheStripName.Substring(4, 1);
            try
            {
                sectionId = Convert.ToInt32(this.TheStripName.Substring(5).Trim());
                error = false;
            }
            catch (Exception)
            {
                // The part that cannot be parsed is logged with _msg12, and nothing is saved.
                LogFile.WriteToLog(this.TheStripName.Substring(5).Trim() + _msg12, true);
                error = true;
            }
            if (!error)
            {
                subDirId = fileDir + ProjectParameters.BackSlash + subDirName;
                if (!Directory.Exists(subDirId))
                {
                    Directory.CreateDirectory(subDirId);
                }

                if (filmFormat < 7)
                {
                    // Formats below 7 keep the index unchanged as the file number; the branches
                    // below cover every other value exactly once.
                    numParts = sectionId * chunkSize + aImgNr;
                    resultId = SaveImgInFile(aFrame, numParts, subDirId, subDirName, false, null);
                    aFrame.Dispose();
                }
                if (filmFormat == 7)
                {
                    numParts = sectionId * chunkSize + aImgNr;
                    if (numParts >= 0)
                    {
                        // Format 7 scales by framesPerSec / 16.6666 with rounding. At 25 fps index
                        // 10 maps to 15 and index 11 to 17, and the gap of 2 makes frame 15 also
                        // be saved as 16.
                        beginInt = System.Convert.ToInt32(numParts * framesPerSec / 16.6666);
                        endInt = System.Convert.ToInt32((numParts + 1) * framesPerSec / 16.6666);
                        if ((endInt - beginInt) > 1)
                        {
                            endInt = endInt + 1;
                            extImg = true;
                        }
                        else
                        {
                            endInt = beginInt;
                            extImg = false;
                        }
                    }
                    else
                    {
                        beginInt = 0;
                        endInt = 0;
                        extImg = false;
                    }
                    resultId = SaveImgInFile(aFrame, beginInt, subDirId, subDirName, extImg, null);
                    aFrame.Dispose();
                }
                if (filmFormat == 9 || filmFormat == 10)
                {
                    numParts = sectionId * chunkSize + aImgNr;
                    if (numParts >= 0)
                    {
                        // Formats 9 and 10 use integer division by 18. At 25 fps index 10 gives 13
                        // and index 11 gives 15, so this frame is saved as 13 and 14.
                        beginInt = ((numParts * framesPerSec) / 18);
                        endInt = (((numParts + 1) * framesPerSec) / 18);
                        if ((endInt - beginInt) > 1)
                        {
                            endInt = beginInt + 1;
                            extImg = true;
                        }
                        else
                        {
                            endInt = beginInt;
                            extImg = false;
                        }
                    }
                    else
                    {
                        endInt = 0;
                        beginInt = 0;
                        extImg = false;
                    }
                    resultId = SaveImgInFile(aFrame, beginInt, subDirId, subDirName, extImg, null);
                    aFrame.Dispose();
                }
                if (filmFormat == 8 || filmFormat == 11
                   || filmFormat == 12
                   )
                {
                    numParts = sectionId * chunkSize + aImgNr;
                    resultId = SaveImgInFile(aFrame, numParts, subDirId, subDirName, false, null);
                    aFrame.Dispose();
                }
                if (filmFormat == 13)
                {
                    numParts = sectionId * chunkSize + aImgNr;
                    if (numParts >= 0)
                    {
                        // Format 13 divides by 16 in integer maths before the conversion, so at 25
                        // fps index 10 maps to 15 and index 11 to 17, and the frame is also saved
                        // as 16.
                        beginInt = System.Convert.ToInt32(numParts * framesPerSec / 16);
                        endInt = System.Convert.ToInt32((numParts + 1) * framesPerSec / 16);
                        if ((endInt - beginInt) > 1)
                        {
                            endInt = endInt + 1;
                            extImg = true;
                        }
                        else
                        {
                            endInt = beginInt;
                            extImg = false;
                        }
                    }
                    else
                    {
                        beginInt = 0;
                        endInt = 0;
                        extImg = false;
                    }
                    resultId = SaveImgInFile(aFrame, beginInt, subDirId, subDirName, extImg, null);
                    aFrame.Dispose();
                }
                if (filmFormat == 14)
                {
                    numParts = sectionId * chunkSize + aImgNr;
                    if (numParts >= 0)
                    {
                        // Format 14 uses the same division by 18 as formats 9 and 10.
                        beginInt = System.Convert.ToInt32(numParts * framesPerSec / 18);
                        endInt = System.Convert.ToInt32((numParts + 1) * framesPerSec / 18);
                        if ((endInt - beginInt) > 1)
                        {
                            endInt = endInt + 1;
                            extImg = true;
                        }
                        else
                        {
                            endInt = beginInt;
                            extImg = false;
                        }
                    }
                    else
                    {
                        beginInt = 0;
                        endInt = 0;
                        extImg = false;
                    }
                    resultId = SaveImgInFile(aFrame, beginInt, subDirId, subDirName, extImg, null);
                    aFrame.Dispose();
                }
                if (filmFormat > 14)
                {
                    numParts = sectionId * chunkSize + aImgNr;
                    resultId = SaveImgInFile(aFrame, numParts, subDirId, subDirName, false, null);
                    aFrame.Dispose();
                }
            }
            return resultId;
        }

        /// <summary>
        /// Writes aFrame at the project resolution. Without aFilePath the name is subdir\projectId
        /// + subDirName + the number with its extension, left-padded with zeros to 10 characters
        /// (15 becomes "000015.jpg"), and extImg adds a copy numbered one higher; the last path is
        /// returned. With aFilePath the format follows a ".JPG" in the path, PNG files go to the
        /// optimiser and "" is returned. Any exception returns "error".
        /// </summary>
        public static string SaveImgInFile(Bitmap aFrame, int theImgNrInt, string theSubDirId, string theSubDirName, bool extImg, string aFilePath)
        {
            string resultId = "";
            string theImgNrStr = "";
            string fileExtension = "";
            ImageCodecInfo theEncoder;
            EncoderParameters theEncoderParameters;
            FileStream outFile;
            float resoOut;
            if (ProjectParameters.GetFrameType() == "JPG")
            {
                fileExtension = ".jpg";
                theEncoder = GetEncoder(ImageFormat.Jpeg);
                theEncoderParameters = new EncoderParameters(1);
                // JPEG quality is the project compression rate, passed as a long.
                EncoderParameter theEncoderParameter = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, (long)System.Convert.ToDouble(ProjectParameters.GetImgCompRateInt()));
                theEncoderParameters.Param[0] = theEncoderParameter;
            }
            else
            {
                fileExtension = ".png";
                theEncoder = GetEncoder(ImageFormat.Png);
                theEncoderParameters = null;
            }
            resoOut = (float)ProjectParameters.GetResolutionInt();
            try
            {
                if (aFilePath == null)
                {
                    theImgNrStr = System.Convert.ToString(theImgNrInt).Trim() + fileExtension;
                    if (theImgNrStr.Length < 10)
                    {
                        theImgNrStr = theImgNrStr.PadLeft(10, '0');
                    }
                    resultId = theSubDirId + ProjectParameters.BackSlash + ProjectParameters.GetProjectId() + theSubDirName + theImgNrStr;
                    // FileMode.Create overwrites an existing frame with the same number.
                    outFile = new FileStream(resultId, FileMode.Create);
                    aFrame.SetResolution(resoOut, resoOut);
                    aFrame.Save(outFile, theEncoder, theEncoderParameters);
                    outFile.Flush();
                    outFile.Dispose();
                    if (extImg)
                    {
                        theImgNrStr = System.Convert.ToString(theImgNrInt + 1).Trim() + fileExtension;
                        if (theImgNrStr.Length < 10)
                        {
                            theImgNrStr = theImgNrStr.PadLeft(10, '0');
                        }
                        resultId = theSubDirId + ProjectParameters.BackSlash + ProjectParameters.GetProjectId() + theSubDirName + theImgNrStr;
                        outFile = new FileStream(resultId, FileMode.Create);
                        aFrame.Save(outFile, theEncoder, theEncoderParameters);
                        outFile.Flush();
                        outFile.Dispose();
                    }
                }
                else
                {
                    if (aFilePath.ToUpper().IndexOf(".JPG") > 0)
                    {
                        aFrame.SetResolution(resoOut, resoOut);
                        aFrame.Save(aFilePath, ImageFormat.Jpeg);
                    }
                    else
                    {
                        aFrame.SetResolution(resoOut, resoOut);
                        aFrame.Save(aFilePath, ImageFormat.Png);

                        // The optimiser runs on its own thread, so saving returns without waiting
                        // for it.
                        Thread optimizeThread = new Thread(new ParameterizedThreadStart(OptimizePNG));
                        optimizeThread.Start(aFilePath);
                    }
                }
            }
            catch (Exception)
            {
                resultId = "error";
            }
            return resultId;
        }

        /// <summary>
        /// Returns the GDI+ codec whose format id matches, searching the list from
        /// GetImageDecoders, or null when there is no match.
        /// </summary>
        public static ImageCodecInfo GetEncoder(ImageFormat format)
        {
            ImageCodecInfo[] codecs = ImageCodecInfo.GetImageDecoders();
            foreach (ImageCodecInfo codec in codecs)
            {
                if (codec.FormatID == format.Guid)
                {
                    return codec;
                }
            }
            return null;
        }

        /// <summary>
        /// Applies the shared unsharp mask through Kaliko and returns a new Bitmap decoded from a
        /// BMP copy in memory. The input is left for the caller to dispose. The memory stream stays
        /// open, because a Bitmap read from a stream needs that stream for its lifetime.
        /// </summary>
        public static Bitmap SharpenImage(Bitmap aFrame)
        {
            KalikoImage workImage = new KalikoImage(aFrame);
            workImage.ApplyFilter(getUnsharpMaskFilter());
            MemoryStream bmpStream = new MemoryStream();
            workImage.SaveBmp(bmpStream, true);

            bmpStream.Flush();
            bmpStream.Position = 0;
            return new Bitmap(bmpStream);
        }

        /// <summary>
        /// The filter is built from the radius, contrast and threshold of CineToVidPro.thisInstance
        /// on the first call. Later calls return that same instance without reading the settings
        /// again.
        /// </summary>
        public static UnsharpMaskFilter getUnsharpMaskFilter()
        {
            float theRadius = CineToVidPro.thisInstance._theRadius;
            float theContrast = CineToVidPro.thisInstance._theContrast;
            int theThreshold = CineToVidPro.thisInstance._theThreshold;
            if (usmFilter == null)
            {
                usmFilter = new UnsharpMaskFilter(theRadius, theContrast, theThreshold);
            }
            return usmFilter;
        }

        /// <summary>
        /// Runs the configured PNG optimiser on one file with the quoted path and the switches -o1,
        /// -i0 and -quiet, and waits for it to exit. Start or run failures are ignored, so the file
        /// stays as saved.
        /// </summary>
        private static void OptimizePNG(object FileName)
        {
            string file = new FileInfo((string)FileName).Name;

            Process Optimizer;
            using (Optimizer = new Process())
            {
                Optimizer.StartInfo.Arguments = string.Format("\"{0}\" -o{1} -i{2} {3}", (string)FileName, 1, "0", "-quiet");
                Optimizer.StartInfo.UseShellExecute = false;
                Optimizer.StartInfo.CreateNoWindow = true;
                Optimizer.StartInfo.FileName = ProjectParameters.GetPNGOptimizer();

                try
                {
                    Optimizer.Start();
                    Optimizer.WaitForExit();
                }
                catch (Exception)
                {

                }
                finally
                {
                    Optimizer.Dispose();
                }
            }
        }

    }
}
