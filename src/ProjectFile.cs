using System;
using System.IO;

namespace CineToVidPro
{
	public class ProjectFile
	{
		/// <summary>
		/// Set to the instance on which InitProjectFile was last called, so other code can reach
		/// the loaded list.
		/// </summary>
		public static ProjectFile TheProjectFile;

		public static string TheProjectFilePath = "";
		/// <summary>
		/// AddNewProject, RemoveProject and GetProjectNumber rely on this matching the array
		/// length; CreateProjectDescFile sets it to the nine header lines it writes.
		/// </summary>
		public static int TheProjectLineCount = 0;

		/// <summary>
		/// Each tool label below is padded so that a path would start at character 16, where the
		/// getters and ReadProjectFile cut; these defaults carry no path, so the getters return an
		/// empty string for them.
		/// </summary>
		private static string _infoLine = MSG.M[ 331];                  //"manually modifiable entries";
		private static string _scanCtlLine = "/* ScanControl   ";       // ScanControl
		private static string _videoGenLine_F = "/* FFMpeg       ";       // FFMpeg
		private static string _videoGenLine_V = "/* VirtDub      ";       // VirtualDub
		private static string _soundEditLine = "/* Audacity      ";       // Audacity
		private static string _mediaPlayerLine = "/* MediaPlayer   ";       // MediaPlayer
		private static string _textEditorLine = "/* TextEditor    ";       // TextEditor
		private static string _imageViewerLine = "/* ImageViewer   ";       // ImageViewer
		private static string _pngOptimizerLine = "/* PNGOptimizer  ";       // PNGOptimizer
		
		/// <summary>
		/// Filled by ReadProjectFile only from an entry whose fifth character is '*'; they keep
		/// their last values when no such line is read.
		/// </summary>
		public static string PrevProjId = "";  // the current Project id
		public static int PrevProjIndex = 0;  // the current Project index inside the entries 
		public static string PrevProjBasePath = "";  // the current Project path 

		/// <summary>
		/// Parallel arrays: one index gives a project's id, description and base path, in file
		/// order.
		/// </summary>
		private string[] _projectID;
		private string[] _projectDescription;
		private string[] _basePath;


		/// <summary>
		/// Writes a new file holding only the nine default header lines; if the file already exists
		/// it prints the path and leaves the file, the count and the arrays untouched.
		/// </summary>
		public void CreateProjectDescFile(string theProjectDescFilePath)
		{
			FileInfo theInfo = new FileInfo(theProjectDescFilePath);
			if ( theInfo.Exists == true )
			{
				Console.WriteLine(theProjectDescFilePath);
				return;
			} 
			
			StreamWriter outputStream = new StreamWriter(theProjectDescFilePath);
			outputStream.WriteLine(_infoLine);
			outputStream.WriteLine(_scanCtlLine);
			outputStream.WriteLine(_videoGenLine_F);
			outputStream.WriteLine(_videoGenLine_V);
			outputStream.WriteLine(_soundEditLine);
			outputStream.WriteLine(_mediaPlayerLine);
			outputStream.WriteLine(_textEditorLine);
			outputStream.WriteLine(_imageViewerLine);
			outputStream.WriteLine(_pngOptimizerLine);

			// The count now equals the nine header lines just written, and the arrays below get
			// that many null slots.
			TheProjectLineCount = 9;

			outputStream.Flush();
			outputStream.Close();
			outputStream.Dispose();

			this._projectID = new string[TheProjectLineCount];
			this._projectDescription = new string[TheProjectLineCount];
			this._basePath = new string[TheProjectLineCount];
		}

