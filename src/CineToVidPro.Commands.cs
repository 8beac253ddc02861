using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace CineToVidPro
{
	public partial class CineToVidPro : Form
	{
        // ------------------------------------------------  Sound Editor
        private void callSoundEditorToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // The message shows the raw sound path unquoted.
            string messText = _msg10 + ProjectParameters.GetVideoDir() + ProjectParameters.BackSlash + ProjectParameters.GetProjectId() + ".raw";
            // The argument is quoted so a path with spaces reaches the editor as one argument.
            string lcl_Arguments = "\"" + ProjectParameters.GetVideoDir() + ProjectParameters.BackSlash + ProjectParameters.GetProjectId() + ".raw" + "\"";
            System.Diagnostics.Process soundEditor = new System.Diagnostics.Process();
            txtMessages.Text = messText;
            try
            {
                soundEditor.StartInfo.UseShellExecute = false;
                soundEditor.StartInfo.FileName = ProjectParameters.GetSoundEditor();
                soundEditor.StartInfo.CreateNoWindow = true;
                soundEditor.StartInfo.Arguments = lcl_Arguments;
                soundEditor.Start();
            }
            catch (Exception exp)
            {
                // A missing or wrong editor path is only logged; the user sees just the file path
                // message.
                LogFile.WriteTraceToLog("CineToVidPro 2659 Exception:" + exp);
            }
        }
        /// <summary>
        /// Falls back to the editor path stored in the project file and copies it into the project
        /// parameters. After that, the log and error menus, which check only the parameter, also
        /// work.
        /// </summary>
        private void showINIFileToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            string lcl_TextEditor = ProjectParameters.GetTextEditor().Trim();

            if (lcl_TextEditor.Length < 1)
            {
                lcl_TextEditor = ProjectFile.GetTextEditorPath().Trim();
                if (lcl_TextEditor.Length < 1)
                {
                    txtMessages.Text = _msg23; return;
                }
                else
                {
                    ProjectParameters.SetTextEditor(lcl_TextEditor);
                    INIFile.ShowContent();
                }
            }
            else
                INIFile.ShowContent();
        }
        /// <summary>
        /// Unlike the INI menu there is no fallback here, so an empty editor setting only shows
        /// _msg23.
        /// </summary>
        private void showLogfileToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (ProjectParameters.GetTextEditor().Length < 1)
            {
                txtMessages.Text = _msg23; return;
            }
            LogFile.ShowLog();
        }
        private void showErrorFileToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (ProjectParameters.GetTextEditor().Length < 1)
            {
                txtMessages.Text = _msg23; return;
            }
            ErrorFile.ShowError();
        }

        /// <summary>
        /// Only one correction dialog is kept. A click while it exists brings it forward instead of
        /// opening another.
        /// </summary>
        private void handleDetectedErrorsToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (TheStripCorrectionDialog != null)
                TheStripCorrectionDialog.BringToFront();
            else
            {
                ErrorFile.ReleaseError();
                TheStripCorrectionDialog = new StripCorrection(LanguageCode, this);
                TheStripCorrectionDialog.Show();
            }
        }

        private void showProjectEntriesToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // The project list lives directly in the project base folder, not in the current
            // project.
            string projectsFile = ProjectBaseFolder + ProjectParameters.BackSlash + "Projects.txt";
            if (ProjectParameters.GetTextEditor().Length < 1)
            {
                txtMessages.Text = _msg23; return;
            }

            System.Diagnostics.Process showTheFile = new System.Diagnostics.Process();
            try
            {
                showTheFile.StartInfo.UseShellExecute = false;
                showTheFile.StartInfo.FileName = ProjectParameters.GetTextEditor();
                showTheFile.StartInfo.CreateNoWindow = true;
                // The path is quoted so a base folder with spaces stays one argument.
                showTheFile.StartInfo.Arguments = "\"" + projectsFile + "\"";
                showTheFile.Start();
            }
            catch (Exception exp)
            {
                LogFile.WriteTraceToLog("CineToVidPro 2730 Ex = " + exp.Message);
            }
        }

        private void calcStripOrFrameNrToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Every click opens a new window. Only the latest is held here, and that is the one
            // ExitProgram disposes.
            _theFrameToStrip = new FrameToStrip(this);
            _theFrameToStrip.Show();
        }
        private void propertiesOfFirstStripToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Same as above: ExitProgram disposes only the most recent properties window.
            _theStripProperties = new StripProperties(this);
            _theStripProperties.Show();
        }

        public void aboutCineToVidProToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            AboutBoxCineToVidPro aboutBox = null;
            int lcl_X = this.Bounds.X;
            int lcl_Y = this.Bounds.Y;

            // theAboutBox is set by the About box constructor and cleared when it closes, so an
            // open box is reused.
            if (theAboutBox == null)
                aboutBox = new AboutBoxCineToVidPro(this);
            else
            {
                aboutBox = (AboutBoxCineToVidPro)theAboutBox;
                theAboutBox = aboutBox;
            }

            // The box is placed relative to the main window's top-left corner, e.g. main window at
            // (100, 50) gives (520, 220). The designer sets a manual start position, so this
            // location is honoured.
            aboutBox.Location = new System.Drawing.Point(lcl_X + 420, lcl_Y + 170);
            aboutBox.Show();
        }

        private void helpToolStripMenuItemHelp_Click(object sender, System.EventArgs e)
        {
            theHelpForm = new HelpForm(this, this.Bounds.Width + 5, InstallationFolder);
            theHelpForm.Show();
        }

        private void cineToVidWikiToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            string myWikiUrl = "http://wiki.cinetovid.example/CineToVidWiki/";
            try
            {
                // Mono does not hand an address to the system's URL handler itself.
                if (Environment.OSVersion.Platform == PlatformID.Unix)
                    System.Diagnostics.Process.Start("xdg-open", myWikiUrl);
                else
                    System.Diagnostics.Process.Start(myWikiUrl);
            }
            catch (Exception exp)
            {
                LogFile.WriteTraceToLog("CineToVidPro 2972 Ex = " + exp.Message);
            }
        }

        private void checkForNewVersionToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                _aReply = "";
                // The reply is expected to hold a line such as "CineToVidPro:4.2.0".
                _aReply = _client.DownloadString(AvailVersionUrl);

                // 13 is the length of "CineToVidPro:", so the position points just past the colon.
                _ctvProPosition = _aReply.IndexOf("CineToVidPro:") + 13;
                _ctvProCrLf = _aReply.IndexOf(NewLine, _ctvProPosition);
                // The version may be the last text without a trailing line break, so it then runs
                // to the end of the reply.
                if (_ctvProCrLf < 0)
                    _ctvProCrLf = _aReply.Length;

                _versionText = _aReply.Substring(_ctvProPosition, (_ctvProCrLf - _ctvProPosition));
                // Versions are compared as trimmed text, not numerically. Equal or lower than
                // ActVersion counts as up to date.
                if (_versionText.Trim().CompareTo(ActVersion.Trim()) <= 0)
                    txtMessages.Text = _msg00 + " Internet Version = " + _versionText;
                else
                    txtMessages.Text = _msg00a + " Internet Version = " + _versionText;
            }
            catch (Exception)
            {
                // Any failure, whether network or parsing, ends here with one generic message.
                txtMessages.Text = _msg00b;
            }
        }

        // -----------------------------------------------------------  
        // -----------------------------------------------------------     
        public void btnGenFrames_Click(object sender, System.EventArgs e)
        {
            DialogResult lcl_DialogResult;

            int generationStep = 0;
            string errInfo = "";

            System.Drawing.Point lcl_Location;

            string lcl_txtPathSS = txtPathSS.Text.Trim().ToUpper();
            string lcl_txtPathES = txtPathES.Text.Trim().ToUpper();
            // Names are trimmed and upper-cased so the order test ignores case and padding.
            int lcl_NameCompResult = lcl_txtPathES.CompareTo(lcl_txtPathSS);

            // Dispose all image data
            // ----------------------
            if (ActualMovieStripId.Trim().Length != 0)
                MovieStrip.DisposeMovieStrip(ActualMovieStripId);

            // Images are released before the name check, so they are freed even when the run is
            // rejected.
            if (StartMovieStripId.Trim().Length != 0)
                MovieStrip.DisposeMovieStrip(StartMovieStripId);

            if (SecondMovieStripId.Trim().Length != 0)
                MovieStrip.DisposeMovieStrip(SecondMovieStripId);

            if (EndMovieStripId.Trim().Length != 0)
                MovieStrip.DisposeMovieStrip(EndMovieStripId);

            // The end strip must not sort before the start strip, e.g. start "S0010" with end
            // "S0009" is refused.
            if (lcl_NameCompResult < 0)
            {
                txtMessages.Text = _msg32a + lcl_txtPathES + _msg32b + lcl_txtPathSS + " < .";
                return;
            }

            LogFile.WriteTraceToLog("CineToVidPro 3049 firstStripName=" + lcl_txtPathSS + ", lastStripName=" + lcl_txtPathES);
            // A non-null hole position dialog means a run is already set up. It stays set after
            // OK, so further clicks do nothing until ResetSetSprocketHolePos clears it.
            if (TheIniHolePos == null)
            {
                // ---------------------- Check again for directory and file errors
                // ---------------------- to enable correctly named output files
                if ((ErrorSs + ErrorEs + ErrorSd + ErrorFd + ErrorVd) > 0)
                {
                    // ---------------------- Check directory and file errors
                    if (ErrorSs > 0)
                        errInfo += " StartStrip ";
                    if (ErrorEs > 0)
                        errInfo += " EndStrip ";
                    if (ErrorSd > 0)
                        errInfo += " StripDir ";
                    if (ErrorFd > 0)
                        errInfo += " FramesDir ";
                    if (ErrorVd > 0)
                        errInfo += " VideoDir ";

                    txtMessages.Text = _errorMsg00 + errInfo;
                    return;
                }

                // Both the first frame number and the strip advance must be set before any frame
                // can be computed.
                if (ProjectParameters.GetNrFirstFrame().Length < 1 || ProjectParameters.GetStripAdvance().Length < 1)
                {
                    txtMessages.Text = _msg25;
                    LogFile.WriteTraceToLog("CineToVidPro 2968 " + _msg25); return;
                }

                AdjustStartValues();  // Since the 'Start' may have been changed

                // Disabled while the hole position dialog is open; Cancel re-enables them, and so
                // does starting the threads.
                selectAnExistingProjectToolStripMenuItem.Enabled = false;
                btnGenFrames.Enabled = false;
                generateFramesToolStripMenuItem.Enabled = false;

                // On screens lower than 920 px the dialog is anchored 400 px above the bottom
                // edge, e.g. height 768 gives Y = 368.
                if (ProjectParameters.ScreenHeight < 920)
                    lcl_Location = new Point(this.Location.X + 400, ProjectParameters.ScreenHeight - 400);
                else
                    lcl_Location = new Point(this.Location.X + 100, this.Location.Y + 80);

                LogFile.WriteTraceToLog("CineToVidPro 3079 SetInitialSprocketHolePosition to be invoked");
                TheIniHolePos = new SetInitialSprocketHolePosition(this, lcl_Location);
                lcl_DialogResult = TheIniHolePos.ShowDialog();
                LogFile.WriteTraceToLog("CineToVidPro 3083 SetInitialSprocketHolePosition closed. DialogResult =" + lcl_DialogResult.ToString());
                if (lcl_DialogResult == DialogResult.Cancel)
                {
                    txtMessages.Text = _msg26;
                    btnGenFrames.Enabled = true;
                    generateFramesToolStripMenuItem.Enabled = true;
                    selectAnExistingProjectToolStripMenuItem.Enabled = true;
                    // Clearing the reference lets the next click open the dialog again.
                    TheIniHolePos = null;
                }
                else
                {
                    btnCancelAction.Enabled = true;
                    try
                    {
                        _startDate = DateTime.Now;
                        txtMessages.Text = " ";
                    }
                    catch (FormatException)
                    {
                        LogFile.WriteTraceToLog("CineToVidPro 3102 <DateTime.Now> FormatException occured");
                        txtMessages.Text = "DateTime.Now - FormatException occured";
                    }

                    lblScannedStripId1.Text = " ";
                    lblScannedStripId2.Text = " ";
                    lblScannedStripId3.Text = " ";
                    lblImgId1.Text = " ";
                    lblImgId2.Text = " ";
                    lblImgId3.Text = " ";
                    pBxScannedStrip.Image = null;
                    try
                    {
                        // Reset before any thread starts so a cancel from an earlier run does not
                        // stop this one.
                        _genCancelled = false;
                        _threadsEnded = 0;
                        LogFile.WriteTraceToLog("CineToVidPro  3117 Value of numberThreads =" + NumberThreads.ToString());
                        // The value passed holds the thread count in its units digit and the
                        // thread's zero-based position in its tens digit: 1; 2 and 12; 3, 13 and
                        // 23. A thread count other than 1 to 3 starts no thread.
                        if (NumberThreads == 1)
                        {
                            generationStep = 1;
                            _genFrameThread1 = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(this.GenerateFrames));
                            btnGenFrames.Enabled = true;
                            generateFramesToolStripMenuItem.Enabled = true;
                            LogFile.WriteTraceToLog("CineToVidPro 3125 genFrameThread_1.Start. stepWidth =" + generationStep.ToString());
                            _genFrameThread1.Start(generationStep);
                        }
                        if (NumberThreads == 2)
                        {
                            generationStep = 2;
                            _genFrameThread1 = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(this.GenerateFrames));
                            btnGenFrames.Enabled = true;
                            generateFramesToolStripMenuItem.Enabled = true;
                            LogFile.WriteTraceToLog("CineToVidPro 3134 genFrameThread_1.Start. stepWidth =" + generationStep.ToString());
                            _genFrameThread1.Start(generationStep);

                            generationStep = 12;
                            _genFrameThread2 = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(this.GenerateFrames));
                            btnGenFrames.Enabled = true;
                            generateFramesToolStripMenuItem.Enabled = true;
                            LogFile.WriteTraceToLog("CineToVidPro 3140 genFrameThread_2.Start. stepWidth =" + generationStep.ToString());
                            _genFrameThread2.Start(generationStep);
                        }
                        if (NumberThreads == 3)
                        {
                            generationStep = 3;
                            _genFrameThread1 = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(this.GenerateFrames));
                            btnGenFrames.Enabled = true;
                            generateFramesToolStripMenuItem.Enabled = true;
                            LogFile.WriteTraceToLog("CineToVidPro 3149 genFrameThread_1.Start. stepWidth =" + generationStep.ToString());
                            _genFrameThread1.Start(generationStep);

                            generationStep = 13;
                            _genFrameThread2 = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(this.GenerateFrames));
                            btnGenFrames.Enabled = true;
                            generateFramesToolStripMenuItem.Enabled = true;
                            LogFile.WriteTraceToLog("CineToVidPro 3155 genFrameThread_2.Start. stepWidth =" + generationStep.ToString());
                            _genFrameThread2.Start(generationStep);

                            generationStep = 23;
                            _genFrameThread3 = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(this.GenerateFrames));
                            btnGenFrames.Enabled = true;
                            generateFramesToolStripMenuItem.Enabled = true;
                            LogFile.WriteTraceToLog("CineToVidPro 3161 genFrameThread_3.Start. stepWidth =" + generationStep.ToString());
                            _genFrameThread3.Start(generationStep);
                        }
                    }
                    catch (System.Threading.ThreadAbortException)
                    {
                        _genCancelled = true;
                        // Cleared so generation can be started again after the abort.
                        TheIniHolePos = null;
                        txtMessages.Text = _msg24;
                        LogFile.WriteTraceToLog("CineToVidPro 30170" + _msg24);
                        if (LoggingActive)
                            LogFile.WriteToLog(_msg24, true, 0);
                    }
                }
            }
        }

        // -----------------------------------------------------------   
        // Writing AviSynth scripts or calling the movie generator
        // -----------------------------------------------------------   
        private void btnGenMovie_Click(object sender, System.EventArgs e)
        {
            string errInfo = " ";

            int i;            // i is counter within directory names
            int j = 0;        // j is counter of text lines within avs-script
            int nrOfFiles;    // nr of frames within subdir of framesdir
            // Default rate. Once EvaluateFPS has run, its result carries over to later folders.
            string thefps = "25.0";
            int incomingFilmType = ProjectParameters.GetFilmTypeInt();
            string backSlash = ProjectParameters.BackSlash;

            // For VDAV project generate more AVS scripts
            int noOfFrameSubdirs = 0;
            string[] framesSubdirs = new string[0];
            int accessPositionDir;      // Position of '\' when determining the DIR name from an URL
            string[] avsTextArr;        // For creating the AVS-scripts and video frame subdirectories
            string[] theAvsFilenames;
            string avsFile;             // Holds the name of the active AVS-script file
            string theSubDir;
            string subDirIndex = "";
            string numbers = "0123456789";

            LogFile.WriteTraceToLog("CineToVidPro 3079 button Gen Movie clicked. filmGenType = " + ProjectParameters.GetFilmGenType());

            // Writing AviSynth scripts, preparing Movie Generation
            // ----------------------------------------------------
            System.IO.StreamWriter sw = null;
            string filmGenType = ProjectParameters.GetFilmGenType();

            // Every path check must be clear before scripts or the movie generator are started.
            if ((ErrorSs + ErrorEs + ErrorSd + ErrorFd + ErrorVd) > 0)
            {
                // ---------------------- Check directory and file errors
                if (ErrorSs > 0)
                    errInfo += " StartStrip ";
                if (ErrorEs > 0)
                    errInfo += " EndStrip ";
                if (ErrorSd > 0)
                    errInfo += " StripDir ";
                if (ErrorFd > 0)
                    errInfo += " FramesDir ";
                if (ErrorVd > 0)
                    errInfo += " VideoDir ";

                txtMessages.Text = _errorMsg00 + errInfo;
                return;
            }

            // VDAV writes one AviSynth script per single-digit frame subfolder and opens a
            // selection window. Every other type opens the movie generator.
            if (filmGenType.CompareTo("VDAV") == 0)
            {
                // Avoids a doubled separator whether or not the base path already ends with one.
                if (ProjectParameters.GetBasePath().EndsWith(backSlash))
                    avsFile = ProjectParameters.GetBasePath() + "AviSynth_Scripts" + backSlash;
                else
                    avsFile = ProjectParameters.GetBasePath() + backSlash + "AviSynth_Scripts" + backSlash;

                ProjectParameters.SetAvsFilePath(avsFile);
                // Without a frame folder the list stays empty, no script is written and the
                // selection window opens with an empty list.
                if (System.IO.Directory.Exists(ProjectParameters.GetFrameDir()))
                {
                    framesSubdirs = System.IO.Directory.GetDirectories(ProjectParameters.GetFrameDir());
                }
                noOfFrameSubdirs = framesSubdirs.Length;

                int avsFilesCreated = 0; int avsFilesNotCrated = 0;
                // Indexed like framesSubdirs, so the selection window receives entries in the same
                // order as the folders.
                theAvsFilenames = new string[noOfFrameSubdirs];
                for (i = 0; i < noOfFrameSubdirs; i++)
                {
                    // Takes the folder name after the last separator, e.g. "...\frames\3" gives
                    // "3".
                    accessPositionDir = framesSubdirs[i].LastIndexOf(ProjectParameters.BackSlash) + 1;
                    theSubDir = framesSubdirs[i].Substring(accessPositionDir, 1);
                    subDirIndex = framesSubdirs[i].Substring(accessPositionDir).Trim();
                    // Only the one-digit frame folders get a script; any other folder keeps its
                    // list entry empty.
                    if (!((subDirIndex.Length == 1) && (numbers.Contains(subDirIndex)))) continue;

                    if ((subDirIndex.Length == 1) && (numbers.Contains(subDirIndex)))
                    {
                        if (System.IO.Directory.Exists(ProjectParameters.GetFrameDir() + backSlash + theSubDir))
                        {
                            thefps = EvaluateFPS(incomingFilmType);
                        }
                    }
                    // Counts every file in the folder. The last frame index is one less, e.g. 120
                    // files give frames 0 to 119.
                    nrOfFiles = System.IO.Directory.GetFiles(ProjectParameters.GetFrameDir() + backSlash + theSubDir).Length;

                    avsTextArr = SetAvsText(framesSubdirs[i], theSubDir, thefps, nrOfFiles - 1);
                    // One script per folder, named "<ProjectId>_<digit>.avs" in the
                    // AviSynth_Scripts folder.
                    string theAvsFilename = ProjectParameters.GetAvsFilePath() + ProjectParameters.GetProjectId() + "_" + theSubDir + ".avs";
                    theAvsFilenames[i] = theAvsFilename;
                    sw = null;
                    try
                    {
                        sw = new System.IO.StreamWriter(theAvsFilename);
                        j = avsTextArr.Length;
                        for (int zz = 0; zz < j; sw.WriteLine(avsTextArr[zz++]));
                        sw.Flush();
                        sw.Close(); sw.Dispose();
                        avsFilesCreated++;
                    }
                    catch (System.Exception) { avsFilesNotCrated++; }
                }
                // Reports how many scripts were written and how many failed.
                txtMessages.Text = System.Convert.ToString(avsFilesCreated).Trim() + " " +
                                   _msg31 + System.Convert.ToString(avsFilesNotCrated).Trim() + " ! ";

                VDAvsSelection myVDAvsSel = new VDAvsSelection(this, theAvsFilenames);
                myVDAvsSel.Show();
            }
            else
            {
                _theMovieGenerator = new MovieGenerator(this, chkImgSec.Checked);
                _theMovieGenerator.Show();
            }
        } // end Generate movie

        // -----------------------------------------------------------------
        private string EvaluateFPS(int filmTypeInt)
        {
            string result = "";

            // Returns the rate as text. ChangeAvsText keeps only the part before the decimal
            // point, so "16.666" becomes "16". Unknown types get 25.
            switch (filmTypeInt)
            {
                case 0: // Standard Normal
                case 1: // Normal-T*F
                case 2: // Normal-T*J
                case 3: // Normal-N*F
                case 4: // Normal-N*J
                case 5: // Normal-S*F
                case 6: // Normal-S*J
                    result = "24.0";
                    break;
                case 7: // 'po6-h*F(Direct)';
                    result = "25.0";
                    break;
                case 8: // 'po8-G*F(Direct)'; ticked is 24, as chkImgSec_CheckedChanged stores it
                    if (chkImgSec.Checked) result = "24.0";
                    else result = "16.666";
                    break;
                case 9: // 'po8-G*J(Direct)';
                case 10: // 'po8-G*U(Direct)';
                    result = "25.0"; break;
                case 11:// 'po9-D*F(Direct)';
                    // With the box ticked this type runs at 18, otherwise at 24.
                    if (chkImgSec.Checked) result = "18.0";
                    else result = "24.0";
                    break;
                case 12:// 'po9-D*J(Direct)';
                    result = "24.0"; break;
                case 13:// 'po9-D*W(Direct)';
                case 14:// 'po8-x*(Direct)';
                    result = "25.0"; break;
                case 15: // 'pix-S4*(Direct)';
                    result = "24.0"; break;
                default:
                    result = "25.0"; break;
            }
            return result;
        }

        // -----------------------------------------------------------------
        private string[] SetAvsText(string theSubDir, string subDirIndex, string theFPS, int k)   // theSubDir is from parameter
        {
            string[] avsTextArr;
            int avsSkeletonLength = 0;
            string avsFile = "";

            //  Creating an AVS script file that can be opened in VirtualDub
            // -------------------------------------------------------------
            AvsSkeleton aSkeleton = new AvsSkeleton();

            avsFile = ProjectParameters.GetAvsFilePath();
            // The skeleton is rebuilt on every call, once per frame folder. The menu check selects
            // which skeleton variant is written.
            aSkeleton.CreateAvsSkeletonFile(avsFile, invokeVirtualDubAviSynthWithoutScriptToolStripMenuItem.Checked);

            avsSkeletonLength = aSkeleton.GetAvsSkeletonLength();
            avsTextArr = new string[avsSkeletonLength];

            for (int v = 0; v < avsSkeletonLength; v++)
                avsTextArr[v] = ChangeAvsText(aSkeleton.GetAvsSkeletonLine(v), theSubDir, subDirIndex, theFPS, k);

            return avsTextArr;
        } // end SetAvsText

        // -----------------------------------------------------------------
        private string ChangeAvsText(string avsTextLine, string theSubDir, string subDirIndex, string theFPS, int lastFrame)
        {
            // General replacements
            string singleQuote = "\"";
            // AviSynth paths always use a backslash, whatever ProjectParameters.BackSlash holds on
            // this platform.
            string backSlash = @"\";
            int decPosition = 0;
            string imgSrcDir = "";
            string startFrame = "0";
            string endFrame = System.Convert.ToString(lastFrame).Trim();
            string fps = theFPS.Trim();
            decPosition = fps.IndexOf('.');           //17.478
            // Keeps the integer part only, e.g. "17.478" gives "17". A value starting with the
            // point is left as is.
            if (decPosition > 0) fps = fps.Substring(0, decPosition);

            if (avsTextLine.Contains("ImageSource"))
            {
                // Builds a quoted pattern such as "<folder>\P13%06d.jpg" for project "P1" and
                // folder "3". %06d is the six-digit zero-padded frame number.
                imgSrcDir = singleQuote + theSubDir + backSlash + ProjectParameters.GetProjectId() + subDirIndex + "%06d." + ProjectParameters.GetFrameType() + singleQuote;
                avsTextLine = avsTextLine.Replace("&imgSrcDir", imgSrcDir);
                avsTextLine = avsTextLine.Replace("&startFrame", startFrame);
                avsTextLine = avsTextLine.Replace("&endFrame", endFrame);
                avsTextLine = avsTextLine.Replace("&framesPerSec", fps);
            }

            // The rate placeholder is replaced only on ImageSource and play_speed= lines; it stays
            // literal anywhere else.
            if (avsTextLine.StartsWith("play_speed="))
                avsTextLine = avsTextLine.Replace("&framesPerSec", fps);

            if (avsTextLine.StartsWith("W="))
                avsTextLine = avsTextLine.Replace("&frameWidth", ProjectParameters.GetFrameWidth());

            if (avsTextLine.StartsWith("H="))
                avsTextLine = avsTextLine.Replace("&frameHeight", ProjectParameters.GetFrameHeight());

            return avsTextLine;
        } // end ChangeAvsText

        // -------------------------------------------------
        private void btnShowMovie_Click(object sender, System.EventArgs e)
        {
            System.Diagnostics.Process showMovie = new System.Diagnostics.Process();
            string MediaPlayerArgument;
            string errInfo = " ";

            if ((ErrorSs + ErrorEs + ErrorSd + ErrorFd + ErrorVd) > 0)
            {
                // ---------------------- Check directory and file errors
                if (ErrorSs > 0)
                    errInfo += " StartStrip ";
                if (ErrorEs > 0)
                    errInfo += " EndStrip ";
                if (ErrorSd > 0)
                    errInfo += " StripDir ";
                if (ErrorFd > 0)
                    errInfo += " FramesDir ";
                if (ErrorVd > 0)
                    errInfo += " VideoDir ";

                txtMessages.Text = _errorMsg00 + errInfo;
                return;
            }

            // FindFile returns true when no movie was chosen, in which case nothing is played.
            if (FindFile("MV"))   // MV is searched directory !
                return;

            try
            {
                showMovie.StartInfo.UseShellExecute = false;
                showMovie.StartInfo.FileName = ProjectParameters.GetMediaPlayer();

                MediaPlayerArgument = ProjectParameters.GetVideoDir() + ProjectParameters.BackSlash + _selectedMovie;
                showMovie.StartInfo.CreateNoWindow = true;
                // A path that already starts with a quote is passed unchanged so it is not quoted
                // twice.
                if (MediaPlayerArgument.StartsWith("\""))
                {
                    showMovie.StartInfo.Arguments = MediaPlayerArgument;
                }
                else
                {
                    showMovie.StartInfo.Arguments = "\"" + MediaPlayerArgument + "\"";
                }
                showMovie.Start();
            }
            catch (Exception) { txtMessages.Text = _msg27a; }
        }

        // -------------------------------------------------
        private void btnScanStrips_Click(object sender, System.EventArgs e)
        {
            System.Diagnostics.Process scanStrips = new System.Diagnostics.Process();
            string theScannerArguments;
            string errInfo = " ";

            txtMessages.Text = errInfo; // Empty the Message box

            // Start and end strip errors are not checked here, so scanning can run before any
            // strips exist.
            if ((ErrorSd + ErrorFd + ErrorVd) > 0)
            {
                // ---------------------- Check directory and file errors
                if (ErrorSd > 0)
                    errInfo += " StripDir ";
                if (ErrorFd > 0)
                    errInfo += " FramesDir ";
                if (ErrorVd > 0)
                    errInfo += " VideoDir ";

                txtMessages.Text = _errorMsg + errInfo;
                return;
            }

            try
            {
                scanStrips.StartInfo.UseShellExecute = false;
                scanStrips.StartInfo.FileName = ProjectParameters.GetScanController();
                // The folder is quoted but the project id is not, so an id containing spaces would
                // split into more arguments.
                theScannerArguments = " -dir=\"" + ProjectParameters.GetStripDir() + "\"" +
                                      " -proj=" + ProjectParameters.GetProjectId();

                scanStrips.StartInfo.CreateNoWindow = true;
                scanStrips.StartInfo.Arguments = theScannerArguments;
                scanStrips.Start();
            }
            catch (Exception) { txtMessages.Text = _msg33; }
        }

        private void btnCancelAction_Click(object sender, System.EventArgs e)
        {
            // Only raises the flag. The generation threads must see _genCancelled to stop, and the
            // thread fields are not cleared here.
            if (_genFrameThread1 != null || _genFrameThread2 != null || _genFrameThread3 != null)
            {
                _genCancelled = true;
                SetText("0," + MSG.M[47]);
            }
        }

        // -------------------------------------------------
        private void btnReset_Click(object sender, System.EventArgs e)
        {
            ResetInput();
        }

        // -------------------------------------------------
        private void btnUpdateParameters_Click(object sender, System.EventArgs e)
        {
            string entireNewStripId = "";
            int accessPosition;

            // Any running generation is cancelled before the parameters change under it.
            btnCancelAction_Click(this, null);

            if (TheAdjustDialog != null)
            {
                TheAdjustDialog.Dispose();
                TheAdjustDialog = null;
            }

            // With no separator LastIndexOf gives -1, and the whole id becomes the file name.
            accessPosition = NewStartMovieStripId.LastIndexOf(ProjectParameters.BackSlash);
            entireNewStripId = NewStartMovieStripId.Substring(accessPosition + 1);
            this.txtPathSS.Text = entireNewStripId;
            SetAdjustmentParameters();
        }
        // -------------------------------------------------
        private void btnFindSS_Click(object sender, EventArgs e)
        {
            _selFindButton = "SS";
            // FindFile returning true marks the start strip as faulty; a successful pick clears
            // the error.
            if (FindFile(_selFindButton))
                ErrorSs = 1;
            else
                ErrorSs = 0;
        }
        // -------------------------------------------------
        private void btnFineES_Click(object sender, EventArgs e)
        {
            _selFindButton = "ES";
            // Same rule as the start strip: true from FindFile sets the error.
            if (FindFile(_selFindButton))
                ErrorEs = 1;
            else
                ErrorEs = 0;
        }
        // -------------------------------------------------
        private void btnFindSD_Click(object sender, EventArgs e)
        {
            _selFindButton = "SD";
            // Cancel keeps the folder and its error state.
            if (FindDirectory(_selFindButton).Length > 0)
                ErrorSd = 0;
        }
        // -------------------------------------------------
        private void btnFindFD_Click(object sender, EventArgs e)
        {
            _selFindButton = "FD";
            // Cancel keeps the folder and its error state.
            if (FindDirectory(_selFindButton).Length > 0)
                ErrorFd = 0;
        }
        // -------------------------------------------------
        private void btnFindVD_Click(object sender, EventArgs e)
        {
            _selFindButton = "VD";
            // Cancel keeps the folder and its error state.
            if (FindDirectory(_selFindButton).Length > 0)
                ErrorVd = 0;
        }

        // -------------------------------------------------
        public string FindStripFileId(string aStripId, int offset)
        {
            string[] directoryFileArr;
            int i;
            int aPosition = -1;
            int filesDirLength = 0;
            string scannerStripString = "not found";

            // Determining the name of the directory where the scanned images are saved
            directoryFileArr = System.IO.Directory.GetFiles(ProjectParameters.GetStripDir());
            // Sorted so the offset steps through strips in name order.
            Array.Sort(directoryFileArr);
            filesDirLength = directoryFileArr.Length;
            // The first sorted name that contains aStripId wins, so "S1" also matches "S10".
            // Returns "not found" if none contains it, and "outside" if the offset leaves the
            // list, e.g. offset 1 on the last file.
            for (i = 0; i < filesDirLength; i++)
            {
                if (directoryFileArr[i].Contains(aStripId))
                {
                    aPosition = i + offset;
                    if (aPosition > -1 && aPosition < filesDirLength)
                        scannerStripString = directoryFileArr[aPosition];
                    else scannerStripString = "outside";
                    // Pushes i past the end to leave the loop after the first match.
                    i = filesDirLength + 5; // minimize loop execution time
                }
            }
            return scannerStripString;
        }

        // -------------------------------------------------
        public int[] CallSetSprocketHolePos(System.Drawing.Point aPoint)
        {
            // Holds X, Y and film advance. All three are -1 when the dialog is cancelled or
            // already exists.
            int[] sprocketHoleData = new int[3];
            System.Drawing.Point lcl_Location;

            if (ProjectParameters.ScreenHeight < 920)
                lcl_Location = new Point(this.Location.X + 400, ProjectParameters.ScreenHeight - 400);
            else
                lcl_Location = new Point(this.Location.X + 400, this.Location.Y + 200);

            // The dialog is not cleared here, so a later call returns -1 until
            // ResetSetSprocketHolePos runs.
            if (TheIniHolePos == null)
            {
                TheIniHolePos = new SetInitialSprocketHolePosition(this, lcl_Location);

                if (TheIniHolePos.ShowDialog() == DialogResult.Cancel)
                {
                    sprocketHoleData[0] = -1; // X
                    sprocketHoleData[1] = -1; // Y
                    sprocketHoleData[2] = -1; // FA
                }
                else
                {
                    // These come from the fields SetHolePosition stores.
                    sprocketHoleData[0] = _secHoleCtrX;
                    sprocketHoleData[1] = _secHoleCtrY;
                    sprocketHoleData[2] = _filmAdvance;
                }
            }
            else
            {
                sprocketHoleData[0] = -1; // X
                sprocketHoleData[1] = -1; // Y
                sprocketHoleData[2] = -1; // FA
            }
            return sprocketHoleData;
        }

        // -------------------------------------------------
        public void ResetSetSprocketHolePos()
        {
            TheIniHolePos = null;
        }

        // -------------------------------------------------
        public void ResetRenameFramesDialog()
        {
            TheRenameFramesDialog = null;
        }

        // -------------------------------------------------
        public int DeleteAllStrips()
        {
            string stripDir = ProjectParameters.GetStripDir();
            string frameType = "jpg";
            string[] directoryFileArr = null;
            int stripsDirLength;
            int j;
            int dotPos;
            int deleteSuccess = 0;

            // Any frame type other than JPG or PNG falls back to jpg.
            if (ProjectParameters.GetFrameType().ToUpper() == "JPG")
                frameType = "jpg";
            if (ProjectParameters.GetFrameType().ToUpper() == "PNG")
                frameType = "png";

            // Delete all strips of the frame type in the strip directory
            if (System.IO.Directory.Exists(stripDir))
            {
                directoryFileArr = System.IO.Directory.GetFiles(stripDir);
                stripsDirLength = directoryFileArr.Length;

                for (j = 0; j < stripsDirLength; j++)
                {
                    dotPos = directoryFileArr[j].LastIndexOf(".");
                    // Case-insensitive extension match. A name without a dot is compared as a
                    // whole, so it never matches.
                    if (directoryFileArr[j].Substring(dotPos + 1).ToLower().CompareTo(frameType) == 0)
                    {
                        try
                        {
                            System.IO.File.Delete(directoryFileArr[j]);
                            deleteSuccess++;
                        }
                        catch (System.Exception)
                        {
                            txtMessages.Text = _msg40;
                        }
                    }
                }
                // Start and end strip are cleared even when some deletions failed.
                ProjectParameters.SetStartStrip("");
                ProjectParameters.SetEndStrip("");
                txtPathSS.Text = ProjectParameters.GetStartStrip();
                txtPathES.Text = ProjectParameters.GetEndStrip();
            }
            else
                deleteSuccess = -1;

            // Returns the number of files deleted, or -1 if the strip folder does not exist.
            return deleteSuccess;
        }

        // -------------------------------------------------
        public int DeleteAllFrames()
        {
            string frameDir = ProjectParameters.GetFrameDir();
            string lclFramesDir;
            string frameType = "jpg";
            string[] localDirectoryFiles = null;
            string[] innerDirectoryFiles = null;
            int localDirLength = 0;
            int j;
            int k;
            int localFrameLength;
            int aPosition;
            int deleteSuccess = 0;
            bool setDeleteError = false;

            if (ProjectParameters.GetFrameType().ToUpper() == "JPG")
                frameType = "jpg";
            if (ProjectParameters.GetFrameType().ToUpper() == "PNG")
                frameType = "png";

            // Delete all frames in the chosen directory with the associated subdirectories
            if (System.IO.Directory.Exists(frameDir))
            {
                innerDirectoryFiles = System.IO.Directory.GetDirectories(frameDir);
                localDirLength = innerDirectoryFiles.Length;

                for (j = 0; j < localDirLength; j++)
                {
                    aPosition = innerDirectoryFiles[j].LastIndexOf(ProjectParameters.BackSlash);
                    // Only subfolders with a one-character name, the frame folders, are touched.
                    // Files directly in the frame folder stay.
                    if (innerDirectoryFiles[j].Substring(aPosition + 1).Length < 2)
                    {
                        lclFramesDir = innerDirectoryFiles[j];
                        localDirectoryFiles = System.IO.Directory.GetFiles(lclFramesDir);
                        // Reset per folder so a failure in one folder does not keep the next from
                        // being removed.
                        setDeleteError = false;

                        localFrameLength = localDirectoryFiles.Length;
                        for (k = 0; k < localFrameLength; k++)
                        {
                            aPosition = localDirectoryFiles[k].LastIndexOf(".");
                            if (localDirectoryFiles[k].Substring(aPosition + 1).ToLower().CompareTo(frameType) == 0)
                            {
                                try
                                {
                                    System.IO.File.Delete(localDirectoryFiles[k]);
                                    deleteSuccess++;
                                }
                                catch (System.Exception)
                                {
                                    setDeleteError = true;
                                    txtMessages.Text = _msg34;
                                }
                            }
                        }
                        if (!setDeleteError)
                        {
                            // If the deletion of the directoryFiles was successful delete the subdirectory;
                            // one that still holds other files stays.
                            try { System.IO.Directory.Delete(lclFramesDir); }
                            catch (System.Exception) { txtMessages.Text = _msg34; }
                        }
                    }
                }
            }
            else
                deleteSuccess = -1;

            // Returns the number of frames deleted, or -1 if the frame folder does not exist.
            return deleteSuccess;
        }

        public void SetRemoveProject(string aRemoveProj)
        {
            RemoveProject = aRemoveProj;
        }

        public void SetHolePosition(int aXPos, int aYPos, int filmAdv)
        {
            _secHoleCtrX = aXPos;
            _secHoleCtrY = aYPos;
            _filmAdvance = filmAdv;
        }

        /// <summary>
        /// Empty ids are skipped; each set id has its images released.
        /// </summary>
        public void disposeStrips()
        {
            // Dispose all image data
            // -----------------------
            if (ActualMovieStripId.Trim().Length != 0)
                MovieStrip.DisposeMovieStrip(ActualMovieStripId);

            if (StartMovieStripId.Trim().Length != 0)
                MovieStrip.DisposeMovieStrip(StartMovieStripId);

            if (SecondMovieStripId.Trim().Length != 0)
                MovieStrip.DisposeMovieStrip(SecondMovieStripId);

            if (EndMovieStripId.Trim().Length != 0)
                MovieStrip.DisposeMovieStrip(EndMovieStripId);
        }

        private void ExitProgram()
        {
            // During generation, exit only requests a cancel and sets _exitRequest. Cleanup and
            // saving are then left for later.
            if (_genActive)
            {
                SetText("0," + MSG.M[48]);
                _exitRequest = true;
                this.btnCancelAction_Click(this, null);
            }
            else
            {
                // Dispose all image data
                // -----------------------
                if (ActualMovieStripId.Trim().Length != 0)
                    MovieStrip.DisposeMovieStrip(ActualMovieStripId);

                if (StartMovieStripId.Trim().Length != 0)
                    MovieStrip.DisposeMovieStrip(StartMovieStripId);

                if (SecondMovieStripId.Trim().Length != 0)
                    MovieStrip.DisposeMovieStrip(SecondMovieStripId);

                if (EndMovieStripId.Trim().Length != 0)
                    MovieStrip.DisposeMovieStrip(EndMovieStripId);

                if (TheAdjustDialog != null)
                    TheAdjustDialog.Dispose();

                if (_theStripProperties != null)
                    _theStripProperties.Dispose();

                if (_theFrameToStrip != null)
                    _theFrameToStrip.Dispose();

                if (_theFrameSavingParms != null)
                    _theFrameSavingParms.Dispose();

                if (TheImageCleanerDialog != null)
                    TheImageCleanerDialog.Dispose();

                if (TheRenameFramesDialog != null)
                    TheRenameFramesDialog.Dispose();

                if (TheOptiPNGDialog != null)
                    TheOptiPNGDialog.Dispose();

                // The INI file is saved before the project file, and the form is disposed only
                // after both.
                INIFile.SaveINIFile(ProjectParameters.GetINIFilePath());

                // Set before saving so the project file records the current project as the
                // previous one.
                ProjectFile.PrevProjId = ProjectParameters.ProjectID;
                try
                {
                    ProjectFile.TheProjectFile.SaveProjectFile(ProjectFile.TheProjectFilePath, ProjectFile.TheProjectLineCount);
                }
                catch (System.Exception)
                {
                    Console.WriteLine("The projectfile did not exist and therefore could not be saved !");
                }
                Dispose();
            }
        } // end ExitProgram

        // -------------------------------------------------
        //	Private Member functions of CineToVidPro
        // -------------------------------------------------
        private void ResetInput()
        {
            txtPathES.Text = "";
            txtPathSS.Text = "";
            chkImgSec.Checked = false;
            // Combo index and stored film type are both set to 9 so they stay in step.
            cmbFilmType.SelectedIndex = 9;   // 'DEFINITION_NORMAL_T60_24_F'
            ProjectParameters.SetFilmTypeFromInt(9); // DEFINITION_NORMAL_T60_24_F
            ProjectParameters.SetFramesSecFromInt(24);
        } // end of ResetInput


    } // end of class CineToVidPro
} // end of namespace 'CineToVidPro'
