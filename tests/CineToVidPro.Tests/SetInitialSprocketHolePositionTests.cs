/*
 * Checks the sprocket hole dialog end to end. A Super 8 strip image is drawn and written with a
 * 1200 dpi JFIF header, and the project parameters are fed through the INI parser by reflection.
 * CallSetSprocketHolePos then shows the dialog modally. A WinForms timer fires inside that modal
 * loop and finds the dialog by name. It then simulates clicks on the strip picture through the
 * protected OnMouseClick and closes the dialog. The returned hole data and MovieStrip statics are
 * compared with the drawn geometry.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace CineToVidPro.Tests
{
    public class SetInitialSprocketHolePositionTests
    {
        [Fact]
        public void ClickIntoHoleHandsBackRefinedHoleCentre()
        {
            // Super 8 strip at 1200 dpi: white holes 55 x 45 px at Y 28..72 (centre 50), pitch 200 px.
            string strip = Path.Combine(Path.GetTempPath(), "sihp_strip.jpg");
            using (Bitmap b = new Bitmap(3000, 400, PixelFormat.Format24bppRgb))
            {
                using (Graphics g = Graphics.FromImage(b))
                {
                    g.Clear(Color.Black);
                    // Hole centres fall at x 100, 300 and so on up to 2900. Each white rectangle
                    // spans 55 px from x minus 27, and rows 28 to 72.
                    for (int x = 100; x < 3000; x += 200)
                        g.FillRectangle(Brushes.White, x - 27, 28, 55, 45);
                }
                b.Save(strip, ImageFormat.Jpeg);
            }
            byte[] jpg = File.ReadAllBytes(strip);
            // In the JFIF header, byte 13 = 1 selects dots per inch, and bytes 14-15 and 16-17
            // hold X and Y density high byte first: 1200 >> 8 = 4 and 1200 & 255 = 176, and 4 ×
            // 256 + 176 = 1200.
            jpg[13] = 1; jpg[14] = jpg[16] = 1200 >> 8; jpg[15] = jpg[17] = 1200 & 255; // JFIF density in dpi
            File.WriteAllBytes(strip, jpg);

            MSG.initalizeMessages("EN");
            // ProjectParameters is internal: the parameters are put in through its INI parser.
            typeof(CineToVidPro).Assembly.GetType("CineToVidPro.ProjectParameters").GetMethod("PutParmsFromText").Invoke(null, new object[] {
                "FilmType     =Super 8   18/24        (no ff)\r\nFilmOrient   =toRight\r\nNrFirstFrame =2\r\nStripAdvance =10\r\n" +
                "SetColor     =230\r\nFrameWidth   =264\r\nFrameHeight  =196\r\n", Path.GetTempPath() });
            CineToVidPro.StartMovieStripId = strip;
            string besideMessage = "";

            using (CineToVidPro parent = new CineToVidPro())
            using (Timer timer = new Timer { Interval = 200 })
            {
                // The timer is stopped first so the handler runs only once.
                timer.Tick += (s, e) =>
                {
                    timer.Stop();
                    Form dlg = Application.OpenForms["SetInitialSprocketHolePosition"];
                    try
                    {
                        PictureBox box = (PictureBox)dlg.Controls.Find("pBxStrip", true)[0];
                        // The clicks are given in the picture's pixels, so strip coordinates are
                        // divided by scale; for a picture shown 200 px high, scale is 2 and (200,
                        // 50) becomes (100, 25).
                        double scale = 400d / box.Image.Height;
                        MethodInfo click = typeof(Control).GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance);
                        // x 200 lies in the black gap between the holes at 100 and 300, so this
                        // click is expected to give message 391.
                        click.Invoke(box, new object[] { new MouseEventArgs(MouseButtons.Left, 1, (int)(200 / scale), (int)(50 / scale), 0) });
                        besideMessage = dlg.Controls.Find("txtMessages", true)[0].Text;
                        // A second hole click runs the hole search again (on a strip read again).
                        click.Invoke(box, new object[] { new MouseEventArgs(MouseButtons.Left, 1, (int)(2290 / scale), (int)(40 / scale), 0) });
                        click.Invoke(box, new object[] { new MouseEventArgs(MouseButtons.Left, 1, (int)(2510 / scale), (int)(60 / scale), 0) });
                        if (dlg.Controls.Find("txtMessages", true)[0].Text.StartsWith(MSG.M[371])) // else OK would show a message box
                            ((Button)dlg.Controls.Find("btnOK", true)[0]).PerformClick();
                        else
                            dlg.DialogResult = DialogResult.Cancel;
                    }
                    catch (Exception)
                    {
                        dlg.DialogResult = DialogResult.Cancel; // closes the dialog, the asserts below fail
                    }
                };
                timer.Start();
                // Blocks until the timer handler closes the dialog.
                int[] holeData = parent.CallSetSprocketHolePos(Point.Empty);
                parent.ResetSetSprocketHolePos();

                Assert.Contains(MSG.M[391], besideMessage);
                Assert.InRange(holeData[0], 2497, 2503);
                Assert.InRange(holeData[1], 49, 51);
                // The third value is the hole pitch drawn above, 200 px.
                Assert.Equal(200, holeData[2]);
                Assert.Equal(holeData[1], MovieStrip.positionSprocketHoleCenterY);
                Assert.Equal(14, MovieStrip.MaxNumberHoles);
            }
        }
    }
}
