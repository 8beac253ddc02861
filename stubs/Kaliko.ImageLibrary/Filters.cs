// Replacement of the outside library Kaliko.ImageLibrary (no registry serves it):
// the unsharp mask filter CineToVidPro uses, a Gaussian blur followed by the masked difference.
using System;

namespace Kaliko.ImageLibrary.Filters
{
    public interface IFilter
    {
        void Run(KalikoImage image);
    }

    public class UnsharpMaskFilter : IFilter
    {
        private readonly float _radius;
        private readonly float _amount;
        private readonly int _threshold;

        public UnsharpMaskFilter(float radius, float amount, int threshold)
        {
            _radius = radius;
            _amount = amount;
            _threshold = threshold;
        }

        public void Run(KalikoImage image)
        {
            byte[] src = image.Pixels;
            byte[] blurred = Blur(src, image.Width, image.Height);
            byte[] dst = (byte[])src.Clone();
            for (int i = 0; i < src.Length; i++)
            {
                if (i % 4 == 3) continue;   // alpha stays
                int diff = src[i] - blurred[i];
                if (Math.Abs(diff) > _threshold)
                    dst[i] = (byte)Math.Max(0, Math.Min(255, (int)Math.Round(src[i] + _amount * diff)));
            }
            image.Pixels = dst;
        }

        /// <summary>Separable Gaussian blur, sigma = radius, kernel cut at 3 sigma, edges clamped.</summary>
        private byte[] Blur(byte[] src, int width, int height)
        {
            float sigma = Math.Max(_radius, 0.1f);
            int r = Math.Max(1, (int)Math.Ceiling(sigma * 3));
            float[] kernel = new float[2 * r + 1];
            float sum = 0;
            for (int k = -r; k <= r; k++)
                sum += kernel[k + r] = (float)Math.Exp(-(k * k) / (2 * sigma * sigma));
            for (int k = 0; k < kernel.Length; k++)
                kernel[k] /= sum;

            float[] tmp = new float[src.Length];
            for (int y = 0; y < height; y++)
                for (int x = 0; x < width; x++)
                    for (int c = 0; c < 4; c++)
                    {
                        float acc = 0;
                        for (int k = -r; k <= r; k++)
                            acc += kernel[k + r] * src[(y * width + Math.Max(0, Math.Min(width - 1, x + k))) * 4 + c];
                        tmp[(y * width + x) * 4 + c] = acc;
                    }
            byte[] result = new byte[src.Length];
            for (int y = 0; y < height; y++)
                for (int x = 0; x < width; x++)
                    for (int c = 0; c < 4; c++)
                    {
                        float acc = 0;
                        for (int k = -r; k <= r; k++)
                            acc += kernel[k + r] * tmp[(Math.Max(0, Math.Min(height - 1, y + k)) * width + x) * 4 + c];
                        result[(y * width + x) * 4 + c] = (byte)Math.Max(0, Math.Min(255, (int)Math.Round(acc)));
                    }
            return result;
        }
    }
}
