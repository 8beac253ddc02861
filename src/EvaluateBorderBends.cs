/*
 * Estimates how far the picture content at the left and right film borders has moved vertically
 * between consecutive strips and stores the two shifts in ProjectParameters. SetCompareBordersLast
 * runs on the previous strip and cuts two 64-pixel-wide bands from the frame at first-frame number
 * plus strip advance. FindBorderShifts later cuts matching bands from the new strip's first frame,
 * copies all four into byte arrays, averages them into grey 4 x 4 boxes and slides the new bands
 * up and down to find the offset with the most matching boxes. All state, including the saved
 * start shifts and the band height, lives in static fields shared across calls.
 */
using System;

using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace CineToVidPro
{
    class EvaluateBorderBends
    {
        /// <summary>
        /// Set by SetCompareBordersFirst and written to the log above any out-of-range bend.
        /// </summary>
        private static string _theStripId = "";

        private static Bitmap _leftBrdrLast = null;
        private static Bitmap _bmLastL = null;
        private static BitmapData _bmpDataLL = null;
        private static IntPtr _ptrLL;
        private static byte[] _rgbValLL;

        private static Bitmap _rightBrdrLast = null;
        private static Bitmap _bmLastR = null;
        private static BitmapData _bmpDataLR;
        private static IntPtr _ptrLR;
        private static byte[] _rgbValLR;

        private static Bitmap _leftBrdrFirst = null;
        private static Bitmap _bmFirstL = null;
        private static BitmapData _bmpDataFL;
        private static IntPtr _ptrFL;
        private static byte[] _rgbValFL;

        private static Bitmap _rightBrdrFirst = null;
        private static Bitmap _bmFirstR = null;
        private static BitmapData _bmpDataFR;
        private static IntPtr _ptrFR;
        private static byte[] _rgbValFR;

        /// <summary>
        /// Byte length of one band row, taken from the last-left lock and reused for all four
        /// arrays, since they share size and pixel format.
        /// </summary>
        private static int _stride = 0;
        private static int _noBytes = 0;
        private static Rectangle _borderRect = new Rectangle(0, 0, 0, 0);

        /// <summary>
        /// Bend parameters as found before the first measurement; FindBorderShifts writes them back
        /// when a search fails.
        /// </summary>
        private static int _startShiftL = 0;
        private static int _startShiftR = 0;
        private static int _maxShift = 0;

        /// <summary>
        /// _actOffset is the number of vertical positions tried for the new bands, centred on
        /// _actHalfOffset; InitCompareVariables derives both from the resolution and may shrink
        /// them when the areas sit too close together.
        /// </summary>
        private static int _actOffset = 0;
        private static int _actHalfOffset = 0;
        private static int _maxOffset = 0;
        private static int _hightBorderBox;


        private static PixelFormat _pxf = PixelFormat.Format24bppRgb;

        /// <summary>
        /// Needs _borderBoxWidth and the image height; extracts frame first + advance and falls
        /// back to the frame number before it only when extraction returns null. Unlike
        /// SetCompareBordersFirst it has no exception handling, so a failure reaches the caller.
        /// </summary>
        public static void SetCompareBordersLast(MovieStrip aStrip, Size aImageSize)
        {   Bitmap lastImage = null;

            int frameNr = 0;
            frameNr = ProjectParameters.GetNrFirstFrameInt() + ProjectParameters.GetStripAdvanceInt();
            lastImage = aStrip.ExtractFrame(frameNr, aImageSize, 0, 0, ProjectParameters.GetStabilizeImgBool());
            if (lastImage == null)
            { lastImage = aStrip.ExtractFrame(frameNr-1, aImageSize, 0, 0, ProjectParameters.GetStabilizeImgBool()); }

            _hightBorderBox = aImageSize.Height;
            _borderRect = new Rectangle(0, 0, _borderBoxWidth, _hightBorderBox);

            _leftBrdrLast = null;
            _rightBrdrLast = null;

            _leftBrdrLast = new Bitmap(_borderBoxWidth, _hightBorderBox);
             _rightBrdrLast = new Bitmap(_borderBoxWidth, _hightBorderBox); 
           
            // Clearing to Beige fills any part of the band the source image does not cover.
            Graphics g2 = Graphics.FromImage(_rightBrdrLast);
            g2.PageUnit = GraphicsUnit.Pixel;
            g2.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.High;
            g2.Clear(Color.Beige);

            // The band called right starts 5 pixels from the image's left edge; the band called
            // left ends 5 pixels before the frame width, so a frame width of 1000 gives source x =
            // 1000 - 64 - 5 = 931.
            g2.DrawImage(lastImage, _borderRect, 5, 0, _borderBoxWidth, _hightBorderBox, GraphicsUnit.Pixel);
            g2.Dispose();

            Graphics g3 = Graphics.FromImage(_leftBrdrLast);
            g3.PageUnit = GraphicsUnit.Pixel;
            g3.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.High;
            g3.Clear(Color.Beige);

            g3.DrawImage(lastImage, _borderRect, ProjectParameters.GetFrameWidthInt() - _borderBoxWidth - 5, 0, _borderBoxWidth, _hightBorderBox, GraphicsUnit.Pixel);
            g3.Dispose();
        }


        /// <summary>
        /// Extracts frame number first of the new strip, the film frame stored as last frame of
        /// the previous strip, to be compared against it. Returns false if extraction or drawing
        /// throws, but the strip id is stored either way.
        /// </summary>
        public static bool SetCompareBordersFirst(MovieStrip aStrip, Size aImageSize, string aStripId)
        {   bool retc = true;

            Bitmap firstImage = null;
            int firstFrameNr = 0;

            // The parameters are read once and reset to 0 so the first strip is measured from
            // zero; a saved value of 0 counts as not yet saved, so it is read again on the next
            // call.
            if (_startShiftL == 0)
            {
                _startShiftL = ProjectParameters.GetBrdrBendLeftFromInt();
                ProjectParameters.SetBrdrBendLeftFromInt(0);
            }
            if (_startShiftR == 0)
            {
                _startShiftR = ProjectParameters.GetBrdrBendRightFromInt();
                ProjectParameters.SetBrdrBendRightFromInt(0);
            }

            try
            {   
                firstFrameNr = ProjectParameters.GetNrFirstFrameInt();
                firstImage = aStrip.ExtractFrame(firstFrameNr, aImageSize, 0, 0, ProjectParameters.GetStabilizeImgBool());

                _hightBorderBox = aImageSize.Height;
                _borderRect = new Rectangle(0, 0, _borderBoxWidth, _hightBorderBox);

                _leftBrdrFirst = null;
                _rightBrdrFirst = null;

                _leftBrdrFirst = new Bitmap(_borderBoxWidth, _hightBorderBox);
                _rightBrdrFirst = new Bitmap(_borderBoxWidth, _hightBorderBox);

                Graphics g4 = Graphics.FromImage(_rightBrdrFirst);
                g4.PageUnit = GraphicsUnit.Pixel;
                g4.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.High;
                g4.Clear(Color.Beige);

                g4.DrawImage(firstImage, _borderRect, 5, 0, _borderBoxWidth, _hightBorderBox, GraphicsUnit.Pixel);
                g4.Dispose();

                Graphics g5 = Graphics.FromImage(_leftBrdrFirst);
                g5.PageUnit = GraphicsUnit.Pixel;
                g5.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.High;
                g5.Clear(Color.Beige);

                g5.DrawImage(firstImage, _borderRect, ProjectParameters.GetFrameWidthInt() - _borderBoxWidth - 5, 0, _borderBoxWidth, _hightBorderBox, GraphicsUnit.Pixel);
                g5.Dispose();
           }
            catch (Exception)
            {
                retc = false;
            }
            _theStripId = aStripId;
            return retc;
        }

        /// <summary>
        /// Runs the whole search for one strip and always leaves a bend pair in ProjectParameters:
        /// the measured values on success, the saved start shifts on any failure.
        /// SetCompareBordersLast must have run before, since it supplies the last bands, and
        /// InitCompareVariables runs before SetCompareBordersFirst, so it uses the height stored by
        /// the preceding SetCompareBorders call.
        /// </summary>
        public static bool FindBorderShifts(MovieStrip aStrip, Size aImageSize, string aStripId)
        {   
            // 1. fill the bitmaps and byte arrays
            bool retc = true;
            bool stepLast = false;
            bool stepFirst = false;

            bool stepOKL = false;
            bool stepOKR = false;
            bool stepFirstOKL = false;
            bool stepFirstOKR = false;

            int i = 0;

            int leftBend = 0;
            int rightBend = 0;
            int elementL = 0;
            int elementR = 0;
            int vergleichsWertL = 0;
            int vergleichsWertR = 0;

            InitCompareVariables();

            if (SetCompareBordersFirst(aStrip, aImageSize, aStripId))
            {
                // Both byte arrays are filled only if the first-frame bands were built; otherwise
                // the step flags stay false and the search fails.
                stepLast = FillBrdrBitmapsLast();
                stepFirst = FillBrdrBitmapsFirst();
            }


            if ((!stepLast) || (!stepFirst))
            {
                retc = false;
            }
            else
            {
                try
                {

                    // calculate each box's color byte == rgb
                    for (i = 0; i < _nrCompAreas; i++)
                    {   stepOKL = CalculateRectOfLastLeft(_rgbValLL);
                        stepOKR = CalculateRectOfLastRight(_rgbValLR);
                    }
                    // Only when both last-frame grids are filled does the offset loop run; for
                    // each offset i the new bands' boxes are moved by i - _actHalfOffset rows and
                    // scored.
                    if ((stepOKL) && (stepOKR))
                    {
                        _compResForLeft = new int[_actOffset];
                        _compResForRight = new int[_actOffset];

                        for (i = 0; i < _actOffset; i++)
                        { stepFirstOKL = CalculateRectOfFirstLeft(_rgbValFL, i);
                          _equalValForLeft[i] = CalculateCompareValuesLeft();

                          stepFirstOKR = CalculateRectOfFirstRight(_rgbValFR, i);
                          _equalValForRight[i] = CalculateCompareValuesRight();
                        }
                    }
                    else 
                    {
                        stepFirstOKL = false;
                        stepFirstOKR = false;
                    }

                    // The flags from the final offset decide; with _actOffset 0 the loop never
                    // runs, the flags stay false and the search fails.
                    if ((stepFirstOKL) && (stepFirstOKR))
                    {
                        // get maximum result among equal box values; an offset scoring 0
                        // (no area compared) is never taken, so then the shift stays 0
                        vergleichsWertL = 1;
                        vergleichsWertR = 1;

                        elementL = _actHalfOffset;
                        elementR = _actHalfOffset;
                        // Using <= means a tie goes to the later offset: scores of 200 at offsets
                        // 10 and 14 select 14.
                        for (i = 0; i < _actOffset; i++)
                        {   if (vergleichsWertL <= _equalValForLeft[i])
                            {   vergleichsWertL = _equalValForLeft[i];
                                elementL = i;
                            }
                            if (vergleichsWertR <= _equalValForRight[i])
                            {   vergleichsWertR = _equalValForRight[i];
                                elementR = i;
                            }
                        }

                        // calculate shifts (the sign tells the direction) and check tolerance
                        leftBend = elementL - _actHalfOffset;
                        rightBend = elementR - _actHalfOffset;

                        // An out-of-range bend is logged and replaced by the current parameter's
                        // value (0 on the first strip, whose parameters were just reset).
                        if ((leftBend > _maxShift) || (leftBend < -_maxShift))
                        {
                          ErrorFile.WriteToError(_theStripId, true, 0);
                          ErrorFile.WriteToError(_msg01a + leftBend.ToString() + _msg02b, false, 0);
                          leftBend = ProjectParameters.GetBrdrBendLeftFromInt();
                        }

                        if ((rightBend > _maxShift) || (rightBend < -_maxShift))
                        {
                            ErrorFile.WriteToError(_theStripId, true, 0);
                            ErrorFile.WriteToError(_msg01a + rightBend.ToString() + _msg01b, false, 0);
                            rightBend = ProjectParameters.GetBrdrBendRightFromInt();
                        }
                    }
                    else
                    { retc = false; }

                }
                catch (Exception)
                {
                    retc = false;
                }

                // Printed even when the search failed; the bends then hold whatever was reached, 0
                // if the search stopped before computing them.
                Console.WriteLine("303 for strip " + _theStripId + ": calculated shifts: left="+ leftBend.ToString() + ", right = " + rightBend.ToString());
            }

            if (!retc)
            {
                ProjectParameters.SetBrdrBendLeftFromInt(_startShiftL);
                ProjectParameters.SetBrdrBendRightFromInt(_startShiftR);
            }
            else
            {
                ProjectParameters.SetBrdrBendLeftFromInt(leftBend);
                ProjectParameters.SetBrdrBendRightFromInt(rightBend);
            }

            return retc;
        } // FindBorderShifts


        private static bool _parmMsgWritten = false;


        /// <summary>
        /// Scores one offset for the left band. Per area it counts boxes whose grey values differ
        /// by at most _diffThreshold; an area with _simMaxA (246) or more matches is dropped from
        /// both the sum and the divisor. The result is the average count over the remaining areas,
        /// 0 if all are dropped. Example: counts 200, 250, 180, 190, 210 drop the second area and
        /// give 780 / 4 = 195.
        /// </summary>
        private static int CalculateCompareValuesLeft()
        {
            int retc = 0;
            int i = 0; 
            int j = 0;
            int k = _nrCompAreas;
            int l = 0;
            int m = 0;
            int boxDiff = 0;

            int ablauf = _nrCompBoxes * _nrCompBoxes;

            m = 0;
            k = _nrCompAreas;
            for (i = 0; i < _nrCompAreas; i++) // areas loop
            { l = 0;
              for (j = 0; j < ablauf; j++)
              {
                  boxDiff = Math.Abs(_colorOfBoxesLastLeft[i, j] - _colorOfBoxesFirstLeft[i, j]);
                  if ((boxDiff <= _diffThreshold) && (boxDiff >= 0))
                      l++;
              }
              if (l >= _simMaxA)
              {
                  l = 0;
                  k--;
              }
              m = m + l;
            }
            if (m >= _simMaxO)
            {
                m = 0;
            }
            if (k == 0)
            { return 0; }
            return m / k;
        }


        /// <summary>
        /// Same scoring as CalculateCompareValuesLeft, applied to the right-band grids.
        /// </summary>
        private static int CalculateCompareValuesRight()
        {
            int retc = 0;
            int i = 0;
            int j = 0;
            int k = _nrCompAreas;
            int l = 0;
            int m = 0;
            int boxDiff = 0;

            int ablauf = _nrCompBoxes * _nrCompBoxes;

            m = 0;
            k = _nrCompAreas;
            for (i = 0; i < _nrCompAreas; i++) // areas loop
            {
                l = 0;
                for (j = 0; j < ablauf; j++)
                {
                    boxDiff = Math.Abs(_colorOfBoxesLastRight[i, j] - _colorOfBoxesFirstRight[i, j]);
                    if ((boxDiff <= _diffThreshold) && (boxDiff >= 0))
                        l++;
                }
                if (l >= _simMaxA)
                {
                    l = 0;
                    k--;
                }
                m = m + l;
            }
            if (m >= _simMaxO)
            {
                m = 0;
            }
            if (k == 0)
            { return 0; }
            return m / k;
        }

        /// <summary>
        /// Five areas of 16 x 16 boxes, each box 4 x 4 pixels, so an area is 64 x 64 pixels and
        /// _borderBoxWidth is 64, the full width of every band.
        /// </summary>
        private static int _nrCompAreas = 5;

        private static int _nrCompBoxes = 16;
        private static int _compareBoxWH = 4;
        private static int _borderBoxWidth = _nrCompBoxes * _compareBoxWH;

        /// <summary>
        /// Read once when the class is first used; later changes to the parameter do not reach it.
        /// </summary>
        private static int _diffThreshold = ProjectParameters.GetCompAccuracyFromInt();

        /// <summary>
        /// Per-area and overall match limits: 256 - 10 = 246 and 5 x 246 = 1230.
        /// </summary>
        private static int _simMaxA = (_nrCompBoxes * _nrCompBoxes) - 10;
        private static int _simMaxO = _nrCompAreas * _simMaxA;

        /// <summary>
        /// Indexed [area, row * 16 + column]; the last-frame grids are reallocated on every search,
        /// the first-frame grids only once.
        /// </summary>
        private static int[,] _colorOfBoxesLastLeft;
        private static int[,] _colorOfBoxesLastRight;
        private static int[,] _compValsLast = new int[_nrCompAreas, (_nrCompBoxes * _nrCompBoxes)];

        private static int[,] _colorOfBoxesFirstLeft = new int[_nrCompAreas, (_nrCompBoxes * _nrCompBoxes)];
        private static int[,] _colorOfBoxesFirstRight = new int[_nrCompAreas, (_nrCompBoxes * _nrCompBoxes)];

        private static int[,] _colorOfBoxesL;
        private static int[,] _colorOfBoxesR;

        private static int[] _compResForLeft;
        private static int[] _compResForRight;

        /// <summary>
        /// Score per tried offset, filled by FindBorderShifts from the compare methods.
        /// </summary>
        private static int[] _equalValForLeft;
        private static int[] _equalValForRight;
        private static int[] _compResultL = new int[(_nrCompBoxes * _nrCompBoxes)];

        private static int[] _areaTopPos = new int[_nrCompAreas];

        private static string _msg01a = MSG.M[168];
        private static string _msg01b = MSG.M[169];
        private static string _msg02b = MSG.M[170];
        private static string _msg00 = MSG.M[171];

        /// <summary>
        /// Derives the search range from the resolution and the stored band height, places the
        /// areas and resets the per-search arrays. Example: resolution 2000 gives _maxOffset 24,
        /// _maxShift 4 and _actHalfOffset 12; a height of 600 leaves 576 rows, an area height of
        /// ceil(576 / 6) = 96 and area tops at 64, 160, 256, 352 and 448.
        /// </summary>
        private static bool InitCompareVariables()
        {	bool retc = true;

            int i = 0;  // index for areas
            int areaDist = _nrCompBoxes * _compareBoxWH;
            int borderHight = _hightBorderBox;
            int areaHeight = 0;

            _areaTopPos = new int[_nrCompAreas];
            int[] colPos = new int[3];
            int[] boxPos = new int[3];
          
            _colorOfBoxesLastLeft = new int[_nrCompAreas, (_nrCompBoxes * _nrCompBoxes)];
            _colorOfBoxesLastRight = new int[_nrCompAreas, (_nrCompBoxes * _nrCompBoxes)];
           
            _maxOffset = ProjectParameters.GetResolutionInt() * 3 * 4 / 1000;
            _maxShift = ProjectParameters.GetResolutionInt() * 2 / 1000;

            int numer = _hightBorderBox - _maxOffset;

            _actOffset = _maxOffset; 
            _actHalfOffset = _actOffset / 2;
          
            _colorOfBoxesL = new int[_actOffset, _nrCompAreas];
            _colorOfBoxesR = new int[_actOffset, _nrCompAreas];

            _compResForLeft = new int[_actOffset];

            _equalValForLeft = new int[_actOffset];

            _compResForRight = new int[_actOffset];

            _equalValForRight = new int[_actOffset];

            areaHeight = (int)Math.Ceiling(Convert.ToDouble(numer) / Convert.ToDouble(_nrCompAreas + 1));

            // If half an area plus half the offset range leaves less than one row above the first
            // area centre, _actHalfOffset becomes the overflow: areaHeight 40 gives 40 - 32 - 12 =
            // -4, so the half offset becomes 4 and 8 offsets are tried. An overflow of exactly 0
            // leaves no offsets at all.
            if ((areaHeight - ((areaDist / 2) + _actHalfOffset)) < 1)
            {
                i = (areaHeight - (areaDist / 2) - _actHalfOffset);
                _actHalfOffset = -i;
                _actOffset = _actHalfOffset * 2;
            }

            for (i = 0; i < _nrCompAreas; i++) 
            {
                // Subtracting half of areaDist centres each 64-pixel area on a multiple of
                // areaHeight.
                _areaTopPos[i] = ((i + 1) * areaHeight) - (areaDist / 2);
            }


            // The maximum shift is logged once per run, guarded by a static flag.
            if (!_parmMsgWritten)
            {
                ErrorFile.WriteBlankLine();
                ErrorFile.WriteToError(_msg00 + _maxShift.ToString(), true, 0);
                ErrorFile.WriteBlankLine();
                _parmMsgWritten = true;
            }

            return retc;
        }


        /// <summary>
        /// Fills the previous strip's left grid: for each area, 16 rows by 16 columns of box
        /// averages starting at the area's top row.
        /// </summary>
        private static bool CalculateRectOfLastLeft(byte[] rgbVal)
        {
            bool retc = true;
            int i = 0;  // areas
            int j = 0;  // rows
            int k = 0;  // boxes  columns
            int m = 0;  // index
            int boxPos = 0;

            try
            {
                for (i = 0; i < _nrCompAreas; i++) // for each area
                {   boxPos = _areaTopPos[i];
                    for (j = 0; j < _nrCompBoxes; j++) // foreach rows
                    {
                        for (k = 0; k < _nrCompBoxes; k++)
                        {
                            m = j * _nrCompBoxes + k;
                            _colorOfBoxesLastLeft[i, m] = CalculateCompareBox(rgbVal, boxPos, j, k);
                        }
                    }
                }
            }
            catch (Exception)
            {
                retc = false;
            }

            return retc;
        }


        /// <summary>
        /// Right-band counterpart of CalculateRectOfLastLeft.
        /// </summary>
        private static bool CalculateRectOfLastRight(byte[] rgbVal)
        {
            bool retc = true;
            int i = 0;  // areas
            int j = 0;  // rows
            int k = 0;  // boxes  columns
            int m = 0;  // index
            int boxPos = 0;

            try
            {
                for (i = 0; i < _nrCompAreas; i++) // for each area
                {   boxPos = _areaTopPos[i];
                    for (j = 0; j < _nrCompBoxes; j++) // foreach rows
                    {
                        for (k = 0; k < _nrCompBoxes; k++)
                        {
                            m = j * _nrCompBoxes + k;
                            _colorOfBoxesLastRight[i, m] = CalculateCompareBox(rgbVal, boxPos, j, k);
                        }
                    }
                }
            }
            catch (Exception)
            {
                retc = false;
            }

            return retc;
        }


        /// <summary>
        /// Like the last-frame grid, but each area starts anOffset - _actHalfOffset rows from its
        /// top, so anOffset 0 looks _actHalfOffset rows higher and the largest offset looks almost
        /// as far lower.
        /// </summary>
        private static bool CalculateRectOfFirstLeft(byte[] rgbValFL, int anOffset)
        {
            bool retc = true;
            int i = 0;  // areas
            int j = 0;  // rows
            int k = 0;  // boxes  columns
            int m = 0;  // index
            int boxPos = 0;

            try
            {
                for (i = 0; i < _nrCompAreas; i++) // for each area
                {   boxPos = _areaTopPos[i] - _actHalfOffset + anOffset;
                    for (j = 0; j < _nrCompBoxes; j++) // foreach rows
                    {
                        for (k = 0; k < _nrCompBoxes; k++)
                        {
                            m = j * _nrCompBoxes + k;
                            _colorOfBoxesFirstLeft[i, m] = CalculateCompareBox(rgbValFL, boxPos, j, k);
                        }
                    }
                }
            }
            catch (Exception)
            {
                retc = false;
            }

            return retc;
        }


        /// <summary>
        /// Right-band counterpart of CalculateRectOfFirstLeft, using the same row offset.
        /// </summary>
        private static bool CalculateRectOfFirstRight(byte[] rgbValFR, int anOffset)
        {
            bool retc = true;
            int i = 0;  // areas
            int j = 0;  // rows
            int k = 0;  // boxes  columns
            int m = 0;  // index
            int boxPos = 0;

            try
            {
                for (i = 0; i < _nrCompAreas; i++) // for each area
                {   boxPos = _areaTopPos[i] - _actHalfOffset + anOffset;

                    for (j = 0; j < _nrCompBoxes; j++) // foreach rows
                    {
                        for (k = 0; k < _nrCompBoxes; k++)
                        {
                            m = j * _nrCompBoxes + k;
                            _colorOfBoxesFirstRight[i, m] = CalculateCompareBox(rgbValFR, boxPos, j, k);
                        }
                    }
                }
            }
            catch (Exception)
            {
                retc = false;
            }

            return retc;
        }


        /// <summary>
        /// Averages 4 x 4 grey samples (divisor 16). The row starts at boxTopPos - 1 and the pixel
        /// column k + j takes 3 bytes per pixel from the row's byte start. Any index error makes the
        /// box 0 instead of failing.
        /// </summary>
        private static int CalculateCompareBox(byte[] rgbVal, int boxTopPos, int boxRowIndex, int boxColIndex)
        {
            int i = 0;
            int j = 0;
            int k = 0;
            int l = 0;
            int m = 0;
            int n = 0;

            int divisor = _compareBoxWH * _compareBoxWH;
            int hortBoxes = _nrCompBoxes;

            try
            {
                // l = offset in byte stream  row
                l = boxTopPos - 1 + (boxRowIndex * _compareBoxWH);
                // k = first pixel column of the box
                k = boxColIndex * _compareBoxWH;

                m = 0;  // each rows sum of values
                for (i = 0; i < _compareBoxWH; i++) // compare box height 
                {
                    // Rows are addressed through _stride, so each pixel's 3 bytes start at row
                    // start + column * 3; with 64-pixel bands a row is 192 bytes.
                    n = (l + i) * _stride; // next row start pos

                    for (j = 0; j < _compareBoxWH; j++) // compare box width
                    {
                        m += GetGreyValueOfByte((n + (k + j) * 3), rgbVal);
                    }
                }
            }
            catch (Exception)
            {
                m = 0;
            }

            return m / divisor;
        } // CalculateCompareBox


        /// <summary>
        /// Unweighted mean of the three channel bytes, from 0 to 255; Format24bppRgb stores them in
        /// blue, green, red order, which a plain mean does not depend on.
        /// </summary>
        private static int GetGreyValueOfByte(int byteIndex, byte[] rgbVal)
        {
            return (rgbVal[byteIndex] + rgbVal[byteIndex + 1] + rgbVal[byteIndex + 2]) / 3;
        } // GetGreyValueOfByte


        /// <summary>
        /// Copies each last-frame band into a new Bitmap, locks it as 24-bit RGB and copies width x
        /// height x 3 bytes out. A 64-pixel row is 192 bytes, already a multiple of 4, so the
        /// stride equals the row length and _noBytes covers the whole locked buffer. It sets
        /// _borderRect, _noBytes and _stride, which FillBrdrBitmapsFirst and the box methods reuse,
        /// so it must run first.
        /// </summary>
        private static bool FillBrdrBitmapsLast()
        {
            bool retc = true;

            try
            {
                _borderRect = new Rectangle(0, 0, _borderBoxWidth, _hightBorderBox);
                _noBytes = _borderBoxWidth * _hightBorderBox * 3;


                _bmLastL = new Bitmap(_leftBrdrLast);
                _bmpDataLL = _bmLastL.LockBits(_borderRect, ImageLockMode.ReadWrite, _pxf);
                _ptrLL = _bmpDataLL.Scan0;
                _rgbValLL = new byte[_noBytes];
                Marshal.Copy(_ptrLL, _rgbValLL, 0, _noBytes);
                _stride = _bmpDataLL.Stride;

                _bmLastR = new Bitmap(_rightBrdrLast);
                _bmpDataLR = _bmLastR.LockBits(_borderRect, ImageLockMode.ReadWrite, _pxf);
                _ptrLR = _bmpDataLR.Scan0;
                _rgbValLR = new byte[_noBytes];
                Marshal.Copy(_ptrLR, _rgbValLR, 0, _noBytes);

            }
            catch (Exception)
            {
                retc = false;
            }

            return retc;
        }


        /// <summary>
        /// Reads the new strip's bands using the rectangle and byte count set by
        /// FillBrdrBitmapsLast.
        /// </summary>
        private static bool FillBrdrBitmapsFirst()
        {
            bool retc = true;

            try
            {
                _bmFirstL = new Bitmap(_leftBrdrFirst);
                _bmpDataFL = _bmFirstL.LockBits(_borderRect, ImageLockMode.ReadWrite, _pxf);
                _ptrFL = _bmpDataFL.Scan0;
                _rgbValFL = new byte[_noBytes];
                Marshal.Copy(_ptrFL, _rgbValFL, 0, _noBytes);

                _bmFirstR = new Bitmap(_rightBrdrFirst);
                _bmpDataFR = _bmFirstR.LockBits(_borderRect, ImageLockMode.ReadWrite, _pxf);
                _ptrFR = _bmpDataFR.Scan0;
                _rgbValFR = new byte[_noBytes];
                Marshal.Copy(_ptrFR, _rgbValFR, 0, _noBytes);

            }
            catch (Exception)
            {
                retc = false;
            }

            return retc;
        }
    }
}
