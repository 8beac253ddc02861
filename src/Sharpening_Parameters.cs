using System;
using System.Linq;

using System.Windows.Forms;

namespace CineToVidPro {
/// <summary>
/// This class provides a dialog for input of sharpening parameters for image-to-image sharpening.
/// The three parameters are Radius, Contrast amnd Threshold. Additionally high, balanced and low values are provided
/// as pushbuttons.
/// </summary>
    public partial class Sharpening_Parameters : Form{
        
        CineToVidPro theParent;
        string decSep = ProjectParameters.getDecimalSeparator();

        string aRadius;
        string aContrast;
        string aThreshold;
        int aSemPos1;
        int aSemPos2;
        bool valueOutOfRange;
        string sharpenParms = "";

        public Sharpening_Parameters(CineToVidPro aParent) {
            theParent = aParent;
            InitializeComponent();
            SetLabels(); // Load labels into the controls

            sharpenParms = ProjectParameters.GetSharpMatrixString();
            Console.WriteLine("Schärfungswerte" + sharpenParms);
            // A doubled semicolon means an empty field in the stored string, so all three values
            // fall back to the defaults "03;01;05".
            if (sharpenParms.Contains(";;")) {
                sharpenParms = "03;01;05";
                ProjectParameters.SetSharpMatrix(sharpenParms);
            } else if (sharpenParms.Trim().Length > 12 || sharpenParms.Trim().Length < 1) {
                // A string of the wrong length is replaced by the balanced values.
                aRadius = "3" + decSep + "00"; aContrast = "1" + decSep + "00"; aThreshold = "05";
                sharpenParms = aRadius + ";" + aContrast + ";" + aThreshold;
                ProjectParameters.SetSharpMatrix(sharpenParms);
                theParent._theRadius = (float)Convert.ToDouble(aRadius);
                theParent._theContrast = (float)Convert.ToDouble(aContrast);
                theParent._theThreshold = Convert.ToInt32(aThreshold);
                tBxRadius.Text = aRadius;
                tBxContrast.Text = aContrast;
                tBxThreshold.Text = aThreshold;
                setSharpeningParms(aRadius, aContrast, aThreshold);
            } else { // Sharpen parameters defined in settings
                // The stored string is expected as radius;contrast;threshold with exactly two
                // semicolons. For example, "3,00;1,00;05" splits into "3,00", "1,00" and "05".
                aSemPos1 = sharpenParms.IndexOf(";");
                aSemPos2 = sharpenParms.IndexOf(";", (aSemPos1 + 1));
                aRadius = sharpenParms.Substring(0, aSemPos1);
                aContrast = sharpenParms.Substring(aSemPos1 + 1, aSemPos2 - aSemPos1 - 1);
                aThreshold = sharpenParms.Substring(aSemPos2 + 1);
                theParent._theRadius = (float)Convert.ToDouble(aRadius);
                theParent._theContrast = (float)Convert.ToDouble(aContrast);
                theParent._theThreshold = Convert.ToInt32(aThreshold);
                tBxRadius.Text = aRadius; tBxContrast.Text = aContrast; tBxThreshold.Text = aThreshold;
                setSharpeningParms(aRadius, aContrast, aThreshold);
            }
            // Puts the focus on the balanced preset so it is the default choice.
            btnBalanced.Select();
            btnReturn.Enabled = true;
        }

        /// <summary>
        /// Loads terms in appropriate language.
        /// </summary>
        public void SetLabels() {
            this.Text = MSG.C[71];                  //Sharpening parameters
            lblHeading.Text = MSG.L[350];           //Sharpening parameters
            lblRadius.Text = MSG.L[351];            //Radius = 
            lblContrast.Text = MSG.L[352];          //Contrast = 
            lblThreshold.Text = MSG.L[353];         //Threshold = 
            btnHigh.Text = MSG.L[355];              //High
            btnBalanced.Text = MSG.L[356];          //Balanced
            btnLow.Text = MSG.L[357];               //Low
            btnSetMod.Text = MSG.L[359];            //Set modified
            btnReturn.Text = MSG.L[358];            //Return
            tbxMessages.Text = "";
        }

