namespace CineToVidPro {
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Windows.Forms;
    using System.IO;

    //*****************************************************************************

    /// <summary>
    /// Class OptiPNG provides a user interface for the the command line tool
    /// OptiPNG (http://optipng.sourceforge.net/)
    /// The package compresses PNG files losslessly.  OptiPNG is freeware.
    /// </summary>
    public class OptiPNG: System.Windows.Forms.Form {
        //-------------------------------------------------------------------------

        /// <summary>
        /// Field txtMessages
        /// </summary>
        private System.Windows.Forms.TextBox txtMessages;

        /// <summary>
        /// Field lblStartStrip
        /// </summary>
        private System.Windows.Forms.Label lblStartStrip;

        /// <summary>
        /// Field lblEndStrip
        /// </summary>
        private System.Windows.Forms.Label lblEndStrip;

        /// <summary>
        /// Field btnRun
        /// </summary>
        private System.Windows.Forms.Button btnRun;

        /// <summary>
        /// Field btnQuit
        /// </summary>
        private System.Windows.Forms.Button btnQuit;

        /// <summary>
        /// Field lblAvailableNr
        /// </summary>
        private System.Windows.Forms.Label lblAvailableNr;

        /// <summary>
        /// Field nudFirstStrip
        /// </summary>
        private System.Windows.Forms.NumericUpDown nudFirstStrip;

        /// <summary>
        /// Field nudLastStrip
        /// </summary>
        private System.Windows.Forms.NumericUpDown nudLastStrip;

        /// <summary>
        /// Field _theParent
        /// </summary>
        private readonly CineToVidPro _theParent;

        /// <summary>
        /// Field _theStrips
        /// </summary>
        private readonly string[] _theStrips;
        /// <summary>
        /// Field _nrFiles
        /// </summary>
        private readonly int _nrFiles;

       //-------------------------------------------------------------------------
        // Other strings

        /// <summary>
        /// Field _compValue
        /// </summary>
        private readonly string _compValue = "png";
        /// <summary>
        /// Field lang
        /// </summary>
        private readonly string _lang = "EN";

        /// <summary>
        /// Field _theStripDirectory
        /// </summary>
        private readonly string _theStripDirectory = ProjectParameters.GetStripDir();

        //*************************************************************************

        /// <summary>
        /// Constructor OptiPNG
        /// </summary>
        /// <param name="aLang">Value assigned to _lang.-</param>
        /// <param name="parent">Value assigned to _theParent.-</param>
        public OptiPNG(string aLang, CineToVidPro parent) {
            // This must run first, because SetLanguage and the lines below write to the controls
            // it creates.
            InitializeComponent();

            this._lang = aLang;
            this._theParent = parent;

            // Initialize messages and labels depending on the language
            // selected in the main form
            this.SetLanguage();
            //---------------------------------

            // Dialog box data
            this.Text = _screenHeader;

            //---------------------------------
            // Count the available strips
            if (Directory.Exists(_theStripDirectory) == true) {
                // _theStrips is readonly and assigned only here, so it is still null at this
                // point.
                if (_theStrips == null) {
                    // GetFiles lists every file in the folder, not only PNGs, so the count and the
                    // selectable range include other files. btnRun_Click filters by extension.
                    _theStrips = Directory.GetFiles(_theStripDirectory);
                    Array.Sort(_theStrips);
                }
                _nrFiles = _theStrips.Length;
            } else {
                _nrFiles = 0;
            }

            //---------------------------------
            // Is there a strip ?
            if (_nrFiles < 1) {
                // Without strips both up/down controls stay at 0, so their handlers never run.
                this.nudFirstStrip.Maximum = 0;
                this.nudLastStrip.Maximum  = 0;
                this.lblAvailableNr.Text = _availPrefix + "0";
                this.txtMessages.Text    = _msg02;
                return;
            }

            //---------------------------------
            // Display nr of strips
            this.lblAvailableNr.Text    = _availPrefix + Convert.ToString(_nrFiles);

            //---------------------------------
            // Initialize NumericUpDowns
            this.nudFirstStrip.Minimum = 0;
            // Indices into _theStrips are zero-based, so 12 files give the range 0 to 11.
            this.nudFirstStrip.Maximum = _nrFiles - 1;
            this.nudLastStrip.Minimum  = 0;
            this.nudLastStrip.Maximum  = _nrFiles - 1;
            this.nudFirstStrip.Value   = 0;
            // Maximum is set before Value so the value lies in range. ValueChanged fires only when
            // the value really changes. With one strip neither handler runs, and _firstStrip and
            // _lastStrip keep their default 0, which is still correct. Otherwise this line copies
            // the index into _lastStrip. btnRun_Click reads those fields, not the controls.
            this.nudLastStrip.Value    = _nrFiles - 1;
        }  // public OptiPNG()

