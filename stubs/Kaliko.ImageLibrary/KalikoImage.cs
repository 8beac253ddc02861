// Replacement of the outside library Kaliko.ImageLibrary (no registry serves it):
// only the members CineToVidPro calls, doing the real work on a 32 bit ARGB copy of the image.
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using Kaliko.ImageLibrary.Filters;

namespace Kaliko.ImageLibrary
{
    public class KalikoImage
    {
        public int Width { get; private set; }
        public int Height { get; private set; }
        /// <summary>BGRA bytes, 4 per pixel, rows without padding.</summary>
        public byte[] Pixels { get; set; }

        public KalikoImage(Image image)
        {
            Width = image.Width;
            Height = image.Height;
            using (Bitmap copy = new Bitmap(Width, Height, PixelFormat.Format32bppArgb))
            {
                using (Graphics g = Graphics.FromImage(copy))
                    g.DrawImage(image, 0, 0, Width, Height);
                BitmapData data = copy.LockBits(new Rectangle(0, 0, Width, Height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
                Pixels = new byte[Width * Height * 4];
                for (int y = 0; y < Height; y++)
                    Marshal.Copy(data.Scan0 + y * data.Stride, Pixels, y * Width * 4, Width * 4);
                copy.UnlockBits(data);
            }
        }

        public void ApplyFilter(IFilter filter)
        {
            filter.Run(this);
        }

        public Bitmap GetAsBitmap()
        {
            Bitmap result = new Bitmap(Width, Height, PixelFormat.Format32bppArgb);
            BitmapData data = result.LockBits(new Rectangle(0, 0, Width, Height), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
            for (int y = 0; y < Height; y++)
                Marshal.Copy(Pixels, y * Width * 4, data.Scan0 + y * data.Stride, Width * 4);
            result.UnlockBits(data);
            return result;
        }

        /// <summary>Writes the image as BMP; the stream stays open for the caller to read back.</summary>
        public void SaveBmp(Stream stream, bool leaveOpen)
        {
            using (Bitmap bmp = GetAsBitmap())
                bmp.Save(stream, ImageFormat.Bmp);
            if (!leaveOpen)
                stream.Dispose();
        }
    }
}
