using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using CineToVidPro.Properties;


namespace CineToVidPro
{
    public partial class VDAvsSelection : Form
    {
        /// <summary>
        /// The script path is wrapped in this character so a path containing spaces reaches the
        /// program as a single argument.
        /// </summary>
        private const string quote = "\"";   // это одна кавычка: "


        private CineToVidPro _theParent;
        private string _language;
        private string _theMsg = "";
        private string _theMsgPrefix = "";
        private string _selAvsFile = "";
        private int _nrFiles = 0;
        private string[] _theAvsFiles;
        private int _i;

        public VDAvsSelection(CineToVidPro aParent, string[] avsFiles)
        {
            InitializeComponent();
            _theParent = aParent;
            _language = CineToVidPro.LanguageCode;
            // assign avsFiles into local array
            _nrFiles = avsFiles.Length;
            // Copied into an array owned by the form, so list positions keep matching these
            // entries even if the caller changes its array later.
            _theAvsFiles = new string[_nrFiles];
            for (_i = 0; _i < _nrFiles; _i++)
            {
                _theAvsFiles[_i] = avsFiles[_i];
            }
            InitFields(_language);

        }
        //---------------------------------------------------------------
        public void InitFields(string lang)
        {
            this.Text = MSG.C[67];
            lblAvsSelect.Text = MSG.L[320];
            _theMsg = MSG.M[405];
            _theMsgPrefix = MSG.M[406];

            btnReturn.Text = MSG.L[322];
            btnRunVirtualDub.Text = MSG.L[323];

        try
                {
                    for (_i = 0; _i < _nrFiles; _i++)
                    {
                        // A null entry still gets a numbered list line, so list index i always
                        // maps to _theAvsFiles[i].
                        if (_theAvsFiles[_i] == null)
                        {
                          avsFileList.Items.Add(MSG.M[407] + Convert.ToString(_i));
                        }
                        else
                        {
                          avsFileList.Items.Add(_theAvsFiles[_i]);
                        }
                     }  //End of for loop
                  }   //End of try block handling exception if controlled array is empty
                 catch (Exception)
                  {
                    avsFileList.Items.Add(MSG.M[407] + Convert.ToString(_i));
                  }
                  // Setting the index raises SelectedIndexChanged, so cbIndexChanged fills
                  // _selAvsFile and the message line. It must come after the list is filled and
                  // after _theMsgPrefix is set. An empty list has no entry to select.
                  if (_nrFiles > 0) avsFileList.SelectedIndex = 0;
                  this.BringToFront();

      }
        /// <summary>
        /// Places the dialog 25 pixels right of and 120 pixels below the parent's top-left corner,
        /// e.g. a parent at (100, 50) gives (125, 170).
        /// </summary>
        private void VDAvsSelection_Load(object sender, System.EventArgs e)
        {
            // find the Form Location of the parent Form
            Point frmPos = _theParent.Location;
            // and place this Form at a offset of this position
            this.Location = new Point(frmPos.X + 25, frmPos.Y + 120);
        }
        /// <summary>
        /// Calls the Virtualdub application and generates a movie from an Avisynth script (*.avs)
        /// For a detailed description on how to use Virtualdub command line, please click
        /// <a href="http://www.virtualdub.org/docs/standalone.html">this homepage​.</a>
        /// </summary>
        private void GenerateMovie()
        {
            // Use ProcessStartInfo class
            Process movieGenProcess = null;

            // Arguments for VirtualDub
            string arguments = "";
            string avsFile = "";

            // Slash '\' or '/'
            string s = ProjectParameters.BackSlash;

            try
            {
                if (movieGenProcess == null)
                    movieGenProcess = new Process();

                avsFile = _selAvsFile;
              
                // With shell execution off, FileName must be the program itself, not a document to
                // open.
                movieGenProcess.StartInfo.UseShellExecute = false;

                // This is actually the path to Virtualdup
                movieGenProcess.StartInfo.FileName = ProjectParameters.GetMovieGenVirtDub();
                //--------------------------------------
                arguments = quote + avsFile + quote;
                //--------------------------------------
                movieGenProcess.StartInfo.CreateNoWindow = false;
                // this is the switch that instructs Virtualdpub to generate a movie
                movieGenProcess.StartInfo.Arguments = arguments;
                // now start the application, in this case Virtualdub
                movieGenProcess.Start();
                // The program runs on; only this handle to it is released.
                movieGenProcess.Dispose();
            }
            catch (Exception)
            {
                movieGenProcess = null;
                arguments = "";
                // A start failure only shows _theMsg; no exception leaves this method.
                this.txtMessages.Text = _theMsg;
            }
        }//End of GenerateMovie()
         //------------------------------------------------------------------------------

        private void btnReturn_Click(object sender, EventArgs e)
        {
            this.Dispose();
        }

        private void cbIndexChanged(object sender, System.EventArgs e)
        {
            // Relies on the list and _theAvsFiles having the same order.
            _selAvsFile = _theAvsFiles[this.avsFileList.SelectedIndex];
            this.txtMessages.Text = _theMsgPrefix + _selAvsFile;
        }

        private void btnRunVirtualDub_Click(object sender, EventArgs e)
        {
            GenerateMovie();
        }

    } //end of class VDAvsSelection

} // end of namespace CineToVidPro
