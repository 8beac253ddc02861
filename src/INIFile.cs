/*
 * Provides access routines for all ProjectFiles
 *  INIT: create a new project-directory with all required substructure
 *  Save: copy all project-parameters onto the INIT-file
 *  Load: copy the project-parameters from the INIT-file to control parameters.
 */

using System;
using System.IO;
using System.Diagnostics;

namespace CineToVidPro
{
    public class INIFile
    {
    	//access this file by:   ProjectParameters.GetINIFilePath();
    	private static string iniFileSpec="";
    	private static string projDirSpec="";

    /* Access of directories: DirectoryInfo subordinated subst directories
     * theProjectDir
     * aDirString = ProjectParameters.GetStripDir();
     *              ProjectParameters.GetFrameDir();
     *              ProjectParameters.GetVideoDir();
     */
    	private static DirectoryInfo theProjectDir;
    	private static DirectoryInfo stripDirectory;
	    private static DirectoryInfo frameDirectory;
    	private static DirectoryInfo videoDirectory;
    	private static string   aDirString;


    	/// <summary>
    	/// 	Function:	This routine will create all required substructure for a new project.
    	/// </summary>
    	/// <param name="newProjID">	New name of the project folder</param>
    	/// <param name="baseDirectory">	Base directory in which the project folder is created</param>
    	/// <returns>
    	///  new subdirectories                                               STRIPS
    	///                                                                   FRAMES
    	///                                                                   VIDEOS
    	///  Create the INI-file in the new directory with the name INI.txt
    	///  Returns:	0  - OK
    	///  			4  - Unable to create project directory
    	///  			8  - Errorneous Base Directory
    	///  			11  - Unable to create STRIPS directory
    	///  			12  - Unable to create FRAMES directory
    	///  			13  - Unable to create VIDEOS directory
    	///  			15  - Unable to create or save INI-file
    	/// </returns>

        public static int InitProject(string newProjID, string baseDirectory)
        {

        	// Holds the code of the step in progress, so a caught exception returns the code of
        	// the step that failed.
        	int error;
        	FileStream iniFileStr;

        	error = 0;
            //check base-directory
            if (!Directory.Exists(baseDirectory))
            {
                	// Code 8 means the base directory is missing; no project folder or INI-file is
                	// touched then.
                	System.Console.WriteLine("INIFile 0039 :"+MSG.M[236]);
                    error = 8;
            }
            else
            {
                // The project folder is formed as base directory, separator and project name, with
                // no check for a trailing separator on the base directory.
                projDirSpec = baseDirectory + ProjectParameters.BackSlash + newProjID;


                //project-directory doesn't yet exist?
            	if (!Directory.Exists(projDirSpec))
            	{
            		// Code 10 is set before the create; when the folder is created or already
            		// exists, the next block sets the code again.
            		try {error =10;
            		     theProjectDir = Directory.CreateDirectory(projDirSpec);
            		     }
            		catch (Exception) { theProjectDir = null; }
            	}


            	//project-directory exists?
                if (Directory.Exists(projDirSpec))
                {
                	// Each folder step first sets its own error code, so an exception stops at the
                	// first folder that fails and keeps that code (11, 12 or 13).
                	try
                	{
                		error = 11;
                		aDirString = projDirSpec + ProjectParameters.BackSlash+"STRIPS";
                		if (!Directory.Exists(aDirString))
                		{   stripDirectory = Directory.CreateDirectory(aDirString); }
                		// The folder path is recorded whether it was just created or already
                		// existed, so re-initialising an existing project keeps working.
                		ProjectParameters.SetStripDir(aDirString);

                		error = 12;
                		aDirString = projDirSpec + ProjectParameters.BackSlash+"FRAMES";
                		if (!Directory.Exists(aDirString))
                		{ frameDirectory = Directory.CreateDirectory(aDirString); }
                		ProjectParameters.SetFrameDir(aDirString);

                		error = 13;
                		aDirString = projDirSpec + ProjectParameters.BackSlash+"VIDEOS";
                		if (!Directory.Exists(aDirString))
                		{ videoDirectory = Directory.CreateDirectory(aDirString);}
                		ProjectParameters.SetVideoDir(aDirString);
                		// A new project starts with film type 0, empty start and end strips, and a
                		// single blank as last cleaned image.
                		ProjectParameters.SetProjectId(newProjID);
                		ProjectParameters.SetBasePath(baseDirectory);
                		ProjectParameters.SetFilmTypeFromInt(0);
                		ProjectParameters.SetStartStrip("");
                		ProjectParameters.SetEndStrip("");
                		ProjectParameters.SetLastCleanedImage(" ");
                		// Code 14 is left only when the folder steps all succeed; the INI-file
                		// step then replaces it.
                		error =14;
                	}
                	catch (Exception) { return error; }
                }


               //create INI-file
               	if (Directory.Exists(projDirSpec))
                {
               		try
                	{
                        // Avoids a doubled separator when the project path already ends with one.
                        if (projDirSpec.Trim().EndsWith(ProjectParameters.BackSlash))
                        {
                            iniFileSpec = projDirSpec + "INI.txt";
                        }
                        else
                        {
                            iniFileSpec = projDirSpec+ProjectParameters.BackSlash+"INI.txt";
                        }

	                	// Code 15 is returned if creating the file throws or saving the
	                	// parameters fails.
	                	error = 15;
	                    if (!File.Exists(iniFileSpec))
	                    {
	                        // The INI-file path is recorded only when the file is new; for an
	                        // existing file it is left as it was.
	                        ProjectParameters.SetINIFileSpec(iniFileSpec);
	                        iniFileStr = File.Create(iniFileSpec);
	                        iniFileStr.Close();
	                        iniFileStr.Dispose();
	                    }
	                    // The file must exist before this call, since SaveINIFile returns 8 for a
	                    // missing file; a failed write (12) keeps code 15.
	                    if (SaveINIFile(iniFileSpec) == 0)
	                        error =0;
                	}
                	catch (Exception) {}
                }
                else
                {
                	// Code 4 is reached only when the project folder still does not exist after
                	// the create attempt.
                	error = 4;
                }
            }
           	return error;

        	}


