using System;
using System.Drawing;
using System.Drawing.Imaging;
using Kaliko.ImageLibrary;
using Kaliko.ImageLibrary.Scaling;
using Kaliko.ImageLibrary.Filters;

namespace CineToVidPro
{
    public class GetStabilizedFramePosition
    {

        public static int theColDifference = 30;
        public static int theThresholdPercentage = 25;
        public static int theStepWidthCol = 3; // the step wise we scan the image in horizontal direction look for the main actor
        public static int theStepWidthRow = 3; // the step width we scan the image vertical direction look for the main actor

        /// <summary>
        /// Kept per instance, so worker threads do not share it. Each call resets it to the current
        /// start point before the search.
        /// </summary>
        private int _startXPrev = 0; // -> is stabilized
        private int _startYPrev = 0; // -> is stabilized
      
        private int _theW = 0;
        private int _theH = 0;
        private int _extW = 0;
        private int _extH = 0;
        private byte[] _rgbVals;
      
        private int _theStride = 0;
        private int _jUd = 0; // jiggle value vertical
        private int _jLr = 0; // jiggle value horizontal

        private int _devThresholdCol = 0; // a threshold value for the deviations that are summed in the column wise scanning which finally defines if we have a value that hints on converged main actor
        private int _devThresholdRow = 0; // a threshold value for the deviations that are summed in the row wise scanning which finally defines if we have a value that hints on converged main actor

        private System.Drawing.Point _startPoint = new System.Drawing.Point(0, 0);// -> is stabilized
        private System.Drawing.Point _startPointPrev = new System.Drawing.Point(0, 0);// -> is stabilized
        private System.Drawing.Point _startPointNext = new System.Drawing.Point(0, 0); // -> is stabilized
        private MovieStrip _theParent;
        private int _darkCol = 20;
        private int filmType = ProjectParameters.GetFilmTypeInt();


        public GetStabilizedFramePosition()
        {
        }


