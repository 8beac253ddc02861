using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace CineToVidPro.Tests
{
    /// <summary>Generate Frames with its options, on small strips drawn here at 1200 dpi.</summary>
    public class FrameOptionsTests
    {
        /// <summary>A project P001 with the parameters the tests rely on (later lines of INI.txt win).</summary>
        static string Project(string filmType, params string[] ini)
        {
            string baseDir = Ui.NewProjectBase("P001");
            File.AppendAllText(Path.Combine(baseDir, "P001", "INI.txt"), "\r\n" + string.Concat(new[] {
                "FilmType     =" + filmType, "FilmOrient   =toRight", "NrFirstFrame =2", "StripAdvance =4", "SetColor     =230",
                "NegativeFilm =off", "StartStrip   =P0011000.png", "EndStrip     =P0011000.png", "Resolution   =1200",
                "FrameWidth   =", "FrameHeight  =", "CustSize     =off", "FrameWAdj    =0", "FrameHAdj    =0", "FrameExt     =off",
                "FrameType    =PNG", "JumpUpDown   =0", "JumpLeftRight=0", "GateUpDown   =0", "GateLeftRight=0", "FrameRot     =0",
                "BrdrBendLeft =0", "BrdrBendRight=0", "AutBorderBend=0", "SoundType    =0", "SharpenImg   =off",
                "StabilizeImg =off", "RemoveScr    =off", "MaxScrWidth  =7", "MinScrHeight =40" }.Concat(ini).Select(l => l + "\r\n")));
            return baseDir;
        }

        /// <summary>
        /// Strip P00110&lt;section&gt;.png at 1200 dpi: black, white holes of hw x hh px every pitch px
        /// from X x0 at Y holeY; draw paints the rest.
        /// </summary>
        static void Strip(string baseDir, int section, int w, int h, int x0, int pitch, int holeY, int hw, int hh, Action<Graphics> draw)
        {
            using (Bitmap strip = new Bitmap(w, h, PixelFormat.Format24bppRgb))
            {
                using (Graphics g = Graphics.FromImage(strip))
                {
                    g.Clear(Color.Black);
                    for (int x = x0; x < w; x += pitch)
                        g.FillRectangle(Brushes.White, x - hw / 2, holeY - hh / 2, hw, hh);
                    draw(g);
                }
                SavePng1200(strip, Path.Combine(baseDir, "P001", "STRIPS", "P00110" + section.ToString("00") + ".png"));
            }
        }

        /// <summary>
        /// Super 8 at 1200 dpi: holes 55 x 45 px at Y 50 every 200 px from X 100 (the rightmost is
        /// too near the strip end, so frame i comes from the hole at X 1100 - 200 i); frames lie in
        /// Y 75..350.
        /// </summary>
        static void Super8Strip(string baseDir, int section, Action<Graphics> draw)
        {
            Strip(baseDir, section, 1600, 400, 100, 200, 50, 55, 45, draw);
        }

        /// <summary>Saves a PNG with a pHYs chunk of 1200 dpi, which libgdiplus does not write.</summary>
        static void SavePng1200(Bitmap b, string path)
        {
            MemoryStream png = new MemoryStream();
            b.Save(png, ImageFormat.Png);
            byte[] data = png.ToArray();
            byte[] chunk = { 0, 0, 0, 9, (byte)'p', (byte)'H', (byte)'Y', (byte)'s', 0, 0, 0xB8, 0x8C, 0, 0, 0xB8, 0x8C, 1, 0, 0, 0, 0 };
            uint crc = 0xFFFFFFFF;
            for (int i = 4; i < 17; i++)
            {
                crc ^= chunk[i];
                for (int k = 0; k < 8; k++) crc = (crc >> 1) ^ (0xEDB88320 & (uint)-(int)(crc & 1));
            }
            crc = ~crc;
            for (int i = 0; i < 4; i++) chunk[17 + i] = (byte)(crc >> (24 - 8 * i));
            File.WriteAllBytes(path, data.Take(33).Concat(chunk).Concat(data.Skip(33)).ToArray());
        }

        /// <summary>
        /// Presses Generate Frames, answers the sprocket-hole dialog with a click into the hole at
        /// (holeX, holeY) and OK, and waits for the extraction thread.
        /// </summary>
        static void GenerateFrames(CineToVidPro form, int holeX, int holeY)
        {
            string holeMessage = "";
            Ui.WhenShown<SetInitialSprocketHolePosition>(d =>
            {
                double scale = Ui.Get<double>(d, "_scale");
                typeof(Control).GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Ui.Ctl(d, "pBxStrip"),
                    new object[] { new MouseEventArgs(MouseButtons.Left, 1, (int)(holeX / scale), (int)(holeY / scale), 0) });
                holeMessage = Ui.Ctl(d, "txtMessages").Text;
                if (holeMessage.StartsWith(MSG.M[371])) // else OK would show a message box
                    ((Button)Ui.Ctl(d, "btnOK")).PerformClick();
                else
                    d.DialogResult = DialogResult.Cancel;
            });
            Ui.Call(form, "btnGenFrames_Click");
            Assert.StartsWith(MSG.M[371], holeMessage);
            Thread worker = Ui.Get<Thread>(form, "_genFrameThread1");
            while (worker.IsAlive)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Application.DoEvents();
            Assert.Equal(0, CineToVidPro.ErrorCount);
        }

        static void Check(CineToVidPro form, string menuItem)
        {
            Ui.Get<ToolStripMenuItem>(form, menuItem).PerformClick();
        }

        static Bitmap Frame(string baseDir, int nr)
        {
            using (Bitmap file = new Bitmap(Path.Combine(baseDir, "P001", "FRAMES", "1", "P0011" + nr.ToString("000000") + ".png")))
                return new Bitmap(file);
        }

        [Fact]
        public void SharpeningDarkensTheDarkSideAndBrightensTheBrightSideOfAnEdge()
        {
            string sep = ProjectParameters.getDecimalSeparator();
            string baseDir = Project("Super 8   18/24        (no ff)", "SharpenMatrix=3" + sep + "00;1" + sep + "00;05");
            // Grey frames (90) with a lighter square (170) in the middle.
            Super8Strip(baseDir, 0, g =>
            {
                g.FillRectangle(new SolidBrush(Color.FromArgb(90, 90, 90)), 0, 75, 1600, 275);
                for (int x = 100; x < 1600; x += 200)
                    g.FillRectangle(new SolidBrush(Color.FromArgb(170, 170, 170)), x - 30, 182, 60, 60);
            });
            Bitmap plain, sharp;
            using (CineToVidPro form = Ui.Start("P001*options;" + baseDir))
            {
                GenerateFrames(form, 1300, 50);
                plain = Frame(baseDir, 0);
                Check(form, "sharpenImagesStripMenuItem");
                GenerateFrames(form, 1300, 50);
                sharp = Frame(baseDir, 0);
            }
            int darker = 0, brighter = 0;
            for (int x = 0; x < plain.Width; x++)
                for (int y = 0; y < plain.Height; y++)
                {
                    int before = plain.GetPixel(x, y).G, after = sharp.GetPixel(x, y).G;
                    if (before <= 95) darker = Math.Max(darker, before - after);
                    if (before >= 165) brighter = Math.Max(brighter, after - before);
                }
            Assert.True(darker >= 20 && brighter >= 20, darker + " / " + brighter);
            // Away from edges (strip X 1150, Y 140) nothing changes.
            Assert.Equal(plain.GetPixel(67, 43), sharp.GetPixel(67, 43));
        }

        [Fact]
        public void ScratchRemovalTakesALongLineOutOfTheFrames()
        {
            Color[] colour = Enumerable.Range(0, 8).Select(k => Color.FromArgb(60 + 15 * k, 120 - 10 * k, 90)).ToArray();
            string baseDir = Project("Super 8   18/24        (no ff)");
            // One colour per frame; a 2 px white line runs along the whole strip through all frames.
            Super8Strip(baseDir, 0, g =>
            {
                for (int k = 0; k < 8; k++)
                    g.FillRectangle(new SolidBrush(colour[k]), 1400 - 200 * k, 75, 200, 275);
                g.FillRectangle(Brushes.White, 0, 200, 1600, 2);
            });
            using (CineToVidPro form = Ui.Start("P001*options;" + baseDir))
            {
                Check(form, "removeScratchesToolStripMenuItem");
                GenerateFrames(form, 1300, 50);
            }
            for (int i = 0; i < 4; i++)
            {
                Bitmap frame = Frame(baseDir, i);
                for (int x = 0; x < frame.Width; x++)
                    for (int y = 0; y < frame.Height; y++)
                        Assert.Equal(colour[i + 2].ToArgb(), frame.GetPixel(x, y).ToArgb());
            }
        }

        /// <summary>The bounds of the white marker in a frame.</summary>
        static Rectangle Marker(Bitmap frame)
        {
            int x0 = frame.Width, y0 = frame.Height, x1 = 0, y1 = 0;
            for (int x = 0; x < frame.Width; x++)
                for (int y = 0; y < frame.Height; y++)
                    if (frame.GetPixel(x, y).G > 200)
                    {
                        x0 = Math.Min(x0, x); y0 = Math.Min(y0, y); x1 = Math.Max(x1, x); y1 = Math.Max(y1, y);
                    }
            return Rectangle.FromLTRB(x0, y0, x1 + 1, y1 + 1);
        }

        [Fact]
        public void StabilisingPutsJitteredFramesWhereTheirNeighboursAre()
        {
            string baseDir = Project("Super 8   18/24        (no ff)");
            // Each frame has a white marker at a fixed place to its hole; frames 0 and 2 are
            // jittered (X along the film, Y across).
            int[] dx = { 0, 0, 5, 0, -4, 0, 0, 0 }, dy = { 0, 0, 0, 0, 4, 0, 0, 0 };
            Super8Strip(baseDir, 0, g =>
            {
                for (int k = 0; k < 8; k++)
                {
                    int x = 1500 - 200 * k + dx[k], y = 80 + dy[k];
                    g.FillRectangle(new SolidBrush(Color.FromArgb(60 + 15 * k, 120 - 10 * k, 90)), x - 90, y, 180, 265);
                    g.FillRectangle(Brushes.White, x + 20, y + 60, 30, 30);
                }
            });
            using (CineToVidPro form = Ui.Start("P001*options;" + baseDir))
            {
                Check(form, "performRawStabilisationToolStripMenuItem");
                // Step widths of 1 px: on sharp synthetic edges the default 3 px sampling scores flat.
                StabilizingParameter parameters = Application.OpenForms.OfType<StabilizingParameter>().Single();
                Ui.Ctl(parameters, "txtXSteps").Text = "1";
                Ui.Ctl(parameters, "txtYSteps").Text = "1";
                Ui.Call(parameters, "btnApply_Click");
                GenerateFrames(form, 1300, 50);
            }
            Rectangle steady = Marker(Frame(baseDir, 1));
            Assert.Equal(new Size(31, 31), steady.Size);
            foreach (int i in new[] { 0, 2, 3 })
                Assert.Equal(steady, Marker(Frame(baseDir, i)));
        }

        [Fact]
        public void StabilisingLeavesAFrameUnlikeItsNeighboursWhereItsHolePutsIt()
        {
            string baseDir = Project("Super 8   18/24        (no ff)");
            // Frame 1 (strip X 900) is shifted 5 px along the film and half of it is dark, as after a cut.
            Super8Strip(baseDir, 0, g =>
            {
                for (int k = 0; k < 8; k++)
                {
                    int x = 1500 - 200 * k + (k == 3 ? 5 : 0);
                    g.FillRectangle(new SolidBrush(Color.FromArgb(60 + 15 * k, 120 - 10 * k, 90)), x - 90, 80, 180, 265);
                    if (k == 3) g.FillRectangle(new SolidBrush(Color.FromArgb(20, 20, 20)), x - 90, 210, 180, 135);
                    g.FillRectangle(Brushes.White, x + 20, 140, 30, 30);
                }
            });
            Rectangle plain;
            using (CineToVidPro form = Ui.Start("P001*options;" + baseDir))
            {
                GenerateFrames(form, 1300, 50);
                plain = Marker(Frame(baseDir, 1));
                Check(form, "performRawStabilisationToolStripMenuItem");
                GenerateFrames(form, 1300, 50);
            }
            Assert.Equal(plain, Marker(Frame(baseDir, 1)));
        }

        [Fact]
        public void AutomaticBorderBendComparesTheFrameBothStripsHold()
        {
            string baseDir = Project("Super 8   18/24        (no ff)", "EndStrip     =P0011001.png", "AutBorderBend=1");
            // Textured frames: film frame n looks the same in both strips (strip 1 starts 4 frames on).
            foreach (int section in new[] { 0, 1 })
                Super8Strip(baseDir, section, g =>
                {
                    for (int k = 0; k < 8; k++)
                        for (int bx = 0; bx < 25; bx++)
                            for (int by = 0; by < 34; by++)
                            {
                                int v = 40 + (int)((uint)((4 * section - k) * 7919 + bx * 104729 + by * 1299709) * 2654435761u % 160);
                                g.FillRectangle(new SolidBrush(Color.FromArgb(v, v, v)), 200 * k + bx * 8, 75 + by * 8, 8, 8);
                            }
                });
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            try
            {
                using (CineToVidPro form = Ui.Start("P001*options;" + baseDir))
                    GenerateFrames(form, 1300, 50);
            }
            finally
            {
                Console.SetOut(console);
            }
            Assert.Contains("P0011001.png: calculated shifts", output.ToString());
            // Within the tolerance of 2 px at 1200 dpi.
            Assert.InRange(ProjectParameters.GetBrdrBendLeftFromInt(), 0, 2);
            Assert.InRange(ProjectParameters.GetBrdrBendRightFromInt(), 0, 2);
            Assert.Equal(8, Directory.GetFiles(Path.Combine(baseDir, "P001", "FRAMES", "1")).Length);
        }

        [Fact]
        public void AutomaticBorderBendTakesTheShiftAndItsDirectionAtEachBorder()
        {
            string baseDir = Project("Regular 16", "EndStrip     =P0011001.png", "AutBorderBend=1");
            // Regular 16 (holes as in the optical sound test), grey frames; a textured band (strip Y
            // 545..577) lies 40 px inside the frames' far border only, and strip 1 (4 frames on,
            // grainy) holds it 2 px further along the film.
            foreach (int section in new[] { 0, 1 })
                Strip(baseDir, section, 3002, 760, 180, 360, 60, 60, 86, g =>
                {
                    g.FillRectangle(new SolidBrush(Color.FromArgb(100, 100, 100)), 0, 100, 3002, 500);
                    for (int bx = -180 * section - 1; bx < 376; bx++)
                        for (int by = 0; by < 4; by++)
                        {
                            int v = 40 + (int)((uint)(bx * 104729 + by * 1299709) * 2654435761u % 160) + (section == 1 && (bx + by) % 8 == 0 ? 40 : 0);
                            g.FillRectangle(new SolidBrush(Color.FromArgb(v, v, v)), 8 * bx + 1440 * section + 2 * section, 545 + by * 8, 8, 8);
                        }
                });
            using (CineToVidPro form = Ui.Start("P001*options;" + baseDir))
                GenerateFrames(form, 1980, 60);
            Assert.Equal(-2, ProjectParameters.GetBrdrBendLeftFromInt());
            Assert.Equal(0, ProjectParameters.GetBrdrBendRightFromInt());
            Assert.DoesNotContain(MSG.M[168], File.ReadAllText(Path.Combine(baseDir, "P001", "ERRORS.txt")));
        }

        [Fact]
        public void OpticalSoundOf16mmStripIsReadFromTheSoundTrackIntoRawFiles()
        {
            string baseDir = Project("Regular 16");
            // Regular 16 at 1200 dpi: holes 60 x 86 px, advance 360 px; the sound track lies 12.26 mm
            // (579 px) below the hole centre. Its bright band widens from 6 to 60 px along the strip,
            // so a sample at X reads about 255 * width / 81 (the 2 x 0.875 mm read across the track).
            // 3002 px: rows padded to 9008 bytes.
            Func<double, double> width = x => 6 + 54 * x / 3002;
            Strip(baseDir, 0, 3002, 760, 180, 360, 60, 60, 86, g =>
            {
                for (int k = 0; k < 8; k++)
                    g.FillRectangle(new SolidBrush(Color.FromArgb(60 + 15 * k, 120 - 10 * k, 90)), 360 * k + 10, 110, 340, 480);
                for (int x = 0; x < 3002; x++)
                    g.FillRectangle(Brushes.White, x, (float)(639 - width(x) / 2), 1, (float)width(x));
            });
            string videos = Path.Combine(baseDir, "P001", "VIDEOS");
            byte[] stereo;
            using (CineToVidPro form = Ui.Start("P001*options;" + baseDir))
            {
                ((CheckBox)Ui.Ctl(form, "cBxOptSound")).Checked = true;
                ((CheckBox)Ui.Ctl(form, "cBxStereo")).Checked = true;
                GenerateFrames(form, 1980, 60);
                stereo = File.ReadAllBytes(Path.Combine(videos, "P0011000.raw"));
                ((CheckBox)Ui.Ctl(form, "cBxStereo")).Checked = false;
                // A second run (as after Update Parameters) writes the files again.
                GenerateFrames(form, 1980, 60);
            }
            // Exactly the samples, every one set: 2 bytes each in stereo, 1 in mono.
            Assert.Equal(2 * 4 * 48000 / 24, stereo.Length);
            Assert.DoesNotContain((byte)0, stereo);
            byte[] strip = File.ReadAllBytes(Path.Combine(videos, "P0011000.raw"));
            Assert.Equal(4 * 48000 / 24, strip.Length);
            Assert.DoesNotContain((byte)0, strip);
            // Samples run from the second hole from the right (X 1980) to the sixth (X 540).
            foreach (int i in new[] { 100, 4000, 7900 })
                Assert.InRange(strip[i], 255 * width(1980 - 0.18 * i) / 81 - 12, 255 * width(1980 - 0.18 * i) / 81 + 12);
            Assert.Equal(strip, File.ReadAllBytes(Path.Combine(videos, "P001.raw")));
        }
    }
}