        //*************************************************************************
        /// <summary>
        /// Method SetLanguage
        /// </summary>
        public void SetLanguage() {
            //---------------------------------
            //OptiPNG language dependent items
            _screenHeader = MSG.C[60];                  //"OptiPNG for Windows 32-bit"
            _availPrefix  = MSG.L[265];                 //"Strip nrs. available: "
            _startStripLbl= MSG.L[266];                 //"Start strip nr:"
            _endStripLbl  = MSG.L[267];                 //"End strip nr:"
            _runBtnLbl    = MSG.L[268];                 //"R U N"
            _quitBtnLbl   = MSG.L[269];                 //"Q U I T"
            _msg01        = MSG.M[325];                 //"Start strip larger than end strip {nr)!"
            _msg02        = MSG.M[326];                 //"No strips available!"
            _msg03        = MSG.M[327];                 //"Started: "
            _msg04        = MSG.M[328];                 //" first strip"
            _msg05        = MSG.M[329];                 //" last strip"
            _msg06        = MSG.M[330];                 //"Ended: "

            //---------------------------------
            // Set texts in selected language
            this.Text             = _screenHeader;
            // Only the prefix is set here. The constructor appends the strip count after this
            // call.
            lblAvailableNr.Text   = _availPrefix;
            btnRun.Text           = _runBtnLbl;
            btnQuit.Text          = _quitBtnLbl;
            lblStartStrip.Text    = _startStripLbl;
            lblEndStrip.Text      = _endStripLbl;
        } //SetLanguage()

        //*************************************************************************
        /// <summary>
        /// Method OptiPNG_Load
        /// </summary>
        /// <param name="sender">A value of type Object</param>
        /// <param name="e">EventArgs</param>
        private void OptiPNG_Load(object sender, System.EventArgs e) {
            Point p = _theParent.Location;
            // Places the dialog 450 px right of and 180 px below the parent's top-left corner. It
            // needs _theParent, so the constructor must get a non-null parent.
            Location = new Point(p.X + 450, p.Y + 180);
        }  // OptiPNG_Load()
        //-------------------------------------------------------------------------

        //*************************************************************************

        /// <summary>
        /// Method ExitDialog
        /// </summary>
        public void ExitDialog() {
            // Disposing the form also closes it, and the instance cannot be shown again.
            this.Dispose();
        }  // ExitDialog()

        //-------------------------------------------------------------------------

        /// <summary>
        /// Method btnQuit_Click
        /// </summary>
        /// <param name="sender">A value of type Object</param>
        /// <param name="e">EventArgs</param>
        private void btnQuit_Click(object sender, System.EventArgs e) {
            ExitDialog();
        }  // btnQuit_Click()

        //*************************************************************************

