/*
 * Lets the user choose whether frames are saved as lossless PNG or lossy JPG and, for JPG, a
 * quality from 0 to 100, both kept in ProjectParameters. The constructor loads the stored type and
 * rate into two check boxes, a text box and a slider. The check-box handlers set each other, so
 * unchecking one box checks the other, and the shown rate follows. Moving the slider stores the
 * rate at once, while Apply also sets the frame type, writes the INI file and closes the dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CineToVidPro
{
    public partial class FrameSavingParameters : Form
    {
        /// <summary>
        /// Parent form, read in Load to place this dialog.
        /// </summary>
        private CineToVidPro theParent;
        private string theLanguage = "";
        /// <summary>
        /// Localized texts set by switchLanguage: msg1 for an invalid rate, msg2 after Reset, msg3
        /// for an unknown frame type.
        /// </summary>
        private string msg1 = "";
        private string msg2 = "";
        private string msg3 = "";

        private string frameType = "JPG";
        private Int32 compressionRate = 80;
        public FrameSavingParameters(CineToVidPro aParent, string language)
        {
            InitializeComponent();
            theLanguage = language;
            // Must run before the checks below, because they show msg1 and msg3.
            switchLanguage(theLanguage);

            theParent = aParent;
            frameType = ProjectParameters.GetFrameType();

            // ToUpper makes the match case-insensitive, so a stored "png" also selects PNG.
            if (frameType.ToUpper() == "PNG")
            {
                compressionRate = 0;
                // Setting Checked fires chk_PNG_CheckedChanged, which also writes the text box and
                // the slider.
                chk_PNG.Checked = true;
                chk_JPG.Checked = false;

                trackBarJPGQuality.Value = compressionRate;

                txtCompRate.Text = Convert.ToString(compressionRate);
                ProjectParameters.SetImgCompRateFromInt(compressionRate);
            }

            if (frameType.ToUpper() == "JPG")
            {
                try
                {
                    compressionRate = ProjectParameters.GetImgCompRateInt();
                    // A rate outside 0..100, or an exception while reading it, falls back to 80
                    // with msg1; for example, a stored 150 is shown as 80.
                    if ((compressionRate < 0) || (compressionRate > 100))
                    {
                        txtMessages.Text = msg1;
                        compressionRate = 80;
                    }
                }
                catch (Exception)
                {
                    txtMessages.Text = msg1;
                    compressionRate = 80;
                }

                chk_PNG.Checked = false;
                chk_JPG.Checked = true;

                // Runs after chk_JPG_CheckedChanged has fired, so the text box and the slider end
                // up showing compressionRate.
                trackBarJPGQuality.Value = compressionRate;

                txtCompRate.Text = Convert.ToString(compressionRate); 
                ProjectParameters.SetImgCompRateFromInt(compressionRate);
             
            }

            // For any other type, neither box is checked, the slider is at 0 and msg3 explains
            // why.
            if ((frameType.ToUpper() != "JPG") && (frameType.ToUpper() != "PNG"))
            {
                txtCompRate.Text = " ";
                trackBarJPGQuality.Value = 0;
                txtMessages.Text = msg3;
            }
        }


        //++++++++++++++++++++++++++++++++++++++
        public void switchLanguage(String language)
        {
            this.Text = MSG.C[27];
            lblExplain.Text = MSG.L[181];
            lblLow.Text    = MSG.L[182];
            lblHigh.Text   = MSG.L[183];
            chk_PNG.Text = MSG.L[184];
            chk_JPG.Text = MSG.L[185];
            btnReset.Text = MSG.L[186];
            btnApply.Text = MSG.L[187];

            msg1 = MSG.M[172];
            msg2 = MSG.M[173];
            msg3 = MSG.M[174];
        }


        //++++++++++++++++++++++++++++++++++++++
        public void ExitDialog()
        {
            this.Dispose();
        }


        //++++++++++++++++++++++++++++++++++++++
        private void btnApply_Click(object sender, EventArgs e) 
        {
            if (chk_JPG.Checked)
            {
                // Text that does not parse, such as "abc" or an empty box, becomes -1 so that it
                // takes the out-of-range branch.
                if (!Int32.TryParse(txtCompRate.Text, out compressionRate))
                    compressionRate = -1;
                // On an invalid rate, 80 is shown and stored, but the INI file is not written and
                // the dialog stays open for another Apply.
                if ((compressionRate < 0) || (compressionRate > 100))
                {
                    txtMessages.Text = msg1;
                    compressionRate = 80; 
                    txtCompRate.Text = Convert.ToString(compressionRate);
                    trackBarJPGQuality.Value = compressionRate;
                    ProjectParameters.SetImgCompRate(txtCompRate.Text.Trim());
                }
                else
                {
                    // The frame type and the trimmed rate are stored before the INI file is
                    // written, so the file holds both.
                    ProjectParameters.SetFrameType("JPG");
                    ProjectParameters.SetImgCompRate(txtCompRate.Text.Trim());
                    INIFile.SaveINIFile(ProjectParameters.GetINIFilePath());
                    ExitDialog();
                }
            }
            
            if (chk_PNG.Checked)
            {
                ProjectParameters.SetFrameType("PNG");
                // PNG always stores the rate "0".
                ProjectParameters.SetImgCompRate("0");
                INIFile.SaveINIFile(ProjectParameters.GetINIFilePath());
                this.Dispose();
            }
        }


        //++++++++++++++++++++++++++++++++++++++
        private void btnReset_Click(object sender, EventArgs e)
        {
            compressionRate = 80;
            txtCompRate.Text = "80";
            // The handler fires only if JPG was unchecked, and then overwrites the text with
            // compressionRate; the slider is set here for a JPG box that was already checked.
            chk_JPG.Checked = true;
            trackBarJPGQuality.Value = compressionRate;
          
            txtMessages.Text = msg2; 
        }

        //++++++++++++++++++++++++++++++++++++++
        private void FrameSavingParameters_Load(object sender, EventArgs e)
        {
            // Places the dialog 450 pixels right of and 150 pixels below the parent's top-left
            // corner.
            this.Location = new Point(theParent.Location.X + 450, theParent.Location.Y + 150);
            
        }

        //++++++++++++++++++++++++++++++++++++++
        private void trackBarJPGQuality_Scroll(object sender, EventArgs e)
        {
            Int32 x = 0;

            x = trackBarJPGQuality.Value;
            txtCompRate.Text = x.ToString();
            // Stores the rate in ProjectParameters at once; only Apply writes it to the INI file.
            ProjectParameters.SetImgCompRateFromInt(x);
        }

        //+++++++++++++++++++x++++++++++++++++++
        private void chk_PNG_CheckedChanged(object sender, EventArgs e)
        {
            Int32 x = compressionRate;

            // Changing chk_JPG here fires chk_JPG_CheckedChanged, which writes the text and slider
            // first; the lines below run last and win.
            if (chk_PNG.Checked)
            {
                chk_JPG.Checked = false;
                x = 0;
            }
            else
            {
                chk_JPG.Checked = true;
                x = ProjectParameters.GetImgCompRateInt();
                // A PNG project stores 0, which is no JPG quality.
                if ((x < 1) || (x > 100))
                    x = 80;
            }
            txtCompRate.Text = x.ToString();
            trackBarJPGQuality.Value = x;
        }

        //+++++++++++++++++++x++++++++++++++++++
        private void chk_JPG_CheckedChanged(object sender, EventArgs e)
        {
            Int32 x = compressionRate;

            if (chk_JPG.Checked)
            {
                // Checking JPG keeps compressionRate when it is 1..100; for example, 0 left over
                // from PNG is shown as 80.
                chk_PNG.Checked = false;
                x = compressionRate;
                // 0 is the PNG value, not a JPG quality.
                if ((x < 1) || (x > 100))
                    x = 80;
                
            }
            else
            {
                // Unchecking JPG checks PNG, and PNG has no quality, so 0 is shown.
                chk_PNG.Checked = true;
                x = 0;
            }

            txtCompRate.Text = x.ToString();
            trackBarJPGQuality.Value = x;
        }
    }
}