        public System.Drawing.Point[] GetStabilFramePosition(byte[] rgbValS, int aStride, int imgIndex, int aHeight, int aWidth, int aImgExtW, int aImgExtH, float[] jLr, float[] jUd, MovieStrip aParent, bool stabilize)
        {
            // result[0] is the frame position. It stays at the parent's start point unless the
            // initial score is below _devThresholdCol. result[1] carries the jiggle values.
            System.Drawing.Point[] result = new System.Drawing.Point[2];

            bool gotIt = true;
            int cDist = 0;    
            int cOld = 0;
            int scanCount = 0;
            int retX = 0;
            int retY = 0;
  
            int colScanCount = 0;
            int rowScanCount = 0;

            _theParent = aParent;
            _theW = aWidth;
            _theH = aHeight;
            _extW = aImgExtW;
            _extH = aImgExtH;
            _rgbVals = rgbValS;
            _theStride = aStride;
      
            // Worked example: W=100, H=80 gives 8000*25 = 200000, /3 = 66666, /100 = 666.
            // Evaluation happens left to right in integer arithmetic.
            _devThresholdCol = _theW * _theH * theThresholdPercentage / theStepWidthCol / 100;
            _devThresholdRow = _theW * _theH * theThresholdPercentage / theStepWidthRow / 100;
           System.Drawing.Point actPoint = new System.Drawing.Point(0, 0);
           _startPoint = _theParent.getStartPoint(filmType, imgIndex, _theH, _theW);
           _startXPrev = _startPoint.X;
           _startYPrev = _startPoint.Y;           
               
            result[0] = _startPoint;
            _jLr = (int)jLr[imgIndex];
            _jUd = (int)jUd[imgIndex];          
            // X carries the vertical jiggle and Y the horizontal one, in that order.
            actPoint = new System.Drawing.Point(_jUd, _jLr);
            result[1] = actPoint;

            // Neighbour positions come from indexes imgIndex-1 and imgIndex+1, so the parent must
            // answer for both.
            _startPointPrev = _theParent.getStartPoint(filmType, imgIndex - 1, _theH, _theW);
            _startPointNext = _theParent.getStartPoint(filmType, imgIndex + 1, _theH, _theW);

            retX = _startPoint.X;
            retY = _startPoint.Y;


            cDist = evaluateColorDiff(_startPointPrev, _startPoint, _startPointNext, 1, theStepWidthCol);

            if (cDist >= _devThresholdCol)
            {
                gotIt = false;
            }
            else
            {
                gotIt = true;
            }

            if (gotIt && stabilize)
            {
                // search in Col
                cOld = cDist + 100;
                // cOld starts 100 above the initial score so that the first comparison always lets
                // the loop start.
                scanCount = cDist;
                colScanCount = 0;
                // Steps one column right while each new score is lower than the last and still
                // under the threshold. The loop stops at the first step that does not improve.
                while (cOld > scanCount && scanCount < _devThresholdCol)
                {
                    cOld = scanCount;
                    retX++;
                    scanCount = evaluateColorDiff(_startPointPrev, new System.Drawing.Point(retX, retY), _startPointNext, 1, theStepWidthCol);
                    colScanCount++;
                }
                // The last step did not improve, so it is taken back.
                retX--; colScanCount--;
                // Only when no rightward step was taken is the leftward direction tried from the
                // original start point.
                if (colScanCount < 1)
                {
                    retX = _startPoint.X;
                    retY = _startPoint.Y;
                    cOld = cDist + 100; scanCount = cDist;
                    while (cOld > scanCount && scanCount < _devThresholdCol)
                    {
                        cOld = scanCount;
                        retX--;
                        scanCount = evaluateColorDiff(_startPointPrev, new System.Drawing.Point(retX, retY), _startPointNext, 1, theStepWidthCol);
                        colScanCount--;
                    }
                    retX++;
                }// if (colScanCount < 1)

                // search in row
                cDist = evaluateColorDiff(_startPointPrev, new System.Drawing.Point(retX, retY), _startPointNext, theStepWidthRow, 1);

                if (cDist >= _devThresholdRow)
                {
                    gotIt = false;
                }
                else
                {
                    gotIt = true;
                }

                if (gotIt)
                {
                    cOld = cDist + 100;
                    scanCount = cDist;
                    rowScanCount = 0;
                    // The same descent runs vertically, first upward (retY--), on the column
                    // already found.
                    while (cOld > scanCount && scanCount < _devThresholdRow)
                    {
                        cOld = scanCount;
                        retY--;
                        scanCount = evaluateColorDiff(_startPointPrev, new System.Drawing.Point(retX, retY), _startPointNext, theStepWidthRow, 1);
                        rowScanCount++;
                    }
                    retY++; rowScanCount--;
                    if (rowScanCount < 1)
                    {
                        retY = _startPoint.Y;
                        cOld = cDist + 100; scanCount = cDist;
                        while (cOld > scanCount && scanCount < _devThresholdRow)
                        {
                            cOld = scanCount;
                            retY++;
                            scanCount = evaluateColorDiff(_startPointPrev, new System.Drawing.Point(retX, retY), _startPointNext, theStepWidthRow, 1);
                            rowScanCount--;
                        }
                        retY--;
                    }// if (rowScanCount < 1)
                }// if gotIt ROW

                // Any move of more than 12 pixels from this frame's start point is discarded on
                // that axis.
                if (Math.Abs(retX - _startXPrev) > 12)
                {
                    retX = _startXPrev;
                }
                if (Math.Abs(retY - _startYPrev) > 12)
                {
                    retY = _startYPrev;
                }
                result[0] = new Point(retX, retY);
                _startXPrev = retX;
                _startYPrev = retY;
            }

            return result;
        }