		/// <summary>
		/// Returns true on failure (no Projects.txt in the folder) and false once the file has been
		/// read; ProjectParameters.BackSlash is added only when the folder does not already end
		/// with it, so both forms give the same path.
		/// </summary>
		public bool InitProjectFile(string projectBaseFolder)
		{
			bool returnError = true;

			if ( projectBaseFolder.EndsWith(ProjectParameters.BackSlash) == true )
			{
				TheProjectFilePath = projectBaseFolder + "Projects.txt";
			} else {
				TheProjectFilePath = projectBaseFolder + ProjectParameters.BackSlash + "Projects.txt";
			}

			// Registered before reading, so TheProjectFile is set even when the file is missing.
			ProjectFile.TheProjectFile = this;

			if ( File.Exists(TheProjectFilePath) == true )
			{
				// 1. get the number of lines inside
				TheProjectLineCount = ReadProjectFile (TheProjectFilePath, false);

				// 2. initialize the arrays to hold the projects
				this._projectID = new string[TheProjectLineCount];
				this._projectDescription = new string[TheProjectLineCount];
				this._basePath = new string[TheProjectLineCount];

				// 3. next step : read agein the Project-File but store the entries
				if ( ReadProjectFile (TheProjectFilePath, true) != TheProjectLineCount )
				{
					// Reached when the second pass counts a different number of entry lines than
					// the first; the method still reports success.
					Console.WriteLine("ProjectFile 113 : an error has occure - unclear what to do !!!!");
				}

				returnError = false;


			} else {
				Console.WriteLine("ProjectFiles 119 : The path to the installation folder " + TheProjectFilePath + " is missing");
				returnError = true;
			}


			return returnError;

		}


		/// <summary>
		/// Grows the three arrays by one, appends the new entry and rewrites the file. With 3
		/// entries the copy loop leaves tmpLineCnt at 2, the increment makes it 3, and the new
		/// project lands in the fourth slot; with no entries and null arrays the loop is skipped
		/// and tmpLineCnt goes from -1 to 0.
		/// </summary>
		public void AddNewProject(string aProjectID, string aProjectDescription, string aBasePath)
		{
			// 1. build a new Project Entry 
			int newNrProjects = TheProjectLineCount + 1;
			string[] tmp_aProjectID;
			string[] tmp_aProjectDesc;
			string[] tmp_aProjectBase;

			tmp_aProjectID = new string[newNrProjects];
			tmp_aProjectDesc = new string[newNrProjects];
			tmp_aProjectBase = new string[newNrProjects];

			int tmpLineCnt = -1;
			for ( int ii = 0; ii < TheProjectLineCount; ii++ )
			{
				tmp_aProjectID[ii] = this._projectID[ii];
				tmp_aProjectDesc[ii] = this._projectDescription[ii];
				tmp_aProjectBase[ii] = this._basePath[ii];
				tmpLineCnt = ii;
			}
			tmpLineCnt++;
			tmp_aProjectID[tmpLineCnt] = aProjectID;
			tmp_aProjectDesc[tmpLineCnt] = aProjectDescription;
			tmp_aProjectBase[tmpLineCnt] = aBasePath;

			this._projectID = new string[newNrProjects];
			this._projectDescription = new string[newNrProjects];
			this._basePath = new string[newNrProjects];
			for ( int ii = 0; ii < newNrProjects; ii++ )
			{
				this._projectID[ii] = tmp_aProjectID[ii];
				this._projectDescription[ii] = tmp_aProjectDesc[ii];
				this._basePath[ii] = tmp_aProjectBase[ii];
			}

			// SaveProjectFile also sets TheProjectLineCount to the new size and puts the '*' mark
			// on the entry whose id equals ProjectParameters.ProjectID.
			SaveProjectFile(TheProjectFilePath, newNrProjects);
		}
		
