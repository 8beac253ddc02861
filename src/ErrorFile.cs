/*
 * Keeps one static writer and one static reader on ERRORS.txt in the project directory, so any
 * class can append timestamped, indented lines through shared static methods. InitErrorFile must
 * run first: it stores the directory and opens the writer that every Write method checks for null,
 * doing nothing while none is open. OpenErrorFile and ReadErrorLine read the same file back,
 * ReleaseError closes both handles and returns the path, and ShowError opens that path in the
 * configured text editor.
 */
using System;
using System.IO;

using System.Runtime.Serialization.Formatters.Binary;

namespace CineToVidPro
{
    public class ErrorFile
    {

        private static StreamWriter ErrorText;
        private static StreamReader ErrorLines;
        private static string errorFileSpec = "";

        private static string theProjectDirectory;


        /// <summary>
        /// Returns 8 when the directory does not exist, leaving the writer untouched; otherwise
        /// opens the file, appending or overwriting as append says, writes the separator block and
        /// returns 0.
        /// </summary>
        public static int InitErrorFile(string aProjectDirectory, bool append)
        {
            int retc = 0;
            theProjectDirectory = aProjectDirectory;
            if (! Directory.Exists(theProjectDirectory))
            {   retc = 8;
            }
            else
            {
                // The separator is added only when missing, so a directory given with or without a
                // trailing backslash yields the same file path.
                if (theProjectDirectory.EndsWith(ProjectParameters.BackSlash))
                { errorFileSpec = theProjectDirectory + "ERRORS.txt"; }
                else
                { errorFileSpec = theProjectDirectory + ProjectParameters.BackSlash + "ERRORS.txt"; }

                ErrorText = new StreamWriter(errorFileSpec, append);
                WriteSepLine();
                retc = 0;
            }
            return retc;
        } // InitErrorFile



        /// <summary>
        /// Relies on the directory stored by InitErrorFile; before that it is null,
        /// Directory.Exists returns false and the result is 8.
        /// </summary>
        public static int OpenErrorFile()
        {
            int retc = 0;
            if (!Directory.Exists(theProjectDirectory))
            { retc = 8; }
            else
            {
                if (theProjectDirectory.EndsWith(ProjectParameters.BackSlash))
                { errorFileSpec = theProjectDirectory + "ERRORS.txt"; }
                else
                { errorFileSpec = theProjectDirectory + ProjectParameters.BackSlash + "ERRORS.txt"; }


                // The true argument lets the reader take the encoding from a byte order mark at
                // the start of the file.
                ErrorLines = new StreamReader(errorFileSpec, true);
                retc = 0;
            }
            return retc;
        } // OpenErrorFile


        public static string ReadErrorLine()
        {
            return ErrorLines.ReadLine();
        }



        public static void writeEmptyLine()
        {
            if (ErrorText != null)
            {
                ErrorText.Write(ErrorText.NewLine);
                ErrorText.Flush();
            }

        }

        public static void WriteBlankLine()
        {
            if (ErrorText != null)
            {
                // The trailing space makes the new line non-empty, unlike writeEmptyLine.
                ErrorText.Write(ErrorText.NewLine + " ");
                ErrorText.Flush();
            }

        }

        public static void WriteSepLine()
        {
            if (ErrorText != null)
            {
                ErrorText.Write(ErrorText.NewLine + "                  " + MSG.E[41]);
                ErrorText.Write(ErrorText.NewLine + "                  " + MSG.E[40]);
                ErrorText.Write(ErrorText.NewLine + "                  " + MSG.E[41]);

                ErrorText.Flush();
            }

        }

        private static string blanks = "                                                                    ";

        /// <summary>
        /// Each entry starts on a new line after a leading space. With tsReq the line begins with
        /// the short date, short time and two spaces; without it the same width is filled with
        /// blanks so the text lines up under a timestamped line. Example: a 16-character stamp
        /// gives ilen 18, so indent 4 puts the text 22 characters in either way. Indent is capped
        /// at 40.
        /// </summary>
        public static void WriteToError(string aText, bool tsReq, int indent = 0)
        {   string text;
            string nl;
            DateTime d;
            string ds;
            int ilen = 0;

            if (ErrorText != null)
            { nl = ErrorText.NewLine;
              d = DateTime.Now;
              ds = d.ToShortDateString() + " " + d.ToShortTimeString();
              ilen = ds.Length + 2;
              if (indent > 40)
              { indent = 40; }
              if (tsReq)
              {  text = " " + nl + ds + "  " + blanks.Substring(0, indent) + aText; }
              else
              {   text = " " + nl + blanks.Substring(0, ilen + indent) + aText; }
              ErrorText.Write(text);
              ErrorText.Flush();
            }
        }


        /// <summary>
        /// Empties the log by closing, deleting and recreating the file at the same path; does
        /// nothing if no writer is open.
        /// </summary>
        public static void ClearError()
        {   if (ErrorText != null)
            { ErrorText.Close();
              ErrorText.Dispose();
              File.Delete(errorFileSpec);
              ErrorText = new StreamWriter(errorFileSpec, true);
            }
        }

        /// <summary>
        /// Returns the log path so the caller can open it once the handle is released. Returns an
        /// empty string if no writer was open. A reader left open by OpenErrorFile is closed too.
        /// </summary>
        public static string ReleaseError()
        { 
          string errorFileSelected = "";
          if (ErrorLines != null)
          {
                ErrorLines.Close();
                ErrorLines = null;
          }
          if (ErrorText != null)
          {
                ErrorText.Flush();
                ErrorText.Close();
                ErrorText.Dispose();
                ErrorText = null;
                errorFileSelected = errorFileSpec;
          }
          else
          { errorFileSelected = ""; }
            return errorFileSelected;
        }


        /// <summary>
        /// Starts the configured editor with the log path as its argument and does not wait for it;
        /// a start failure is only written to the console.
        /// </summary>
        public static void ShowError()
        {
            System.Diagnostics.Process pProcess = new System.Diagnostics.Process();
            try
            {
                pProcess.StartInfo.UseShellExecute = false;
                pProcess.StartInfo.FileName = ProjectParameters.GetTextEditor();
                pProcess.StartInfo.CreateNoWindow = true;
                pProcess.StartInfo.Arguments = errorFileSpec;
                pProcess.Start();
            }
            catch (Exception ex)
            { Console.WriteLine("ErrorFile 190 " + ex.Message); }
        }
    }
}
