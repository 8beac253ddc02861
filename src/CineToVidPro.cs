/*
 * Event handlers that turn the user's choices on this Windows Forms window into ProjectParameters
 * values, plus the steps that create a new project or restore the last one. Most edits run the
 * same path: read the control, validate it, store the value in ProjectParameters, often save it
 * with INIFile.SaveINIFile, and sometimes refresh the project list through HandleProjectSelection.
 * User feedback goes into txtMessages, built from the string fields filled by SetMessages. Several
 * handlers set properties of other controls, which raises those controls' own change handlers at
 * once, so the order of assignments decides which value is stored last. Invalid text fields are
 * marked red and recorded in the ErrorSs, ErrorEs, ErrorSd, ErrorFd and ErrorVd flags, which are
 * cleared again when the value becomes valid.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using Kaliko.ImageLibrary;
using Kaliko.ImageLibrary.Scaling;
using Kaliko.ImageLibrary.Filters;
using Kaliko.ImageLibrary.FastFilters;

namespace CineToVidPro
{
	public partial class CineToVidPro : System.Windows.Forms.Form {

		/// <summary>
		/// Copies the localized strings from the MSG tables into the form's message and label
		/// fields. The handlers below only concatenate these fields, so they show whatever text was
		/// copied at the last call. The three frame rate labels are built from a fixed numeric
		/// prefix followed by MSG.L[68].
		/// </summary>
		public void SetMessages(string language) {
			_const01 = MSG.C[14];
			_const02 = MSG.C[15];
			_const03 = MSG.L[65];
			_const04 = "25" + MSG.L[68];
			_const05 = "18 or 24" + MSG.L[68];
			_const06 = "16 2/3 or 24" + MSG.L[68];
			//
			_const07 = MSG.C[20];
			_const08 = MSG.C[21];
			_const09 = MSG.C[22];
			_const10 = MSG.C[23];
			_const11 = MSG.C[24];

			_msg00 = MSG.M[50];
			_msg00a = MSG.M[51];
			_msg00b = MSG.M[52];
			_msg00c = MSG.M[53];

			_msg01 = MSG.M[54];
			_msg01a = MSG.M[55];
			_msg01b = MSG.M[56];
			_msg01c = MSG.M[57];

			_msg03b = MSG.M[58];

			_msg04a = MSG.M[59];
			_msg04b = MSG.M[60];
			_msg04c = MSG.M[61];
			_msg04d = MSG.M[62];
			_msg04e = MSG.M[63];
			_msg04f = MSG.M[64];

			_msg05a = MSG.M[65];
			_msg05b = MSG.M[66];
			_msg05c = MSG.M[67];
			_msg05d = MSG.M[68];
			_msg05e = MSG.M[69];
			_msg05f = MSG.M[70];
			_msg06a = MSG.M[71];
			_msg06b = MSG.M[72];
			_msg07 = MSG.M[73];
			_msg07a = MSG.M[74];
			_msg07b = MSG.M[75];
			_msg07c = MSG.M[76];
			_msg07d = MSG.M[77];
			_msg07e = MSG.M[78];
			_msg07f = MSG.M[79];
			_msg07g = MSG.M[80];

			_msg08a = MSG.M[81];
			_msg08b = MSG.M[82];
			_msg08c = MSG.M[83];
			_msg08d = MSG.M[84];
			_msg08e = MSG.M[85];
			_msg08f = MSG.M[86];
			_msg09a = MSG.M[87];
			_msg09b = MSG.M[88];

			_msg10  = MSG.M[89];

			_msg11  = MSG.M[90];
			_msg12  = MSG.M[91];
			_msg13  = MSG.M[92];
			_msg14  = MSG.M[93];
			_msg15  = MSG.M[94];
			_msg16  = MSG.M[95];
			_msg17  = MSG.M[96];
			_msg18  = MSG.M[97];
			_msg19  = MSG.M[98];
			_msg20  = MSG.M[99];
			_msg21  = MSG.M[100];
			_msg22a = MSG.M[101];
			_msg22b = MSG.M[102];
		    _msg22c = MSG.M[103];
			_msg23  = MSG.M[104];
			_msg24  = MSG.M[105];
			_msg25  = MSG.M[106];
			_msg26  = MSG.M[107];
			_msg27a = MSG.M[108];
			_msg28  = MSG.M[109];
			_msg29  = MSG.M[110];
			_msg31  = MSG.M[111];
			_msg32a = MSG.M[112];
			_msg32b = MSG.M[113];
			_msg33  = MSG.M[114];
			_msg34  = MSG.M[115];
			_msg35a = MSG.M[116];
			_msg35b = MSG.M[117];
			_msg36a = MSG.M[118];
			_msg36b = MSG.M[119];
			_msg37  = MSG.M[120];
			_msg37a = MSG.M[121];
			_msg38a = MSG.M[122];
			_msg38b = MSG.M[123];
			_msg38c = MSG.M[124];
			_msg39a = MSG.M[125];
			_msg39b = MSG.M[126];
			_msg39c = MSG.M[127];
			_msg40  = MSG.M[128];
			_msg41  = MSG.M[129];
			_msg42a = MSG.M[130];
			_msg42b = MSG.M[131];
			_msg43  = MSG.M[132];
			_msg44  = MSG.M[133];
			_msg45  = MSG.M[134];
			_msg46a = MSG.M[135];
			_msg46b = MSG.M[136];
		    _msg47a = MSG.M[137];
			_msg47b = MSG.M[138];
			_msg48  = MSG.M[139];
			_msg49  = MSG.M[140];
			_msg50  = MSG.M[141];

			_msg50a = MSG.M[142];
			_msg50b = MSG.M[143];
			_msg50c = MSG.M[144];

			_msg51a = MSG.M[145];
			_msg51b = MSG.M[146];
			_msg52  = MSG.M[147];
			_msg53  = MSG.M[148];
			_msg54  = MSG.M[149];
		}

        /// <summary>
        /// Any close of the window, by the user or by code, runs ExitProgram before the form goes
        /// away.
        /// </summary>
        private void CineToVidPro_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            ExitProgram();
        }

        // Radiobutton processing starts here

        // Option: shutdown PC after completing the task
        private void cBxShutDwn_CheckedChanged(object sender, System.EventArgs e)
        {
            // The checkbox state is mirrored into _shutdownPC, which holds the option for use
            // after the task.
            if (cBxShutDwn.Checked) this._shutdownPC = true;
            else
                this._shutdownPC = false;
        }

        //film type has been changed
        private void cmbFilmType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // sel starts at 9 but is overwritten by the combo's index before it is used.
            int sel = 9;
            int projectFilmType = ProjectParameters.GetFilmTypeInt();
            int newFilmType = 0;
            string ft1 = ProjectParameters.GetFilmType();
            System.Drawing.Size ws = new System.Drawing.Size(0, 0);
            // A blank stored type is shown as " blank " so the change message still has visible
            // text.
            if (ft1.Trim().Length < 1) ft1 = " blank ";
            sel = cmbFilmType.SelectedIndex;

            // Switching between types 7 and 8 first stores the new type, so sel then equals
            // projectFilmType and the change is handled as unchanged: the frame size stays as it
            // is and only the speed checkbox is synced below.
            if (sel == 8 && projectFilmType == 7) newFilmType = 8;
            if (sel == 7 && projectFilmType == 8) newFilmType = 7;
            if (newFilmType != 0) {
                projectFilmType = newFilmType;
                ProjectParameters.SetFilmTypeFromInt(projectFilmType);
            }

            // A real type change stores the new type, recomputes the frame size, resets the speed
            // settings and saves the INI file.
            if (sel != projectFilmType)
            {
                ProjectParameters.SetFilmTypeFromInt(sel);
				txtMessages.Text = _msg04a + ft1 + _msg04b + ProjectParameters.GetFilmType();

				// The frame size becomes the new film type's default at the project resolution.
				ws = DefineFrameDimensions(0);
				ProjectParameters.SetFrameWidthFromInt(ws.Width);
				ProjectParameters.SetFrameHeightFromInt(ws.Height);
				SetPicBoxDim();
				chkImgSec.Text = MSG.C[17] + MSG.L[68];
				ProjectParameters.SetFramesSec(MSG.C[17]);
				// Setting Checked raises chkImgSec_CheckedChanged when the state changes. That
				// handler already sees the new film type and stores its own rate. The SetFramesSec
				// calls in the switch run afterwards, so their values are the ones that stay.
				chkImgSec.Checked = true;

				// For types 0 to 6, 9 and 10 the switch sets no rate, so the rate left by the two
				// steps above stays in force.
				switch (sel)
                {
                // Types 0 to 6 enable the sound options and clear the sound checkbox. Clearing it
                // stores sound type "0" through cBxOptSound_CheckedChanged when the state changes.
                case 0:
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                case 6:
					chkImgSec.Text = _const04;

					cBxOptSound.Enabled = true;
					cBxOptSound.Checked = false;
					cBxStereo.Enabled = true;
					break;
				case 7:
					chkImgSec.Text = _const04;
					chkImgSec.Checked = true;
					ProjectParameters.SetFramesSec("25");
				    break;
				case 8:
					chkImgSec.Text = _const06;
					chkImgSec.Checked = true;
					ProjectParameters.SetFramesSec("24");
				    break;
                // Types 9 and 10 disable and clear both sound options, so sound cannot be chosen
                // for them.
                case 9:
                case 10:
                    cBxOptSound.Enabled = false;
                    cBxOptSound.Checked = false;
                    cBxStereo.Enabled = false;
                    cBxStereo.Checked = false;
                    break;
                case 11:
					chkImgSec.Text = _const05;
				    chkImgSec.Checked = true;
					ProjectParameters.SetFramesSec("18");
				    break;
                // Unchecking the box here first lets the checkbox handler store 25 for this type.
                // The explicit 24 (or 16 for types 13 and 14) then replaces it.
                case 12:
					chkImgSec.Text = _const05;
					chkImgSec.Checked = false;
					ProjectParameters.SetFramesSec("24");
				    break;
                case 13:
					chkImgSec.Text = _const05;
					chkImgSec.Checked = false;
					ProjectParameters.SetFramesSec("16");
				    break;
                case 14:
					chkImgSec.Text = _const05;
					chkImgSec.Checked = false;
					ProjectParameters.SetFramesSec("16");
				    break;
                case 15:
                	chkImgSec.Text = _const04;
				    chkImgSec.Checked = true;
					ProjectParameters.SetFramesSec("25");
                    break;
                // Any index above 15, and -1 when nothing is selected, falls back to 25 frames per
                // second.
                default:
					chkImgSec.Text = _const04;
				    chkImgSec.Checked = true;
					ProjectParameters.SetFramesSec("25");
                    break;
                }

				INIFile.SaveINIFile(ProjectParameters.GetINIFilePath());

            }

            else
            {	// The film type is unchanged, only the frame speed checkbox is brought in line with the settings
                // Only types 7, 8 and 11 have a second rate. Each checkbox is ticked when the
                // stored rate equals that type's checked rate: 25, 24 or 18. For other types the
                // checkbox is left as it is.
                if (sel == 7) {
                    chkImgSec.Text = _const04;
                    if (ProjectParameters.GetFramesSec() == "25") chkImgSec.Checked = true;
                    else chkImgSec.Checked = false;
                }
                if (sel == 8) {
                    chkImgSec.Text = _const06;
                    if (ProjectParameters.GetFramesSec() == "24") chkImgSec.Checked = true;
                    else chkImgSec.Checked = false;
                }
                if (sel == 11) {
                    chkImgSec.Text = _const05;
                    if (ProjectParameters.GetFramesSec() == "18") chkImgSec.Checked = true;
                    else chkImgSec.Checked = false;
                }
				txtMessages.Text = _msg04c + ProjectParameters.GetFilmType();
            }

        }

        // Option frame speed checkbox
		private void chkImgSec_CheckedChanged(object sender, System.EventArgs e)
		{
		    // Maps the film type and checkbox state to a frame rate. Type 7 gets 25 either way,
		    // type 11 gets 18 checked or 24 unchecked, type 8 gets 24 checked or 17 unchecked, and
		    // every other type gets 25.
		    int projectFilmType = ProjectParameters.GetFilmTypeInt();
		    int fr = 0;
		    string frameRate = "";

            if (chkImgSec.Checked)
            {
                if (projectFilmType == 7) {ProjectParameters.SetFramesSecFromInt(25); fr = 25;}
                else if (projectFilmType == 11) {ProjectParameters.SetFramesSecFromInt(18); fr = 18;}
                     else if (projectFilmType == 8) {ProjectParameters.SetFramesSecFromInt(24); fr = 24;}
                        else {ProjectParameters.SetFramesSecFromInt(25); fr = 25;}
            }
            else {
                if (projectFilmType == 7) {ProjectParameters.SetFramesSecFromInt(25); fr = 25;}
                else if (projectFilmType == 11) {ProjectParameters.SetFramesSecFromInt(24); fr = 24;}
                     else if (projectFilmType == 8) {ProjectParameters.SetFramesSecFromInt(17); fr = 17;}
                         else {ProjectParameters.SetFramesSecFromInt(25); fr = 25;}
            }

            // For type 8 the stored 17 is shown as "16.666", so unchecking gives the message with
            // 16.666 followed by _msg03b. Type 11 shows the stored number itself, and all other
            // types get _msg04f appended.
            if (projectFilmType == 8 || projectFilmType == 11) {
                if (projectFilmType == 11) {
                     txtMessages.Text = _msg04d + fr.ToString() + _msg04e;
                } else {
                     if (fr == 17) frameRate = "16.666";
                     else frameRate = "24";
                     txtMessages.Text = _msg04d + frameRate + _msg04e;
                     txtMessages.Text = txtMessages.Text + _msg03b;
                } }

                else {
                     txtMessages.Text = _msg04d + fr.ToString() + _msg04e + _msg04f;
                }
			// Every checkbox change is saved, including those raised by the film type handler and
			// by project creation.
			INIFile.SaveINIFile(ProjectParameters.GetINIFilePath());
		}

		// Use sound after processing
		private void cBxOptSound_CheckedChanged(object sender, System.EventArgs e)
		{
            // Sound type is stored as a string: "0" when the box is cleared, "1" when it is
            // checked. Setting Checked to the value it already has does not raise this handler
            // again.
            if (!cBxOptSound.Checked)
            {
                ProjectParameters.SetSoundType("0");  // =0  SILENT=&H0
                cBxOptSound.Checked = false;
            }
            else
            {
                // Turning sound on always stores "1", even when the stereo box is still checked,
                // so stereo is recorded again only when cBxStereo changes.
                ProjectParameters.SetSoundType("1"); // =1 SOUND=&H1
                cBxOptSound.Checked = true;
            }

		}
        // Option STEREO
        private void cBxStereo_CheckedChanged(object sender, EventArgs e)
        {
            // Stereo only moves between "1" and "2". With sound type "0" the checkbox changes
            // nothing, and checking it while "2" is already stored leaves "2".
            if (ProjectParameters.GetSoundType() == "1")  //monophonic
            {
                if (cBxStereo.Checked)
                    ProjectParameters.SetSoundType("2");
            }
            else
                if ((ProjectParameters.GetSoundType() == "2") && (cBxStereo.Checked == false))
                    ProjectParameters.SetSoundType("1");

        }

        // Select number of threads
        private void cBxThreads_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The thread count is the selected index plus one, so index 0 gives 1, index 1 gives 2
            // and index 2 gives 3. The extra strip and image labels are shown for the threads in
            // use.
            int i = 0;
            i = cBxThreads.SelectedIndex;
            NumberThreads = i + 1;
            if (NumberThreads == 1)
            {
                lblScannedStripId2.Hide();
                lblImgId2.Hide();
                lblScannedStripId3.Hide();
                lblImgId3.Hide();
            }
            if (NumberThreads == 2)
            {
                // With automatic border correction on, choosing 2 threads shows _msg54, switches
                // that correction off and sets the combo back to index 0. That assignment raises
                // this handler again, which takes the one-thread branch, sets NumberThreads to 1
                // and hides the extra labels.
                if (ProjectParameters.GetAutoBorderCorr())
                { 
                    txtMessages.Text = _msg54;
                    ProjectParameters.SetAutoBorderCorr(false);
                    NumberThreads = i + 1;
                    cBxThreads.SelectedIndex = 0;
                }
                else
                {
                    lblScannedStripId2.Show();
                    lblImgId2.Show();
                    lblScannedStripId3.Hide();
                    lblImgId3.Hide();
                }
            }
            if (NumberThreads == 3)
            {
                // Same handling as for 2 threads: with automatic border correction on, it is
                // switched off and the selection goes back to one thread.
                if (ProjectParameters.GetAutoBorderCorr())
                {
                    txtMessages.Text = _msg54;
                    ProjectParameters.SetAutoBorderCorr(false);
                    NumberThreads = i + 1;
                    cBxThreads.SelectedIndex = 0;
                }
                else
                {
                    lblScannedStripId2.Show();
                    lblImgId2.Show();
                    lblScannedStripId3.Show();
                    lblImgId3.Show();
                }
            }
        }

        // Radiobuttons ended

        // START TEXTBOX FIELD PROCESSING

        //This is the allowed format of imagenames: 4 char project id, 1 digit, 3 digits, .jpg or .png
		//Example A0010000.jpg
		private int TestStripName(string aStripId)
		{
			// Returns 0 for a valid name, or an error code for StripNameError. 1 means the length
			// is not 12, 2 means the first four characters differ from the project id, 3 means
			// character 5 is not a number, 4 means characters 6 to 8 are not a number, and 5 means
			// a wrong extension.
			int retCode_loc = 0;

			// The length test comes first, so the Substring calls below always have 12 characters
			// to work on.
			if (aStripId.Length != 12)
			{
				retCode_loc = 1;
			}

			else if (aStripId.Substring(0,4) != ProjectParameters.GetProjectId())
			{
				 retCode_loc = 2;
			}

			else
			{
				// retCode_loc is set before each conversion, so when a conversion throws it still
				// holds the code of the part that failed. Reaching the end resets it to 0.
				try
				{
					retCode_loc = 3;
					System.Convert.ToInt32(aStripId.Substring(4, 1));
					retCode_loc = 4;
					System.Convert.ToInt32(aStripId.Substring(5, 3));
					retCode_loc = 0;
				}

				catch (System.Exception )
				{
                    // Exception ignored
				}

				// The extension test runs even after a number error and overwrites it. For
				// example, "A001X000.bmp" in project A001 returns 5, not 3. The comparison ignores
				// case, so ".Jpg" passes.
				if (aStripId.Substring(8).ToUpper() != ".JPG" && aStripId.Substring(8).ToUpper() != ".PNG")
				{
					retCode_loc = 5;
				}
			}
			return retCode_loc;
		}

		//Display message depending of error no.
		private void StripNameError(int error, string aStripId)
		{
			// Each code adds its own suffix to the common prefix _msg05a and the name. Code 0 and
			// unknown codes leave txtMessages unchanged.
			if (error == 1)
			{
				txtMessages.Text = _msg05a + aStripId + _msg05b;
			}
			if (error == 2)
			{
				txtMessages.Text = _msg05a + aStripId + _msg05c;
			}
			if (error == 3)
			{
				txtMessages.Text = _msg05a + aStripId + _msg05d;
			}
			if (error == 4)
			{
				txtMessages.Text = _msg05a + aStripId + _msg05e;
			}
			if (error == 5)
			{
				txtMessages.Text = _msg05a + aStripId + _msg05f;
			}
		}

		//Startstrip change
		private void txtPathSS_TextChanged(object sender, System.EventArgs e)
		{
            string aStrip, newStrip;
            int retCode_loc = 0;

			// This runs on every keystroke, so the message box shows errors for partly typed names
			// until the 12 characters form a valid name.
			aStrip = txtPathSS.Text.Trim();

			// An empty field is not treated as an error: it only disables the extraction
			// parameters menu item and leaves the stored start strip unchanged.
			if (aStrip.Length == 0)
			{
				aStrip = " ";
				defineAdjustExtractionParametersToolStripMenuItem.Enabled = false;
				return;
			}

			retCode_loc = TestStripName(aStrip);

			if (retCode_loc > 0)
			{
				StripNameError(retCode_loc, aStrip);
				this.ErrorSs = retCode_loc;
				txtPathSS.ForeColor = System.Drawing.Color.Red;
				return;
			}

			else
			{
				this.ErrorSs = 0;

                // The menu item is enabled only when both the start and the end field hold more
                // than one character. Validity of the end field is not tested here.
                if (txtPathSS.Text.Trim().Length > 1 && txtPathES.Text.Trim().Length > 1)
                {
                    defineAdjustExtractionParametersToolStripMenuItem.Enabled = true;
                }
                txtPathSS.ForeColor = System.Drawing.Color.Black;
				txtMessages.Text = "";

				// Work is done only when the name differs from the stored one, so typing the same
				// name again does not save or refresh anything.
				if (ProjectParameters.GetStartStrip() != aStrip)
				{
					ProjectParameters.SetStartStrip(aStrip);
					StartMovieStripId = ProjectParameters.GetStartStripSpec();

					// FindStripFileId is asked for the strip after the start strip. When it
					// returns "not found" or "outside", the second strip id falls back to the
					// start strip id.
					newStrip = FindStripFileId(aStrip, 1);
					if (newStrip == "not found" || newStrip == "outside")
						SecondMovieStripId = StartMovieStripId;
					else
						SecondMovieStripId = newStrip;

					INIFile.SaveINIFile(ProjectParameters.GetINIFilePath());

					//Refresh project List on screen
					HandleProjectSelection(true);
				}
			}
		}

		//Endstrip change
		private void txtPathES_TextChanged(object sender, System.EventArgs e)
		{
            // Same checks as the start strip. The valid end strip is stored, saved and refreshed
            // on every change, even when it equals the stored value.
            string aStrip = txtPathES.Text.Trim();
            int retCode_loc = 0;

			if (aStrip.Length == 0)
			{
				aStrip = " ";
                defineAdjustExtractionParametersToolStripMenuItem.Enabled = false;
                return;
			}

            retCode_loc = TestStripName(aStrip);

            if (retCode_loc > 0)
            {
                StripNameError(retCode_loc, aStrip);
                this.ErrorEs = retCode_loc;
                txtPathES.ForeColor = System.Drawing.Color.Red;
                return;
            }

			else
			{
				this.ErrorEs = 0;

                if (txtPathSS.Text.Trim().Length > 1 && txtPathES.Text.Trim().Length > 1)
                {
                    defineAdjustExtractionParametersToolStripMenuItem.Enabled = true;
                }

                txtPathES.ForeColor = System.Drawing.Color.Black;
				txtMessages.Text = "";
				ProjectParameters.SetEndStrip(aStrip);
				EndMovieStripId = ProjectParameters.GetEndStripSpec();

				INIFile.SaveINIFile(ProjectParameters.GetINIFilePath());

				//Refresh project List on screen
				HandleProjectSelection(true);
			}
		}

		//Strip directory change
		private void txtStripDir_TextChanged(object sender, System.EventArgs e)
		{
			// The path is tested as typed, so each keystroke that forms a path that does not exist
			// shows the error and marks the field red. Only an existing directory is stored and
			// saved.
			string aStripDir = txtStripDir.Text;

			if (System.IO.Directory.Exists(aStripDir))
			{
				this.ErrorSd = 0;
				txtStripDir.ForeColor = System.Drawing.Color.Black;
				txtMessages.Text = "";
				ProjectParameters.SetStripDir(txtStripDir.Text);

				INIFile.SaveINIFile(ProjectParameters.GetINIFilePath());

				//Refresh project List on screen
				HandleProjectSelection(true);
			}
			else
			{
				txtMessages.Text = _msg06a + aStripDir + _msg06b;
				this.ErrorSd = 1;
				txtStripDir.ForeColor = System.Drawing.Color.Red;
			}
		}

		//Frame directory change
		private void txtFrameDir_TextChanged(object sender, System.EventArgs e)
		{
			string aFrameDir = txtFrameDir.Text;

			if (System.IO.Directory.Exists(aFrameDir))
			{
				this.ErrorFd = 0;
				txtFrameDir.ForeColor = System.Drawing.Color.Black;
				txtMessages.Text = "";
				ProjectParameters.SetFrameDir(txtFrameDir.Text);

				INIFile.SaveINIFile(ProjectParameters.GetINIFilePath());

				//Refresh project List on screen
				HandleProjectSelection(true);
			}
			else
			{
				txtMessages.Text = _msg06a + aFrameDir + _msg06b;
				this.ErrorFd = 1;
				txtFrameDir.ForeColor = System.Drawing.Color.Red;
			}
		}

		//Video directory change
		private void txtVideoDir_TextChanged(object sender, System.EventArgs e)
		{
			string aVideoDir = txtVideoDir.Text;

			if (System.IO.Directory.Exists(aVideoDir))
			{
				this.ErrorVd = 0;
				txtVideoDir.ForeColor = System.Drawing.Color.Black;
				txtMessages.Text = "";
				ProjectParameters.SetVideoDir(txtVideoDir.Text);
				INIFile.SaveINIFile(ProjectParameters.GetINIFilePath());

				//Refresh project List on screen
				HandleProjectSelection(true);
			}

			else
			{
				txtMessages.Text = _msg06a + aVideoDir + _msg06b;
				this.ErrorVd = 1;
				txtVideoDir.ForeColor = System.Drawing.Color.Red;
			}
		}  // END TEXTBOX FIELD PROCESSING

		/// <summary>
		/// Resolves the chosen direction text and stores it as the film orientation.
		/// </summary>
		private void transportDirection_Changed(object sender, System.EventArgs e)
		{
			string chDir;
            int selIndex = cBxTransportDirection.SelectedIndex;
            // The list holds the directionItems, so SelectedIndex indexes them; an index of -1
            // throws. The comparisons below move the selection to the first entry that matches
            // this text.
            chDir = ProjectParameters.directionItems[selIndex];
            // With duplicate texts the last matching entry among 0 to 3 wins, because each later
            // test overwrites the index. The orientation stored below still uses selIndex as read
            // on entry.
            if (ProjectParameters.directionItems[0] == chDir) cBxTransportDirection.SelectedIndex = 0;
            if (ProjectParameters.directionItems[1] == chDir) cBxTransportDirection.SelectedIndex = 1;
            if (ProjectParameters.directionItems[2] == chDir) cBxTransportDirection.SelectedIndex = 2;
            if (ProjectParameters.directionItems[3] == chDir) cBxTransportDirection.SelectedIndex = 3;
            cBxTransportDirection.Text = chDir;
            ProjectParameters.SetFilmOrientation(ProjectParameters.directionItems[selIndex]);
		}

		// Check if Strip - START values are within expected strip length
		bool testStripLength(int nrFirstFrame, int stripAdvance)
		{
			// The start values fit when the first frame number plus the strip advance does not
			// exceed the hole count. For example, with 20 holes, first frame 5 and advance 15
			// gives 20 and passes, while advance 16 gives 21 and shows MSG.E[24] followed by 20.
			bool retCode_loc = false;
			int mh = ProjectParameters.GetMaxNumberOfHoles();
			int nf = nrFirstFrame + stripAdvance;
			if (mh >= nf) {
				txtMessages.Text = " ";
				retCode_loc = true;
			}
			else {
				txtMessages.Text = MSG.E[24] + System.Convert.ToString(mh);
				retCode_loc = false;
			}
			return (retCode_loc);
		}

		//N° first frame change
		private void numberFirstFrame_Changed(object sender, System.EventArgs e)
		{
			int stripAdvance = ProjectParameters.GetStripAdvanceInt();
			// The up-down value is stored directly, without a call to testStripLength.
			int nrFirstFrame = (int)numericUpDownNo1Frame.Value;
			ProjectParameters.SetNrFirstFrameFromInt(nrFirstFrame);
		}

		//Strip advance change
		private void stripAdvance_Changed(object sender, System.EventArgs e)
		{
			int stripAdvance = (int)numericUpDownStripAdvance.Value;
			int numberFirstFrame = ProjectParameters.GetNrFirstFrameInt();
			ProjectParameters.SetStripAdvanceFromInt(stripAdvance);
		}

		public void SetNumberFirstFrame(int nrFirstFrame)
		{
			// A value outside the control's Minimum to Maximum range makes the Value setter throw.
			// A changed value raises numberFirstFrame_Changed, which stores it too. The explicit
			// store also covers the case where the value is unchanged and no event fires.
			numericUpDownNo1Frame.Value = (decimal)nrFirstFrame;
			ProjectParameters.SetNrFirstFrameFromInt(nrFirstFrame);
		}

		public void SetStripAdvance(int stripAdvance)
		{
			// As with SetNumberFirstFrame: the setter throws outside the control's range, and the
			// value is stored even when ValueChanged does not fire.
			numericUpDownStripAdvance.Value = (decimal)stripAdvance;
			ProjectParameters.SetStripAdvanceFromInt(stripAdvance);
		}

        // START Menu processing
        private void menuStripC2V16_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
        }
        // END Menu processing

        // START Project processing
        /// <summary>
        /// event to process when the user selects the creation of a new project
        /// </summary>
        private void createNewProjectToolStripMenuItem_Click(object sender, EventArgs e)
		{
            DialogResult _dlgResult;
            int initIniRet = 0;

			// The dialog gets this form and the project file. After OK, the new project id is read
			// from the static CreateProject.newProjID.
			_theCreateProjectDialog = new CreateProject(this, this._theProjectFile);
			_dlgResult = _theCreateProjectDialog.ShowDialog();

			// Cancel processing
			if (_dlgResult == DialogResult.Cancel)
			{
				txtMessages.Text = _msg07;
				return;
			}


			// Create new project
			if (_dlgResult == DialogResult.OK)
			{
				lbl4CProjId.Text = CreateProject.newProjID;
				// InitProject's return code is not tested. It is only shown at the end of the
				// success message.
				initIniRet = INIFile.InitProject(CreateProject.newProjID, ProjectParameters.GetBasePath());
                // Index 9 is set first so the film type handler runs its type 9 branch, turning
                // sound off, before the stored type is applied again further down. The resolution
                // is read again from the new start strip.
                ProjectParameters.SetResolutionFromInt(0);
                if (cmbFilmType.SelectedIndex == 9) cmbFilmType_SelectedIndexChanged(cmbFilmType, EventArgs.Empty);
                else cmbFilmType.SelectedIndex = 9;
				ProjectParameters.SetFramesSecFromInt(24);
				// Clearing the strip fields raises their TextChanged handlers, which only disable
				// the extraction menu item for empty text. The stored strips are then cleared
				// explicitly, because those handlers return before storing anything.
				this.txtPathSS.Text = "";
				this.txtPathES.Text = "";
				ProjectParameters.SetStartStrip("");
				ProjectParameters.SetEndStrip("");
				this.txtStripDir.Text = ProjectParameters.GetStripDir();
				this.txtFrameDir.Text = ProjectParameters.GetFrameDir();
				this.txtVideoDir.Text = ProjectParameters.GetVideoDir();
				this.NumberAvailProjects = this._theProjectFile.GetProjectNumber();
				// The message reports how many projects the project file now holds, together with
				// the INI initialization code.
				this.txtMessages.Text =  _msg07a + NumberAvailProjects.ToString() + _msg07b + initIniRet.ToString();
				this.btnScanStrips.Enabled = true;
				this.btnCancelAction.Enabled = true;

				startExtendedLogging.Enabled = true;
				clearLogfileToolStripMenuItem.Enabled = true;
				clearErrorfileToolStripMenuItem.Enabled = true;
				clearLogfileToolStripMenuItem.Enabled = true;
				showProjectEntriesToolStripMenuItem.Enabled = true;
				showLogfileToolStripMenuItem.Enabled = true;
				showINIFileToolStripMenuItem.Enabled = true;
				setFrameSavingParametersToolStripMenuItem.Enabled = true;

				// Log and error files are placed in the project folder, built as the base path, a
				// backslash, the project id and another backslash.
				LogFile.InitLogFile(ProjectParameters.GetBasePath() + ProjectParameters.BackSlash + ProjectParameters.GetProjectId() + ProjectParameters.BackSlash);
				ErrorFile.InitErrorFile(ProjectParameters.GetBasePath() + ProjectParameters.BackSlash + ProjectParameters.GetProjectId() + ProjectParameters.BackSlash, true);

				saveParametersOfActiveProjectToolStripMenuItem.Enabled = true;
				defineCommandsAndFilesToolStripMenuItem.Enabled = true;
				deleteAllScannedStripsOfProjectToolStripMenuItem.Enabled = true;
				deletAllExtractedFramesOfProjectToolStripMenuItem.Enabled = true;
				scanStripsToolStripMenuItem.Enabled = true;
				showProjectEntriesToolStripMenuItem.Enabled = true;

				callSoundEditorToolStripMenuItem.Enabled = true;
				calcStripOrFrameNrToolStripMenuItem.Enabled = true;

				// Frame and movie generation are enabled only when both a start strip and an end
				// strip are stored. In either branch the sharpening, scratch removal and
				// stabilisation options stay enabled but are unchecked.
				if ((ProjectParameters.GetStartStrip().Length > 0) && (ProjectParameters.GetEndStrip().Length > 0))
				{
					btnGenFrames.Enabled = true;
					btnGenMovie.Enabled = true;
					btnShowMovie.Enabled = true;

					generateFramesToolStripMenuItem.Enabled = true;
					generateMovieToolStripMenuItem.Enabled = true;
					showMovieToolStripMenuItem.Enabled = true;
					defineAdjustExtractionParametersToolStripMenuItem.Enabled = true;

					propertiesOfFirstStripToolStripMenuItem.Enabled = true;
					cleanFramesToolStripMenuItem.Enabled = true;
					sharpenImagesStripMenuItem.Checked  = false;
					sharpenImagesStripMenuItem.Enabled = true;

					removeScratchesToolStripMenuItem.Enabled = true;
					removeScratchesToolStripMenuItem.Checked = false;
					performRawStabilisationToolStripMenuItem.Enabled = true;
					performRawStabilisationToolStripMenuItem.Checked = false;
					copyrenameFramesToolStripMenuItem.Enabled = true;
					optimizePNGStripsToolStripMenuItem.Enabled = true;
				}
				else
				{
					btnGenFrames.Enabled = false;
					btnGenMovie.Enabled = false;
					btnShowMovie.Enabled = false;

					generateFramesToolStripMenuItem.Enabled = false;
					generateMovieToolStripMenuItem.Enabled = false;
					showMovieToolStripMenuItem.Enabled = false;
					defineAdjustExtractionParametersToolStripMenuItem.Enabled = false;

					propertiesOfFirstStripToolStripMenuItem.Enabled = false;
					cleanFramesToolStripMenuItem.Enabled = false;
					sharpenImagesStripMenuItem.Checked = false;
					sharpenImagesStripMenuItem.Enabled = true;

					removeScratchesToolStripMenuItem.Enabled = true;
					removeScratchesToolStripMenuItem.Checked = false;
					performRawStabilisationToolStripMenuItem.Enabled = true;
					performRawStabilisationToolStripMenuItem.Checked = false;
					copyrenameFramesToolStripMenuItem.Enabled = true;
					optimizePNGStripsToolStripMenuItem.Enabled = false;
				}

				btnScanStrips.Enabled = true;
				btnCancelAction.Enabled = true;
				ProjectParameters.GetProjectIdIndex();
                lbl4CProjId.Text = ProjectParameters.GetProjectId();
                
				txtStripDir.Text = ProjectParameters.GetStripDir();
				txtFrameDir.Text = ProjectParameters.GetFrameDir();
				txtVideoDir.Text = ProjectParameters.GetVideoDir();
				txtPathSS.Text = ProjectParameters.GetStartStrip();
				txtPathES.Text = ProjectParameters.GetEndStrip();

				// Setting this checkbox can raise chkImgSec_CheckedChanged, which stores a rate
				// for the current film type and saves the INI file.
				if (ProjectParameters.GetFramesSecInt() == 25)
					chkImgSec.Checked = true;
				else chkImgSec.Checked = false;

				// Film type 0 is replaced by 1 before it is applied to the combo box.
				if (ProjectParameters.GetFilmTypeInt() == 0)
					ProjectParameters.SetFilmTypeFromInt(1);

				// Because ProjectParameters already holds this type, the film type handler raised
				// here takes its unchanged branch and only syncs the speed checkbox, unless the
				// combo was still at 9 and the stored type differs.
				cmbFilmType.SelectedIndex = ProjectParameters.GetFilmTypeInt();

				LogFile.WriteToLog(_msg07c + ProjectParameters.GetProjectId() + _msg07d, true, 0);
				LogFile.writeSepLine();

                // Index 2 is the default when the stored orientation matches none of entries 0 to
                // 3. Each index change raises transportDirection_Changed, which stores the
                // orientation of the entry just selected.
                cBxTransportDirection.SelectedIndex = 2;
                if (ProjectParameters.directionItems[0] == ProjectParameters.GetFilmOrientation()) cBxTransportDirection.SelectedIndex = 0;
                if (ProjectParameters.directionItems[1] == ProjectParameters.GetFilmOrientation()) cBxTransportDirection.SelectedIndex = 1;
                if (ProjectParameters.directionItems[2] == ProjectParameters.GetFilmOrientation()) cBxTransportDirection.SelectedIndex = 2;
                if (ProjectParameters.directionItems[3] == ProjectParameters.GetFilmOrientation()) cBxTransportDirection.SelectedIndex = 3;
                cBxTransportDirection.SelectedValue = ProjectParameters.directionItems[cBxTransportDirection.SelectedIndex];
                cBxTransportDirection.Text = ProjectParameters.GetFilmOrientation();
                // The option labels and menu checks from any earlier project are cleared, so the
                // new project starts with no processing options shown as active.
                lblScratchRem.Text = "";
                lblScrRemParm.Text = "";
                lblSharpenImg.Text = "";
                lblImgStabilized.Text = "";
                invokeVirtualDubAviSynthWithoutScriptToolStripMenuItem.Checked = false;
                removeScratchesToolStripMenuItem.Checked = false;
                sharpenImagesStripMenuItem.Checked = false;
                performRawStabilisationToolStripMenuItem.Checked = false;
            }
            else
			{
				// Any result other than OK or Cancel is reported by name in the message box.
				txtMessages.Text = _msg07e + _dlgResult.ToString() + _msg07f;
			}
		}

		/// <summary>
		/// Set the parameter that was last activated
		/// </summary>
		private void SetLastUsedProject()
		{
			// Restores the project recorded by ProjectFile as last used: its id and base path are
			// stored, and its INI file is loaded from base path, backslash, id, backslash,
			// "INI.txt".
			int prjIndex = ProjectFile.PrevProjIndex;
			string prjId = ProjectFile.PrevProjId;
			string prjDir = ProjectFile.PrevProjBasePath;

			ProjectParameters.SetProjectId(prjId);
			ProjectParameters.SetBasePath(prjDir);
			INIFile.LoadINIFile(prjDir + ProjectParameters.BackSlash + prjId + ProjectParameters.BackSlash + "INI.txt", prjDir);
			saveParametersOfActiveProjectToolStripMenuItem.Enabled = true;

			// The movie strip ids are read after the INI load, because they come from the loaded
			// start and end strip values.
			StartMovieStripId = ProjectParameters.GetStartStripSpec();
			EndMovieStripId = ProjectParameters.GetEndStripSpec();

			// The list is refreshed with false here, where the text handlers pass true.
			HandleProjectSelection(false);

				try
				{
					// A return code of 0 from InitLogFile means the log is ready, and only then is
					// the header line written. A nonzero code writes nothing and shows no message.
					_logIniRet = LogFile.InitLogFile(ProjectParameters.GetBasePath() + ProjectParameters.BackSlash + ProjectParameters.GetProjectId() + ProjectParameters.BackSlash);
					if (_logIniRet == 0)
					{
						LogFile.WriteToLog(_msg07c + ProjectParameters.GetProjectId() + _msg07d, true, 0);
						LogFile.writeSepLine();
					}

					_errIniRet = ErrorFile.InitErrorFile(ProjectParameters.GetBasePath() + ProjectParameters.BackSlash + ProjectParameters.GetProjectId() + ProjectParameters.BackSlash, true);

                    // A failed error file initialization shows _msg01. Any exception from either
                    // file setup only shows _msg08e, and the project stays loaded.
                    if (_errIniRet == 0)
                    {
                        ErrorFile.WriteToError(_msg07g + ProjectParameters.GetProjectId() + _msg07d, true, 0);
                        ErrorFile.WriteSepLine();
                    }
                    else
                    {
                        this.txtMessages.Text = _msg01;
                    }
				}
				catch (System.Exception)
				{
					this.txtMessages.Text = _msg08e;
					}
        }
	}
}