        /// <summary>
        /// Checks the parameters from the required dialog call for legal values and sets the parameters 
        /// as global variables theRadius, thetheContrast and theThreshold. The result is shown in the message box.
        /// </summary>
        /// <param name="aRadius">The value for the radius of the sharpening as string o the form '01.00'
        /// sharpening effect</param>
        /// <param name="aContrast">The value for contrast of the sharpening as string o the form '01.00'</param>
        /// <param name="aThreshold">The value for the threshold of the sharpening as string o the form '05'</param>
        /// <returns>true if a parameter is out of range</returns>
        private bool setSharpeningParms(string aRadius, string aContrast, string aThreshold) {
            bool illparameter = false;
            char separator = Convert.ToChar(ProjectParameters.getDecimalSeparator());
            // The values reach the parent only when all three are in range; text that is no
            // number counts as out of range.
            float radius, contrast;
            int threshold;
            // convert radius
            // Allowed ranges: radius 0.1 to 10, contrast 0.1 to 2.0, threshold 1 to 10. These
            // match the hint labels on the form.
            if (!float.TryParse(aRadius.Trim(), out radius) || radius < 0.1f || radius > 10f) {
                Console.WriteLine("radius = " + radius.ToString() + ". a radius =" + aRadius);
                illparameter = true;
            }
            // convert contrast
            if (!float.TryParse(aContrast.Trim(), out contrast) || contrast < 0.1f || contrast > 2.0f) {
                Console.WriteLine("contrast = " + contrast.ToString() + ". a contrast =" + aContrast);
                illparameter = true;
            }
            // convert threshold
            // Pads the threshold to two digits so the message shows "05" rather than "5".
            if (aThreshold.Trim().Length < 2) { aThreshold = "0" + aThreshold; }
            if (!int.TryParse(aThreshold, out threshold) || threshold < 1 || threshold > 10) {
                Console.WriteLine("threshold = " + threshold);
                illparameter = true;
            } else {
                btnReturn.Enabled = true;
            }
            if (!illparameter) {
                theParent._theRadius = radius; theParent._theContrast = contrast; theParent._theThreshold = threshold;
            }
            // Only the overall result is shown: one out-of-range message, or all three accepted
            // values.
            if (illparameter) {
                tbxMessages.Text = MSG.M[424];
            } else { tbxMessages.Text = MSG.M[427] + " " + MSG.L[351] + " = " + aRadius + "  "  // Radius =
                                                         + MSG.L[352] + " = " + aContrast + "  "       // Contrast =
                                                         + MSG.L[353] + " = " + aThreshold; // Threshold =
            }
            return illparameter;
        }

        /// <summary>
        /// Sets the parameters of the sharpening matrix from given float and int values derived from the dialogue
        /// of the sharpening parameters into a string correspondant with Microsoft Windows lanuage settings.
        /// </summary>
        /// <param name="radius">A value for the radius of the sharpening effect</param>
        /// <param name="contrast">A value for the contrast of the sharpening effect</param>
        /// <param name="threshold">A value for the threshold of the sharpening effect</param>
        public static void setSharpeningMatrix(float radius, float contrast, int threshold) {
            string matrixValue = "";
            string r = "";
            string c = "";
            string t = "";
            System.Globalization.CultureInfo culture =
                     System.Globalization.CultureInfo.CurrentCulture;
            string decSep = ProjectParameters.getDecimalSeparator();
            r = radius.ToString("0.00", culture);
            if (r.StartsWith(decSep)) r = "0" + r;
            c = contrast.ToString("0.00", culture);
            if (c.StartsWith(decSep)) c = "0" + c;
            t = Convert.ToString(threshold, culture);
            // Threshold is padded to two digits, for example 5 becomes "05".
            if (t.Trim().Length < 2) t = "0" + t;
            // The fields have a fixed width: four characters for radius and contrast, two for
            // threshold. For example, 1.25, 0.75 and 5 give "1.25;0.75;05", the layout the
            // constructor splits.
            matrixValue = r.Substring(0, 4) + ";" + c.Substring(0, 4) + ";" + t.Substring(0, 2);
            ProjectParameters.SetSharpMatrix(matrixValue);
            Console.WriteLine("matrixValue=" + matrixValue);
        }

        /// <summary>
        /// sets radius to 3, contrast to 1.5 and threshold to 5.
        /// </summary>
        private void btnHigh_Click(object sender, EventArgs e) {
            aRadius = "3" + decSep + "00";
            aContrast = "1" + decSep+ "50";
            aThreshold = "05";
            tBxRadius.Text = aRadius; tBxContrast.Text = aContrast; tBxThreshold.Text = aThreshold;
            tbxMessages.Text = "";
            valueOutOfRange = setSharpeningParms(aRadius, aContrast, aThreshold);
            btnReturn.Enabled = true;
            btnReturn.Select();
        }
        /// <summary>
        /// sets radius to 3, contrast to 1 and threshold to 5.
        /// </summary>
        private void btnBalanced_Click(object sender, EventArgs e) {
            aRadius = "3" + decSep + "00";
            aContrast = "1" + decSep +"00";
            aThreshold = "05";
            tBxRadius.Text = aRadius; tBxContrast.Text = aContrast; tBxThreshold.Text = aThreshold;
            tbxMessages.Text = "";
            valueOutOfRange = setSharpeningParms(aRadius, aContrast, aThreshold);
            btnReturn.Enabled = true;
            btnReturn.Select();
        }
        /// <summary>
        /// sets radius to 3, contrast to 0.75 and threshold to 5. 
        /// All parameters are set as global variables.
        /// </summary>
        private void btnLow_Click(object sender, EventArgs e) {
            aRadius = "3" + decSep +"00";
            aContrast = "0" + decSep + "75";
            aThreshold = "05";
            tBxRadius.Text = aRadius; tBxContrast.Text = aContrast; tBxThreshold.Text = aThreshold;
            tbxMessages.Text = "";
            valueOutOfRange = setSharpeningParms(aRadius, aContrast, aThreshold);
            btnReturn.Enabled = true;
            btnReturn.Select();
        }