        /// <summary>
        /// Method btnRun_Click
        /// </summary>
        /// <param name="sender">A value of type Object</param>
        /// <param name="e">EventArgs</param>
        private void btnRun_Click(object sender, System.EventArgs e) {
            // These are copies of the fields set by the ValueChanged handlers.
            int firstStrip     = _firstStrip;
            int lastStrip      = _lastStrip;
            string compoundName= "";
            string swParameter = "";
            Process swProcess  = null;
            string ds          = "";
            int p              = 0;

            ds                 = ProjectParameters.GetStripDir().ToUpper();
            // The log goes in the folder that holds STRIPS (in any case): C:\FILM\STRIPS\ gives
            // p = 8 and C:\FILM\PNGOpti.log. A strip folder of another name gives the folder
            // that holds it.
            p                  = ds.IndexOf("STRIPS");
            if (p < 0) { p = ds.LastIndexOf(ProjectParameters.BackSlash) + 1; }

            compoundName       = ProjectParameters.GetPNGOptimizer();
            //-----------------------------------------------
            //-log xxx\PNGOpti.log
            swParameter        = " -log \"" + ProjectParameters.GetStripDir().Substring(0,p) + @"PNGOpti.log"" "   //Important : forgot space after log path
                                          + " -f5 -zc1 -zm8 -zs2 ";

            //------------------------------------------------------------------
            //  Is there a strip ?
            if (_nrFiles < 1) {
                this.txtMessages.Text = _msg02;
                return;
            }
            //  Test on first greater than last
            if (_firstStrip > _lastStrip) {
                // This is checked before any process is started, so a reversed range launches
                // nothing.
                this.txtMessages.Text = _msg01;
                return;
            }
            //  Show first strip name
            p              = _theStrips[firstStrip].LastIndexOf(ProjectParameters.BackSlash);
            this.txtMessages.Text = _msg03
                                  + _theStrips[firstStrip].Substring(p+1);

            //------------------------------------------------------------------
            _actStripIndex   = firstStrip;        // erster PNG file
            // Both ends of the range are inclusive.
            while (_actStripIndex <= lastStrip) {

                //------------------------------------------------------------------
                //  Is it a PNG file?
                _periodPos     = _theStrips[_actStripIndex].LastIndexOf(".");
                // Without a period _periodPos is -1, Substring(0) returns the whole path, and the
                // file is skipped. Lowercasing lets .PNG match as well.
                _fileExtension = _theStrips[_actStripIndex].Substring(_periodPos + 1);
                _fileExtension = _fileExtension.ToLower();
                if (_fileExtension.CompareTo(_compValue)== 0) {
                    compoundName =  compoundName
                                 +  _theStrips[_actStripIndex];
                    //Run the OptiPNG command line tool
                    //------------------------------------------------------------------
                    //  Second PROCESS for processing, call OptiPNG
                    //  Call PROCESS instance for executing OptiPNG 32 bit commandline tools
                    swProcess                     = new Process();
                    // A failed start is only written to the console, and the loop goes on with the
                    // next strip.
                    try {
                        //Turn OFF shell execution
                        swProcess.StartInfo.UseShellExecute = false;
                        // UseShellExecute must be false for CreateNoWindow to apply, and it means
                        // FileName is run directly as an executable.
                        swProcess.StartInfo.FileName        = ProjectParameters.GetPNGOptimizer();
                        swProcess.StartInfo.CreateNoWindow  = true;
                        // The strip path is quoted so that a path with spaces stays one argument.
                        // swParameter ends in a space that separates it from the quote.
                        swProcess.StartInfo.Arguments       = swParameter
                                                            + "\"" + _theStrips[_actStripIndex] + "\"";
                        // Start returns without waiting, so each PNG in the range gets its own
                        // optimizer process, and these may run at the same time.
                        swProcess.Start();
                    } catch (Exception ex) {
                        Console.WriteLine("OptiPNG 188 "+ ex.Message);
                    }
                }  // if PNG file
                // p still holds the last backslash position from the first strip's path. It fits
                // the last strip's path too, because every entry comes from one GetFiles call on
                // the same directory and shares the same prefix. This text is set on every pass,
                // and Start does not wait for the optimizer, so it appears once the processes are
                // launched, not when they finish.
                this.txtMessages.Text = _msg06
                    + _theStrips[lastStrip].Substring(p + 1);

                _actStripIndex++;
            } //  while (_actStripindex <= lastStrip)
        }  // btnRun_Click()
        //*************************************************************************

        /// <summary>
        /// Method nudFirstStrip_ValueChanged
        /// </summary>
        /// <param name="sender">A value of type Object</param>
        private void nudFirstStrip_ValueChanged(object sender, System.EventArgs e) {
            this.txtMessages.Text = "";
            // This is the only place _firstStrip is updated. It indexes _theStrips, so the control
            // range must stay within the array bounds set in the constructor.
            _firstStrip           = (int) nudFirstStrip.Value;

            this.txtMessages.Text = _theStrips[_firstStrip].Substring(_theStrips[_firstStrip].LastIndexOf(ProjectParameters.BackSlash) + 1);
            if (_firstStrip == (int)nudFirstStrip.Minimum) {
                this.txtMessages.Text = _theStrips[_firstStrip].Substring(_theStrips[_firstStrip].LastIndexOf(ProjectParameters.BackSlash) + 1)
                    + _msg04;
            }
            // When Minimum equals Maximum, with one strip, both tests match and this later one
            // wins, showing the last-strip suffix.
            if (_firstStrip == (int)nudFirstStrip.Maximum) {
                this.txtMessages.Text = _theStrips[_firstStrip].Substring(_theStrips[_firstStrip].LastIndexOf(ProjectParameters.BackSlash) + 1)
                    + _msg05;
            }
        }  // nudFirstStrip_ValueChanged()

        //-------------------------------------------------------------------------

