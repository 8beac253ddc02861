/*
 * Runs the main window's project and processing menus. Selecting a project works in three steps.
 * The previous project's INI, log and error files are saved or released, the SelectProject dialog
 * runs, and HandleProjectSelection copies ProjectParameters into the form before new log and error
 * files are opened. Other handlers do one of three things: open or recreate child dialogs, mirror
 * menu check states into ProjectParameters, or forward to button handlers. HandleProjectSelection
 * sets the directory and strip error flags (ErrorSd, ErrorFd, ErrorVd, ErrorSs, ErrorEs) and the
 * strip ids. The commands handler and the extraction-parameter handler read these values later.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace CineToVidPro
{
    public partial class CineToVidPro : Form
    {
        // Meine Methoden && Subroutinen

        private void selectAnExistingProjectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Holds the release result. Every path in the try/catch below leaves it empty: each
            // non-empty result is reset right after display, and the catch resets it too. So the
            // check after the catch lets the selection dialog open.
            string sRetValue = "";
            string sProjBasePath = ProjectParameters.GetBasePath();
            
            // Start Log for working on existing Project

            txtMessages.Text = this.SelStartMsg;

            try
            {
                // Cleanup runs only while a project is active. With an empty id nothing is saved
                // or released, and the menus keep their current states.
                if (ProjectParameters.GetProjectId().Length != 0)
                {
                    // The INI is saved before the log and error files are released, so the old
                    // project's parameters are stored before the switch.
                    INIFile.SaveINIFile(ProjectParameters.GetINIFilePath());
                    sRetValue = LogFile.ReleaseLog();

                    if (sRetValue.Length != 0)
                    {
                        txtMessages.Text = _msg08a + sRetValue + _msg08b;
                        sRetValue = "";
                    }
                    else
                    {
                        txtMessages.Text = _msg08c;
                    }

                    // The error-file result overwrites txtMessages, so only this second result
                    // stays visible, not the log-file text set just above.
                    sRetValue = ErrorFile.ReleaseError();

                    if (sRetValue.Length != 0)
                    {
                        txtMessages.Text = _msg08f + sRetValue + _msg08b;
                        sRetValue = "";
                    }
                    else
                    {
                        txtMessages.Text = _msg08c;
                    }

                    // Fenster "ImageCleaner" schließen

                    if (TheImageCleanerDialog != null)
                    {
                        // The cleaner window is closed through its own ExitDialog before the
                        // reference is dropped, so no window from the old project stays open.
                        this.TheImageCleanerDialog.ExitDialog();
                        this.TheImageCleanerDialog = null;
                    }

                    // Project-bound menu items stay disabled until HandleProjectSelection enables
                    // them again. Scratch removal, raw stabilisation and the movie generator
                    // selection are the exceptions: they are left enabled here.
                    saveParametersOfActiveProjectToolStripMenuItem.Enabled = false;
                    generateFramesToolStripMenuItem.Enabled = false;
                    defineCommandsAndFilesToolStripMenuItem.Enabled = false;
                    deleteAllScannedStripsOfProjectToolStripMenuItem.Enabled = false;
                    deletAllExtractedFramesOfProjectToolStripMenuItem.Enabled = false;
                    scanStripsToolStripMenuItem.Enabled = false;
                    generateMovieToolStripMenuItem.Enabled = false;
                    showMovieToolStripMenuItem.Enabled = false;
                    showErrorFileToolStripMenuItem.Enabled = false;
                    showLogfileToolStripMenuItem.Enabled = false;
                    showINIFileToolStripMenuItem.Enabled = false;
                    showProjectEntriesToolStripMenuItem.Enabled = false;
                    defineAdjustExtractionParametersToolStripMenuItem.Enabled = false;
                    propertiesOfFirstStripToolStripMenuItem.Enabled = false;
                    calcStripOrFrameNrToolStripMenuItem.Enabled = false;
                    setFrameSavingParametersToolStripMenuItem.Enabled = false;
                    cleanFramesToolStripMenuItem.Enabled = false;
                    removeScratchesToolStripMenuItem.Enabled = true;
                    performRawStabilisationToolStripMenuItem.Enabled = true;
                    callSoundEditorToolStripMenuItem.Enabled = false;
                    copyrenameFramesToolStripMenuItem.Enabled = false;
                    tsmiSelectMovieGenerator.Enabled = true;

                    // The check marks and labels are synced from the still-loaded parameters, so
                    // they match the values just written to the INI.
                    if (ProjectParameters.GetVDAVNoScriptAsBool())
                    {
                        this.invokeVirtualDubAviSynthWithoutScriptToolStripMenuItem.Checked = true;
                    }
                    else { this.invokeVirtualDubAviSynthWithoutScriptToolStripMenuItem.Checked = false; }

                    if (ProjectParameters.GetRemoveScratchesBool())
                    {
                        lblScratchRem.Text = (MSG.L[157]);
                        removeScratchesToolStripMenuItem.Checked = true;
                        // For example, a scratch width of 3 and a length of 40 give the label text
                        // "  3 Px / 40 %".
                        lblScrRemParm.Text = "  " + ProjectParameters.GetScratchWidth() + " Px / " + ProjectParameters.GetScratchLength() + " %";
                    }
                    else
                    {
                        lblScratchRem.Text = "";
                        removeScratchesToolStripMenuItem.Checked = false;
                        lblScrRemParm.Text = "  ";
                    }
                    if (ProjectParameters.GetStabilizeImgBool())
                    {
                        lblImgStabilized.Text = (MSG.L[158]);
                        performRawStabilisationToolStripMenuItem.Checked = true;
                    }
                    else
                    {
                        lblImgStabilized.Text = "";
                        performRawStabilisationToolStripMenuItem.Checked = false;
                    }
                    if (ProjectParameters.GetSharpenImgBool())
                    {
                        lblSharpenImg.Text = (MSG.L[349]);
                        sharpenImagesStripMenuItem.Checked = true;
                    }
                    else
                    {
                        lblSharpenImg.Text = "";
                        sharpenImagesStripMenuItem.Checked = false;
                    }
                }

            }
            catch (Exception fault)
            {
                // The exception is only logged. The selection dialog below still opens, because
                // sRetValue is reset.
                LogFile.WriteTraceToLog("CineToVidPro 1849 Exception:" + fault);
                sRetValue = "";
            }

            // Click-Handling for Menu-Ids

            if (sRetValue.Length == 0)
            {
                // SelectProject takes mode 0 here, 1 in the remove handler and 2 in the modify
                // handler. This call passes the current project id.
                _theSelProjectDialog = new SelectProject(_theProjectFile, 0, this, ProjectParameters.GetProjectId());

                // On cancel the method returns before HandleProjectSelection. The menus disabled
                // above stay disabled, and the released log and error files are not reopened.
                if (_theSelProjectDialog.ShowDialog() != DialogResult.OK)
                {
                    txtMessages.Text = _msg08d;
                    return;
                }
                // Aktiving project select

                this.HandleProjectSelection(false);

                // Create Log & ErrorFile

                try
                {
                    // The log file lives in the project folder: the base path, a separator, the
                    // project id and a trailing separator. A header and a separator line are
                    // written only when InitLogFile returns 0.
                    _logIniRet = LogFile.InitLogFile(ProjectParameters.GetBasePath() + ProjectParameters.BackSlash +
                                                     ProjectParameters.GetProjectId() + ProjectParameters.BackSlash);

                    if (_logIniRet == 0)
                    {
                        LogFile.WriteToLog(_msg07c + ProjectParameters.GetProjectId() + _msg07d, true, 0);
                        LogFile.writeSepLine();
                    }

                    // The error file is created in the same project folder. A header is written
                    // only when InitErrorFile returns 0.
                    _errIniRet = ErrorFile.InitErrorFile(ProjectParameters.GetBasePath() + ProjectParameters.BackSlash +
                                                         ProjectParameters.GetProjectId() + ProjectParameters.BackSlash, true);

                    if (_errIniRet == 0)
                    {
                        ErrorFile.WriteToError(_msg07g + ProjectParameters.GetProjectId() + _msg07d, true, 0);
                        ErrorFile.WriteSepLine();
                    }
                }
                catch (Exception)
                {
                    // This runs when either initialisation throws. The project is already loaded
                    // into the form at this point.
                    txtMessages.Text = _msg08e;
                }

            } // end if (sRetValue..
        }

        // Utility Routines

        private void HandleProjectSelection(bool again)
        {
            // Copies the project's folders, strip names and settings into the form and enables the
            // project menus. With again false this is a full load. With again true it only redoes
            // the directory and strip checks and the menu and button states, and it evaluates
            // resolution and frame size only while no frame height is stored.
            string sTmpDir = "";
            string sTmpMessage = "";
            int fTest;
            Size initSize = new Size(0, 0);

            // Each check shows the stored path either way and sets its error flag to 1 when the
            // folder is missing. defineCommandsAndFilesToolStripMenuItem_Click reads these flags
            // later.
            if (Directory.Exists(ProjectParameters.GetStripDir()))
            {
                txtStripDir.Text = ProjectParameters.GetStripDir();
                ErrorSd = 0;
            }
            else
            {
                txtStripDir.Text = ProjectParameters.GetStripDir();
                ErrorSd = 1;
            }

            if (Directory.Exists(ProjectParameters.GetFrameDir()))
            {
                txtFrameDir.Text = ProjectParameters.GetFrameDir();
                ErrorFd = 0;
            }
            else
            {
                txtFrameDir.Text = ProjectParameters.GetFrameDir();
                ErrorFd = 1;
            }

            if (Directory.Exists(ProjectParameters.GetVideoDir()))
            {
                txtVideoDir.Text = ProjectParameters.GetVideoDir();
                ErrorVd = 0;
            }
            else
            {
                txtVideoDir.Text = ProjectParameters.GetVideoDir();
                ErrorVd = 1;
            }

            // The start strip counts as present only if the file exists inside the strip
            // directory. On success the start strip spec and a second strip id are stored for the
            // extraction-parameter handler.
            if (File.Exists(ProjectParameters.GetStripDir() + ProjectParameters.BackSlash +
                                ProjectParameters.GetStartStrip()))
            {
                txtPathSS.Text = ProjectParameters.GetStartStrip();
                StartMovieStripId = ProjectParameters.GetStartStripSpec();
                String strId = FindStripFileId(ProjectParameters.GetStartStrip(), 1);

                // FindStripFileId returns the text "not found" or "outside" when it finds no id.
                // In that case the second id falls back to the start strip id.
                if ((strId == "not found") || (strId == "outside"))
                {
                    SecondMovieStripId = StartMovieStripId;
                }
                else
                {
                    SecondMovieStripId = strId;
                }

                ErrorSs = 0;
            }
            else
            {
                // When the file is missing the box gets blank text. That text trims to empty, so
                // SetAdjustmentParameters later treats the start strip as not set.
                txtPathSS.Text = "   ";
                ProjectParameters.GetStartStrip();
                ErrorSs = 1;
            }

            if (File.Exists(ProjectParameters.GetStripDir() + ProjectParameters.BackSlash +
                                ProjectParameters.GetEndStrip()))
            {
                // The end strip is checked the same way; its spec becomes EndMovieStripId.
                txtPathES.Text = ProjectParameters.GetEndStrip();
                EndMovieStripId = ProjectParameters.GetEndStripSpec();
                ErrorEs = 0;
            }
            else
            {
                txtPathES.Text = " ";
                ErrorEs = 1;
            }

            // The folder message is built only when a flag is set and both strip files exist.
            // Without any failure the message line is cleared.
            if (ErrorSs + ErrorEs + ErrorSd + ErrorFd + ErrorVd > 0)
            {
                // If either strip file is missing, txtMessages keeps its earlier text. Example:
                // with ErrorSd 1 and ErrorVd 1 the message is _errorMsg00 followed by " StripDir
                // VideoDir ".
                if (ErrorSs < 1 & ErrorEs < 1)
                {
                    if (ErrorSd > 0) sTmpDir = sTmpDir + " StripDir ";
                    if (ErrorFd > 0) sTmpDir = sTmpDir + " FramesDir ";
                    if (ErrorVd > 0) sTmpDir = sTmpDir + " VideoDir ";
                    txtMessages.Text = _errorMsg00 + sTmpDir;
                }

            }
            else
            {
                txtMessages.Text = "";
                ErrorSs = 0;
                ErrorEs = 0;
                ErrorSd = 0;
                ErrorFd = 0;
                ErrorVd = 0;
            }

            // These items are enabled on every call, including again true. This undoes the
            // disabling done in the select handler.
            saveParametersOfActiveProjectToolStripMenuItem.Enabled = true;
            generateFramesToolStripMenuItem.Enabled = true;
            defineCommandsAndFilesToolStripMenuItem.Enabled = true;
            deleteAllScannedStripsOfProjectToolStripMenuItem.Enabled = true;
            deletAllExtractedFramesOfProjectToolStripMenuItem.Enabled = true;
            scanStripsToolStripMenuItem.Enabled = true;
            generateMovieToolStripMenuItem.Enabled = true;
            showMovieToolStripMenuItem.Enabled = true;
            showLogfileToolStripMenuItem.Enabled = true;
            showErrorFileToolStripMenuItem.Enabled = true;
            showINIFileToolStripMenuItem.Enabled = true;
            showProjectEntriesToolStripMenuItem.Enabled = true;
            defineAdjustExtractionParametersToolStripMenuItem.Enabled = true;
            propertiesOfFirstStripToolStripMenuItem.Enabled = true;
            calcStripOrFrameNrToolStripMenuItem.Enabled = true;
            setFrameSavingParametersToolStripMenuItem.Enabled = true;
            cleanFramesToolStripMenuItem.Enabled = true;
            callSoundEditorToolStripMenuItem.Enabled = true;
            copyrenameFramesToolStripMenuItem.Enabled = true;
            optimizePNGStripsToolStripMenuItem.Enabled = true;
            startExtendedLogging.Enabled = true;
            clearLogfileToolStripMenuItem.Enabled = true;
            clearErrorfileToolStripMenuItem.Enabled = true;

            // The frame, movie and show buttons need both strip names to be set. Strip scanning is
            // enabled either way, and the cancel button is disabled only when a name is missing.
            if (ProjectParameters.GetStartStrip().Length > 0 && ProjectParameters.GetEndStrip().Length > 0)
            {
                btnGenFrames.Enabled = true;
                btnGenMovie.Enabled = true;
                btnShowMovie.Enabled = true;
                btnScanStrips.Enabled = true;
            }
            else
            {
                btnGenFrames.Enabled = false;
                btnGenMovie.Enabled = false;
                btnShowMovie.Enabled = false;
                btnScanStrips.Enabled = true;
                btnCancelAction.Enabled = false;
            }
            if (!again)
            {
                string sFilmSD = "";

                ProjectParameters.GetProjectIdIndex();
                lbl4CProjId.Text = ProjectParameters.GetProjectId();
                // A stored film type of 0 is replaced by 9 before it is used as the combo box
                // index. The stored value must be a valid item index, or ComboBox.SelectedIndex
                // throws.
                if (ProjectParameters.GetFilmTypeInt() == 0)
                {
                    ProjectParameters.SetFilmTypeFromInt(9);
                }
                cmbFilmType.SelectedIndex = ProjectParameters.GetFilmTypeInt();
                // Types 7, 8 and 11 each label the frame-rate checkbox with their own text. The
                // box is checked only when the stored rate matches, namely 25, 24 or 18.
                if (ProjectParameters.GetFilmTypeInt() == 7)
                {
                    this.chkImgSec.Text = _const04;
                    if (ProjectParameters.GetFramesSecInt() == 25)
                    {
                        chkImgSec.Checked = true;
                    }
                }
                if (ProjectParameters.GetFilmTypeInt() == 8)
                {
                    this.chkImgSec.Text = _const06;
                    if (ProjectParameters.GetFramesSecInt() == 24)
                    {
                        chkImgSec.Checked = true;
                    }
                }
                if (ProjectParameters.GetFilmTypeInt() == 11)
                {
                    this.chkImgSec.Text = _const05;
                    if (ProjectParameters.GetFramesSecInt() == 18)
                    {
                        chkImgSec.Checked = true;
                    }
                }
                // A sound type of "0" clears both boxes. "1" checks only cBxOptSound. Any other
                // value, an empty one included, checks both boxes.
                sFilmSD = ProjectParameters.GetSoundType();
                if (sFilmSD.Trim() == "0")
                {
                    cBxOptSound.Checked = false;
                    cBxStereo.Checked = false;
                }
                else
                {
                    cBxOptSound.Checked = true;

                    if (sFilmSD.Trim() == "1")
                    {
                        cBxStereo.Checked = false;
                    }
                    else
                    {
                        cBxStereo.Checked = true;
                    }
                }
            }
            // Resolution and default frame size also come on a later call while no frame size is
            // stored, as for a new project once its start strip is set.
            if (!again || ProjectParameters.GetFrameHeightInt() < 1)
            {
                if (ProjectParameters.GetStartStrip().Length > 0)
                {
                    // EvaluateImageResolution returns 0 on success and 1 on failure.
                    fTest = this.EvaluateImageResolution(ProjectParameters.GetStartStripSpec());
                    // On failure the resolution is stored as 0. On success txtMessages shows the
                    // resolution that EvaluateImageResolution stored.
                    if (fTest == 1)
                    {
                        txtMessages.Text = _msg09a;
                        ProjectParameters.SetResolutionFromInt(0);
                    }
                    else
                    {
                        txtMessages.Text = _msg09b + ProjectParameters.GetResolutionInt().ToString();
                    }

                } // end if (m_Project...
                // With no stored frame height, the size returned by DefineFrameDimensions(0) is
                // stored. SetPicBoxDim runs only after both dimensions are set.
                if (ProjectParameters.GetFrameHeightInt() < 1)
                {
                    initSize = this.DefineFrameDimensions(0);
                    ProjectParameters.SetFrameWidthFromInt(initSize.Width);
                    ProjectParameters.SetFrameHeightFromInt(initSize.Height);
                    this.SetPicBoxDim();
                }
            }
            if (!again)
            {
                if (ProjectParameters.GetSharpenImgBool())
                {
                    ProjectParameters.SetSharpenImgFromBool(true);
                }
                else
                {
                    ProjectParameters.SetSharpenImgFromBool(false);
                }

                // The spinners, orientation and option labels are loaded only when the project id
                // is not blank. Otherwise _msg01a is shown instead.
                if (ProjectParameters.ProjectID.Trim().Length > 0)
                {

                    try
                    {
                        // NumericUpDown.Value throws when the number is outside Minimum and
                        // Maximum. This fallback sets 1 for the first frame, and the next one sets
                        // 0 for the strip advance.
                        numericUpDownNo1Frame.Value = ProjectParameters.GetNrFirstFrameInt();
                    }
                    catch (Exception)
                    {

                        numericUpDownNo1Frame.Value = 1;
                    }

                    try
                    {
                        numericUpDownStripAdvance.Value = ProjectParameters.GetStripAdvanceInt();
                    }
                    catch (Exception)
                    {

                        numericUpDownStripAdvance.Value = 0;
                    }

                    // With no stored hole count, this also clears the resolution message set
                    // above.
                    if (ProjectParameters.GetMaxNumberOfHoles() < 1)
                    {
                        txtMessages.Text = "";
                    }

                    // Matches the stored orientation against the first four directionItems
                    // entries. For example, an orientation equal to entry 2 gives index 2. With no
                    // match the index stays 0, and entry 0 is written back as the project's
                    // orientation.
                    int idirIndex = 0;
                    if (ProjectParameters.directionItems[0] == ProjectParameters.GetFilmOrientation()) idirIndex = 0;
                    if (ProjectParameters.directionItems[1] == ProjectParameters.GetFilmOrientation()) idirIndex = 1;
                    if (ProjectParameters.directionItems[2] == ProjectParameters.GetFilmOrientation()) idirIndex = 2;
                    if (ProjectParameters.directionItems[3] == ProjectParameters.GetFilmOrientation()) idirIndex = 3;


                    cBxTransportDirection.SelectedValue = ProjectParameters.directionItems[idirIndex];
                    cBxTransportDirection.Text = ProjectParameters.directionItems[idirIndex];
                    ProjectParameters.SetFilmOrientation(ProjectParameters.directionItems[idirIndex]);

                    // Applies the same check marks and labels for scratch removal, stabilisation
                    // and sharpening as the select handler.
                    if (ProjectParameters.GetRemoveScratchesBool())
                    {
                        lblScratchRem.Text = (MSG.L[157]);
                        removeScratchesToolStripMenuItem.Checked = true;
                        lblScrRemParm.Text = "  " + ProjectParameters.GetScratchWidth() + " Px / " +
                                             ProjectParameters.GetScratchLength() + " %";
                    }
                    else
                    {
                        lblScratchRem.Text = "";
                        removeScratchesToolStripMenuItem.Checked = false;
                        lblScrRemParm.Text = "  ";
                    }

                    if (ProjectParameters.GetStabilizeImgBool())
                    {
                        lblImgStabilized.Text = (MSG.L[158]);
                        performRawStabilisationToolStripMenuItem.Checked = true;
                    }
                    else
                    {
                        lblImgStabilized.Text = "";
                        performRawStabilisationToolStripMenuItem.Checked = false;
                    }
                    if (ProjectParameters.GetSharpenImgBool())
                    {
                        lblSharpenImg.Text = (MSG.L[349]);
                        sharpenImagesStripMenuItem.Checked = true;
                    }
                    else
                    {
                        lblSharpenImg.Text = "";
                        sharpenImagesStripMenuItem.Checked = false;
                    }

                } // end if (m_Project...

                else
                {
                    txtMessages.Text = _msg01a;
                }
            } // else handling ...
        } // end handleProject..

        public void AdjustStartValues()
        {
            // Reloads both spinners from ProjectParameters. A value the control rejects falls back
            // to 0 here, unlike the fallback of 1 for the first frame in HandleProjectSelection.
            try
            {
                numericUpDownNo1Frame.Value = ProjectParameters.GetNrFirstFrameInt();
                numericUpDownNo1Frame.Validate();
            }
            catch (Exception)
            {
                numericUpDownNo1Frame.Value = 0;
            }

            try
            {
                numericUpDownStripAdvance.Value = ProjectParameters.GetStripAdvanceInt();
                numericUpDownStripAdvance.Validate();
            }
            catch (Exception)
            {
                numericUpDownStripAdvance.Value = 0;
            }
        }

        public void changeTransportDirection(int aDirection)
        {
            // aDirection must be a valid index into directionItems. SelectedValue gets the int
            // here, while HandleProjectSelection assigns the entry string.
            cBxTransportDirection.SelectedValue = aDirection;
            cBxTransportDirection.Text = ProjectParameters.directionItems[aDirection];
        }

        /// <summary>
        /// Reads the strip image's horizontal DPI and stores it as the project resolution. Returns
        /// 0 on success, and 1 when the file cannot be loaded or the DPI rounds to 0 or less.
        /// </summary>
        public int EvaluateImageResolution(string aStripSpec)
        {
            int iRetCode = 1;
            int iHorzResultion = 0;

            try
            {
                Bitmap inBitmap = new Bitmap(aStripSpec);
                // Convert.ToInt32 rounds the float DPI to the nearest integer, so 299.7 becomes
                // 300. Halves go to the even number, so 72.5 becomes 72.
                iHorzResultion = Convert.ToInt32(inBitmap.HorizontalResolution);

                if (iHorzResultion > 0)
                {
                    ProjectParameters.SetResolutionFromInt(iHorzResultion);
                    iRetCode = 0;
                }
                // Disposed after a zero DPI too, so the file is not kept locked.
                inBitmap.Dispose();
            }
            catch (Exception)
            {
                iHorzResultion = 0;
                iRetCode = 1;
            }

            return iRetCode;
        }

        private void modifyAnExistingProjectEntryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Mode 2 opens the dialog with a blank id. Results other than OK and Cancel leave the
            // message line as it was.
            _theSelProjectDialog = new SelectProject(_theProjectFile, 2, this, " ");
            DialogResult dialogResult = _theSelProjectDialog.ShowDialog();

            if (dialogResult == DialogResult.OK) { txtMessages.Text = " "; }
            if (dialogResult == DialogResult.Cancel) { txtMessages.Text = _msg28; }
        
        }//end modifyAnExistingProjectEntryToolStripMenuItem_Click


        private void removeAnExistingProjectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _theSelProjectDialog = new SelectProject(_theProjectFile, 1, this, ProjectParameters.GetProjectId());
            DialogResult dialogResult = _theSelProjectDialog.ShowDialog();

            // After a confirmed removal the adjustment dialog is disposed, so it cannot keep
            // showing the removed project's data.
            if (dialogResult == DialogResult.OK)
            {
                if (this.TheAdjustDialog != null)
                {
                    TheAdjustDialog.Dispose();
                    TheAdjustDialog = null;
                }
                txtMessages.Text = " ";
            }
            if (dialogResult == DialogResult.Cancel) { txtMessages.Text = _msg11; }

        } //end removeAnExistingProjectToolStripMenuItem_Click

        public void saveParametersOfActiveProjectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int iRetValINI = 0;
            string errorTxt = "";
            string succMsg = _msg12;
            string errMsg = _msg13;
            string sIni = ProjectParameters.GetINIFilePath();

            // SaveINIFile returns 0 on success. Codes 12 and 8 get specific texts; any other code
            // shows the error prefix followed by " !". Both outcomes are written to the log only
            // while extended logging is on.
            iRetValINI = INIFile.SaveINIFile(sIni);

            if (iRetValINI == 0)
            {
                txtMessages.Text = succMsg + sIni + " !";

                if (LoggingActive) LogFile.WriteToLog(succMsg + sIni + " !", true, 0);
            }
            else
            {
                if (iRetValINI == 12) errorTxt = _msg14 + sIni;
                if (iRetValINI == 8) errorTxt = _msg15;
                txtMessages.Text = errMsg + errorTxt + " !";

                if (LoggingActive) LogFile.WriteToLog(errMsg + errorTxt + " !", true, 0);
            }
        } //end saveParametersOfActiveProjectToolStripMenuItem_Click

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ExitProgram();
        } //end exitToolStripMenuItem_Click

        private void defineAdjustExtractionParametersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int iComp = 0;

            // The ids are compared after trimming and upper-casing, with culture-sensitive
            // string.CompareTo. For example, start "A010" and end "A005" give a negative result,
            // so the method reports it and returns.
            string sStartStripId = StartMovieStripId.Trim().ToUpper();
            string sEndStripId = EndMovieStripId.Trim().ToUpper();
            string sSecStripId = SecondMovieStripId.Trim().ToUpper();

            iComp = sEndStripId.CompareTo(sStartStripId);
            // A missing second strip id is filled before the order check, so it is set even when
            // the handler returns early.
            if (sSecStripId.Length == 0)
            {
                string strId = FindStripFileId(ProjectParameters.GetStartStrip(), 1);
                if ((strId == "not found") || (strId == "outside"))
                {
                    SecondMovieStripId = StartMovieStripId;
                }
                else
                {
                    SecondMovieStripId = strId;
                }
            }

            if (iComp < 0)
            {
                txtMessages.Text = _msg32a + sEndStripId + _msg32b + sStartStripId + " < .";
                return;
            }
            else
            {
                // An existing start strip object releases its image and is rebuilt from the
                // current start id. When none exists, none is created here.
                if (MovieStrip.StartMovieStrip != null)
                {

                    MovieStrip.StartMovieStrip.ReleaseImage();
                    MovieStrip.StartMovieStrip = new MovieStrip(sStartStripId);
                }

                this.SetAdjustmentParameters();
            }

        } //end defineAndAdjustExtractionParameters..

        private void setFrameSavingParametersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each click opens a fresh window. Any existing one is disposed first, so only one
            // instance is referenced at a time.
            if (_theFrameSavingParms == null)
            {
                _theFrameSavingParms = new FrameSavingParameters(this, LanguageCode);
                _theFrameSavingParms.Show();
            }
            else
            {
                _theFrameSavingParms.Dispose();
                _theFrameSavingParms = null;
                _theFrameSavingParms = new FrameSavingParameters(this, LanguageCode);
                _theFrameSavingParms.Show();
            }
        }

        private void SetAdjustmentParameters()
        {
            // The first open requires both strip path boxes to be non-blank. The blank
            // placeholders that HandleProjectSelection writes count as missing.
            if (this.TheAdjustDialog == null)
            {
                if (txtPathSS.Text.Trim().Length < 1 || txtPathES.Text.Trim().Length < 1)
                {
                    txtMessages.Text = _msg52;
                    return;
                }
                if (numericUpDownNo1Frame.Value.ToString().Length == 0 || numericUpDownStripAdvance.Value.ToString().Length == 0)
                {
                    txtMessages.Text = _msg53;
                    return;
                }

                // The spinner values are stored as trimmed strings before the dialog is built, so
                // AdjustDialog starts from the current first frame and strip advance.
                ProjectParameters.SetStripAdvance(numericUpDownStripAdvance.Value.ToString().Trim());
                ProjectParameters.SetNrFirstFrame(numericUpDownNo1Frame.Value.ToString().Trim());

                this.TheAdjustDialog = new AdjustDialog(this);
                this.TheAdjustDialog.Show();
            }
            else
            {
                // When the dialog already exists, the strip checks are skipped. The values are
                // stored and the dialog is replaced by a new instance.
                ProjectParameters.SetStripAdvance(numericUpDownStripAdvance.Value.ToString().Trim());
                ProjectParameters.SetNrFirstFrame(numericUpDownNo1Frame.Value.ToString().Trim());

                this.TheAdjustDialog.Dispose();
                this.TheAdjustDialog = null;

                this.TheAdjustDialog = new AdjustDialog(this);
                this.TheAdjustDialog.Show();
            }
        }
        public void ReSetAdjustmentParameters()
        {
            // Acts only while the dialog is open. It disposes and clears the dialog first, so
            // SetAdjustmentParameters takes its first branch and rechecks the strips. If that
            // check fails the dialog stays closed.
            if (this.TheAdjustDialog != null)
            {
                this.TheAdjustDialog.Dispose();
                this.TheAdjustDialog = null;
                SetAdjustmentParameters();
            }
        }


        private void generateFramesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each of these menu items forwards to its button handler with the same sender and
            // arguments.
            this.btnGenFrames_Click(sender, e);
        }

        private void scanStripsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.btnScanStrips_Click(sender, e);
        }

        private void showMovieToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.btnShowMovie_Click(sender, e);
        }

        private void generateMovieToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.btnGenMovie_Click(sender, e);
        }

        private void defineCommandsAndFilesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string sTmpDir = " ";

            // Uses the directory flags from the last HandleProjectSelection. Missing strip files
            // do not block here. Example: only ErrorFd set gives the text _errorMsg00 followed by
            // "  FramesDir ".
            if (ErrorSd + ErrorFd + ErrorVd > 0)
            {
                if (ErrorSd > 0) sTmpDir = sTmpDir + " StripDir ";
                if (ErrorFd > 0) sTmpDir = sTmpDir + " FramesDir ";
                if (ErrorVd > 0) sTmpDir = sTmpDir + " VideoDir ";
                txtMessages.Text = _errorMsg00 + sTmpDir;
                return;
            }
            else
            {
                _theDefCmdFilesDialog = new DefCmdFiles(this);
                _theDefCmdFilesDialog.Show();
            }
        }

        private void deleteAllScannedStripsOfProjectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int delCnt;
            String logMsg = _msg16;
            // The confirmation result is read from MessageBoxReturn after the modal box closes.
            // The box is disposed on both paths.
            _theMessagebox = new MessageBox(this, _msg38a, _msg38b, _msg38c);
            _theMessagebox.ShowDialog();
            if (!MessageBoxReturn)
            {
                txtMessages.Text = _msg17;
            }
            else
            {
                // The number returned by DeleteAllStrips is shown with _msg16 appended, for
                // example "12" followed by that text.
                delCnt = DeleteAllStrips();
                txtMessages.Text = delCnt.ToString() + logMsg;

                if (LoggingActive) LogFile.WriteToLog(delCnt.ToString() + logMsg, true, 0);
            }
            _theMessagebox.Dispose();
        }

        private void deletAllExtractedFramesOfProjectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int delCnt;
            String logMsg = _msg18;
            _theMessagebox = new MessageBox(this, _msg39a, _msg39b, _msg39c);
            _theMessagebox.ShowDialog();
            if (!MessageBoxReturn)
            {
                txtMessages.Text = _msg19;
            }
            else
            {
                // Works the same way for frames: the count from DeleteAllFrames is shown and, with
                // extended logging on, logged.
                delCnt = DeleteAllFrames();
                txtMessages.Text = delCnt.ToString() + logMsg;

                if (LoggingActive) LogFile.WriteToLog(delCnt.ToString() + logMsg, true, 0);
            }
            _theMessagebox.Dispose();
        }

        private void clearLogfileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // After clearing, a blank line, a header naming the project and a separator are
            // written, so the emptied file starts with a marker.
            LogFile.ClearLog();
            LogFile.WriteBlankLine();
            LogFile.WriteToLog(_msg22a + ProjectParameters.GetProjectId() + _msg22b, true, 0);
            LogFile.writeSepLine();
        }


        private void clearErrorfileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The error file gets the same clear-and-header sequence as the log file.
            ErrorFile.ClearError();
            ErrorFile.WriteBlankLine();
            ErrorFile.WriteToError(_msg22c + ProjectParameters.GetProjectId() + _msg22b, true, 0);
            ErrorFile.WriteSepLine();
        }


        private void startLoggingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // LoggingActive follows the item's current check state. It gates the optional log
            // writes in the save and delete handlers, and both switching on and switching off are
            // recorded in the log.
            if (startExtendedLogging.Checked)
            {
                LoggingActive = true;
                LogFile.WriteBlankLine();
                LogFile.WriteToLog(_msg20 + ProjectParameters.GetProjectId(), true, 0);
                LogFile.writeSepLine();
            }
            else
            {
                LoggingActive = false;
                LogFile.WriteBlankLine();
                LogFile.WriteToLog(_msg21 + ProjectParameters.GetProjectId(), true, 0);
                LogFile.WriteToLog(_msg29, true, 0);
                LogFile.writeSepLine();
            }
        }

        private void selectMovieGeneratorlStripMenuItem_Click(object sender, EventArgs e)
        {
            // Toggles the generator by the item's text. Text equal to _const01 switches to
            // "FFMPEG" and shows _const02. Any other text switches to "VDAV" and shows _const01.
            if (tsmiSelectMovieGenerator.Text == _const01)
            {
                ProjectParameters.SetFilmGenType("FFMPEG");
                tsmiSelectMovieGenerator.Text = _const02;
            }
            else
            {
                ProjectParameters.SetFilmGenType("VDAV");
                tsmiSelectMovieGenerator.Text = _const01;
            }
        }

        private void VDAVnoScript_Click(object sender, EventArgs e)
        {
            // Copies the item's check state into the project parameter that the select handler
            // reads back.
            if (this.invokeVirtualDubAviSynthWithoutScriptToolStripMenuItem.Checked)
            {
                ProjectParameters.SetVDAVNoScriptFromBool(true);
            }
            else
            {
                ProjectParameters.SetVDAVNoScriptFromBool(false);
            }
        }

        private void SelectYourPreferredLanguage(object sender, EventArgs e)
        {
            // The language dialog is modal, so everything below runs after it closes.
            new SelectYourLanguage() {TopLevel = true}.ShowDialog();

            // An open about box is sent back and closed through its own OK handler.
            if (this.theAboutBox != null)
            {
                AboutBoxCineToVidPro aboutBox = (AboutBoxCineToVidPro) this.theAboutBox;
                aboutBox.SendToBack();
                aboutBox.okButton_Click(this, null);
            }

            // Messages are reloaded for ALang before the main window and the child dialogs relabel
            // themselves. Each open child dialog is then relabelled and brought to the front.
            MSG.initalizeMessages(ALang);
            this.SwitchLanguage();
            this.switchToGermanToolStripMenuItem.Text = MSG.L[65];

            if (this.TheAdjustDialog != null)
            {
                this.TheAdjustDialog.InitFields(LanguageCode);
                this.TheAdjustDialog.BringToFront();
            }
            if (this._theDefCmdFilesDialog != null)
            {
                this._theDefCmdFilesDialog.initFields(LanguageCode);
                this._theDefCmdFilesDialog.BringToFront();
            }
            if (this._theMovieGenerator != null)
            {
                this._theMovieGenerator.InitFields(LanguageCode);
                this._theMovieGenerator.BringToFront();
            }
            if (this._theStripProperties != null)
            {
                this._theStripProperties.SwitchLanguage(LanguageCode);
                this._theStripProperties.BringToFront();
            }

            if (this._theFrameToStrip != null)
            {
                this._theFrameToStrip.SwitchLanguage(LanguageCode);
                this._theFrameToStrip.BringToFront();
            }
            if (this._theFrameSavingParms != null)
            {
                this._theFrameSavingParms.switchLanguage(LanguageCode);
                this._theFrameSavingParms.BringToFront();
            }
            if (this.TheImageCleanerDialog != null)
            {
                this.TheImageCleanerDialog.SetLanguage(LanguageCode);
                this.TheImageCleanerDialog.BringToFront();
            }

            if (this.TheStabilizingParameter != null)
            {
                this.TheStabilizingParameter.AdjustLanguage();
                this.TheStabilizingParameter.BringToFront();
            }

            if (this.theHelpForm != null)
            {
                this.theHelpForm.AdjustLanguage();
                this.theHelpForm.BringToFront();
            }

            if (this.TheOptiPNGDialog != null)
            {
                this.TheOptiPNGDialog.SetLanguage();
                this.TheOptiPNGDialog.BringToFront();
            }

            if (this.TheRenameFramesDialog != null)
            {
                this.TheRenameFramesDialog.SetLanguage();
                this.TheRenameFramesDialog.BringToFront();
            }

            if (this.TheStripCorrectionDialog != null)
            {
                this.TheStripCorrectionDialog.SetLanguage();
                this.TheStripCorrectionDialog.BringToFront();
            }

            // When a project file path is set, message 44 is stored as the info line and the
            // project file is saved with its current line count.
            string szLang = MSG.M[44];
            if (ProjectFile.TheProjectFilePath.Trim().Length != 0)
            {
                ProjectFile.SetInfoLine(szLang);
                ProjectFile.TheProjectFile.SaveProjectFile(ProjectFile.TheProjectFilePath,
                                                           ProjectFile.TheProjectLineCount);
            }


        }


//*******************  STABILIZING  ****************************

        private void performRawStabilisationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Checking creates and shows a new StabilizingParameter window each time. Unchecking
            // resets the flag and the label and clears the reference only.
            if (performRawStabilisationToolStripMenuItem.Checked)
            {
                TheStabilizingParameter = new StabilizingParameter(this);
                ProjectParameters.SetStabilizeImgFromBool(true);
                TheStabilizingParameter.Show();
                lblImgStabilized.Text = (MSG.L[158]);
            }
            else
            {
                ProjectParameters.SetStabilizeImgFromBool(false);
                TheStabilizingParameter = null;
                lblImgStabilized.Text = " ";
            }
        } // end PerformRawiImageStabilisation_Click

        private void setSharpenImages_Click(object sender, EventArgs e)
        {
            // Mirrors the check state into the sharpening flag and its label.
            if (sharpenImagesStripMenuItem.Checked)
            {
                ProjectParameters.SetSharpenImgFromBool(true);
                lblSharpenImg.Text = (MSG.L[349]);
            }
            else
            {
                ProjectParameters.SetSharpenImgFromBool(false);
                lblSharpenImg.Text = " ";
            }
        } // end setSharpenImages_Click


        private void removeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Mirrors the check state into the scratch flag. The parameter label uses the same "Px
            // / %" format as HandleProjectSelection.
            if (removeScratchesToolStripMenuItem.Checked)
            {
                lblScratchRem.Text = (MSG.L[157]);
                ProjectParameters.SetRemoveScratchesBool(true);
                lblScrRemParm.Text = "  " + ProjectParameters.GetScratchWidth() + " Px / " + ProjectParameters.GetScratchLength() + " %";
            }
            else
            {
                lblScratchRem.Text = " ";
                ProjectParameters.SetRemoveScratchesBool(false);
                lblScrRemParm.Text = "  ";
            }

        }

        private void optimizePNGStripsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A second click closes the existing window through ExitDialog and opens a new
            // instance.
            if (this.TheOptiPNGDialog == null)
            {
                this.TheOptiPNGDialog = new OptiPNG(LanguageCode, this);
                TheOptiPNGDialog.Show();
            }
            else
            {
                this.TheOptiPNGDialog.ExitDialog();
                this.TheOptiPNGDialog = new OptiPNG(LanguageCode, this);
                TheOptiPNGDialog.Show();
            }

        }

        private void cleanFramesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Works like the PNG dialog: any open cleaner is closed through ExitDialog and
            // replaced.
            if (this.TheImageCleanerDialog == null)
            {
                this.TheImageCleanerDialog = new ImageCleaner(LanguageCode, this);
                TheImageCleanerDialog.Show();
            }
            else
            {
                this.TheImageCleanerDialog.ExitDialog();
                this.TheImageCleanerDialog = new ImageCleaner(LanguageCode, this);
                TheImageCleanerDialog.Show();
            }
        }


        private void sharpenImagesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only shows message 425; no parameter is changed.
            txtMessages.Text = MSG.M[425];
        }

        private void copyrenameFramesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same pattern: any open rename dialog is closed through ExitDialog before a new one
            // is shown.
            if (TheRenameFramesDialog == null)
            {
                TheRenameFramesDialog = new RenameFrames(LanguageCode, this);
                TheRenameFramesDialog.Show();
            }
            else
            {
                TheRenameFramesDialog.ExitDialog();
                TheRenameFramesDialog = new RenameFrames(LanguageCode, this);
                TheRenameFramesDialog.Show();
            }
        }

    } // end Class

} // end namespaces