    /// <summary>
    /// Scores a candidate position spA against the previous (spP) and following (spF) frame
    /// positions. The score is the number of sampled pixels that EvaluateDeviation flags, so lower
    /// means a better match.
    /// </summary>
    public int evaluateColorDiff(System.Drawing.Point spP, System.Drawing.Point spA, System.Drawing.Point spF, int dW, int dH)
    {
        byte[] cP = new byte[3] { 0, 0, 0 };
        byte[] cF = new byte[3] { 0, 0, 0 };
        byte[] cA = new byte[3] { 0, 0, 0 };
        int proxDeviation = 0;
        int cumDeviation = 0;
        int offsetXY = _extW / 2;
        int offsetExtY = _extH / 2;
        int tX = 0;
        int tY = 0;
        int tIndex = 0;        
        int rgb_Len = _rgbVals.Length;
        int p_HoR = 0;
        int p_HoRStr = 0;

        // Both offsets are byte distances inside the same buffer. They let one index walk the
        // current frame while the neighbour frames are read at the same relative pixel.
        int offsetToPrev = (spP.X - spA.X) * 3 + (spP.Y - spA.Y) * _theStride; // *3 because 3 bytes per pixel
        int offsetToNext = (spA.X - spF.X) * 3 + (spA.Y - spF.Y) * _theStride; // *3 because 3 bytes per pixel

        int offsetY = 0;
        int offsetX = 0;

       offsetY = (spA.Y + offsetXY);
       p_HoR = offsetY + _theW;
        
       offsetX = (spA.X + offsetExtY);
       p_HoRStr = offsetX + _theH;
       
        cumDeviation = 0;

        int t_Y = offsetY;
        while (t_Y < p_HoR)
        {
            tY = t_Y * _theStride;
            // The check uses only the row start plus the neighbour offsets.
            if (tY + offsetToPrev + 2 > rgb_Len || tY - offsetToNext < 0 )
            {
               // This assigns rather than adds. The score becomes W*H/12 plus whatever later rows
               // add, which pushes it toward the search threshold.
               cumDeviation = _theW * _theH / 12;
                // this will yield a useless position if we come here.
            }
            else
            {

                int t_X = offsetX;
                while (t_X < p_HoRStr)
                {
                    tX = t_X * 3; // 3 bytes per pixel.
                    tIndex = tY + tX;

                    cP[0] = _rgbVals[tIndex + offsetToPrev];
                    cP[1] = _rgbVals[tIndex + offsetToPrev + 1];
                    cP[2] = _rgbVals[tIndex + offsetToPrev + 2];

                    cA[0] = _rgbVals[tIndex];
                    cA[1] = _rgbVals[tIndex + 1];
                    cA[2] = _rgbVals[tIndex + 2];


                    cF[0] = _rgbVals[tIndex - offsetToNext];
                    cF[1] = _rgbVals[tIndex - offsetToNext + 1];
                    cF[2] = _rgbVals[tIndex - offsetToNext + 2];

                    proxDeviation = EvaluateDeviation(cP, cA, cF);

                    cumDeviation += proxDeviation;
                    t_X = t_X + dH;
                }// while (t_X < p_HoRStr)
            }// end else if (tY + offsetToPrev + 2 > rgb_Len || tY - offsetToNext <0)           
            t_Y = t_Y + dW;
        }// while (t_Y < p_HoR)
        
        return cumDeviation;

    }

    /// <summary>
    /// Returns 1 or 0 for one pixel. In at least one channel, the current pixel must differ by more
    /// than theColDifference from both neighbours.
    /// </summary>
    private int EvaluateDeviation(byte[] cP, byte[] cA, byte[] cF)
    {
        int result = 0;
        int critVariation = theColDifference;
        int currentDifference = 0;
        int prevDifference = 0;

        // Example with theColDifference 30: current red 100, previous 140, next 150. Both gaps
        // exceed 30, so dR is true.
        bool dR = (Math.Abs(cA[0] - cP[0]) > critVariation) && (Math.Abs(cA[0] - cF[0]) > critVariation); //red
        bool dG = (Math.Abs(cA[1] - cP[1]) > critVariation) && (Math.Abs(cA[1] - cF[1]) > critVariation); // green
        bool dB = (Math.Abs(cA[2] - cP[2]) > critVariation) && (Math.Abs(cA[2] - cF[2]) > critVariation); // blue



        if (dR | dG | dB)
        {
            currentDifference = (cA[0] + cA[1] + cA[2]) / 3;
            prevDifference = (cP[0] + cP[1] + cP[2] +cF[0] + cF[1] + cF[2]) / 6;

            // planets are black in the dark
            if ((currentDifference < (prevDifference - critVariation)) || (currentDifference < _darkCol))
            {
                result = 1;
            }
            else
            {
                result = 0;
            }
        }
        else
        {
            result = 0;
        }

        return result;
    }
  

    /// <summary>
    /// Always returns 0. colInd is not read.
    /// </summary>
    public int calculateColorPos(int colInd)
        {
            return 0;
        }
    }
    
}