        /// <summary>
        /// Method nudLastStrip_ValueChanged
        /// </summary>
        /// <param name="sender">A value of type Object</param>
        private void nudLastStrip_ValueChanged(object sender, System.EventArgs e) {
            this.txtMessages.Text = "";
            // This is the only place _lastStrip is updated, under the same bounds rule as the
            // first-strip handler.
            _lastStrip            = (int)nudLastStrip.Value;

            this.txtMessages.Text = _theStrips[_lastStrip].Substring(_theStrips[_lastStrip].LastIndexOf(ProjectParameters.BackSlash) + 1);
            // This uses nudFirstStrip's range. Both controls get the same Minimum and Maximum in
            // the constructor, so the result is the same.
            if (_lastStrip == (int)nudFirstStrip.Minimum) {
                this.txtMessages.Text = _theStrips[_lastStrip].Substring(_theStrips[_lastStrip].LastIndexOf(ProjectParameters.BackSlash) + 1)
                    + _msg04;
            }
            if (_lastStrip == (int)nudFirstStrip.Maximum) {
                this.txtMessages.Text = _theStrips[_lastStrip].Substring(_theStrips[_lastStrip].LastIndexOf(ProjectParameters.BackSlash) + 1)
                    + _msg05;
            }
        }  // nudLastStrip_ValueChanged()

        //-------------------------------------------------------------------------
        /// <summary>
        /// Field _availPrefix
        /// </summary>
        private string _availPrefix     = "";

        /// <summary>
        /// Field _endStripLbl
        /// </summary>
        private    string _endStripLbl      = "";

        /// <summary>
        /// Field _msg01
        /// </summary>
        private string _msg01           = "";

        /// <summary>
        /// Field _msg02
        /// </summary>
        private string _msg02           = "";

        /// <summary>
        /// Field _msg03
        /// </summary>
        private string _msg03           = "";

        /// <summary>
        /// Field _msg04
        /// </summary>
        private string _msg04           = "";

        /// <summary>
        /// Field _msg05
        /// </summary>
        private string _msg05           = "";

        /// <summary>
        /// Field _msg06
        /// </summary>
        private string _msg06           = "";

        /// <summary>
        /// Field _quitBtnLbl
        /// </summary>
        private string _quitBtnLbl      = "";

        /// <summary>
        /// Field _runBtnLbl
        /// </summary>
        private string _runBtnLbl       = "";

        /// <summary>
        /// Field _screenHeader
        /// </summary>
        private string _screenHeader    = "";

        /// <summary>
        /// Field _startStripLbl
        /// </summary>
        private string _startStripLbl   = "";

        //-------------------------------------------------------------------------
        /// <summary>
        /// Field _actStripIndex
        /// </summary>
        private int _actStripIndex;

        /// <summary>
        /// Field _fileExtension
        /// </summary>
        private string _fileExtension = "";

        /// <summary>
        /// Field _firstStrip
        /// </summary>
        private int _firstStrip;

        /// <summary>
        /// Field _lastStrip
        /// </summary>
        private int _lastStrip;

        /// <summary>
        /// Field _periodPos
        /// </summary>
        private int _periodPos;

        //-------------------------------------------------------------------------

        /// <summary>
        /// Field components.
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        //*************************************************************************

        /// <summary>
        /// Method Dispose
        /// </summary>
        /// <param name="disposing">A value of type bool</param>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            // The base call disposes the child controls. components is only the designer's
            // container.
            base.Dispose(disposing);
        }  // Dispose()

        //*************************************************************************