        /// <summary>
        /// Overwrites all helper program paths in the project parameters with the paths held by
        /// ProjectFile, even paths already set.
        /// </summary>
        public static void SetAuxPrograms()
     	/*
        * Set the auxillary Programs
        */
        {
           		ProjectParameters.SetScanController(ProjectFile.GetScanCtlPath());
            	ProjectParameters.SetMovieGenFFMPEG(ProjectFile.GetVideoGenPath_F());
            	ProjectParameters.SetMovieGenVirtDub(ProjectFile.GetVideoGenPath_V());
            	ProjectParameters.SetSoundEditor(ProjectFile.GetSoundEditPath());
            	ProjectParameters.SetMediaPlayer(ProjectFile.GetMediaPlayerPath());
            	ProjectParameters.SetImgViewer(ProjectFile.GetImageViewerPath());
            	ProjectParameters.SetTextEditor(ProjectFile.GetTextEditorPath());
            	ProjectParameters.SetPNGOptimizer(ProjectFile.GetPNGOptimizerPath());
        }


        /// <summary>
        /// Returns 0 when the file was read and applied, 8 when it was missing, could not be
        /// created or could not be read.
        /// </summary>
        public static int LoadINIFile(string aIniFileSpec, string iniFileBasePath)
        /*  Read the ini-File specified in aIniFileSpec and process the file-content
        *   The Content of the INI-file is processed into the control-parameters
        *   Only Project Parameters are read from the file.
        */
        {
            int error;
            error = 0;

            StreamReader iniString = null;
            // Check the ini-File, the last used INI-file is loaded.
            if (!File.Exists(aIniFileSpec))
            {
                try
                {
                    // A missing file is created empty but not read, so the result is still 8 and
                    // no parameters change.
                    File.Create(aIniFileSpec).Close();
                }
                catch (Exception)
                {
                	error = 8;
                }
            }
            else
            {
                iniString = new StreamReader(aIniFileSpec);
            }

            //Read the ini-file and execute the commands of the INI-file
            try
            {
                if (iniString != null)
                {
                    // iniFileBasePath is passed on with the text; how it is used is decided by
                    // PutParmsFromText.
                    ProjectParameters.PutParmsFromText(iniString.ReadToEnd(), iniFileBasePath);
                    iniString.Close();
                    iniString.Dispose();
                    error = 0;
                }
                else
                {
                	error = 8;
                }
            }
            catch ( Exception ) {error = 8;}
            return error;
        }