		/// <summary>
		/// Drops every entry whose id equals aProjectID, duplicates included, then rewrites the
		/// file. Entries are written with a space after the id, so unlike SaveProjectFile none
		/// carries the '*' current-project mark.
		/// </summary>
		public void RemoveProject(string aProjectID)
		{
			StreamWriter tmp_file = null;
			int newNrProjects = TheProjectLineCount;
			string[] tmp_aProjectID;
			string[] tmp_aProjectDesc;
			string[] tmp_aProjectBase;
			int index = 0;
			string tmpPrjTransferLine = "";

			// This pass only counts matches to size the new arrays; 5 entries with one match give
			// 4.
			for ( int ii = 0; ii < TheProjectLineCount; ii++ )
			{
				if ( this._projectID[ii] == aProjectID )
				{
					newNrProjects--;
				}
			}

			// When nothing would remain the temporary arrays stay null; the copy loop never writes
			// to them then, because every entry matched.
			if ( newNrProjects < 1 )
			{
				tmp_aProjectID = null;
				tmp_aProjectDesc = null;
				tmp_aProjectBase = null;
			} else {
				tmp_aProjectID = new string[newNrProjects];
				tmp_aProjectDesc = new string[newNrProjects];
				tmp_aProjectBase = new string[newNrProjects];
			}

			// 1. copy all project except for the project to be deleted
			index = 0;
			for ( int ii = 0; ii < TheProjectLineCount; ii++ )
			{
				if ( this._projectID[ii] == aProjectID )
				{
					continue;
				} else {
				    tmp_aProjectID[index] = this._projectID[ii];
				    tmp_aProjectDesc[index] = this._projectDescription[ii];
				    tmp_aProjectBase[index] = this._basePath[ii];
				    index++;
				}
			}

			// 2. erase and prepare the Project File
			tmp_file = new StreamWriter(TheProjectFilePath);
			tmp_file.WriteLine(_infoLine );
			tmp_file.WriteLine(_scanCtlLine );
			tmp_file.WriteLine(_videoGenLine_F );
			tmp_file.WriteLine(_videoGenLine_V );
			tmp_file.WriteLine(_soundEditLine );
			tmp_file.WriteLine(_mediaPlayerLine );
			tmp_file.WriteLine(_textEditorLine );
			tmp_file.WriteLine(_imageViewerLine );
			tmp_file.WriteLine(_pngOptimizerLine );

			// An empty list leaves only the header in the file, null arrays and a count of zero,
			// which AddNewProject can still grow.
			if ( newNrProjects < 1 )
			{

				this._projectID = null;
				this._projectDescription = null;
				this._basePath = null;

				tmp_file.Flush();
				tmp_file.Close();
				tmp_file.Dispose();
				TheProjectLineCount = 0;
				return;
			} else {
			    this._projectID = new string[newNrProjects];
			    this._projectDescription = new string[newNrProjects];
			    this._basePath = new string[newNrProjects];
			}

			// 3. copy saved project descriptions into Project File
			for ( int ii = 0; ii < newNrProjects; ii++ )
			{
				this._projectID[ii] = tmp_aProjectID[ii];
				this._projectDescription[ii] = tmp_aProjectDesc[ii];
				this._basePath[ii] = tmp_aProjectBase[ii];

				tmpPrjTransferLine = tmp_aProjectID[ii] + " " + tmp_aProjectDesc[ii] + ";" + tmp_aProjectBase[ii];
					tmp_file.WriteLine(tmpPrjTransferLine);
			}

			TheProjectLineCount = newNrProjects;

			tmp_file.Flush();
			tmp_file.Close();
			tmp_file.Dispose();
		}

		/// <summary>
		/// Each setter rebuilds a header line from a fixed label plus the value; the tool labels
		/// are 16 characters long, so the value starts exactly where the getters and the reader
		/// cut.
		/// </summary>
		public static void SetInfoLine( string aValue )
		{
			_infoLine = "/* " + aValue;
		}

		public static void SetScanCtlLine( string aPath )
		{
			_scanCtlLine = "/* ScanControl  " + aPath;
		}
		public static void SetMovieGenLine_F( string aPathF )
		{
			_videoGenLine_F = "/* FFMpeg       " + aPathF;
		}
		public static void SetMovieGenLine_V( string aPathV )
		{
			_videoGenLine_V = "/* VirtDub      " + aPathV;
		}
		public static void SetSoundEditLine(string aPath)
		{
			_soundEditLine = "/* Audacity     " + aPath;
		}
		public static void SetMediaPlayerLine(string aPath)
		{
			_mediaPlayerLine = "/* MediaPlayer  " + aPath;
		}
		public static void SetTextEditorLine(string aPath)
		{
			_textEditorLine = "/* TextEditor   " + aPath;
		}
		public static void SetImageViewerLine(string aPath)
		{
			_imageViewerLine = "/* ImageViewer  " + aPath;
		}
		public static void SetPNGOptimizerLine(string aPath)
		{
			_pngOptimizerLine = "/* PNGOptimizer " + aPath;
		}

		/// <summary>
		/// Each getter drops the 16-character label and trims, so spaces around a stored path are
		/// removed.
		/// </summary>
		public static string GetScanCtlPath ()
		{
			return _scanCtlLine.Substring(16).Trim();
		}
		
		public static string GetVideoGenPath_F ()
		{
			return _videoGenLine_F.Substring(16).Trim();
		}
		public static string GetVideoGenPath_V ()
		{
			return _videoGenLine_V.Substring(16).Trim();
		}
		public static string GetSoundEditPath ()
		{
			return _soundEditLine.Substring(16).Trim();
		}
		public static string GetMediaPlayerPath ()
		{
			return _mediaPlayerLine.Substring(16).Trim();
		}
		public static string GetTextEditorPath ()
		{
			return _textEditorLine.Substring(16).Trim();
		}
		public static string GetImageViewerPath ()
		{
			return _imageViewerLine.Substring(16).Trim();
		}
		public static string GetPNGOptimizerPath ()
		{
			return _pngOptimizerLine.Substring(16).Trim();
		}


