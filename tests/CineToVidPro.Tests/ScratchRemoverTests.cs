using System.Drawing;
using Xunit;

namespace CineToVidPro.Tests
{
    public class ScratchRemoverTests
    {
        [Fact]
        public void RemovesLongBrightAndDarkLinesAndKeepsShortLine()
        {
            // As AdjustDialog sets them: 4 px (2 % of the 200 px frame width) and 40 % (20 rows).
            ProjectParameters.SetRemoveScratchesBool(true);
            ProjectParameters.SetScratchWidthFromInt(4);
            ProjectParameters.SetScratchLengthFromInt(40);
            // A background that changes linearly across each row, so the blend between the
            // neighbours of a removed line gives back exactly the background.
            Bitmap clean = new Bitmap(200, 50);
            for (int x = 0; x < 200; x++)
                for (int y = 0; y < 50; y++)
                    clean.SetPixel(x, y, Color.FromArgb(20 + x, 60 + y, 230 - x));
            Bitmap frame = new Bitmap(clean);
            for (int y = 0; y < 50; y++)
            {
                frame.SetPixel(50, y, Color.White);
                frame.SetPixel(51, y, Color.White);
                frame.SetPixel(120, y, Color.Black);
                if (y >= 5 && y < 15)
                    frame.SetPixel(160, y, Color.White);
            }

            Bitmap result = new ScratchRemover().removeScratches(frame, ProjectParameters.GetScratchWidthAsInt(),
                ProjectParameters.GetScratchLengthAsInt());

            for (int x = 0; x < 200; x++)
                for (int y = 0; y < 50; y++)
                {
                    Color expected = (x == 160 && y >= 5 && y < 15) ? Color.White : clean.GetPixel(x, y);
                    Assert.Equal(expected.ToArgb(), result.GetPixel(x, y).ToArgb());
                }
        }
    }
}