        /// <summary>
        /// The file must already exist; this routine never creates it.
        /// </summary>
        public static int SaveINIFile(string aIniFileSpec)
        /*
         * Function:     Contents of all project-parameters are saved in the INI-file
         * Return-Value: 0  - successful
         *               8  - Errorneous INI-File specification
         *               12 - Unable to write to INI-file
         */
        {
            string iniString="";
            int error;

            error = 0;

            // Check the ini-File,
            if (aIniFileSpec.Trim().Length > 0)
            {
                if (File.Exists(aIniFileSpec))
                {
                    // Save INI-file
                    if (ProjectParameters.GetScanController().Trim().Length < 1)
                    {
                        ProjectParameters.SetScanController(ProjectFile.GetScanCtlPath());
                    }
                    if (ProjectParameters.GetMovieGenFFMPEG().Trim().Length < 1)
                    {
                        ProjectParameters.SetMovieGenFFMPEG(ProjectFile.GetVideoGenPath_F());
                    }
                    if (ProjectParameters.GetMovieGenVirtDub().Trim().Length < 1)
                    {
                        ProjectParameters.SetMovieGenVirtDub(ProjectFile.GetVideoGenPath_V());
                    }
                    if (ProjectParameters.GetSoundEditor().Trim().Length < 1)
                    {
                        ProjectParameters.SetSoundEditor(ProjectFile.GetSoundEditPath());
                    }
                    if (ProjectParameters.GetMediaPlayer().Trim().Length < 1)
                    {
                        ProjectParameters.SetMediaPlayer(ProjectFile.GetMediaPlayerPath());
                    }
                    if (ProjectParameters.GetImgViewer().Trim().Length < 1)
                    {
                        ProjectParameters.SetImgViewer(ProjectFile.GetImageViewerPath());
                    }
                    if (ProjectParameters.GetTextEditor().Trim().Length < 1)
                    {
                        ProjectParameters.SetTextEditor(ProjectFile.GetTextEditorPath());
                    }
                    if (ProjectParameters.GetPNGOptimizer().Trim().Length < 1)
                    {
                        ProjectParameters.SetPNGOptimizer(ProjectFile.GetPNGOptimizerPath());
                    }

                    iniString = ProjectParameters.GetParmsAsText();

                    try
                    {
                    	// The writer overwrites the whole file with the current parameter text; it
                    	// does not append.
                    	System.IO.StreamWriter saveString = new System.IO.StreamWriter(aIniFileSpec);
                    	saveString.WriteLine(iniString);
                    	saveString.Flush();
                    	saveString.Close();
                    	saveString.Dispose();
                    	error =0;
                    }
                    catch (Exception)
                    {
                    	error=12;
                    }
                }
                else
                {
                    error = 8;
                }
            }
            else
            {
                error = 8;
            }
            return error;
        }


        public static void ShowContent()
        {
            ProcessStartInfo gmPSinfo;
            Process gmProcess = new Process();

            // Uses the INI-file path as the argument; if none is set, the text editor path itself
            // is passed instead.
            string  tStr	= ProjectParameters.GetINIFilePath();
            if (tStr.Trim().Length<1)
		    {
		    	tStr = ProjectFile.GetTextEditorPath();
		    }

            try
            {
                gmPSinfo = gmProcess.StartInfo;
                // With shell execution off, the editor path must name an executable; an empty or
                // wrong path throws and is only written to the console.
                gmPSinfo.UseShellExecute  = false;
                gmPSinfo.FileName = ProjectParameters.GetTextEditor();
                gmPSinfo.CreateNoWindow = true;
                // Quotes keep paths with spaces as one argument.
                gmPSinfo.Arguments = "\"" + tStr + "\"";
                gmProcess.Start();
            }
            catch( Exception e ) { System.Console.WriteLine("INIFile 244 "+e.Message); }
        }
    }
}