		/// <summary>
		/// Counts the entry lines in the file, refreshing the header fields on the way, then
		/// rewrites the file from the arrays with that count; SaveProjectFile leaves out blank
		/// entries.
		/// </summary>
		public void RemoveEmptyLines(string projectBaseFolder)
		{
			TheProjectLineCount = ReadProjectFile (TheProjectFilePath, false);
			SaveProjectFile (TheProjectFilePath, TheProjectLineCount);
		}


		public int ReadProjectFile (string aProjectFilePath, bool storeEntries)
		{
			string zeile = " ";
			StreamReader ProjectFile = null;
			int count = 0;
			int length = 0;
			bool zeileLeer = false;   // zeile ist leer ???
			int index = 0;
			int idEnd = 0;
			int projBase = 0;

			// 0. open the project file 
			ProjectFile = new StreamReader(aProjectFilePath);
			count = 0;

			while (zeileLeer == false)
			{
				zeile = ProjectFile.ReadLine();

				if (zeile == null)              // is null the end  of the File has been reached
				{
					zeileLeer = true;
				} else {
					length = zeile.Trim().Length;

					if (length > 0)
					{ 
						if (zeile.StartsWith("/*") == true)
						{
							if (zeile.StartsWith("/* ScanControl") == true)
							{
								// The text after character 16 goes through the setter, which puts
								// the same label back, so reading and then saving keeps the line
								// as it was.
								ProjectParameters.ScanControlDef = zeile.Substring(16); 
								SetScanCtlLine(ProjectParameters.ScanControlDef);

							} else if (zeile.StartsWith("/* FFMpeg") == true) {
								ProjectParameters.FFMpegDef = zeile.Substring(16);
								SetMovieGenLine_F(ProjectParameters.FFMpegDef);
							} else if (zeile.StartsWith("/* VirtDub") == true) {
								ProjectParameters.VirtDubDef = zeile.Substring(16);
								SetMovieGenLine_V(ProjectParameters.VirtDubDef);

							} else if (zeile.StartsWith("/* Audacity") == true) {
								ProjectParameters.AudacityDef = zeile.Substring(16);
								SetSoundEditLine(ProjectParameters.AudacityDef);

							} else if (zeile.StartsWith("/* MediaPlayer") == true) {
								ProjectParameters.MediaPlayerDef = zeile.Substring(16);
								SetMediaPlayerLine(ProjectParameters.MediaPlayerDef);

							} else if (zeile.StartsWith("/* TextEditor") == true) {
								ProjectParameters.TextEditorDef = zeile.Substring(16);
								SetTextEditorLine(ProjectParameters.TextEditorDef);

							} else if (zeile.StartsWith("/* ImageViewer") == true) {
								ProjectParameters.ImageViewerDef = zeile.Substring(16);
								SetImageViewerLine(ProjectParameters.ImageViewerDef);

							} else if (zeile.StartsWith("/* PNGOptimizer") == true) {
							ProjectParameters.PNGOptimizerDef = zeile.Substring(16);
								SetPNGOptimizerLine(ProjectParameters.PNGOptimizerDef);
						    } else if (length >= 3 )
						    {
						        SetInfoLine("take care when editing these settings manually");
						    }
						} else {
							count++;

							if (storeEntries == true)
							{
								// A '*' at index 4 marks the current project and fixes the id at
								// four characters; otherwise the id runs up to the first space.
								if ( zeile.Length > 4 && zeile.Substring(4,1) == "*" ) 
								{
										projBase = 4; 
								} else {
										projBase = -1;
								}

								// get the end of the id-substring
								if ( projBase < 0 )
								{
									idEnd = zeile.IndexOf(' ', 0);
								} else {
									idEnd = projBase;
								}
								
								// get the end of the base-path-substring ( most possible epmpty )
								index = idEnd < 0 ? -1 : zeile.IndexOf(';', idEnd);
								
								// No space gives ' ' in all three fields; a ';' that is missing or
								// before position 4 gives the id with ' ' description and base;
								// otherwise the line is split. E.g. "AB12*Holiday 1985;D:\Films"
								// gives id "AB12", description "Holiday 1985", base "D:\Films",
								// and sets the PrevProj fields.
								if (idEnd < 0)
								{
									_projectID[count - 1] = " ";
									_projectDescription[count - 1] = " ";
									_basePath[count - 1] = " ";
								} else if ( index < 4 )
								{
									_projectID[count - 1] = zeile.Substring(0, idEnd);
									if ( projBase > 0 )
									{
											PrevProjId = _projectID[count - 1];
											PrevProjIndex = count - 1;
											PrevProjBasePath = zeile.Substring(index + 1);
									}
									_projectDescription[count - 1] = " ";
									_basePath[count - 1] = " ";   // no base
								} else {
								    // store the actual entries
									_projectID[count - 1] = zeile.Substring(0, idEnd);
									if ( projBase > 0 )
									{
											PrevProjId = _projectID[count - 1];
											PrevProjIndex = count - 1;
											PrevProjBasePath = zeile.Substring(index + 1);
									}
									_projectDescription[count - 1] = zeile.Substring(idEnd + 1, index - idEnd - 1);
									_basePath[count - 1] = zeile.Substring(index + 1);
						    	}
					    	}
						}
					}
				}
			} // end of loop
			
			ProjectFile.Close();
			ProjectFile.Dispose();

			return count;
		}


