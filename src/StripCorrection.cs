/*
 * Shows the recorded errors in a list, lets the user open a selected strip image in an external
 * viewer, and derives start and end strip names from the selected path. The constructor places the
 * dialog beside its parent, fills the texts through SetLanguage, then reads the error file through
 * loadErrors, whose record rows and wrapped continuation rows fill listBoxErrors. The buttons read
 * the selected row through getSelectedURL. showStrip launches the viewer, while correctStripName
 * turns the path into two file names that the extract and adjust handlers store in
 * ProjectParameters. Exit releases the error file, initialises it again, clears the parent's
 * reference and disposes the form.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

using Kaliko.ImageLibrary;        // Helper image format plugins library


namespace CineToVidPro
{
	/// <summary>
	/// Description of StripCorrection.
	/// </summary>
	/// 
	public class StripCorrection : System.Windows.Forms.Form
	{
		private string theLanguage = "";
   	    /// <summary>
   	    /// Read only by the Load handler, where a null value keeps the select button visible.
   	    /// </summary>
   	    private Bitmap theStrip;
       	private CineToVidPro theDlgParent;    
       	/// <summary>
       	/// Replaced by a new Process on each showStrip call. Start does not wait for the viewer to
       	/// finish.
       	/// </summary>
       	private System.Diagnostics.Process showStripImage = new System.Diagnostics.Process();
    	/// <summary>
    	/// Placement values used only in the constructor: the parent's location, the location
    	/// computed for this dialog, and the largest X at which the dialog still fits on screen.
    	/// </summary>
    	private System.Drawing.Point parentStartPoint;
    	private System.Drawing.Point thisStartPoint;
    	private int positionXShift;   
    	/// <summary>
    	/// Status texts taken from MSG.M by SetLanguage. msg00 is shown when a strip is requested,
    	/// msg01 follows the error count, msg02 precedes the strip path, and msg03 reports a path
    	/// whose strip number cannot be read.
    	/// </summary>
    	private string msg00 = "";
		private string msg01 = "";
		private string msg02 = "";
		private string msg03 = ""; 
    	
		public StripCorrection(string aLanguage, CineToVidPro aParent)
		{
			this.theLanguage = aLanguage;
			this.theDlgParent = aParent;
			//
			// The InitializeComponent() call is required for Windows Forms designer support. It
			// comes first, so the placement below uses the dialog's own size.
			//
			InitializeComponent();
			this.parentStartPoint = this.theDlgParent.Location;
			this.positionXShift = ProjectParameters.ScreenWidth - this.Size.Width;                   
                               
          	// The dialog goes 2 pixels right of the parent unless that would run past the screen;
          	// in that case it is aligned to the right screen edge. With a screen 1920 wide and a
          	// dialog 710 wide the limit is 1210. A parent at X 100 and 800 wide gives 902, which
          	// fits, while a parent at X 600 gives 1402, so X becomes 1210. Y always matches the
          	// parent's.
          	if (this.positionXShift < this.parentStartPoint.X + this.theDlgParent.Size.Width + 2)
          	{
              	this.thisStartPoint = new System.Drawing.Point(this.positionXShift, 
              	                                               this.parentStartPoint.Y);
          	}
          	else
          	{
              	this.thisStartPoint = new System.Drawing.Point(this.parentStartPoint.X 
            	+ this.theDlgParent.Size.Width + 2,
                                                            this.parentStartPoint.Y);
          	}				
       		// Takes effect because StartPosition is Manual in InitializeComponent.
       		this.Location = this.thisStartPoint;
       		// Texts are set before loadErrors, because loadErrors builds its count message from
       		// msg01.
       		this.SetLanguage();
       		this.loadErrors();
		}
		
		/// <summary>
		/// Copies the title, the status texts and the control captions from the MSG tables at fixed
		/// indices, so calling it again refreshes all of them.
		/// </summary>
		public void SetLanguage()
    	{
       		this.Text = MSG.C[70];
       		msg00 = MSG.M[400];
       		msg01 = MSG.M[401];
       		msg02 = MSG.M[402];
       		msg03 = MSG.M[403];
           	
       		lblHeadingListBox.Text = MSG.L[300];   
           	lblAnnotation_0.Text = MSG.L[301];
           	lblAnnotation_1.Text = MSG.L[302];
           	lblAnnotation_2.Text = MSG.L[303];
           	btnAdjustParms.Text = MSG.L[304];
           	btnExit.Text = MSG.L[305];
           	btnExtractFrames.Text = MSG.L[306];
           	btnSelStrip.Text = MSG.L[307];
           	cBxUsePostStrip.Text = MSG.L[308];
           	cBxUsePreStrip.Text = MSG.L[309];
       	}

		void StripCorrection_Load(object sender, System.EventArgs e)
        {
        	// The select button is hidden only when a strip bitmap is already held.
        	if (this.theStrip == null)
        	{
        		this.btnSelStrip.Visible = true;
        	}
        	else
        	{
            	this.btnSelStrip.Visible = false;
        	}
        }
		
		void btnSelStrip_Click(object sender, System.EventArgs e)
        {
            string stripURL = "";
            
            // msg00 stays visible when no row is selected, because the method then returns before
            // the next message is set.
            this.txtMessages.Text = this.msg00;
            stripURL = this.getSelectedURL();
            if (stripURL.Length == 0) return;
            this.txtMessages.Text = msg02 + stripURL;
            this.showStrip(stripURL);
        }
		
		/// <summary>
		/// Rows are the strings added by loadErrors, so the cast holds.
		/// </summary>
		private string getSelectedURL()
		{
			// Trim removes the four-space indent of continuation rows. With no row selected the
			// result is empty.
			string aURL = ((string)this.listBoxErrors.SelectedItem) ?? "";
			return aURL.Trim();
		}
		
		public void showStrip(string aStripURL)
        {
            string myArguments = "";
            
            // A fresh Process per call, so each request starts its own viewer.
            this.showStripImage = new System.Diagnostics.Process();
            
            // Quoted so a path with spaces reaches the viewer as one argument.
            myArguments = "\"" + aStripURL + "\"";
            
            try
            {
                // With UseShellExecute off, FileName must name an executable rather than a
                // document; the image path is passed to it as the argument.
                this.showStripImage.StartInfo.UseShellExecute = false;
                this.showStripImage.StartInfo.FileName = ProjectParameters.GetImgViewer();
                this.showStripImage.StartInfo.CreateNoWindow = true;
                this.showStripImage.StartInfo.Arguments = myArguments;
                this.showStripImage.Start();
            }
            catch (System.Exception ex)
            {
                // A missing or failing viewer is only written to the console; the dialog shows no
                // message.
                System.Console.WriteLine("StripCorrection 126" + ex.Message);
            }
        }
		
		/// <summary>
		/// Fills listBoxErrors from the error file and shows how many error records were found.
		/// Record rows are counted; continuation rows are wrapped and indented but not counted.
		/// </summary>
		private void loadErrors()
		{
		  string line = "";
		  string addLine = "";
          string displayLine = "";
          int maxChar = 125;
          int lineNumbers = 0;  // count the lines
          
          
          // Called before the try, so an exception while opening the file is not caught here and
          // reaches the constructor's caller.
          ErrorFile.OpenErrorFile();  // open the Error.txt file
          
          try
          {
	          // line starts as an empty string so the loop runs at least once; it ends after
	          // ReadErrorLine returns null.
	          while (line != null)
	          {
	              line = ErrorFile.ReadErrorLine();
	              
	              // Blank lines and any line containing '#' are skipped.
	              if (line == null || line.Trim().Length == 0 || line.Contains("#"))
	              {
	              	// do nothing
	              }
	              else if (line.Substring(19,1) == ":" || line.Substring(18,1) == ProjectParameters.BackSlash)   // beginning of a record
	              {
	              	// A record row has ':' at column 19 or a backslash at column 18. Its text from
	              	// column 18 on is shown, so the first 18 characters are dropped. A non-blank
	              	// line shorter than 20 characters makes the Substring test throw, which ends
	              	// loading through the catch below.
	              	lineNumbers ++;
	              	this.listBoxErrors.Items.Add(line.Substring(18));
	              }
	              else if (line.StartsWith("                  "))   // continuation line
	              {
	                // Continuation rows start with 18 spaces; the text after them is wrapped.
	                addLine = line.Substring(18);
	              	int addLen = addLine.Length;
	              	displayLine = addLine;
	              	
			        if (addLen > 0)
			        {	              	
				        // Each pass adds one piece of at most 125 characters cut at a space,
				        // indented by four spaces. Once the rest is shorter than 125, it is added
				        // with a blank row and i is set past the limit to stop. After 20 pieces
				        // any remaining text is not shown. A short text is still split at its last
				        // space: 'disk full now' gives 'disk full' and ' now'.
				        for (int i=0; i<20; i++)    // Note: maximum 20 lines (otherwise problems with > 125 char)
				        {
					        addLine = splitText(displayLine, maxChar);
					        listBoxErrors.Items.Add("    " + addLine);
					        // The cut keeps the space at the split point, so the next piece starts
					        // with it.
					        displayLine = displayLine.Substring(addLine.Length);
					        
					        if (displayLine.Length < maxChar)
					        {
					        	i = 21;
					            listBoxErrors.Items.Add("    " + displayLine);
					            listBoxErrors.Items.Add("    " );   // blank line after last line segment
					        }
				        }   // for (int i=0; i<20; i++) 
			        }   // if (addLen > 0)
	              }   // if line starts with 18 blanks
	          }   // while (line != null)
	          
	          // Counts record rows only.
	          this.txtMessages.Text = Convert.ToString(lineNumbers) + " " + this.msg01;   
	          
          } // try
          catch (System.Exception)
          {
          	// Any exception while reading shows a count of zero, although rows added before it
          	// stay in the list.
          	this.txtMessages.Text = " 0 " + this.msg01;    // no errors or errors file not found  	
          }
		}
		
		/// <summary>
		/// Returns the prefix of the first maxLen characters that ends before their last space, or
		/// the whole window when it has no space after position 0. With maxLen 125 and a
		/// 200-character text whose last space within the first 125 is at 118, it returns the first
		/// 118 characters. Empty text returns empty.
		/// </summary>
		private string splitText(string aText, int maxLen)
		{
		  int index = 0;
		  string trialText = "";
		  string retrieveText = "";
		  	  
		  if (aText.Length > 0)
		  {
		  	if (aText.Length > maxLen)
		  	{
		  		trialText = aText.Substring(0, maxLen);  	
		  	}
		  	else
		  	{
		  		trialText = aText;
		  	}
		  	index = trialText.LastIndexOf(" ");
		  	
		  	// Index 0 is treated like no space. Cutting there would return an empty piece, and the
		  	// caller's loop would then make no progress.
		  	if (index <= 0)
            {
            	retrieveText = trialText;
            }
            else
            {
            	retrieveText = trialText.Substring(0,index);
            }
            
            return retrieveText;
		  }
		  else  
		  {
		  	return retrieveText;
		  }
		}
		
	    public void btnExit_Clicked(Object sender, System.EventArgs e)
        {
    		ErrorFile.ReleaseError();
    		// The error file was released for reading when the dialog opened; it is opened again,
    		// so later errors are recorded.
    		ErrorFile.InitErrorFile(ProjectParameters.GetBasePath() + ProjectParameters.BackSlash + ProjectParameters.GetProjectId() + ProjectParameters.BackSlash, true);
    		
    	    // Clears the parent's reference so the parent no longer holds this dialog after
    	    // Dispose.
    	    this.theDlgParent.TheStripCorrectionDialog = null;
    	    this.Dispose();
        }
	    
	    /// <summary>
	    /// Returns two bare file names, start and end, from a path whose name has five characters
	    /// followed by a three-digit strip number. For '\abcde012.jpg' the neighbours are
	    /// abcde011.jpg and abcde013.jpg. Each neighbour is used only when its flag is set and the
	    /// file exists; otherwise the selected name takes its place.
	    /// </summary>
	    private string[] correctStripName(string aStripURL, bool start, bool end)
		{
		  string aDigit = "000";
		  string strVert = ProjectParameters.BackSlash;
		  int index;
		  string preStrip = "";
		  string[] adjustedName = new string[2] {"", ""};
		  int stripNr;
		  int preStripNr;
		  int postStripNr;
		  string postStr = "";
		  string startDirectory = "";
		  string trailingPortion = "";
		  
		  index = aStripURL.LastIndexOf(strVert);
		  
		  // With no backslash after position 0, or no three-digit strip number after the five name
		  // characters, both names stay empty, and the callers keep the strips.
		  if (index < 1 || aStripURL.Length < index + 9 || !int.TryParse(aStripURL.Substring(index + 6, 3), out stripNr))
		  {
		  	this.txtMessages.Text = this.msg03;
		  }
		  else
		  {
		  	// startDirectory ends after the five name characters, and trailingPortion is
		  	// everything after the three digits.
		  	startDirectory = aStripURL.Substring(0, index + 6);
		  	string startName = aStripURL.Substring(index + 6, 3);
		  	trailingPortion = aStripURL.Substring(index + 9);
		    // The three characters are digits, as checked above.
		    stripNr = Convert.ToInt32(startName);
		    preStripNr = stripNr - 1;
		    postStripNr = stripNr + 1;
		    // Prefixing '000' and keeping the last three characters pads the number, so 11 becomes
		    // '011'. For strip 000 the result is '0-1', so the start falls back to the selected
		    // strip unless a file with that name exists.
		    postStr = aDigit + Convert.ToString(preStripNr).Trim();
		    startName = postStr.Substring(postStr.Length - 3);
		    preStrip = startDirectory + startName + trailingPortion;

		    if (File.Exists(preStrip) && start != false)
            {
            	// Taking the text after the backslash leaves the name without its directory.
            	adjustedName[0] = preStrip.Substring(index + 1);
            }
            else
            {
            	adjustedName[0] = aStripURL.Substring(index + 1);
            }

		    // For strip 999 the value 1000 becomes '0001000', which keeps '000'.
		    postStr = aDigit + Convert.ToString(postStripNr).Trim();
			postStr = postStr.Substring(postStr.Length - 3);
			
			preStrip = startDirectory + postStr + trailingPortion;
            
            if (File.Exists(preStrip) && end != false)
            {
            	adjustedName[1] = preStrip.Substring(index + 1);
            }
            else
            {
            	adjustedName[1] = aStripURL.Substring(index + 1);
            }
		  }   // index found
		  
		  return adjustedName;
		}
	    /// <summary>
	    /// Computes start and end names from the selected row and the two check boxes and stores
	    /// them in ProjectParameters; btnAdjust_Clicked takes the same steps.
	    /// </summary>
	    private void btnExtractFrames_Clicked(Object sender, System.EventArgs e)
        {
	    	string strSelected = "";
	    	bool usePreStrip = this.cBxUsePreStrip.Checked;
	        bool usePostStrip = this.cBxUsePostStrip.Checked;

	        strSelected = this.getSelectedURL();
	    	string[] adjustedSegments = this.correctStripName(strSelected, usePreStrip, usePostStrip);
	    	// An empty start name means correctStripName rejected the path and already showed
	    	// msg03, so nothing is stored.
	    	if (adjustedSegments[0].Length == 0) return;
            
	    	ProjectParameters.SetStartStrip(adjustedSegments[0]);
	    	ProjectParameters.SetEndStrip(adjustedSegments[1]);
        }
	    
	    /// <summary>
	    /// Same steps as the extract handler: the selected row and check boxes set the start and
	    /// end strips.
	    /// </summary>
	    private void btnAdjust_Clicked(Object sender, System.EventArgs e)
        {
	        string strSelected = "";
	        
	        bool usePreStrip = this.cBxUsePreStrip.Checked;
	        bool usePostStrip = this.cBxUsePostStrip.Checked;

	        strSelected = this.getSelectedURL();
	    	string[] adjustedSegments = this.correctStripName(strSelected, usePreStrip, usePostStrip);
	    	if (adjustedSegments[0].Length == 0) return;
            
	    	ProjectParameters.SetStartStrip(adjustedSegments[0]);
	    	ProjectParameters.SetEndStrip(adjustedSegments[1]);
        }
	    /// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StripCorrection));
			this.txtMessages = new System.Windows.Forms.TextBox();
			this.btnSelStrip = new System.Windows.Forms.Button();
			this.btnExit = new System.Windows.Forms.Button();
			this.listBoxErrors = new System.Windows.Forms.ListBox();
			this.lblAnnotation_1 = new System.Windows.Forms.Label();
			this.lblAnnotation_2 = new System.Windows.Forms.Label();
			this.lblAnnotation_0 = new System.Windows.Forms.Label();
			this.btnExtractFrames = new System.Windows.Forms.Button();
			this.btnAdjustParms = new System.Windows.Forms.Button();
			this.cBxUsePreStrip = new System.Windows.Forms.CheckBox();
			this.fontDialog1 = new System.Windows.Forms.FontDialog();
			this.cBxUsePostStrip = new System.Windows.Forms.CheckBox();
			this.lblHeadingListBox = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// txtMessages
			// 
			this.txtMessages.BackColor = System.Drawing.Color.White;
			this.txtMessages.ForeColor = System.Drawing.Color.Red;
			this.txtMessages.Location = new System.Drawing.Point(1, 0);
			this.txtMessages.Margin = new System.Windows.Forms.Padding(2);
			this.txtMessages.Name = "txtMessages";
			this.txtMessages.ReadOnly = true;
			this.txtMessages.Size = new System.Drawing.Size(694, 20);
			this.txtMessages.TabIndex = 0;
			// 
			// btnSelStrip
			// 
			this.btnSelStrip.Location = new System.Drawing.Point(191, 590);
			this.btnSelStrip.Margin = new System.Windows.Forms.Padding(2);
			this.btnSelStrip.Name = "btnSelStrip";
			this.btnSelStrip.Size = new System.Drawing.Size(116, 23);
			this.btnSelStrip.TabIndex = 10;
			this.btnSelStrip.Text = "Show selected strip";
			this.btnSelStrip.UseVisualStyleBackColor = true;
			this.btnSelStrip.Click += new System.EventHandler(this.btnSelStrip_Click);
			// 
			// btnExit
			// 
			this.btnExit.Location = new System.Drawing.Point(592, 591);
			this.btnExit.Margin = new System.Windows.Forms.Padding(2);
			this.btnExit.Name = "btnExit";
			this.btnExit.Size = new System.Drawing.Size(76, 22);
			this.btnExit.TabIndex = 11;
			this.btnExit.Text = "Exit";
			this.btnExit.UseVisualStyleBackColor = true;
			this.btnExit.Click += new System.EventHandler(this.btnExit_Clicked);
			// 
			// listBoxErrors
			// 
			this.listBoxErrors.FormattingEnabled = true;
			this.listBoxErrors.Location = new System.Drawing.Point(24, 47);
			this.listBoxErrors.Name = "listBoxErrors";
			this.listBoxErrors.Size = new System.Drawing.Size(644, 459);
			this.listBoxErrors.TabIndex = 13;
			// 
			// lblAnnotation_1
			// 
			this.lblAnnotation_1.AutoSize = true;
			this.lblAnnotation_1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblAnnotation_1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
			this.lblAnnotation_1.Location = new System.Drawing.Point(21, 532);
			this.lblAnnotation_1.Name = "lblAnnotation_1";
			this.lblAnnotation_1.Size = new System.Drawing.Size(43, 15);
			this.lblAnnotation_1.TabIndex = 14;
			this.lblAnnotation_1.Text = "no text";
			// 
			// lblAnnotation_2
			// 
			this.lblAnnotation_2.AutoSize = true;
			this.lblAnnotation_2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblAnnotation_2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
			this.lblAnnotation_2.Location = new System.Drawing.Point(21, 547);
			this.lblAnnotation_2.Name = "lblAnnotation_2";
			this.lblAnnotation_2.Size = new System.Drawing.Size(43, 15);
			this.lblAnnotation_2.TabIndex = 15;
			this.lblAnnotation_2.Text = "no text";
			// 
			// lblAnnotation_0
			// 
			this.lblAnnotation_0.AutoSize = true;
			this.lblAnnotation_0.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblAnnotation_0.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
			this.lblAnnotation_0.Location = new System.Drawing.Point(21, 517);
			this.lblAnnotation_0.Name = "lblAnnotation_0";
			this.lblAnnotation_0.Size = new System.Drawing.Size(50, 15);
			this.lblAnnotation_0.TabIndex = 16;
			this.lblAnnotation_0.Text = "no text";
			// 
			// btnExtractFrames
			// 
			this.btnExtractFrames.Location = new System.Drawing.Point(311, 590);
			this.btnExtractFrames.Margin = new System.Windows.Forms.Padding(2);
			this.btnExtractFrames.Name = "btnExtractFrames";
			this.btnExtractFrames.Size = new System.Drawing.Size(145, 23);
			this.btnExtractFrames.TabIndex = 17;
			this.btnExtractFrames.Text = "Extract frames from stript";
			this.btnExtractFrames.UseVisualStyleBackColor = true;
			this.btnExtractFrames.Click += new System.EventHandler(this.btnExtractFrames_Clicked);
			// 
			// btnAdjustParms
			// 
			this.btnAdjustParms.Location = new System.Drawing.Point(460, 591);
			this.btnAdjustParms.Margin = new System.Windows.Forms.Padding(2);
			this.btnAdjustParms.Name = "btnAdjustParms";
			this.btnAdjustParms.Size = new System.Drawing.Size(126, 22);
			this.btnAdjustParms.TabIndex = 18;
			this.btnAdjustParms.Text = "Adjust Parameters";
			this.btnAdjustParms.UseVisualStyleBackColor = true;
			this.btnAdjustParms.Click += new System.EventHandler(this.btnAdjust_Clicked);
			// 
			// cBxUsePreStrip
			// 
			this.cBxUsePreStrip.AutoSize = true;
			this.cBxUsePreStrip.Checked = true;
			this.cBxUsePreStrip.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cBxUsePreStrip.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
			this.cBxUsePreStrip.Location = new System.Drawing.Point(24, 578);
			this.cBxUsePreStrip.Name = "cBxUsePreStrip";
			this.cBxUsePreStrip.Size = new System.Drawing.Size(156, 17);
			this.cBxUsePreStrip.TabIndex = 19;
			this.cBxUsePreStrip.Text = "Start strip = selected strip -1";
			this.cBxUsePreStrip.UseVisualStyleBackColor = true;
			// 
			// cBxUsePostStrip
			// 
			this.cBxUsePostStrip.AutoSize = true;
			this.cBxUsePostStrip.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
			this.cBxUsePostStrip.Location = new System.Drawing.Point(24, 596);
			this.cBxUsePostStrip.Name = "cBxUsePostStrip";
			this.cBxUsePostStrip.Size = new System.Drawing.Size(156, 17);
			this.cBxUsePostStrip.TabIndex = 20;
			this.cBxUsePostStrip.Text = "End strip = selected strip +1";
			this.cBxUsePostStrip.UseVisualStyleBackColor = true;
			// 
			// lblHeadingListBox
			// 
			this.lblHeadingListBox.AutoSize = true;
			this.lblHeadingListBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblHeadingListBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
			this.lblHeadingListBox.Location = new System.Drawing.Point(21, 22);
			this.lblHeadingListBox.Name = "lblHeadingListBox";
			this.lblHeadingListBox.Size = new System.Drawing.Size(148, 15);
			this.lblHeadingListBox.TabIndex = 21;
			this.lblHeadingListBox.Text = "List of detected Errors";
			// 
			// StripCorrection
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(694, 622);
			this.Controls.Add(this.lblHeadingListBox);
			this.Controls.Add(this.cBxUsePostStrip);
			this.Controls.Add(this.cBxUsePreStrip);
			this.Controls.Add(this.btnAdjustParms);
			this.Controls.Add(this.btnExtractFrames);
			this.Controls.Add(this.lblAnnotation_0);
			this.Controls.Add(this.lblAnnotation_2);
			this.Controls.Add(this.lblAnnotation_1);
			this.Controls.Add(this.listBoxErrors);
			this.Controls.Add(this.btnExit);
			this.Controls.Add(this.btnSelStrip);
			this.Controls.Add(this.txtMessages);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Margin = new System.Windows.Forms.Padding(2);
			this.Name = "StripCorrection";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "StripCorrection";
			this.Load += new System.EventHandler(this.StripCorrection_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TextBox txtMessages;
		private System.Windows.Forms.Button btnSelStrip;
		private System.Windows.Forms.Button btnExit;
		/// <summary>
		/// Holds strings only: record rows, and continuation rows indented by four spaces.
		/// </summary>
		private System.Windows.Forms.ListBox listBoxErrors;
		private System.Windows.Forms.Label lblAnnotation_1;
		private System.Windows.Forms.Label lblAnnotation_2;
		private System.Windows.Forms.Label lblAnnotation_0;
		private System.Windows.Forms.Button btnExtractFrames;
		private System.Windows.Forms.Button btnAdjustParms;
		/// <summary>
		/// Starts checked, while cBxUsePostStrip starts unchecked, so by default only the start
		/// strip moves back by one.
		/// </summary>
		private System.Windows.Forms.CheckBox cBxUsePreStrip;
		private System.Windows.Forms.FontDialog fontDialog1;
		private System.Windows.Forms.CheckBox cBxUsePostStrip;
		private System.Windows.Forms.Label lblHeadingListBox;
	}
}
