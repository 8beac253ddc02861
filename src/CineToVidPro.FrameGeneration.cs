/*
 * Runs the frame-generation job behind the form, from choosing folders and strip files to cutting
 * frames out of scanned film strips. FindDirectory and FindFile store the chosen folders and
 * start/end strips in ProjectParameters and enable the generate buttons once both strips are
 * known. GenerateFrames runs on worker threads; each thread takes every n-th strip file and passes
 * it to HandleStrip, which loads, checks and shows the strip and then calls ExtractFrames to cut,
 * sharpen, de-scratch, show and store each frame. Worker threads report progress through SetText
 * and SetImage, which hand the work to the UI thread. The counters ErrorCount and WarningCount,
 * the flags _genCancelled and _genActive, and ActualMovieStripId are form fields written by every
 * worker.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Diagnostics;
using Kaliko.ImageLibrary;  // http://kaliko.com/dotnet-image-library
using Kaliko.ImageLibrary.Filters;
using Kaliko.ImageLibrary.FastFilters;
using System.Threading;  // for multithreading
using System.Resources;

namespace CineToVidPro
{
  // ==============================================================================================
  // the main program starts here
  // ==============================================================================================
  public partial class CineToVidPro : System.Windows.Forms.Form
  {
    #region Class Level Declarations

    // handles the search for a folder
    public string FindDirectory(string aFolderType)
    {
      // Returns the chosen folder path, or an empty string when the dialog is cancelled; only
      // "SD", "FD" and "VD" also store the path in ProjectParameters and a text box, while "BD" is
      // only returned.
      string FolderPath = "";
      string FolderName = "";
      int N;

      // FolderName is used only to build the status message, in German when LanguageCode is "DE";
      // an unknown type leaves it empty.
      if (aFolderType == "BD")  // base directory
      {
        if (LanguageCode == "DE")
        { FolderName = "Basisbibliothek"; }
        else
        { FolderName = "base directory"; }
      }
      if (aFolderType == "SD")  // strip directory
      {
        if (LanguageCode == "DE")
        { FolderName = "Streifen"; }
        else
        { FolderName = "strip"; }
      }
      if (aFolderType == "FD")  // frame directory
      {
        if (LanguageCode == "DE")
        { FolderName = "Bilder"; }
        else
        { FolderName = "frame"; }
      }
      if (aFolderType == "VD")  // video directory
      {
        if (LanguageCode == "DE")
        { FolderName = "Video"; }
        else
        { FolderName = "video"; }
      }

      txtMessages.Text = " ";
      // A dialog left from an earlier call is disposed before a new one is built, so each call
      // starts from FindStartFolder.
      if (_theFindFolderDialog != null)
      {
        _theFindFolderDialog.Dispose();
        _theFindFolderDialog = null;
      }
      // create a new Find Folder dialog
      _theFindFolderDialog = new FolderBrowserDialog();
      _theFindFolderDialog.SelectedPath = FindStartFolder;
      // get the selected folder, none when the dialog is cancelled
      if (_theFindFolderDialog.ShowDialog() == DialogResult.OK)
      { FolderPath = _theFindFolderDialog.SelectedPath; }
      // keep the folder in the import folder
      N = FolderPath.LastIndexOf(BackSlash);
      // FindStartFolder becomes the parent of the chosen folder so the next search opens one level
      // up; if BackSlash is "\", then "C:\Films\Strips" gives index 8 and "C:\Films", while
      // "C:\Films" gives index 2, which is not above 4, so the folder itself is kept. A cancelled
      // dialog gives -1 and an empty path, so FindStartFolder is unchanged.
      if (N > 4)
      { FindStartFolder = FolderPath.Substring(0, N); }
      else if (FolderPath.Length > 0)
      { FindStartFolder = FolderPath; }
      // evaluate if the folder path length is 0 (folder not found, canceled)
      if ((FolderPath == null) || (FolderPath.Length == 0))
      {
        txtMessages.Text = _msg35a + FolderName + _msg35b;
        FolderPath = "";
      }
      else
      {
        // The path is read again from the dialog and trimmed, so the stored and displayed path has
        // no surrounding spaces.
        FolderPath = _theFindFolderDialog.SelectedPath.Trim();
        txtMessages.Text = _msg36a + FolderName + _msg36b + FolderPath;
        // store the directory path in Parameters
        if (aFolderType == "SD")  // strip directory
        {
          ProjectParameters.SetStripDir(FolderPath);
          txtStripDir.Text = FolderPath;
        }
        if (aFolderType == "FD")  // frame directory
        {
          ProjectParameters.SetFrameDir(FolderPath);
          txtFrameDir.Text = FolderPath;
        }
        if (aFolderType == "VD")  // video directory
        {
          ProjectParameters.SetVideoDir(FolderPath);
          txtVideoDir.Text = FolderPath;
        }
      }
      _theFindFolderDialog = null;
      return FolderPath;
    }  // end of FindDirectory

    // -------------------------------------------------------------------------------------------
    // handles the search for a file
    public bool FindFile(string aFileType)
    {
      // Returns true when nothing was chosen or no strip folder is set, and false when a file was
      // selected and stored.
      string FileName = null;
      bool returnCode = false;
      string CaptionText = "";

      // select the caption to be displayed
      if (aFileType == "SI")  // single image
      { CaptionText = _const07; }
      if (aFileType == "EI")  // end image
      { CaptionText = _const08; }
      if (aFileType == "SS")  // start strip path
      { CaptionText = _const09; }
      if (aFileType == "ES")  // end strip path
      { CaptionText = _const10; }
      if (aFileType == "MV")  // Movie
      { CaptionText = _const11; }

      // first check if a strip directory has been defined, skip search if not
      if (ProjectParameters.GetStripDir().Length == 0)
      {
        txtMessages.Text = _msg41;
        returnCode = true;
      }
      else
      {
        // select a file
        txtMessages.Text = " ";
        if (_theFindFileDialog != null)
        {
          _theFindFileDialog.Dispose();
          _theFindFileDialog = null;
        }
        _theFindFileDialog = new OpenFileDialog();
        // Movies are searched in the video folder with an mpg/avi filter; every other type opens
        // the strip folder with a jpg/png filter.
        if (aFileType == "MV")    // for Movies File
        {
          _theFindFileDialog.InitialDirectory = ProjectParameters.GetVideoDir();
          _theFindFileDialog.Filter = "Movie files (*.mpg;*.avi)|*.mpg;*.avi";
        }
        else                      // for Strips Files
        {
          _theFindFileDialog.InitialDirectory = ProjectParameters.GetStripDir();
          _theFindFileDialog.Filter = "Image Files(*.jpg;*.png)|*.jpg;*.png";
        }

        // show Find File dialog box for strips
        _theFindFileDialog.ShowDialog();
        // SafeFileName holds only the file name and extension with no folder, so the stored start
        // and end strips are plain names.
        if (_theFindFileDialog.SafeFileName == null || _theFindFileDialog.SafeFileName.Length == 0)
        {
          // ifno file has been selected ...
          txtMessages.Text = _msg42a + CaptionText + _msg42b;
          returnCode = true;
        }
        else
        {
          // extract the file name from the FileName (+Extension) - remove spaces before and after
          FileName = _theFindFileDialog.SafeFileName.Trim();
          txtMessages.Text = "Selected " + CaptionText + " is " + FileName;

          // temporarily store the file in the parameters
          // ... to be changed to the final position in the sequence of work
          if (aFileType == "SS")  // start strip
          {
            // After the start strip is set, the next strip is looked up with FindStripFileId; when
            // it is "not found" or "outside", the second strip id falls back to the start strip
            // itself.
            ProjectParameters.SetStartStrip(FileName);
            StartMovieStripId = ProjectParameters.GetStartStripSpec();
            string secondStripName = FindStripFileId(ProjectParameters.GetStartStrip(), 1);
            if (secondStripName == "not found" || secondStripName == "outside")
            { SecondMovieStripId = StartMovieStripId; }
            else
            { SecondMovieStripId = secondStripName; }

            // The INI file is saved right after each change so the chosen strip persists with the
            // project.
            INIFile.SaveINIFile(ProjectParameters.GetINIFilePath());

            txtPathSS.Text = FileName;

            // Generating frames, generating the movie and showing it are enabled only once both a
            // start and an end strip are stored.
            if (ProjectParameters.GetStartStrip().Length > 0 &&
                ProjectParameters.GetEndStrip().Length > 0)
            {
              btnGenFrames.Enabled = true;
              btnGenMovie.Enabled = true;
              btnShowMovie.Enabled = true;
            }
            else
            {
              btnGenFrames.Enabled = false;
              btnGenMovie.Enabled = false;
              btnShowMovie.Enabled = false;
            }
          }
          if (aFileType == "ES")  // end image
          {
            // Mirrors the start-strip branch for the end strip, but without looking up a
            // neighbouring strip.
            ProjectParameters.SetEndStrip(FileName);
            EndMovieStripId = ProjectParameters.GetEndStripSpec();
            INIFile.SaveINIFile(ProjectParameters.GetINIFilePath());

            txtPathES.Text = FileName;
            if (ProjectParameters.GetStartStrip().Length > 0 &&
                ProjectParameters.GetEndStrip().Length > 0)
            {
              btnGenFrames.Enabled = true;
              btnGenMovie.Enabled = true;
              btnShowMovie.Enabled = true;
            }
            else
            {
              btnGenFrames.Enabled = false;
              btnGenMovie.Enabled = false;
              btnShowMovie.Enabled = false;
            }
          }
          if (aFileType == "MV")  // movie names
          {
            // A chosen movie is only remembered in _selectedMovie; nothing is written to the
            // parameters or the INI file.
            _selectedMovie = FileName;  // only to be displayed later
          }

          returnCode = false;
        }
        _theFindFileDialog = null;
      }
      return returnCode;
    }  // end of FindFile

    // -------------------------------------------------------------------------------------------
    // main routine to generate frames and Saves them under a new unique name
    private void GenerateFrames(object aThreadParm)
    {
      bool isFirstStrip = false;
      int stripCount = 0;
      string[] stripFiles = null;
      string cMsg, cMsg2 = "";
      // The thread parameter packs two numbers: the ones digit is the number of threads and the
      // rest is this thread's start index; for example 13 gives 3 threads with start index 1, so
      // this worker handles strip indices 1, 4, 7 and so on.
      int tpWork = (int)aThreadParm;
      int noOfThreads = tpWork % 10;
      string threadNr = " ";
      int startIndex = tpWork / 10;

      string actStripName;
      string startStripName, endStripName;
      string jobState = "";
      string tmpTxt1 = "", tmpTxt2 = "";
      string stripNr1 = "", stripNr2 = "";
      int gapCount = 0, next = 0, testInt1 = 0, testInt2 = 0;
      Point rcPoint = new Point(0, 0);
      System.String secondFormat = "{0,4:0000}";

      cMsg2 = " " + threadNr + _msg43;

      // determine where to start and stop
      startStripName = ProjectParameters.GetStartStripSpec();
      endStripName = ProjectParameters.GetEndStripSpec();

      // check if there are any missing strips before starting
      stripFiles = Directory.GetFiles(ProjectParameters.GetStripDir());
      // Sorting makes neighbouring entries follow each other by name, which both the gap check and
      // the range tests depend on.
      Array.Sort(stripFiles);
      stripCount = stripFiles.Length;

      // check if files differ by more than one,  i.e. missing values
      next = 1;
      // Each file is compared with the one before it; entries whose path contains "Thumbs" are
      // skipped as the later file of a pair, but such an entry can still be the earlier file of
      // the next pair.
      for (int i = next; i < stripCount; i++)
      {
        tmpTxt1 = stripFiles[i - 1];
        tmpTxt2 = stripFiles[i];
        if (tmpTxt2.Contains("Thumbs") == false)
        {
          // The strip number is the four characters just before the last four, which are the
          // extension with its dot; for "...\strip0012.jpg" this gives "0012".
          stripNr2 = tmpTxt2.Substring((tmpTxt2.Length - 8), 4);
          stripNr1 = tmpTxt1.Substring((tmpTxt1.Length - 8), 4);

          try
          {
            testInt2 = Convert.ToInt32(stripNr2);
            testInt1 = Convert.ToInt32(stripNr1);
            // The format pads to four digits, so 7 becomes "0007".
            stripNr2 = string.Format(secondFormat, testInt2); // to avoid <10 also in 4 digit resolution
          }
          catch (Exception)
          {
            // If a name does not convert, both numbers keep the values from the previous pair (0
            // for the first pair), and the gap test below uses those.
            ErrorFile.WriteToError(tmpTxt2, true, 17);
            ErrorFile.WriteToError("Probably formatting error in Strip " + tmpTxt2, false, 0);
          }
          // gapCount is reset for every pair, so it counts at most one gap, and the final report
          // only shows whether the last pair checked had one.
          gapCount = 0;
          // Gaps are only reported between the chosen start and end strips; the comparison is
          // on full paths, so it relies on the sorted listing above.
          if (startStripName.CompareTo(tmpTxt1) <= 0 && endStripName.CompareTo(tmpTxt2) >= 0)
          {
            if ((testInt2 - testInt1) != 1)  // strips not consecutive
            {
              cMsg = _msg44 + tmpTxt2 + " ";
              LogFile.WriteToLog(cMsg, true, 0);
              gapCount++;
              SetText("2, " + cMsg);
            }
          }
        }  // end of if for files with Thumb
      }

      // Only start indices 0 to 2 get a thread label; any other index keeps the blank label, which
      // SetText reads as "no thread".
      if (startIndex == 0) { threadNr = "1"; }
      if (startIndex == 1) { threadNr = "2"; }
      if (startIndex == 2) { threadNr = "3"; }
      // These counters and flags are reset by every worker when it starts its share of the strips.
      ErrorCount = 0;
      WarningCount = 0;
      ActualMovieStripId = "";
      _genCancelled = false;
      _genActive = true;
      _exitRequest = false;
      // Each thread steps by the thread count, so the threads split the sorted list without
      // overlap; strips outside the start/end range are stepped over but not handled.
      for (int i = startIndex; i < stripCount; i += noOfThreads)
      {
        actStripName = stripFiles[i];
        NewStartMovieStripId = actStripName;
        if (
            startStripName.CompareTo(actStripName) <= 0 &&
            endStripName.CompareTo(actStripName) >= 0
            )
        {
          // On cancel the loop index is pushed past the end so the loop stops after this strip;
          // the strip itself is still handled below, and the dialog button is re-enabled.
          if (_genCancelled)
          {
            i = stripCount + noOfThreads + 5;
            if (_exitRequest == true)
            {
              jobState = MSG.M[49];
            }
            else
            {
              jobState = "";
            }
            SetText("1," + threadNr + actStripName + cMsg2 + " " + jobState);
            EnableDlgButton("true");
          }
          else
          {
            SetText("1," + threadNr + actStripName);
          }
          // Only the exact start strip counts as first, and it is seen only by the thread whose
          // index lands on it; ExtractFrames then skips the first-frame border comparison for it.
          if (startStripName == actStripName)
          { isFirstStrip = true; }
          else
          { isFirstStrip = false; }
          rcPoint = HandleStrip(actStripName, threadNr, isFirstStrip);
          // A non-zero result from HandleStrip counts one error, clears TheIniHolePos and is
          // logged; only a non-zero X also goes to the error file.
          if (rcPoint.X > 0 || rcPoint.Y > 0)
          {
            ErrorCount++;
            cMsg = actStripName + " " + rcPoint.X.ToString() + _msg45;
            TheIniHolePos = null;
            if (rcPoint.X > 0)
            {
              ErrorFile.WriteToError(actStripName, true, 0);
              ErrorFile.WriteToError(rcPoint.X.ToString() + _msg45, false, 0);
            }
            LogFile.WriteToLog(cMsg, true, 0);
          }
        }
      }  // end of for
      // The summary below picks its error or success text from the result of the last strip this
      // thread handled.
      _genActive = false;

      if (rcPoint.X > 0 || rcPoint.Y > 0)
      {
        cMsg = "2," + threadNr + ": " + ErrorCount.ToString() + _msg46a + threadNr + _msg46b;
        TheIniHolePos = null;
      }
      else
      {
        cMsg = "2," + threadNr + _msg47a + ErrorCount.ToString() + "/" + WarningCount.ToString()
             + _msg47b + (gapCount).ToString() + " - ";
        TheIniHolePos = null;
      }
      // With any sound type other than "0", the sound files in the video folder are joined each
      // time a worker finishes its share.
      if (ProjectParameters.GetSoundType() != "0")
      { OpticalSound.JoinSoundFiles(Directory.GetFiles(ProjectParameters.GetVideoDir())); }
      // end of main job
      SetText(cMsg);

      // The "4," message hands the remaining UI work to SetText.
      SetImage(pBxScannedStrip, null);
      // The pictured strip is cleared first, then "4," ends this thread's run in SetText.
      SetText("4, ");

    }  // end of GenerateFrames

    /// <summary>
    /// Loads one strip, shows it scaled to the strip picture box, locks it and extracts its frames
    /// and, for sound types "1" and "2", its sound; it returns a Point whose X is 1 on any failure
    /// and 0 on success.
    /// </summary>
    public Point HandleStrip(object aStripId, string threadNr, bool isFirstStrip)
    {
      MovieStrip aMStrip = null;
      // The value starts at 8, so a strip whose file is never read keeps a non-zero code.
      int errorCount = 8;
      Bitmap aImageSG = null;
      Bitmap imgScaled = null;
      int PicBoxWidth = pBxScannedStrip.Width;
      int PicBoxHeight = pBxScannedStrip.Height;
      int newWidth = 0;
      int newHeight = 0;

      string stripId = (string)aStripId;
      int aColorSetInt = ProjectParameters.GetColorSetInt();
      // FromWin32 reads the number as 0x00BBGGRR, so adding the value times 1, 256 and 65536 puts
      // it in all three colour bytes and gives a grey; for example 128 gives 8421504, which is
      // RGB(128, 128, 128).
      Color aColorSet = ColorTranslator.FromWin32(aColorSetInt + (256 * (aColorSetInt) + (65536 * aColorSetInt)));

      string aMessage = "";
      int rc = 0;
      int errorCnt2 = 0;
      int holeErrorFlag = 0;


      // The strip preview always takes the full picture-box height, and its width is derived from
      // that.
      stripBoxHeight = PicBoxHeight;

      if (aStripId != null)
      {

        // Calculate the new Width and Height and set up rectangle
        // ... and display image in View Thingy
        try
        {
          rc = 0;
          // A strip is built only when its id differs from ActualMovieStripId, and the previous
          // strip is released before the new one is created.
          if (ActualMovieStripId.CompareTo(stripId) != 0)
          {
            // avoid reading if strip has already been read in previous step
            MovieStrip.DisposeMovieStrip(ActualMovieStripId);
            ActualMovieStripId = stripId;
            ProjectParameters.ActualStrip = ActualMovieStripId;

            aMStrip = new MovieStrip(ActualMovieStripId);

          }

          // ReadStripFile returns 0 on success and otherwise one of the codes 4, 8, 12, 16 or 20,
          // which the else branch below turns into messages.
          errorCount = aMStrip.ReadStripFile(this, true, true);

          // ... and display image in View Thingy
          aImageSG = new Bitmap(aMStrip.TheStripId);

          if (errorCount == 0)
          {
            if (aMStrip.GetStripHeight() < 1)
            {
              imgScaled = null;
              SetImage(pBxScannedStrip, null);
            }
            else
            {
              // The width keeps the strip's aspect ratio at the box height, and multiplying before
              // dividing keeps integer precision; a 2000 x 12000 strip in a 600-pixel-high box
              // gives 100 x 600.
              newWidth = (aMStrip.GetStripWidth() * stripBoxHeight) / aMStrip.GetStripHeight();
              newHeight = stripBoxHeight;
              imgScaled = new Bitmap(aImageSG, new System.Drawing.Size(newWidth, newHeight));
              SetImage(pBxScannedStrip, imgScaled);
            }
            aImageSG.Dispose();

            // A LockStrip result above 0 drops the strip before any frame is extracted; 1 selects
            // _msg48 and any higher value selects _msg49.
            holeErrorFlag = aMStrip.LockStrip();
            if (holeErrorFlag > 0)
            {
              MovieStrip.DisposeMovieStrip(stripId);
              aMStrip = null;
              ActualMovieStripId = "";
              rc = 1;
              if (holeErrorFlag == 1)
              { aMessage = _msg48; }
              else
              { aMessage = _msg49; }
              SetText("2, Error occured - " + aMessage);
            }
            else
            {
              rc = ExtractFrames(aMStrip, stripId, threadNr, isFirstStrip);
              if (ProjectParameters.GetSoundType() == "1" || ProjectParameters.GetSoundType() == "2")
              {
                OpticalSound.ExtractSound(aMStrip, stripId);
              }
            }
          }
          else
          {
            if (errorCount == 20) { aMessage = _errorMsg20; }
            if (errorCount == 16) { aMessage = _errorMsg16; }
            if (errorCount == 12) { aMessage = _errorMsg12; }
            if (errorCount == 8) { aMessage = _errorMsg08; }
            if (errorCount == 4) { aMessage = _errorMsg04; }
            SetText("2, " + _errorMsg + aMessage);
            rc = 1;
          }
        }
        catch (Exception ex)
        {
          SetText("2, Error occured - " + MSG.E[37]);  // Error trying to read input strip image
          Console.WriteLine("4366 CineToVidPro ex = " + ex);
          rc = 1;
        }
      }  // end if aStripId != null

      // The strip is released after every call, whatever happened, and ActualMovieStripId is
      // cleared, so the next call always builds a new strip.
      if (aMStrip != null)
      {
        MovieStrip.DisposeMovieStrip(stripId);
        aMStrip = null;
        ActualMovieStripId = "";
      }
      return new Point(rc, errorCnt2);

    }  // end of HandleStrip

    // -------------------------------------------------------------------------------------------
    // enable/disable part of the CineToVidPro form
    // -------------------------------------------------------------------------------------------
    #endregion
    #region Disable - Enable Processes
    public void DisableDlgButton()
    {
      // Disabling is EnableDlgButton with any value other than "true".
      EnableDlgButton("false");
    }

    public void EnableDlgButton(string aState)
    {
      // On a worker thread the call re-enters itself on the UI thread; an exception from Invoke,
      // for example when the form is already closing, is ignored.
      if (this.InvokeRequired)
      {
        // This is a worker thread so delegate the task.
        enableDlgButtonCallback d = new enableDlgButtonCallback(EnableDlgButton);
        try
        {
          this.Invoke(d, new object[] { aState });
        }
        catch (Exception)
        {
        }
      }
      else
      {
        // This is the UI thread so perform the task
        if (aState == "true")
        {
          btnParameterUpdate.Enabled = true;
        }
        else
        {
          btnParameterUpdate.Enabled = false;
        }
      }
    }  // end of EnableDlgButton

    /// <summary>
    /// Shows an image in a picture box; a call from a worker thread is passed to the UI thread,
    /// which paints the box.
    /// </summary>
    private void SetImage(PictureBox aBox, Image aImage)
    {
      // Control.Invoke waits until the UI thread has set the image, so the caller may dispose the
      // image it showed before only after this returns.
      if (aBox.InvokeRequired)
        this.Invoke((MethodInvoker)delegate { aBox.Image = aImage; });
      else
        aBox.Image = aImage;
    }

    /// <summary>
    /// The text is a two-character code ("0," to "4,"), one thread character (blank for none) and
    /// the message; for example "1,2C:\strip0012.jpg" gives code "1,", thread "2" and the path.
    /// Text shorter than three characters makes Substring throw.
    /// </summary>
    public void SetText(string text)
    {
      string tmpMsg1 = "";
      string tmpMsg2 = "";
      string sCode = text.Substring(0, 2);
      string threadSt = text.Substring(2, 1);
      string messageTxt = text.Substring(3);

      string addInfo2 = "";
      int currErrorCount;
      if (threadSt == " ")
      { addInfo2 = ""; }
      else
      { addInfo2 = "Thread " + threadSt + " "; }
      // The error count is read on the calling thread; after the hand-off the method runs again on
      // the UI thread and reads it once more there.
      currErrorCount = ErrorCount;

      // InvokeRequired required compares the thread ID of the
      // calling thread to the thread ID of the creating thread.
      // If these threads are different, it returns true.
      if (txtMessages.InvokeRequired)
      {
        // The same text is passed on, so the UI-thread call parses it again; exceptions from
        // Invoke are ignored.
        SetTextCallback d = new SetTextCallback(SetText);
        try
        {
          this.Invoke(d, new object[] { text });
        }
        catch (Exception)
        {
        }
      }
      else
      {
        // Code "0," only replaces the message box text.
        if (sCode == "0,")
        {
          tmpMsg1 = messageTxt;
          txtMessages.Text = tmpMsg1;
        }
        // Code "1," reports the strip being worked on with the error/warning counts and elapsed
        // time, logs it when logging is on, and updates the matching thread's strip label.
        if (sCode == "1,")
        {
          tmpMsg2 = _msg50;
          tmpMsg1 = tmpMsg2 + messageTxt + _msg50a + currErrorCount.ToString()
                  + "/" +  WarningCount.ToString() + _msg50b + GetElapsedTime();
          txtMessages.Text = tmpMsg1; 
          if (LoggingActive == true)
          { LogFile.WriteToLog(tmpMsg1, true, 0); }

          if (threadSt == "1")
          { lblScannedStripId1.Text = threadSt + tmpMsg2 + messageTxt;
          }
          if (threadSt == "2")
          { lblScannedStripId2.Text = threadSt + tmpMsg2 + messageTxt;
          }
          if (threadSt == "3")
          { lblScannedStripId3.Text = threadSt + tmpMsg2 + messageTxt;
          }
        }
        // Code "2," reports an error or job summary and stamps the thread's strip label with the
        // current time.
        if (sCode == "2,")
        {
          tmpMsg2 = _msg50c;
          tmpMsg1 = addInfo2 + " - " + messageTxt +_msg50b + GetElapsedTime();
          txtMessages.Text = tmpMsg1;
          if (LoggingActive == true)
          { LogFile.WriteToLog(tmpMsg1, true, 0); }

          if (threadSt == "1")
          { lblScannedStripId1.Text = threadSt + ": " + tmpMsg2 + DateTime.Now.ToString(); }
          if (threadSt == "2")
          { lblScannedStripId2.Text = threadSt + ": " + tmpMsg2 + DateTime.Now.ToString(); }
          if (threadSt == "3")
          { lblScannedStripId3.Text = threadSt + ": " + tmpMsg2 + DateTime.Now.ToString(); }
        }
        // Code "3," shows the name of the frame just stored in the matching thread's image label.
        if (sCode == "3,")
        {
          if (threadSt == "1")
          { lblImgId1.Text = addInfo2 + messageTxt; }
          if (threadSt == "2")
          { lblImgId2.Text = addInfo2 + messageTxt; }
          if (threadSt == "3")
          { lblImgId3.Text = addInfo2 + messageTxt; }
        }
        // Code "4," re-enables project selection and counts the finished thread.
        if (sCode == "4,")
        {
          selectAnExistingProjectToolStripMenuItem.Enabled = true;
          // The "4," code comes at the end of GenerateFrames; the PC switches off after the last thread.
          _threadsEnded++;
          // The shutdown command with "/s /t 0" powers the PC off at once, so it runs only when
          // shutdown was requested and the finished-thread count equals NumberThreads.
          if (_shutdownPC==true && _threadsEnded == NumberThreads)
          { Process.Start("shutdown", "/s /t 0"); }
        }
      }
    }  // end of SetText

    /// <summary>
    /// Returns the time since _startDate cut to twelve characters, such as "00:01:23.456" from
    /// "00:01:23.4567890"; a span with no fraction, such as "00:01:23", is shorter and returned
    /// whole, and any exception gives "no time".
    /// </summary>
    private string GetElapsedTime()
    {
      TimeSpan elapsedSpan;
      string tmp = "no time";
      string ret = "";
      try
      {
        _actualDate = DateTime.Now;
        elapsedSpan = _actualDate.Subtract(_startDate);
        tmp = elapsedSpan.ToString();
        int k = tmp.Length;
        if (k < 12)
        {
          if (k < 1)
          { ret = "no time"; }
          else
          { ret = tmp; }
        }
        else
        { ret = tmp.Substring(0, 12); }
      }
      catch (Exception)
      { ret = "no time"; }

      return ret;
    }

    /// <summary>
    /// Cuts the frames of one strip and returns the number of failed extractions, which is 0 or 1
    /// because the loop stops at the first failure.
    /// </summary>
    private int ExtractFrames(MovieStrip aMovieStrip, string aStripId, string threadNr, bool isFirstStrip)
    {
      ScratchRemover sRemover = new ScratchRemover();
      int sWidth = ProjectParameters.GetScratchWidthAsInt();
      int sLength = ProjectParameters.GetScratchLengthAsInt();
      int start;
      int end;
      int idx = 0;
      int rc = 0;
      bool aMark = false;
      bool compareFirstBorders = false;
      bool compareLastBorders = false;
      Bitmap extrFrame = null;
      Bitmap tViewFrame = null;
      string extrFrameName = "";
      Size iSize;
      // The tolerance is 5% of the frame size with integer division; a frame height of 800 gives
      // 40.
      int frameHTollerance = ProjectParameters.GetFrameHeightInt() * 5 / 100;
      int frameWTollerance = ProjectParameters.GetFrameWidthInt() * 5 / 100;
      int frameExtWidth = 0;
      int frameExtHeight = 0;
      int filmType = ProjectParameters.GetFilmTypeInt();
      int countFinishedFrames = 0;
      int brdrBendRightFrom = 0;

      // Frame indices run from the first-frame number for StripAdvance frames; start 1 with an
      // advance of 4 handles frames 1 to 4.
      start = ProjectParameters.GetNrFirstFrameInt();
      end = start + ProjectParameters.GetStripAdvanceInt();

      // By default the cut area is the frame size plus both tolerances, and the tolerances are
      // also passed as extension margins only when the frame-extension option is off.
      iSize = new Size(ProjectParameters.GetFrameWidthInt() + frameWTollerance,
                       ProjectParameters.GetFrameHeightInt() + frameHTollerance);
      if (ProjectParameters.GetFrameExtBool())
      { frameExtHeight = 0; frameExtWidth = 0; }
      else
      { frameExtHeight = frameHTollerance; frameExtWidth = frameWTollerance; }

      // special treatment for 8mm films which only work on the sprocket part
      if (filmType == 2)
      { // FilmTypeSuper8
        iSize = new Size(ProjectParameters.GetFrameWidthInt(),
                         ProjectParameters.GetFrameHeightInt() + frameHTollerance);
        if (ProjectParameters.GetFrameExtBool())
        { frameExtHeight = 0; frameExtWidth = 0; }
        else
        { frameExtHeight = frameHTollerance; frameExtWidth = 0; }
      }
      if (filmType == 3)
      { // FilmTypeSuperEx
        iSize = new Size(ProjectParameters.GetFrameWidthInt(),
                         ProjectParameters.GetFrameHeightInt() + frameHTollerance);
        if (ProjectParameters.GetFrameExtBool())
        { frameExtHeight = frameHTollerance; frameExtWidth = 0; }
        else
        { frameExtHeight = 0; frameExtWidth = 0; }
      }
      if (filmType == 6)
      { // FilmTypeAllGate
        iSize = new Size(ProjectParameters.GetFrameWidthInt(),
                         ProjectParameters.GetFrameHeightInt() + frameHTollerance);
        if (ProjectParameters.GetFrameExtBool())
        { frameExtHeight = frameHTollerance; frameExtWidth = 0; }
        else
        { frameExtHeight = 0; frameExtWidth = 0; }
      }
      if (filmType == 10)
      { // FilmTypeSuper8TV
        iSize = new Size(ProjectParameters.GetFrameWidthInt(),
                         ProjectParameters.GetFrameHeightInt() + frameHTollerance);
        if (ProjectParameters.GetFrameExtBool())
        { frameExtHeight = frameHTollerance; frameExtWidth = 0; }
        else
        { frameExtHeight = 0; frameExtWidth = 0; }
      }

      countFinishedFrames = 0;
      for (int i = start; i < end; i++)
      {
        // On a strip other than the first, only its first frame compares borders with the previous
        // strip; on the first strip no frame does.
        if (isFirstStrip == true)
        {
          if (i == start)
          {
            compareFirstBorders = false;
            compareLastBorders = false;
          }
        }
        else
        {
          if (i == start)
          {
            compareFirstBorders = true;
            compareLastBorders = false;
          }
          else
          {
            compareFirstBorders = false;
            compareLastBorders = false;
          }
        }
        // The last frame sets compareLastBorders, which stores its borders for comparison with the next strip.
        if (i == (end - 1))
        {
          compareFirstBorders = false;
          compareLastBorders = true;
        }

        // With automatic border correction on, the first frame's border bends are measured, border
        // shifts are searched only if that succeeded, and the project's left/right bend values are
        // pushed to MovieStrip only when both steps succeed.
        if (ProjectParameters.GetAutoBorderCorr())
        {
          if (compareFirstBorders == true)
          {
            // optimize left/right border bend positions via first/middle frame
            aMark = EvaluateBorderBends.SetCompareBordersFirst(aMovieStrip, iSize, aStripId);
            if (aMark == true)
            {
              aMark = EvaluateBorderBends.FindBorderShifts(aMovieStrip, iSize, aStripId);
            }
            if (aMark == true)
            {
              int brdrBendLeftFrom = ProjectParameters.GetBrdrBendLeftFromInt();
              brdrBendRightFrom = ProjectParameters.GetBrdrBendRightFromInt();
              // ... use update in case that there have been manual corrections
              MovieStrip.UpdateCorrValues(brdrBendLeftFrom, brdrBendRightFrom);
            }
          }
        }

        // extraction
        extrFrame = aMovieStrip.ExtractFrame(i, iSize, frameExtWidth, frameExtHeight, ProjectParameters.GetStabilizeImgBool());

        // A frame that cannot be extracted is reported, the loop index is moved past the end to
        // stop, and the result becomes 1; frames already stored stay in place.
        if (extrFrame == null)
        {
          SetText("2," + threadNr + _msg51a + i.ToString() + _msg51b);
          i = end + 1;
          rc++;
        }
        else
        {
          // Sharpening runs before scratch removal, and scratch removal runs only for a scratch
          // width above 3.
          if (ProjectParameters.GetSharpenImgBool())
          {
            extrFrame = PerformSharpening(extrFrame);
          }

          if ((ProjectParameters.GetRemoveScratchesBool() == true) && (sWidth > 3))
          {
            extrFrame = sRemover.removeScratches(extrFrame, sWidth, sLength);
          }

          // check and display; the shown frame is disposed only once the box shows the next one
          Bitmap oldViewFrame = tViewFrame;

          tViewFrame = new Bitmap(extrFrame, pBxGeneratedFrame.Size);
          try
          {
            SetImage(pBxGeneratedFrame, tViewFrame);
          }
          catch (Exception)
          {
          }
          if (oldViewFrame != null) { oldViewFrame.Dispose(); }

          // Border data from the last frame is kept for the first-frame comparison in the next
          // strip.
          if (compareLastBorders == true && ProjectParameters.GetAutoBorderCorr())
          {
            // optimize left/right border bend positions via last frame
            EvaluateBorderBends.SetCompareBordersLast(aMovieStrip, iSize);
          }

          // store the frame
          extrFrameName = aMovieStrip.StoreExtractedFrame(extrFrame, idx);
          idx++;
          SetText("3," + threadNr + extrFrameName);
        }
      }
      return rc;

    } // end of ExtractFrames

    #endregion

    // -------------------------------------------------------------------------------------------
    // compute the frame size in pixels from the frame dimensions of the film type, scaled by the resolution
    public Size DefineFrameDimensions(int aStripRes)
    {
      double fWidth = 0.0;
      double fHeight = 0.0;
      int nrByEight = 0;
      double resAct = 0.0;
      double scaleFactor = 0.0;   

      int ft = ProjectParameters.GetFilmTypeInt();

      // A strip resolution of 0 means the project resolution is used; the fixed sizes further down
      // then never apply, whatever that resolution is.
      if (aStripRes == 0)
      {
        resAct = Convert.ToDouble(ProjectParameters.GetResolutionInt());
      }
      else
      {
        resAct = (double)aStripRes;
      }

      scaleFactor = resAct / MovieStrip.OneInch;

      switch (ft)
      {
        // Types 7 and 8, 9 and 11, 10 and 12, and 13 to 15 share sizes, and any unknown type falls
        // back to the size used for type 9.
        case 1: fHeight = MovieStrip.FhNormal * scaleFactor; fWidth = MovieStrip.FwNormal * scaleFactor;
          break;
        case 2: fHeight = MovieStrip.FhSuper * scaleFactor; fWidth = MovieStrip.FwSuper * scaleFactor;
          break;
        case 3: fHeight = MovieStrip.FhSuperEx * scaleFactor; fWidth = MovieStrip.FwSuperEx * scaleFactor;
          break;
        case 4: fHeight = MovieStrip.FhUltra * scaleFactor; fWidth = MovieStrip.FwUltra * scaleFactor;
          break;
        case 5: fHeight = MovieStrip.FhCScope * scaleFactor; fWidth = MovieStrip.FwCScope * scaleFactor;
          break;
        case 6: fHeight = MovieStrip.FhAllGate * scaleFactor; fWidth = MovieStrip.FwAllGate * scaleFactor;
          break;
        case 7: fHeight = MovieStrip.FhRegular8 * scaleFactor; fWidth = MovieStrip.FwRegular8 * scaleFactor;
          break;
        case 8: fHeight = MovieStrip.FhRegular8 * scaleFactor; fWidth = MovieStrip.FwRegular8 * scaleFactor;
          break;
        case 9: fHeight = MovieStrip.FhSuper8 * scaleFactor; fWidth = MovieStrip.FwSuper8 * scaleFactor;
          break;
        case 10: fHeight = MovieStrip.FhSuper8 * scaleFactor; fWidth = MovieStrip.FwSuper8m * scaleFactor;
          break;
        case 11: fHeight = MovieStrip.FhSuper8 * scaleFactor; fWidth = MovieStrip.FwSuper8 * scaleFactor;
          break;
        case 12: fHeight = MovieStrip.FhSuper8 * scaleFactor; fWidth = MovieStrip.FwSuper8m * scaleFactor;
          break;
        case 13: fHeight = MovieStrip.FhP95 * scaleFactor; fWidth = MovieStrip.FwP95 * scaleFactor;
          break;
        case 14: fHeight = MovieStrip.FhP95 * scaleFactor; fWidth = MovieStrip.FwP95 * scaleFactor;
          break;
        case 15: fHeight = MovieStrip.FhP95 * scaleFactor; fWidth = MovieStrip.FwP95 * scaleFactor;
          break;
        default:
          fHeight = MovieStrip.FhSuper8 * scaleFactor; fWidth = MovieStrip.FwSuper8 * scaleFactor;
          break;
      }  // end of switch

      // For strip resolutions 4300, 4800 and 6400 the scaled size is replaced by fixed pixel
      // values: the height for types 9 to 12 and the width only for types 9 and 11.
      if (aStripRes == 4300) 
      {
        if (ft > 8 && ft < 13)
        { fHeight = 720; }
        if (ft == 9 || ft == 11)
        { fWidth = 960; }
      }
      if (aStripRes == 4800)
      {
        if (ft > 8 && ft < 13)
        { fHeight = 780; }
        if (ft == 9 || ft == 11)
        { fWidth = 1040; }
      }
      if (aStripRes == 6400)
      {
        if (ft > 8 && ft < 13)
        { fHeight = 1040; }
        if (ft == 9 || ft == 11)
        { fWidth = 1400; }
      }
      // Math.Round rounds halves to even, so 723 / 8 = 90.375 gives 720, and 724 / 8 = 90.5 also
      // gives 720.
      nrByEight = Convert.ToInt32(Math.Round(fHeight / 8));

      return new System.Drawing.Size((Convert.ToInt32(Math.Round(fWidth / 8)) * 8), (nrByEight * 8));

    }  // end of DefineFrameDimensions

    /// <summary>
    /// Fits the frame preview box inside the 400 x 300 area at 465,175 with the frame's aspect
    /// ratio, left-aligned and centred vertically; with a frame width of 0 the box keeps the full
    /// area.
    /// </summary>
    public void SetPicBoxDim()
    {
      int frameWidth = 0, frameHeight = 0;
      // top left corner of PicBox
      int transX = 0, transY = 0;
      // PicBox area, box w, and h come from predefinition through Designer
      int boxW = 0, boxH = 0;

      pBxGeneratedFrame.Location = new Point(465, 175);
      pBxGeneratedFrame.Name = "pBxGeneratedFrame";
      pBxGeneratedFrame.Size = new Size(400, 300);   // box w, and h come from predefinition through Designer
      Size displayAreaSize;
      Point topLeft = new Point(465, 175); // top left corner
      displayAreaSize = new Size(400, 300);  // box w, and h come from predefinition through Designer

      frameWidth = ProjectParameters.GetFrameWidthInt();
      frameHeight = ProjectParameters.GetFrameHeightInt();
      if (frameWidth != 0)
      {
        double verh = Convert.ToDouble((double)(frameHeight) / (double)frameWidth);
        boxW = displayAreaSize.Width;
        boxH = displayAreaSize.Height;
        // The side that would overflow sets the scale: for 1400 x 1040 the ratio is about 0.743,
        // so the height becomes 297 and the top moves down by 1 to 176, while a square frame gives
        // 300 x 300.
        if (boxH < Convert.ToInt32(boxW * verh))
        { boxW = Convert.ToInt32(boxH / verh); }
        else
        { boxH = Convert.ToInt32(boxW * verh); }
        pBxGeneratedFrame.Size = new System.Drawing.Size(boxW, boxH);
        transX = topLeft.X;
        transY = topLeft.Y + ((displayAreaSize.Height - boxH) / 2);
        pBxGeneratedFrame.Location = new Point(transX, transY);
        pBxGeneratedFrame.Invalidate();
      }  // end of check for 0
    }

    private void defineSharpeningParametersToolStripMenuItem_Click(object sender, EventArgs e)
    {
      // A new parameter window is opened only while the field is null, so at most one is shown
      // from here.
      if (Sharpening_ParametersDialog == null)
      {
        Sharpening_ParametersDialog = new Sharpening_Parameters(thisInstance);
        Sharpening_ParametersDialog.Show();
      }
    }

    /// <summary>
    /// Applies an unsharp mask and returns a new bitmap; the filter is built on first use from
    /// _theRadius, _theContrast and _theThreshold and reused as long as usmFilter stays set.
    /// </summary>
    private Bitmap PerformSharpening(Image aImage)
    {
      KalikoImage unsharpMask = new KalikoImage(aImage);

      if (usmFilter == null)
      {
        usmFilter = new FastUnsharpMaskFilter(_theRadius, _theContrast, _theThreshold);
      }

      unsharpMask.ApplyFilter(usmFilter);

      return unsharpMask.GetAsBitmap();

    }  // end of PerformSharpening

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      { if (components != null) { components.Dispose(); } }
      // An InvalidOperationException from the base Dispose is ignored, so closing the form does
      // not throw from here.
      try
      {
        base.Dispose(disposing);
      }
      catch (InvalidOperationException)
      {
      }
    }
  }
}