        /// <summary>
        /// Returns to CineToVidPro if the values are in range.
        /// </summary>
        private void btnReturn_Click(object sender, EventArgs e) {
            // valueOutOfRange is set by btnSetMod_Click and by the presets, so it reflects the
            // last values set.
            if (!valueOutOfRange) exit();
        }

        /// <summary>
        /// Leaves the dialog.
        /// </summary>
        public void exit() {
            // Clears the parent's reference before disposing, so the parent does not keep a
            // reference to a disposed form.
            theParent.Sharpening_ParametersDialog = null;
            Dispose();
        }

        /// <summary>
        /// Sets the radius, contrast and threshold values from the dialog to global variables and Config.txt
        /// if they are in the specified limits. Decimal separators and leading zeros are formated to fulfil language
        /// specific values. Otherwise an error message is displayed.
        /// </summary>
        private void btnSetMod_Click(object sender, EventArgs e) {
            string aDecSep = ProjectParameters.getDecimalSeparator();
            string aSecSep = "";
            string rad = "";
            string cont = "";
            string thre = "";
            Console.WriteLine("0192 Sharpening_Parameters - decSep = " + aDecSep);
            // The separator that is not the culture's own is also accepted as input and is
            // replaced below.
            if (aDecSep.Trim() == ".") aSecSep = ","; else aSecSep = ".";
            // An empty box falls back to the balanced value. Contrast and threshold do the same
            // below.
            if (tBxRadius.Text.Trim().Length < 1) {
                aRadius = "3" + aDecSep + "00";
            } else {
                rad = tBxRadius.Text.Trim();
                if (rad.StartsWith(aDecSep)) { rad = "0" + rad; };
                // Whole numbers get a separator appended, so "2" becomes "2," and then "2,00".
                if (!rad.Contains(aDecSep) && !rad.Contains(aSecSep)) rad = rad + aDecSep;
                // Appending "00" ensures at least four characters for the cut below. For example,
                // "1.5" with decimal separator "," becomes "1.500", then "1,500", then "1,50".
                if (rad.Contains(aDecSep)) rad = rad + "00";
                if (rad.Contains(aSecSep)) { rad = rad + "00"; rad = rad.Replace(aSecSep, aDecSep); }
                // Only the first four characters are kept, so "0,125" becomes "0,12" and "10"
                // becomes "10,0".
                aRadius = rad.Substring(0, 4);
            } if (tBxContrast.Text.Trim().Length < 1) {
                aContrast = "1" + aDecSep + "00";
            } else {
                cont = tBxContrast.Text.Trim();
                if (cont.StartsWith(aDecSep)) { cont = "0" + cont; };
                if (!cont.Contains(aDecSep) && !cont.Contains(aSecSep)) cont = cont + aDecSep;
                if (cont.Contains(aDecSep)) cont = cont + "00";
                if (cont.Contains(aSecSep)) { cont = cont + "00"; cont = cont.Replace(aSecSep, aDecSep); }
                aContrast = cont.Substring(0, 4);
            }
            if (tBxThreshold.Text.Trim().Length < 1) {
                aThreshold = "05";
            } else {
                // A leading "0" is added and the last two characters are taken. So "5" becomes
                // "05", "10" stays "10", and "123" becomes "23".
                thre = "0" + tBxThreshold.Text.Trim();
                if (thre.Length >= 2) { aThreshold = thre.Substring(thre.Length - 2, 2); }
            }
            Console.WriteLine("0292 Sharpening_Parameters radius =" + aRadius + ", contrast = " + aContrast + ", threshold =" + aThreshold);
            // The values reach the settings only when all three are in range.
            valueOutOfRange = setSharpeningParms(aRadius, aContrast, aThreshold);
            sharpenParms = aRadius + ";" + aContrast + ";" + aThreshold;
            if (!valueOutOfRange) {
                Console.WriteLine("0299 sharpenParameters = " + sharpenParms);
                ProjectParameters.SetSharpMatrix(sharpenParms);
            } else { tbxMessages.Text = MSG.M[424]; // Parameters values out of range
            }
        }

    }
}
