using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace CineToVidPro
{
    /// <summary>
    /// Removes vertical scratches from an extracted frame. In a row, a scratch pixel belongs to a
    /// run of at most maxWidth pixels whose channel averages differ by more than ColTol from both
    /// the pixel left and the pixel right of the run, while those two differ by at most ColTol.
    /// Where such pixels form a column of at least minLength % of the frame height in consecutive
    /// rows, each of them gets the blend between its left and right pixel, computed as
    /// ImageCleaner.CalcColor does. Holds no state, so worker threads can each use their own.
    /// </summary>
    public class ScratchRemover
    {
        // Example: averages 100 and 124 agree, 100 and 125 differ (2 * the default colour
        // difference 12 of the image cleaner).
        private const int ColTol = 24;

        public Bitmap removeScratches(Bitmap frame, int maxWidth, int minLength)
        {
            int w = frame.Width;
            int h = frame.Height;
            Rectangle rect = new Rectangle(0, 0, w, h);
            BitmapData bmpData = frame.LockBits(rect, ImageLockMode.ReadWrite, PixelFormat.Format24bppRgb);
            int stride = bmpData.Stride;
            int numBytes = Math.Abs(stride * h);
            byte[] rgbVal = new byte[numBytes];
            Marshal.Copy(bmpData.Scan0, rgbVal, 0, numBytes);
            // Neighbours are read from the unchanged copy, so a corrected pixel never feeds another.
            byte[] orgVal = (byte[])rgbVal.Clone();
            // First column of the run and right neighbour column for each scratch pixel; 0 in
            // first marks no scratch (a run never starts at column 0, it has no left neighbour).
            int[] first = new int[w * h];
            int[] right = new int[w * h];
            int minRows = h * minLength / 100;
            int x, y, xr, p, c, n;

            for (y = 0; y < h; y++)
            {
                int row = y * stride;
                x = 1;
                while (x < w - 1)
                {
                    int gl = Gray(orgVal, row + (x - 1) * 3);
                    xr = x;
                    while (xr < w && xr - x < maxWidth && Math.Abs(Gray(orgVal, row + xr * 3) - gl) > ColTol)
                        xr++;
                    bool found = xr > x && xr < w && Math.Abs(Gray(orgVal, row + xr * 3) - gl) <= ColTol;
                    for (p = x; found && p < xr; p++)
                        found = Math.Abs(Gray(orgVal, row + p * 3) - Gray(orgVal, row + xr * 3)) > ColTol;
                    if (found)
                    {
                        for (p = x; p < xr; p++)
                        {
                            first[y * w + p] = x;
                            right[y * w + p] = xr;
                        }
                        // The right neighbour is clean and serves as left neighbour of a next run.
                        x = xr + 1;
                    }
                    else
                    {
                        x++;
                    }
                }
            }

            for (x = 1; x < w - 1; x++)
            {
                n = 0;
                for (y = 0; y <= h; y++)
                {
                    if (y < h && first[y * w + x] > 0)
                    {
                        n++;
                        continue;
                    }
                    // End of a run of n scratch rows in this column: replace it when long enough.
                    if (n > 0 && n >= minRows)
                    {
                        for (p = y - n; p < y; p++)
                        {
                            int xl = first[p * w + x] - 1;
                            int width = right[p * w + x] - xl;
                            for (c = 0; c < 3; c++)
                            {
                                int start = orgVal[p * stride + xl * 3 + c];
                                int end = orgVal[p * stride + right[p * w + x] * 3 + c];
                                // Same as CalcColor; between the end points no clamp is needed.
                                rgbVal[p * stride + x * 3 + c] = (byte)(start + (((end - start) * (x - xl)) / width));
                            }
                        }
                    }
                    n = 0;
                }
            }

            Marshal.Copy(rgbVal, 0, bmpData.Scan0, numBytes);
            frame.UnlockBits(bmpData);
            return frame;
        }

        private static int Gray(byte[] rgb, int i)
        {
            return (rgb[i] + rgb[i + 1] + rgb[i + 2]) / 3;
        }
    }
}
