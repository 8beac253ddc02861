/*
 * Collects a frame folder, a movie name and encoding values, turns them into an FFmpeg argument
 * line and starts the FFmpeg program named in the project parameters. The input is picked either
 * from the digit sub-folders listed at start or with a folder browser; both set _inputDir and
 * _subDirName, which FrameName, BuildArguments and the sequence test all read. Show Cmd and Run
 * both go through BuildArguments, which shows a message and returns "" when a field stops it, and
 * Run then starts nothing. Test sequence checks that the frames run from 000000 without a gap and
 * enables or disables Run; Show Report opens the newest FFmpeg log in the text editor.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;


namespace CineToVidPro
{
    public partial class MovieGenerator : Form
    {
        /// <summary>
        /// Paths are wrapped in double quotes so folders and names with spaces stay one FFmpeg
        /// argument.
        /// </summary>
        private const string quote = "\"";

        /// <summary>
        /// Film speed per film type, the same table FrameToStrip uses to name the strip of a frame.
        /// </summary>
        private readonly double[] _speeds = {0, 24, 24, 24, 24, 24, 24, 16.66666666666, 24,
                                             18, 18, 24, 24, 16.66666666666, 18, 24};

        private CineToVidPro _theParent;
        /// <summary>
        /// When true, film types 8 and 11 get the other of their two frame-rate presets in
        /// EvaluateFPS; it is set once, in the constructor.
        /// </summary>
        private bool _imgSec;
        private string _inputDir = "";     // selected frame sub-folder
        private string _subDirName = "";   // its name, part of every frame name

        public MovieGenerator(CineToVidPro aParent, bool imgSec)
        {
            InitializeComponent();
            _theParent = aParent;
            _imgSec = imgSec;
            InitFields(CineToVidPro.LanguageCode);
            // Only single-digit sub-folders hold frames, as Generate Movie lists them for VirtualDub.
            if (Directory.Exists(ProjectParameters.GetFrameDir()))
            {
                foreach (string aDir in Directory.GetDirectories(ProjectParameters.GetFrameDir()))
                {
                    string aName = Path.GetFileName(aDir);
                    if (aName.Length == 1 && "0123456789".Contains(aName))
                        cbSubDirs.Items.Add(aName);
                }
            }
            txtMovieName.Text = ProjectParameters.GetProjectId();
            txtMovieDir.Text = ProjectParameters.GetVideoDir();
            // Presets the frame rate from the film type; BuildArguments falls back to the same
            // preset when this box is emptied.
            txtFrameRate.Text = EvaluateFPS(ProjectParameters.GetFilmTypeInt());
            txtCustArgs.Text = ProjectParameters.GetCustArgs();
            // An empty FFmpeg path is only reported here; Run checks it again before starting
            // anything.
            if (ProjectParameters.GetMovieGenFFMPEG().Length < 1)
                txtMessages.Text = MSG.M[240];
            else
                txtMessages.Text = MSG.M[241] + ProjectParameters.GetMovieGenFFMPEG();
        }
        //---------------------------------------------------------------
        public void InitFields(string lang)
        {
            this.Text = MSG.C[50];
            lblHeading.Text = MSG.L[234];
            lblHint.Text = MSG.L[235] + MSG.L[236];
            lblSubDir.Text = MSG.L[237];
            // The placeholder is written only while no input folder is chosen, so re-applying the
            // texts keeps a selected folder name visible.
            if (_inputDir.Length == 0)
                cbSubDirs.Text = MSG.L[238];
            lblMovieName.Text = MSG.L[239];
            lblMovieDir.Text = MSG.L[240];
            btnFindMovieDir.Text = MSG.L[241];
            // L[242] is empty in English; the button then reads as the other Find.
            btnFindInput.Text = MSG.L[242].Length > 0 ? MSG.L[242] : MSG.L[241];
            lblSize.Text = MSG.L[243];
            lblSizeHint.Text = MSG.L[244];
            lblAspect.Text = MSG.L[245];
            lblFrameRate.Text = MSG.L[246];
            lblBitrate.Text = MSG.L[247];
            lblMbs.Text = MSG.L[248];
            lblMinRate.Text = MSG.L[249];
            lblMaxRate.Text = MSG.L[250];
            lblBuffer.Text = MSG.L[251];
            lblCustArgs.Text = MSG.L[252];
            lblOverwrite.Text = MSG.L[253];
            chkOverwrite.Text = MSG.L[254];
            lblCommand.Text = MSG.L[255] + MSG.L[256];
            btnShowCmd.Text = MSG.L[257];
            btnShowReport.Text = MSG.L[258];
            btnRun.Text = MSG.L[259];
            btnReturn.Text = MSG.L[260];
            btnTest.Text = MSG.L[261];
        }

        private void MovieGenerator_Load(object sender, System.EventArgs e)
        {
            // Opens 25 pixels right of and 120 pixels below the parent's top-left corner.
            Point frmPos = _theParent.Location;
            this.Location = new Point(frmPos.X + 25, frmPos.Y + 120);
        }

        private void MovieGenerator_FormClosed(object sender, FormClosedEventArgs e)
        {
            // A later language switch must not reach a disposed form.
            _theParent._theMovieGenerator = null;
        }

        /// <summary>
        /// The same table as EvaluateFPS of the main form, with its "images per second" box
        /// passed in by the constructor.
        /// </summary>
        private string EvaluateFPS(int filmTypeInt)
        {
            // Film types 7, 9, 10, 13 and 14, and any value outside 0 to 15, give 25.0; types 8
            // and 11 depend on _imgSec, e.g. type 8 gives 24.0 with it set and 16.666 without.
            switch (filmTypeInt)
            {
                case 7: case 9: case 10: case 13: case 14:
                    return "25.0";
                case 8:
                    return _imgSec ? "24.0" : "16.666";
                case 11:
                    return _imgSec ? "18.0" : "24.0";
                case 0: case 1: case 2: case 3: case 4: case 5: case 6: case 12: case 15:
                    return "24.0";
                default:
                    return "25.0";
            }
        }

        private static bool GetNumber(string aText, out double aValue)
        {
            // Commas become points and the invariant culture is used, so " 2,5 " and "2.5" both
            // give 2.5 whatever the system locale; empty or non-numeric text returns false.
            return double.TryParse(aText.Trim().Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out aValue);
        }

        private static string Num(double aValue)
        {
            // Invariant formatting writes 2.5 as "2.5" and 24 as "24", so FFmpeg never sees a
            // locale comma.
            return aValue.ToString(CultureInfo.InvariantCulture);
        }

        private string FrameName(int aNumber)
        {
            // Any frame type other than "JPG" is treated as PNG.
            string ext = ProjectParameters.GetFrameType() == "JPG" ? ".jpg" : ".png";
            // Example: project id P, sub-folder 3 and number 42 give P3000042.png; the six digits
            // match the %06d pattern that BuildArguments passes to FFmpeg.
            return ProjectParameters.GetProjectId() + _subDirName + aNumber.ToString("000000") + ext;
        }

        /// <summary>
        /// Builds the FFmpeg arguments from the fields. Returns "" (with the message shown) when a
        /// field stops it; notes on used defaults are left in txtMessages.
        /// </summary>
        private string BuildArguments()
        {
            string msgs = "";
            string s = ProjectParameters.BackSlash;
            string ext = ProjectParameters.GetFrameType() == "JPG" ? "jpg" : "png";
            string preset = EvaluateFPS(ProjectParameters.GetFilmTypeInt());
            string movieName = txtMovieName.Text.Trim();
            double fps, bitrate, minRate, maxRate, buffer;

            // The old command is cleared first, so a build that is stopped leaves the box empty.
            txtCommand.Text = "";
            // These two checks come first; each sets its own message and returns "" before any
            // number is read.
            if (_inputDir.Length == 0) { txtMessages.Text = MSG.M[259]; return ""; }
            if (movieName.Length == 0) { txtMessages.Text = MSG.M[255] + MSG.L[239]; return ""; }
            if (txtFrameRate.Text.Trim().Length == 0)
            {
                msgs += MSG.M[262];
                // The preset is always one of the EvaluateFPS strings, so this parse succeeds and
                // fps becomes e.g. 24.
                GetNumber(preset, out fps);
            }
            else if (!GetNumber(txtFrameRate.Text, out fps) || fps < 1)
            {
                // A typed 0 or 0.5 is rejected by fps < 1 and replaced here; only a preset of
                // exactly "24.0" gives 24, and the 25.0, 18.0 and 16.666 presets all give 25.
                fps = preset == "24.0" ? 24 : 25;
                msgs += fps == 24 ? MSG.M[264] : MSG.M[263];
            }
            // Each rate must parse; a failure replaces the message box with its own text, drops
            // the notes collected in msgs so far, and returns "".
            if (!GetNumber(txtBitrate.Text, out bitrate)) { txtMessages.Text = MSG.M[268]; return ""; }
            if (!GetNumber(txtMinRate.Text, out minRate)) { txtMessages.Text = MSG.M[269]; return ""; }
            if (!GetNumber(txtMaxRate.Text, out maxRate)) { txtMessages.Text = MSG.M[270]; return ""; }
            if (!GetNumber(txtBuffer.Text, out buffer)) { txtMessages.Text = MSG.M[271]; return ""; }

            // -start_number 0 makes FFmpeg begin at frame 000000, the number the sequence test
            // demands; the input pattern is folder, project id, sub-folder name, six digits and
            // extension, e.g. P3%06d.png.
            string args = "-report -framerate " + Num(fps) + " -start_number 0 -i " + quote + _inputDir + s
                          + ProjectParameters.GetProjectId() + _subDirName + "%06d." + ext + quote;
            // Size and aspect are passed as typed; an empty size lets FFmpeg keep the frame size
            // and only adds a note.
            if (txtSize.Text.Trim().Length > 0)
                args += " -s " + txtSize.Text.Trim();
            else
                msgs += MSG.M[265];
            // A typed aspect wins; otherwise film type 0 gets none, with a note, and every other
            // type gets the project frame width:height, e.g. 1440:1080.
            if (txtAspect.Text.Trim().Length > 0)
                args += " -aspect " + txtAspect.Text.Trim();
            else if (ProjectParameters.GetFilmTypeInt() == 0)
                msgs += MSG.M[266];
            else
            {
                args += " -aspect " + ProjectParameters.GetFrameWidth() + ":" + ProjectParameters.GetFrameHeight();
                msgs += MSG.M[267];
            }
            // With the default fields 8, 4, 10 and 2 this appends " -b:v 8M -minrate 4M -maxrate
            // 10M -bufsize 2M".
            args += " -b:v " + Num(bitrate) + "M -minrate " + Num(minRate) + "M -maxrate " + Num(maxRate)
                    + "M -bufsize " + Num(buffer) + "M";
            // Changed custom arguments are saved to the INI file before use, so they are kept even
            // if Run is never pressed; the text appended below is the stored value read back.
            if (txtCustArgs.Text.Trim() != ProjectParameters.GetCustArgs())
            {
                ProjectParameters.SetCustArgs(txtCustArgs.Text.Trim());
                INIFile.SaveINIFile(ProjectParameters.GetINIFilePath());
            }
            if (ProjectParameters.GetCustArgs().Length > 0)
                args += " " + ProjectParameters.GetCustArgs();
            // -y lets FFmpeg replace an existing movie file; -n makes it stop instead, which is
            // noted.
            if (chkOverwrite.Checked)
                args += " -y";
            else
            {
                args += " -n";
                msgs += MSG.M[272];
            }
            // The two movie types Show Movie lists; any other name becomes an MPEG file.
            if (!movieName.ToLower().EndsWith(".mpg") && !movieName.ToLower().EndsWith(".avi"))
                movieName += ".mpg";
            // The output is the movie folder, a backslash and the name, quoted as one argument;
            // the extension test ignores case, so "clip.MP4" ends as "clip.MP4.mpg".
            args += " " + quote + txtMovieDir.Text.Trim() + s + movieName + quote;
            txtCommand.Text = args;
            // The notes replace what the box showed before; if no default was used the box ends
            // empty.
            txtMessages.Text = msgs;
            return args;
        }

        private string FindFolder(string aFolderName, string aStartFolder)
        {
            FolderBrowserDialog findFolderDialog = new FolderBrowserDialog();
            findFolderDialog.SelectedPath = aStartFolder;
            DialogResult result = findFolderDialog.ShowDialog();
            string folderPath = findFolderDialog.SelectedPath;
            findFolderDialog.Dispose();
            // The dialog is already disposed here and only its copied path is used; Cancel, or an
            // empty or blank path, counts as no choice and returns "".
            if (result != DialogResult.OK || folderPath == null || folderPath.Trim().Length == 0)
            {
                txtMessages.Text = MSG.M[255] + aFolderName + MSG.M[256];
                return "";
            }
            txtMessages.Text = MSG.M[257] + aFolderName + MSG.M[258] + folderPath.Trim();
            return folderPath.Trim();
        }

        private void cbSubDirs_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Input is always a sub-folder of the frame folder named by the combo entry, and the
            // same name becomes part of every frame name.
            _subDirName = cbSubDirs.Text;
            _inputDir = ProjectParameters.GetFrameDir() + ProjectParameters.BackSlash + _subDirName;
            btnRun.Enabled = true;
        }

        private void btnFindInput_Click(object sender, EventArgs e)
        {
            string folderPath = FindFolder(MSG.M[253], ProjectParameters.GetFrameDir());
            if (folderPath.Length == 0)
                return;
            // Any folder can be picked here, not only the digit sub-folders, and its last path
            // segment is used as the sub-folder name in frame names. The two fields are set after
            // the combo text, so they keep these values whatever the combo does on that change.
            cbSubDirs.Text = Path.GetFileName(folderPath);
            _subDirName = Path.GetFileName(folderPath);
            _inputDir = folderPath;
            btnRun.Enabled = true;
        }

        private void btnFindMovieDir_Click(object sender, EventArgs e)
        {
            string folderPath = FindFolder(MSG.M[254], txtMovieDir.Text.Trim());
            if (folderPath.Length > 0)
                txtMovieDir.Text = folderPath;
        }

        private void btnShowCmd_Click(object sender, EventArgs e)
        {
            BuildArguments();
        }

        private void btnRun_Click(object sender, EventArgs e)
        {
            // When BuildArguments returns "" it has already shown the reason, so nothing more is
            // reported.
            string args = BuildArguments();
            if (args.Length == 0)
                return;
            if (ProjectParameters.GetMovieGenFFMPEG().Length < 1)
            {
                txtMessages.Text = MSG.M[240];
                return;
            }
            Process movieGenProcess = new Process();
            try
            {
                movieGenProcess.StartInfo.UseShellExecute = false;
                movieGenProcess.StartInfo.FileName = ProjectParameters.GetMovieGenFFMPEG();
                movieGenProcess.StartInfo.Arguments = args;
                // -report writes its log into the working directory.
                movieGenProcess.StartInfo.WorkingDirectory = txtMovieDir.Text.Trim();
                movieGenProcess.StartInfo.CreateNoWindow = false;
                // Start returns without waiting for FFmpeg; the form stays usable and the outcome
                // is seen only through the log or the output folder.
                movieGenProcess.Start();
                txtMessages.Text = txtMessages.Text + MSG.M[244] + txtMovieDir.Text.Trim() + MSG.M[245];
            }
            catch (Exception)
            {
                // Any failure to start, such as a missing program file or working folder, ends
                // here with one message.
                txtMessages.Text = MSG.M[405];
            }
        }

        private void btnShowReport_Click(object sender, EventArgs e)
        {
            // The pattern is kept as the starting value so the error message names it when no log
            // is found.
            string report = txtMovieDir.Text.Trim() + ProjectParameters.BackSlash + "ffmpeg-*.log";
            try
            {
                // Report names carry date and time, so the last one in name order is the newest.
                string[] reports = Directory.GetFiles(txtMovieDir.Text.Trim(), "ffmpeg-*.log");
                Array.Sort(reports);
                // A folder with no log gives an empty array, so index -1 throws and the catch
                // shows the message; a missing folder throws from GetFiles the same way.
                report = reports[reports.Length - 1];
                Process showTheFile = new Process();
                showTheFile.StartInfo.UseShellExecute = false;
                showTheFile.StartInfo.FileName = ProjectParameters.GetTextEditor();
                showTheFile.StartInfo.Arguments = quote + report + quote;
                showTheFile.Start();
            }
            catch (Exception)
            {
                txtMessages.Text = MSG.M[242] + report + MSG.M[243];
            }
        }

        /// <summary>
        /// The series must start at number 000000 and run without a gap up to its highest number.
        /// A gap is reported with the strip the missing frame came from, computed as FrameToStrip
        /// does.
        /// </summary>
        private void btnTest_Click(object sender, EventArgs e)
        {
            // Nothing is tested before an input folder is chosen, and Run is left as it is.
            if (_inputDir.Length == 0) { txtMessages.Text = MSG.M[246]; return; }
            string s = ProjectParameters.BackSlash;
            if (!File.Exists(_inputDir + s + FrameName(0)))
            {
                txtMessages.Text = MSG.M[260] + "000000" + MSG.M[261];
                btnRun.Enabled = false;
                return;
            }
            btnRun.Enabled = true;
            string prefix = ProjectParameters.GetProjectId() + _subDirName;
            int last = 0, nr;
            // The highest number comes from names of the form prefix, digits, extension, e.g.
            // P3000120.png gives 120; a name whose rest after the prefix is not a whole number is
            // skipped.
            foreach (string aFile in Directory.GetFiles(_inputDir, prefix + "*" + Path.GetExtension(FrameName(0))))
            {
                if (int.TryParse(Path.GetFileNameWithoutExtension(aFile).Substring(prefix.Length), out nr) && nr > last)
                    last = nr;
            }
            // Numbers 1 up to the highest are checked in order, so only the first missing frame is
            // reported; with no file above 000000 the loop is skipped.
            for (int i = 1; i <= last; i++)
            {
                if (File.Exists(_inputDir + s + FrameName(i)))
                    continue;
                string strip = "";
                try
                {
                    int filmType = ProjectParameters.GetFilmTypeInt();
                    // Film type 11 scales against 24 instead of the project's frames per second.
                    double fpsOut = filmType == 11 ? 24 : ProjectParameters.GetFramesSecInt();
                    // Example: frame 100, film type 9 (speed 18), 25 frames per second and a strip
                    // advance of 1 give floor(100 * 18 / 25) = 72, i.e. strip 72.
                    int stripNr = Convert.ToInt32(Math.Floor(i * _speeds[filmType] / fpsOut)) / ProjectParameters.GetStripAdvanceInt();
                    // Padding and keeping the last three characters writes 72 as "072"; 1234 would
                    // become "234".
                    strip = ("00000" + stripNr).Substring(("00000" + stripNr).Length - 3);
                    strip = prefix + strip + Path.GetExtension(FrameName(0));
                }
                catch (Exception) { }
                // If the strip lookup throws, e.g. for a film type past the end of _speeds or a
                // strip advance of 0, strip stays empty and the gap is still reported.
                txtMessages.Text = MSG.M[247] + FrameName(i) + MSG.M[248] + strip + MSG.M[249];
                return;
            }
            // Run stays enabled after a passing test, as it was set once frame 000000 was found.
            txtMessages.Text = MSG.M[250];
        }

        private void btnReturn_Click(object sender, EventArgs e)
        {
            // Closing raises FormClosed, which clears the parent's reference to this form.
            this.Close();
        }

    } //end of class MovieGenerator

} // end of namespace CineToVidPro