		/// <summary>
		/// Rewrites the whole file: the nine header lines first, then the first nrLines entries.
		/// TheProjectLineCount becomes nrLines, placeholders included, so it still counts the
		/// entries in memory that the lists and indexes are built from.
		/// </summary>
		public void SaveProjectFile(string aProjectFilePath, int nrLines)
		{
			StreamWriter tmp_file = null;
			string TransferLine = "";

			// 1. reset content of the project file
			tmp_file = new StreamWriter(aProjectFilePath);
			tmp_file.WriteLine(_infoLine);
			tmp_file.WriteLine(_scanCtlLine);
			tmp_file.WriteLine(_videoGenLine_F);
			tmp_file.WriteLine(_videoGenLine_V);
			tmp_file.WriteLine(_soundEditLine);
			tmp_file.WriteLine(_mediaPlayerLine);
			tmp_file.WriteLine(_textEditorLine);
			tmp_file.WriteLine(_imageViewerLine);
			tmp_file.WriteLine(_pngOptimizerLine);

			// 2. copy saved project descriptions into Project File
			for (int ii = 0; ii < nrLines; ii++ )
			{
				// The entry for ProjectParameters.ProjectID gets '*' as separator, so
				// ReadProjectFile later picks it up as the current project.
				if ( _projectID[ii] == ProjectParameters.ProjectID )
				{
					TransferLine = _projectID[ii] + "*" + _projectDescription[ii] + ";" + _basePath[ii];
				} else {
				    TransferLine = _projectID[ii] + " " + _projectDescription[ii] + ";" + _basePath[ii];
				}
				// An entry of ' ' values becomes "   ; " and a null entry " ;"; both trim to ";"
				// and are skipped. Lines shorter than five characters after trimming are kept only
				// when ';' is missing or at the start.
				if ( TransferLine.Trim().Length > 1 )
				{
					if ( TransferLine.Trim().Length >= 5 || TransferLine.IndexOf(";") <= 0 )
						{
							tmp_file.WriteLine(TransferLine); 
						}
				}
			}

			TheProjectLineCount = nrLines;
			tmp_file.Flush();
			tmp_file.Close();
			tmp_file.Dispose();
		}

		/// <summary>
		/// An index out of range, or null arrays after every project was removed, gives an empty
		/// string instead of an exception; GetProjectId and GetBasePath behave the same way.
		/// </summary>
		public string GetProjectDescr(int anIndex)
		{
			try
			{
				return this._projectDescription[anIndex];
			} catch ( Exception ) { }

			return "";
		}

		public string GetProjectId(int anIndex)
		{
			try
			{
				return this._projectID[anIndex];
			} catch ( Exception ) { }

			return "";
		}

		/// <summary>
		/// Changes only memory, with no range check; the file keeps the old path until the next
		/// save.
		/// </summary>
		public void SetBasePath(int anIndex, string newBasePath)
		{
			this._basePath[anIndex] = newBasePath;
		}

		public string GetBasePath(int anIndex)
		{
			try
			{
				return this._basePath[anIndex];
			} catch ( Exception ) { }

			return "";
		}

		public int GetProjectNumber()
		{
			return TheProjectLineCount;
		}
	}
}
