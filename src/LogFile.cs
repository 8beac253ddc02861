/*
 * Log-File routines, used for non-debug output.
 * Errors are written to the log-file.
 */

using System;
using System.IO;
using System.Diagnostics;

namespace CineToVidPro
{
	/// <summary>
	/// Keeps one shared append-mode writer on LOG.txt in a project directory and formats plain,
	/// timestamped, indented or numbered entries onto it. InitLogFile must run first; until then,
	/// and after ReleaseLog sets the writer to null, every write method does nothing. Each write
	/// flushes at once, so the file on disk stays current for ShowLog, which opens the stored path
	/// in the configured text editor. ClearLog empties the log by deleting the file and reopening
	/// the same path.
	/// </summary>
	public class LogFile
	{
		/// <summary>
		/// Null until InitLogFile succeeds and again after ReleaseLog; every writer and ClearLog
		/// check it before use.
		/// </summary>
		private static  StreamWriter  _theLOGtext;
        private static  string        _theProjectDirectory;

		/// <summary>
		/// Source of indentation; its 40 blanks set the cap that WriteToLog enforces on indent.
		/// </summary>
		private static	readonly
		string
				blanks = "                                        ";
		private static	readonly
		string
				blanks2= "                  ";
		private static	readonly
        string
				sepLine = "------------------------------------------------------------------------------------------------";

		private	static	String _logFileSpec="";
		/// <summary>
		/// Shared by all trace entries and never reset, so numbering continues across ClearLog and
		/// InitLogFile calls.
		/// </summary>
		private static int     _traceNr=0;


        public static int InitLogFile(string aProjectDirectory)
        /*
         * Create a LOG File, if Directory is available.
         * Further entries are added to the end of this file.
         * See also ClearLog(), to remove previous contents.
         */
        {
            int error;

            _theProjectDirectory = aProjectDirectory;

            // A missing directory returns 8 and leaves any earlier writer and log path unchanged.
            if (!Directory.Exists(_theProjectDirectory))
            {
                error =8;
            }
            else
            {
            	// create a new LOG-file
                if (_theProjectDirectory.EndsWith(ProjectParameters.BackSlash))
                {
                    _logFileSpec = _theProjectDirectory + "LOG.txt";
                }
                else
                {
                    _logFileSpec = _theProjectDirectory+ProjectParameters.BackSlash+"LOG.txt";
                }

                // Append mode keeps entries from earlier runs; an exception from opening the file
                // is not caught here and reaches the caller.
                _theLOGtext = new StreamWriter(_logFileSpec, true);
                error =0;
            }
            return error;
        }


        public static void WriteBlankLine()
        {
            if (_theLOGtext != null)
            {
                _theLOGtext.Write(_theLOGtext.NewLine+" ");
                _theLOGtext.Flush();
            }
        }


        public static void writeSepLine()
        {
            if (_theLOGtext != null)
            {
                _theLOGtext.Write(_theLOGtext.NewLine+blanks2+sepLine);
                _theLOGtext.Write(_theLOGtext.NewLine+blanks2+MSG.M[235]);
                _theLOGtext.Write(_theLOGtext.NewLine+blanks2+sepLine);
                _theLOGtext.Flush();
            }
        }


        public static void WriteTraceToLog(string aText)
        {
            // Trace entries are written only while TraceOn holds the string "1".
            if (CineToVidPro.TraceOn == "1")
            {
                if (_theLOGtext != null)
                {
                    _traceNr = _traceNr+1;
                    _theLOGtext.Write(_theLOGtext.NewLine+" "+_traceNr.ToString()+"  -  "+aText);
                    _theLOGtext.Flush();
                }
            }
        }


        public static void WriteToLog(string aText, bool nLReq, int indent = 0)
        /*
         * New line and indent req'd
         */
        {
            String sLine;
            string aNewLine;
            string anIndent;

            if (_theLOGtext != null)
            {
                aNewLine = _theLOGtext.NewLine;
                DateTime dTime = System.DateTime.Now;
                anIndent = dTime.ToShortDateString() + " " + dTime.ToShortTimeString();

                // The clamp keeps Substring inside the 40-character blanks string; an indent of 55
                // becomes 40.
                if (indent > 40)
                {
                    indent = 40;
                }
                // With nLReq the entry starts a new line: timestamp, two spaces, then indent
                // blanks and text, e.g. indent 4 gives four blanks before the text. Without it the
                // text continues the current line after one space plus the indent.
                if (nLReq == true)
                {
                    sLine = " " + aNewLine + anIndent + "  " + blanks.Substring(0, indent) + aText;
                }
                else
                {
                    sLine = " " + blanks.Substring(0, indent) + aText;
                }
                _theLOGtext.Write(sLine);
                _theLOGtext.Flush();
            }
        }



        public static void ClearLog()
        /*
         * Clear the already opened LOG-File
         * The Task is completed by closing and deleting the LOG file.
         * Then is recreated.
         */
        {
            if (_theLOGtext != null)
            {
                _theLOGtext.Close();
                _theLOGtext.Dispose();
                // The writer must be closed before the file can be deleted; reopening the
                // now-missing path in append mode yields an empty log.
                File.Delete(_logFileSpec);
                _theLOGtext = new StreamWriter(_logFileSpec, true);
            }
        }


        public static string ReleaseLog()
        /*
         * release the LOG-File, and return its file specification
         */
        {
            string aReturnString="";

            if (_theLOGtext != null)
            {
                _theLOGtext.Flush();
                _theLOGtext.Close();
                _theLOGtext.Dispose();
                // Setting the writer to null turns later writes into no-ops, and the empty return
                // tells the caller that no log was open.
                _theLOGtext = null;
                aReturnString=_logFileSpec;
            }
            else
            {
                aReturnString="";
            }
            return aReturnString;
        }


        public static void ShowLog()
        {

            ProcessStartInfo gmPSinfo;
            Process gmProcess = new Process();


            // Now show the log filename
            try
            {
                gmPSinfo = gmProcess.StartInfo;
                gmPSinfo.UseShellExecute  = false;
                // _logFileSpec keeps its path after ReleaseLog, so the log can still be shown once
                // released; failures to start the editor are only written to the console.
                gmPSinfo.FileName = ProjectParameters.GetTextEditor();
                gmPSinfo.CreateNoWindow = true;
                gmPSinfo.Arguments = "\"" + _logFileSpec + "\"";
                gmProcess.Start();
            }
            catch( Exception e ) { System.Console.WriteLine("LogFile 167 "+e.Message); }
        }
	}
}