        /// <summary>
        /// Method InitializeComponent
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptiPNG));
            this.txtMessages = new System.Windows.Forms.TextBox();
            this.lblStartStrip = new System.Windows.Forms.Label();
            this.lblEndStrip = new System.Windows.Forms.Label();
            this.btnRun = new System.Windows.Forms.Button();
            this.btnQuit = new System.Windows.Forms.Button();
            this.lblAvailableNr = new System.Windows.Forms.Label();
            this.nudFirstStrip = new System.Windows.Forms.NumericUpDown();
            this.nudLastStrip = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.nudFirstStrip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLastStrip)).BeginInit();
            this.SuspendLayout();
            // 
            // txtMessages
            // 
            this.txtMessages.BackColor = System.Drawing.Color.White;
            this.txtMessages.ForeColor = System.Drawing.Color.Red;
            this.txtMessages.Location = new System.Drawing.Point(-1, 1);
            this.txtMessages.Margin = new System.Windows.Forms.Padding(2);
            this.txtMessages.Name = "txtMessages";
            this.txtMessages.ReadOnly = true;
            this.txtMessages.Size = new System.Drawing.Size(306, 20);
            this.txtMessages.TabIndex = 0;
            // 
            // lblStartStrip
            // 
            this.lblStartStrip.AutoSize = true;
            this.lblStartStrip.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStartStrip.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblStartStrip.Location = new System.Drawing.Point(19, 66);
            this.lblStartStrip.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblStartStrip.Name = "lblStartStrip";
            this.lblStartStrip.Size = new System.Drawing.Size(122, 15);
            this.lblStartStrip.TabIndex = 1;
            this.lblStartStrip.Text = "Start strip number";
            // 
            // lblEndStrip
            // 
            this.lblEndStrip.AutoSize = true;
            this.lblEndStrip.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEndStrip.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblEndStrip.Location = new System.Drawing.Point(19, 93);
            this.lblEndStrip.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblEndStrip.Name = "lblEndStrip";
            this.lblEndStrip.Size = new System.Drawing.Size(117, 15);
            this.lblEndStrip.TabIndex = 2;
            this.lblEndStrip.Text = "End strip number";
            // 
            // btnRun
            // 
            this.btnRun.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.btnRun.Location = new System.Drawing.Point(187, 124);
            this.btnRun.Margin = new System.Windows.Forms.Padding(2);
            this.btnRun.Name = "btnRun";
            this.btnRun.Size = new System.Drawing.Size(81, 24);
            this.btnRun.TabIndex = 3;
            this.btnRun.Text = "R U N";
            this.btnRun.UseVisualStyleBackColor = true;
            this.btnRun.Click += new System.EventHandler(this.btnRun_Click);
            // 
            // btnQuit
            // 
            this.btnQuit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.btnQuit.Location = new System.Drawing.Point(87, 124);
            this.btnQuit.Margin = new System.Windows.Forms.Padding(2);
            this.btnQuit.Name = "btnQuit";
            this.btnQuit.Size = new System.Drawing.Size(81, 24);
            this.btnQuit.TabIndex = 4;
            this.btnQuit.Text = "Q U I T";
            this.btnQuit.UseVisualStyleBackColor = true;
            this.btnQuit.Click += new System.EventHandler(this.btnQuit_Click);
            // 
            // lblAvailableNr
            // 
            this.lblAvailableNr.AutoSize = true;
            this.lblAvailableNr.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblAvailableNr.Location = new System.Drawing.Point(19, 32);
            this.lblAvailableNr.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblAvailableNr.Name = "lblAvailableNr";
            this.lblAvailableNr.Size = new System.Drawing.Size(120, 13);
            this.lblAvailableNr.TabIndex = 5;
            this.lblAvailableNr.Text = "available strip numbers :";
            // 
            // nudFirstStrip
            // 
            this.nudFirstStrip.Location = new System.Drawing.Point(178, 66);
            this.nudFirstStrip.Margin = new System.Windows.Forms.Padding(2);
            this.nudFirstStrip.Name = "nudFirstStrip";
            this.nudFirstStrip.Size = new System.Drawing.Size(90, 20);
            this.nudFirstStrip.TabIndex = 6;
            this.nudFirstStrip.ValueChanged += new System.EventHandler(this.nudFirstStrip_ValueChanged);
            // 
            // nudLastStrip
            // 
            this.nudLastStrip.Location = new System.Drawing.Point(178, 93);
            this.nudLastStrip.Margin = new System.Windows.Forms.Padding(2);
            this.nudLastStrip.Name = "nudLastStrip";
            this.nudLastStrip.Size = new System.Drawing.Size(90, 20);
            this.nudLastStrip.TabIndex = 7;
            this.nudLastStrip.ValueChanged += new System.EventHandler(this.nudLastStrip_ValueChanged);
            // 
            // OptiPNG
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(305, 158);
            this.Controls.Add(this.nudLastStrip);
            this.Controls.Add(this.nudFirstStrip);
            this.Controls.Add(this.lblAvailableNr);
            this.Controls.Add(this.btnQuit);
            this.Controls.Add(this.btnRun);
            this.Controls.Add(this.lblEndStrip);
            this.Controls.Add(this.lblStartStrip);
            this.Controls.Add(this.txtMessages);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "OptiPNG";
            this.Text = "OptiPNG";
            this.Load += new System.EventHandler(this.OptiPNG_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nudFirstStrip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLastStrip)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }  // InitializeComponent()
    } //Class OptiPNG  ----------------------------
} //namespace CineToVidPro
