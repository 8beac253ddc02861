/*
 * Holds one project's settings as process-wide static state, mostly kept as strings, and converts
 * that state to and from a line-based text of "Key=value" lines. GetParmsAsText writes the current
 * values under a comment header. PutParmsFromText splits such text on CrLf and hands each
 * non-comment line to AssignValue, which matches the trimmed key and stores the trimmed value. The
 * getter and setter pairs give the rest of the program typed views: integer getters parse the
 * stored string with Convert, boolean getters compare against "on" or "1", and FromInt/FromBool
 * setters turn values back into stored text. getDecimalSeparator should run before any default
 * sharpening string is built, because that default embeds decSep.
 */
using System;
using System.IO;
using System.Globalization;
using System.Windows.Forms;

using CineToVidPro;

namespace CineToVidPro
{
	/// <summary>
	/// All members are static, so one parameter set exists per process. Loading a second project
	/// overwrites the first only for keys present in the new text, because AssignValue never resets
	/// fields it does not meet.
	/// </summary>
	class ProjectParameters
	{
		/// <summary>
		/// Stays empty until getDecimalSeparator fills it from the current culture. The default
		/// sharpening string embeds it, so while it is still empty that default becomes
		/// "300;100;05" rather than, say, "3,00;1,00;05" under a comma culture.
		/// </summary>
		public static string decSep = "";
		public static string CrLf = "\r\n";
		/// <summary>
		/// Built from Path.DirectorySeparatorChar, so it holds a backslash on Windows and a forward
		/// slash on Unix-like systems.
		/// </summary>
		public static string BackSlash = "" + Path.DirectorySeparatorChar;

		public static string langCode = "EN";


		/*--------------------------------------------*/
		/* INI file : Section Program Options         */
		/*--------------------------------------------*/
		public static string sharpenMatrixDef = "";
		public static string ScanControlDef = "";
		public static string FFMpegDef = "";
		public static string VirtDubDef = "";
		public static string AudacityDef = "";
		public static string MediaPlayerDef = "";
		public static string TextEditorDef = "";
		public static string ImageViewerDef = "";
		public static string PNGOptimizerDef = "";

		/// <summary>
		/// The four orientation strings, matching the values listed beside _filmOrient.
		/// SetFilmOrientation and AssignValue store any string without checking it against this
		/// list.
		/// </summary>
		public static string[] directionItems = { "toLeft", "toLeft, mirrored", "toRight", "toRight, mirrored" };

		/// <summary>
		/// 5 by 5 grid read through GetSharpValue; an index outside 0 to 4 on either axis throws
		/// IndexOutOfRangeException.
		/// </summary>
		public static double[,] sharpPrms = new double[5, 5];

		/// <summary>
		/// Set from text by SetRedValue and its three sibling setters, which leave the old value in
		/// place when parsing fails.
		/// </summary>
		public static double redPrm = 0.0;
		public static double greenPrm = 0.0;
		public static double bluePrm = 0.0;
		public static double factorPrm = 0.0;

		public static int colPosDefault = 210;
		public static int areaWidthDefault = 30;

		public static int CenterWindows = 0;
		public static int ScreenWidth = 0;
		public static int ScreenHeight = 0;

		public static int holeSearchX = 0;
		public static int holeSearchY = 0;

		/// <summary>
		/// SetAutoBorderCorr stores "1" or "0" here, and it is written under the AutBorderBend key.
		/// AssignValue copies in any text, and GetAutoBorderCorr treats everything except "1" as
		/// off.
		/// </summary>
		public static string automBorderCor = "0";

		/// <summary>
		/// Not part of the INI text. GetConvFilePath joins it with the ConvolutionMatrices.txt file
		/// name.
		/// </summary>
		public static string installationFolder = ""; // Program Options

		// ==============================================

		/*--------------------------------------------*/
		/* INI file : Section Project                 */
		/*--------------------------------------------*/

		public static string ProjectID = "";
		/// <summary>
		/// AssignValue reads this from a ProjIdInd key, but GetParmsAsText writes no such key. A
		/// saved text therefore restores it only if that line is present.
		/// </summary>
		private static int _projectIdIndex = 0;

		/// <summary>
		/// On load this is replaced by the folder passed to PutParmsFromText, not by the BasePath
		/// value stored in the text.
		/// </summary>
		private static string _basePath = "";

		private static string _avsFilePath = "";

		/// <summary>
		/// Must hold one of the exact labels listed in GetFilmTypeInt for the numeric mapping to
		/// work. Each label, including its inner runs of spaces, is compared verbatim.
		/// </summary>
		private static string _filmType = "";
		private static string _soundType = "0";
		private static string _framesSec = "25";

		private static string _stripDirectory = "";
		private static string _frameDirectory = "";
		private static string _videoDirectory = "";

		private static string _startStrip = "";
		public static string ActualStrip = "";
		private static string _endStrip = "";
		private static string _stripAdvance = "";
		private static string _nrFirstFrame = "";

		private static string _filmOrient = "toRight";  // : toLeft ; toLeft, mirrored ; toRight ; toRight, mirrored

		private static string _negativeFilm = "off";    // : off ; on

		// ==============================================

		/*--------------------------------------------*/
		/* INI file : Section Frame Processing        */
		/*--------------------------------------------*/

		private static string _resolution = "";
		/// <summary>
		/// Frame size and adjustment values are kept as text. An empty value reads as 0 through the
		/// matching Int getter.
		/// </summary>
		private static string _frameWidth = "";
		private static string _frameHeight = "";
		private static string _custFrmSize = "off";
		private static string _frameWAdj = "";
		private static string _frameHAdj = "";
		private static string _frameFormat = "FilmType";
		private static string _frameType = "JPG";
		/// <summary>
		/// Written as JPGCompRate. GetImgCompRateInt parses it with no fallback, so an empty value
		/// throws FormatException.
		/// </summary>
		private static string _imgCompression = "80";
		private static string _frameExt = "off";    // : off ; on
		private static string _sharpenImg = "off";  // : off ; on
		private static string _sharpenMatrixString = "";
		private static string _stabilizeImg = "on"; // : off ; on
		private static string _removeScr = "off";    // : off ; on

		/// <summary>
		/// When loaded, _colorSet and _colorCal are clamped to 0..255, and an empty value falls
		/// back to 25 for negative film or 230 otherwise.
		/// </summary>
		private static string _colorSet = "230";
		private static string _colorCal = "230";
		/// <summary>
		/// No INI key carries this value; it is reached only through GetColorDarkFromInt and
		/// SetColorDarkFromInt.
		/// </summary>
		private static string _colorDark = "25";

		/// <summary>
		/// Overwritten by SetHoleValue with the truncated mean of three channel values.
		/// </summary>
		public static int ColorHoleInt = 230; // Color of hole

		public static int ColorBorderInt = 30;

		private static string _jumpUDCorr = "0";    // -20 ... +20
		private static string _jumpLRCorr = "0";    // -20 ... +20

		private static string _brdrBendLeft = "0";     // -50 ... +50
		private static string _brdrBendRight = "0";    // -50 ... +50

		private static string _framesToBend = "0";    // 0 ... n

		private static string _compAccuracy = "7";    // 1 ... 15

		private static string _bendWidth = "25";

		private static string _gateUD = "0";        // -100 ... +100
		private static string _gateLR = "0";        // -100 ... +100
		private static string _frameRot = "0";      // -20 ... +20

		// ==============================================

		/*--------------------------------------------*/
		/* INI file : Section Extended Parameters     */
		/*--------------------------------------------*/

		private static string _custGenArgs = "";

		// ==============================================

		// ==============================================

		/*--------------------------------------------*/
		/* INI file : Section Scan Control            */
		/*--------------------------------------------*/

		private static string _scratchWidth = "7";
		/// <summary>
		/// Written as MaxScrWidth and MinScrHeight; their Int getters parse with no fallback.
		/// </summary>
		private static string _scratchLength = "40";

		private static string _scanController = "";

		/// <summary>
		/// Cached result of GetINIFilePath, also settable directly through SetINIFileSpec.
		/// GetINIFileSpec returns whichever of the two ran last.
		/// </summary>
		private static string _iniFileSpec = "";

		// ==============================================

		/*--------------------------------------------*/
		/* INI file : Section MovieGenerator          */
		/*--------------------------------------------*/

		private static string _movieGenFFMPEG = "";
		private static string _movieGenVirtDub = "";
		private static string _soundEditor = "";
		private static string _mediaPlayer = "";
		private static string _imgViewer = "";
		private static string _textEditor = "";
		private static string _pngOptimizer = "";
		private static string _lastCleanImg = "";

		/// <summary>
		/// Empty until loaded or set. GetCleanColDifInt and AssignValue both replace an empty value
		/// with 12.
		/// </summary>
		private static string _cleanColDif = "";

		/// <summary>
		/// AssignValue substitutes FFMPEG when the MovGenType value is empty.
		/// </summary>
		private static string _movGenType = "FFMPEG";
		private static string _VDAVinvCmd = "";
		/// <summary>
		/// GetVDAVNoScriptAsBool counts only the exact text "on" as true.
		/// </summary>
		private static string _VDAVNoScript = "off";

		// ==============================================

		/*--------------------------------------------*/
		/* INI file : Section Image Analysis          */
		/*--------------------------------------------*/

		private static string _analysisColor = "250.80.240";
		/// <summary>
		/// Changed only by SetAnalysisColor. Neither GetParmsAsText nor AssignValue carries it, so
		/// a reload leaves its in-memory value as it was.
		/// </summary>
		private static string _analysisColor2 = "250.0.240";
		private static string _darkThreshold = "20";


		/// <summary>
		/// Raw channel values from the last SetCalValues call, kept next to their average in
		/// _colorCal.
		/// </summary>
		public static int CompRed = 0;
		public static int CompGreen = 0;
		public static int CompBlue = 0;

		/// <summary>
		/// Reached only through the MaxNumberOfHoles accessors and not part of the INI text.
		/// </summary>
		public static int MaxHoles = 0;

		/*--------------------------------------------*/
		/*                Private part                */
		/*--------------------------------------------*/

		private static string _iniFileBasePath = "";




		public static string GetParmsAsText()
		{
			string localTextPart = "/*---------------------------------------------------------*/" + CrLf;
			// DateTime.Now is formatted with the current culture's default pattern. It appears
			// only in a comment line that the reader skips.
			localTextPart += "/* CineToVidPro project INI file as of " + System.DateTime.Now.ToString() + " */" + CrLf;
			localTextPart += "/* Please edit carefully.                                  */" + CrLf;
			localTextPart += "/* Errors in this file may cause CineToVidPro to fail      */" + CrLf;
			localTextPart += "/*---------------------------------------------------------*/" + CrLf;

			localTextPart += "ProjId       =" + ProjectID + CrLf;

			localTextPart += "BasePath     =" + _basePath + CrLf;

			localTextPart += "FilmType     =" + _filmType + CrLf;
			localTextPart += "SoundType    =" + _soundType + CrLf;
			localTextPart += "FramesSec    =" + _framesSec + CrLf;

			localTextPart += "StripDir     =" + _stripDirectory + CrLf;
			localTextPart += "FrameDir     =" + _frameDirectory + CrLf;
			localTextPart += "VideoDir     =" + _videoDirectory + CrLf;

			localTextPart += "StartStrip   =" + _startStrip + CrLf;
			localTextPart += "EndStrip     =" + _endStrip + CrLf;
			localTextPart += "StripAdvance =" + _stripAdvance + CrLf;
			localTextPart += "NrFirstFrame =" + _nrFirstFrame + CrLf;
			localTextPart += "FilmOrient   =" + _filmOrient + CrLf;

			localTextPart += "Resolution   =" + _resolution + CrLf;
			localTextPart += "FrameWidth   =" + _frameWidth + CrLf;
			localTextPart += "FrameHeight  =" + _frameHeight + CrLf;
			localTextPart += "CustSize     =" + _custFrmSize + CrLf;
			localTextPart += "FrameWAdj    =" + _frameWAdj + CrLf;
			localTextPart += "FrameHAdj    =" + _frameHAdj + CrLf;
			localTextPart += "FrameFormat  =" + _frameFormat + CrLf;
			localTextPart += "FrameType    =" + _frameType + CrLf;
			localTextPart += "JPGCompRate  =" + _imgCompression + CrLf;
			localTextPart += "FrameExt     =" + _frameExt + CrLf;
			localTextPart += "StabilizeImg =" + _stabilizeImg + CrLf;
			localTextPart += "RemoveScr    =" + _removeScr + CrLf;

			// NegativeFilm must stay above SetColor and CalibratedCol. AssignValue reads
			// _negativeFilm to choose their empty-value defaults, and it would otherwise use
			// whatever value is still in memory.
			localTextPart += "NegativeFilm =" + _negativeFilm + CrLf;

			localTextPart += "SetColor     =" + _colorSet + CrLf;
			localTextPart += "CalibratedCol=" + _colorCal + CrLf;

			localTextPart += "JumpUpDown   =" + _jumpUDCorr + CrLf;
			localTextPart += "JumpLeftRight=" + _jumpLRCorr + CrLf;


			localTextPart += "BrdrBendLeft =" + _brdrBendLeft + CrLf;
			localTextPart += "BrdrBendRight=" + _brdrBendRight + CrLf;
			localTextPart += "BrdrBendWidth=" + _bendWidth + CrLf;
			// Comes straight from the public field automBorderCor, so any text placed there is
			// written as is.
			localTextPart += "AutBorderBend=" + automBorderCor + CrLf;
			localTextPart += "CompAccuracy =" + _compAccuracy + CrLf;
			localTextPart += "FramesToBend =" + _framesToBend + CrLf;

			localTextPart += "GateUpDown   =" + _gateUD + CrLf;
			localTextPart += "GateLeftRight=" + _gateLR + CrLf;
			localTextPart += "FrameRot     =" + _frameRot + CrLf;
			localTextPart += "SharpenImg   =" + _sharpenImg + CrLf;
			localTextPart += "SharpenMatrix=" + _sharpenMatrixString + CrLf;

			localTextPart += "CustGenArgs  =" + _custGenArgs + CrLf;

			localTextPart += "ScanControl  =" + _scanController + CrLf;

			localTextPart += "MovieGen 1   =" + _movieGenFFMPEG + CrLf;
			localTextPart += "MovieGen 2   =" + _movieGenVirtDub + CrLf;
			localTextPart += "SoundEditor  =" + _soundEditor + CrLf;
			localTextPart += "MediaPlayer  =" + _mediaPlayer + CrLf;
			localTextPart += "ImgViewer    =" + _imgViewer + CrLf;
			localTextPart += "TextEditor   =" + _textEditor + CrLf;

			localTextPart += "PNGOptimizer =" + _pngOptimizer + CrLf;

			localTextPart += "LastCleanImg =" + _lastCleanImg + CrLf;
			localTextPart += "MaxScrWidth  =" + _scratchWidth + CrLf;
			localTextPart += "MinScrHeight =" + _scratchLength + CrLf;

			localTextPart += "CleanColDif  =" + _cleanColDif + CrLf;

			localTextPart += "MovGenType   =" + _movGenType + CrLf;
			localTextPart += "VDAVNoScript =" + _VDAVNoScript + CrLf;
			localTextPart += "VDAVCommand  =" + _VDAVinvCmd + CrLf;

			localTextPart += "AnalysisCol  =" + _analysisColor + CrLf;
			localTextPart += "DarkThreshold=" + _darkThreshold + CrLf;

			// No CrLf follows this line, so PutParmsFromText never processes it; as a comment it
			// would be skipped anyway.
			localTextPart += "/*-- end of file -------------------------------------*/";

			return localTextPart;
		}

		/// <summary>
		/// Reads the current culture's decimal separator, for example "," or ".", caches it in
		/// decSep and returns it. Call it before any path that builds the default sharpening
		/// string.
		/// </summary>
		public static string getDecimalSeparator()
		{
			decSep = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator.Trim();
			return decSep;
		}

		/// <summary>
		/// Stores the three channels and their integer mean as the calibrated colour text. For 200,
		/// 100 and 50, the sum 350 divided by 3 gives "116", with the remainder dropped.
		/// </summary>
		public static void SetCalValues(int red, int green, int blue)
		{
			CompRed = red;
			CompGreen = green;
			CompBlue = blue;
			_colorCal = Convert.ToString((red + green + blue) / 3);
		}

		/// <summary>
		/// Truncated mean of the channels: 255, 255 and 250 give 760 / 3 = 253.
		/// </summary>
		public static void SetHoleValue(int red, int green, int blue)
		{
			ColorHoleInt = (red + green + blue) / 3;
		}

		/// <summary>
		/// Uses the same truncated mean as SetHoleValue, stored here as the border colour.
		/// </summary>
		public static void SetBrdrValue(int red, int green, int blue)
		{
			ColorBorderInt = (red + green + blue) / 3;
		}

		/// <summary>
		/// Only the exact text "1" counts as on; "on", "true" or " 1" all read as off.
		/// </summary>
		public static bool GetAutoBorderCorr()
		{
			if (automBorderCor == "1")
				return true;
			else
				return false;
		}


		public static void SetAutoBorderCorr(bool onOff)
		{
			if (onOff)
				automBorderCor = "1";
			else
				automBorderCor = "0";
		}

		public static int GetProjectIdIndex()
		{
			return _projectIdIndex;
		}

		public static void SetProjectIdIndex(int aProjIdIndex)
		{
			_projectIdIndex = aProjIdIndex;
		}

		public static string GetProjectId()
		{
			return ProjectID;
		}

		public static void SetProjectId(string aProjID)
		{
			ProjectID = aProjID;
		}

		/// <summary>
		/// Joins installationFolder and the fixed file name with one separator, without checking
		/// whether installationFolder already ends in one.
		/// </summary>
		public static string GetConvFilePath()
		{
			return installationFolder + BackSlash + "ConvolutionMatrices.txt";
		}
		/// <summary>
		/// Joins base path, project ID folder and INI.txt, adding a separator after the base path
		/// only when it does not already end in one, and caches the result in _iniFileSpec. For
		/// base "Films" and project "P7" it returns "Films\P7\INI.txt" on Windows. An empty or
		/// blank project ID clears the cache and returns an empty string.
		/// </summary>
		public static string GetINIFilePath()
		{
			if (ProjectID.Trim().Length > 0)
			{
				// The check trims the base path but the concatenation uses it untrimmed, so any
				// spaces after a trailing separator stay in the result.
				if (_basePath.Trim().EndsWith(BackSlash))
					_iniFileSpec = _basePath + ProjectID + BackSlash + "INI.txt";
				else
					_iniFileSpec = _basePath + BackSlash + ProjectID + BackSlash + "INI.txt";
			}
			else
				_iniFileSpec = "";
			return _iniFileSpec;
		}

		public static void SetINIFileSpec(string aINIFileSpec)
		{
			_iniFileSpec = aINIFileSpec.Trim();
		}

		public static string GetINIFileSpec()
		{
			return _iniFileSpec;
		}

		/// <summary>
		/// Unlike GetINIFilePath, this inserts the separator after the base path without checking
		/// for one already there. The result always ends with a separator.
		/// </summary>
		public static string GetProjectFilePath()
		{
			return _basePath + BackSlash + ProjectID + BackSlash;
		}

		public static string GetBasePath()
		{
			return _basePath;
		}

		public static void SetBasePath(string aBasePath)
		{
			_basePath = aBasePath;
		}

		public static string GetAvsFilePath()
		{
			return _avsFilePath;
		}

		public static void SetAvsFilePath(string aFilePath)
		{
			_avsFilePath = aFilePath;
		}

		public static string GetSoundType()
		{
			return _soundType;
		}

		public static void SetSoundType(string aSoundType)
		{
			_soundType = aSoundType.Trim();
		}

		public static string GetFilmType()
		{
			return _filmType;
		}

		public static void SetFilmType(string aFilmType)
		{
			_filmType = aFilmType.Trim();
		}

		/// <summary>
		/// Maps the stored label to its index by exact comparison. An empty label gives 0, and any
		/// label not listed falls back to 7. After a round trip through SetFilmTypeFromInt, an
		/// unknown label therefore becomes "Regular 8 - 16 2/3   (ff)". The indexes here and in
		/// SetFilmTypeFromInt must stay in step.
		/// </summary>
		public static int GetFilmTypeInt()
		{
			switch (_filmType)
			{
				case "":
					return 0;
				case "Regular 16":
					return 1;
				case "Super 16":
					return 2;
				case "Super Ext":
					return 3;
				case "Ultra 16":
					return 4;
				case "2.35 : 1 (CinemaScope)":
					return 5;
				case "All the gate":
					return 6;
				case "Regular 8 - 16 2/3   (ff)":
					return 7;
				case "Regular 8 - 24   (no ff)":
					return 8;
				case "Super 8   18       fill frames":
					return 9;
				case "Super 8   max - 18   (ff)":
					return 10;
				case "Super 8   18/24        (no ff)":
					return 11;
				case "Super 8   max - 24   (no ff)":
					return 12;
				case "Pathé 9,5 mm - 16   (ff)":
					return 13;
				case "Pathé 9,5 mm - 18   (ff)":
					return 14;
				case "Pathé 9,5 mm - 24   (no ff)":
					return 15;
				default:
					return 7;
			}
		}

		/// <summary>
		/// Reverses GetFilmTypeInt for 0 to 15. Any other number clears the label to empty, which
		/// GetFilmTypeInt then reports as 0.
		/// </summary>
		public static void SetFilmTypeFromInt(int aFilmTypeInt)
		{
			switch (aFilmTypeInt)
			{
				case 0:
					_filmType = "";
					break;
				case 1:
					_filmType = "Regular 16";
					break;
				case 2:
					_filmType = "Super 16";
					break;
				case 3:
					_filmType = "Super Ext";
					break;
				case 4:
					_filmType = "Ultra 16";
					break;
				case 5:
					_filmType = "2.35 : 1 (CinemaScope)";
					break;
				case 6:
					_filmType = "All the gate";
					break;
				case 7:
					_filmType = "Regular 8 - 16 2/3   (ff)";
					break;
				case 8:
					_filmType = "Regular 8 - 24   (no ff)";
					break;
				case 9:
					_filmType = "Super 8   18       fill frames";
					break;
				case 10:
					_filmType = "Super 8   max - 18   (ff)";
					break;
				case 11:
					_filmType = "Super 8   18/24        (no ff)";
					break;
				case 12:
					_filmType = "Super 8   max - 24   (no ff)";
					break;
				case 13:
					_filmType = "Pathé 9,5 mm - 16   (ff)";
					break;
				case 14:
					_filmType = "Pathé 9,5 mm - 18   (ff)";
					break;
				case 15:
					_filmType = "Pathé 9,5 mm - 24   (no ff)";
					break;
				default:
					_filmType = "";
					break;
			}
		}

		public static string GetCleanColDif()
		{
			return _cleanColDif;
		}

		/// <summary>
		/// Parses the stored colour difference, first writing back "12" when the value is empty or
		/// blank. A non-numeric value makes Convert.ToInt32 throw FormatException.
		/// </summary>
		public static int GetCleanColDifInt()
		{
			int cleanCDInt = 0;
			if (_cleanColDif.Trim().Length < 1)
			{
				cleanCDInt = 12;
				_cleanColDif = "12";
			}
			else
				cleanCDInt = Convert.ToInt32(_cleanColDif.Trim());
			return cleanCDInt;
		}

		public static void SetCleanColDifFromInt(int aColorDifference)
		{
			_cleanColDif = Convert.ToString(aColorDifference).Trim();
		}

		public static string GetFramesSec()
		{
			return _framesSec;
		}

		public static void SetFramesSec(string aValue)
		{
			_framesSec = aValue.Trim();
		}

		/// <summary>
		/// Returns 0 for a blank value and also for any text Convert.ToInt32 rejects, such as
		/// "25.0" or "abc", so callers cannot tell a bad value from a missing one.
		/// </summary>
		public static int GetFramesSecInt()
		{
			int framesSecInt = 0;
			if (_framesSec.Trim().Length == 0)
				framesSecInt = 0;
			else
			{
				try
				{
					framesSecInt = Convert.ToInt32(_framesSec.Trim());
				}
				catch (Exception e)
				{
					framesSecInt = 0;
				}
			}
			return framesSecInt;
		}

		public static void SetFramesSecFromInt(int aFrameSecValue)
		{
			_framesSec = Convert.ToString(aFrameSecValue).Trim();
		}

		public static string GetStripDir()
		{
			return _stripDirectory;
		}

		public static void SetStripDir(string aDirectory)
		{
			_stripDirectory = aDirectory;
		}

		public static string GetFrameDir()
		{
			return _frameDirectory;
		}

		public static void SetFrameDir(string aDirectory)
		{
			_frameDirectory = aDirectory;
		}

		public static string GetVideoDir()
		{
			return _videoDirectory;
		}

		public static void SetVideoDir(string aDirectory)
		{
			_videoDirectory = aDirectory;
		}

		public static string GetStartStrip()
		{
			return _startStrip;
		}

		public static string GetStartStripSpec()
		{
			return _stripDirectory + BackSlash + _startStrip;
		}

		public static void SetStartStrip(string aStartStrip)
		{
			_startStrip = aStartStrip;
		}

		public static string GetEndStrip()
		{
			return _endStrip;
		}

		public static string GetEndStripSpec()
		{
			return _stripDirectory + BackSlash + _endStrip;
		}

		public static void SetEndStrip(string aEndStrip)
		{
			_endStrip = aEndStrip;
		}

		public static int GetMaxNumberOfHoles()
		{
			return MaxHoles;
		}

		public static void SetMaxNumberOfHoles(int aNumber)
		{
			MaxHoles = aNumber;
		}

		public static string GetStripAdvance()
		{
			return _stripAdvance;
		}

		/// <summary>
		/// Returns -1 for an empty value. The length check does not trim, so a value of only spaces
		/// reaches Convert.ToInt32 and throws FormatException.
		/// </summary>
		public static int GetStripAdvanceInt()
		{
			if (_stripAdvance.Length < 1)
			{
				_stripAdvance = "";
				return -1;
			}
			return Convert.ToInt32(_stripAdvance);
		}

		public static void SetStripAdvance(string aStripAdvance)
		{
			_stripAdvance = aStripAdvance;
		}

		public static void SetStripAdvanceFromInt(int aStripAdvance)
		{
			_stripAdvance = Convert.ToString(aStripAdvance).Trim();
		}

		/// <summary>
		/// Adds half the strip advance to the first frame number and subtracts one, using integer
		/// division. First frame 1 with advance 8 gives 1 + 4 - 1 = 4, and advance 7 gives 1 + 3 -
		/// 1 = 3. If both values are empty, each getter returns -1, so the result is -1 + 0 - 1 =
		/// -2, since -1 / 2 is 0 in C#.
		/// </summary>
		public static int GetIndexOfCenterFrame()
		{
			return GetNrFirstFrameInt() + (GetStripAdvanceInt() / 2) - 1;
		}

		public static string GetNrFirstFrame()
		{
			return _nrFirstFrame;
		}

		/// <summary>
		/// Follows the same empty-to-minus-one rule as GetStripAdvanceInt, with the same untrimmed
		/// length check.
		/// </summary>
		public static int GetNrFirstFrameInt()
		{
			if (_nrFirstFrame.Length < 1)
			{
				_nrFirstFrame = "";
				return -1;
			}
			return Convert.ToInt32(_nrFirstFrame);
		}

		public static void SetNrFirstFrame(string aNrFirstFrame)
		{
			_nrFirstFrame = aNrFirstFrame;
		}

		public static void SetNrFirstFrameFromInt(int aNrFirstFrame)
		{
			_nrFirstFrame = Convert.ToString(aNrFirstFrame).Trim();
		}

		public static string GetFilmOrientation()
		{
			return _filmOrient;
		}

		public static void SetFilmOrientation(string aFilmOrientation)
		{
			_filmOrient = aFilmOrientation;
		}

		public static string GetResolution()
		{
			return _resolution;
		}

		/// <summary>
		/// Blank text and any value Convert.ToInt32 cannot parse both give 0.
		/// </summary>
		public static int GetResolutionInt()
		{
			int resVal = 0;
			string resString = _resolution;
			try
			{
				if (resString.Trim().Length == 0)
					resVal = 0;
				else
					resVal = Convert.ToInt32(resString);
			}
			catch (Exception e)
			{
				resVal = 0;
			}
			return resVal;
		}

		public static void SetResolution(string aResolution)
		{
			_resolution = aResolution.Trim();
		}

		public static void SetResolutionFromInt(int aResolution)
		{
			_resolution = Convert.ToString(aResolution).Trim();
		}

		/// <summary>
		/// Convert.ToInt32 on a float rounds to the nearest integer, with ties going to the even
		/// one: 299.5 becomes 300, and 300.5 also becomes 300.
		/// </summary>
		public static void SetResolutionFromFloat(float aResolution)
		{
			_resolution = Convert.ToString(Convert.ToInt32(aResolution)).Trim();
		}

		public static string GetFrameWidth()
		{
			return _frameWidth;
		}

		/// <summary>
		/// Empty gives 0. A non-empty value that is not an integer, including one made only of
		/// spaces, throws FormatException. GetFrameHeightInt, GetFrameWAdjInt and GetFrameHAdjInt
		/// follow the same rule.
		/// </summary>
		public static int GetFrameWidthInt()
		{
			if (_frameWidth.Length > 0)
				return Convert.ToInt32(_frameWidth);
			else
				return 0;
		}

		public static void SetFrameWidth(string aFrameWidth)
		{
			_frameWidth = aFrameWidth;
		}

		public static void SetFrameWidthFromInt(int aFrameWidth)
		{
			_frameWidth = Convert.ToString(aFrameWidth).Trim();
		}

		public static string GetFrameHeight()
		{
			return _frameHeight;
		}

		public static int GetFrameHeightInt()
		{
			if (_frameHeight.Length > 0)
				return Convert.ToInt32(_frameHeight);
			else
				return 0;
		}

		public static void SetFrameHeight(string aFrameHeight)
		{
			_frameHeight = aFrameHeight;
		}

		public static void SetFrameHeightFromInt(int aFrameHeight)
		{
			_frameHeight = Convert.ToString(aFrameHeight).Trim();
		}

		/// <summary>
		/// Only the exact text "on" is true. AssignValue copies CustSize verbatim, so "ON" or "yes"
		/// in the text reads as false.
		/// </summary>
		public static bool GetCustFrameSizeAsBool()
		{
			if (_custFrmSize == "on")
				return true;
			else
				return false;
		}

		public static void SetCustFrameSizeFromBool(bool aCustSize)
		{
			if (aCustSize)
				_custFrmSize = "on";
			else
				_custFrmSize = "off";
		}

		public static string GetFrameWAdj()
		{
			return _frameWAdj;
		}

		public static int GetFrameWAdjInt()
		{
			if (_frameWAdj.Length > 0)
				return Convert.ToInt32(_frameWAdj);
			else
				return 0;
		}

		public static void SetFrameWAdj(string aFrameWAdj)
		{
			_frameWAdj = aFrameWAdj;
		}

		public static void SetFrameWAdjFromInt(int aFrameWAdj)
		{
			_frameWAdj = Convert.ToString(aFrameWAdj).Trim();
		}

		public static string GetFrameHAdj()
		{
			return _frameHAdj;
		}

		public static int GetFrameHAdjInt()
		{
			if (_frameHAdj.Length > 0)
				return Convert.ToInt32(_frameHAdj);
			else
				return 0;
		}

		public static void SetFrameHAdj(string aFrameHAdj)
		{
			_frameHAdj = aFrameHAdj;
		}

		public static void SetFrameHAdjFromInt(int aFrameHAdj)
		{
			_frameHAdj = Convert.ToString(aFrameHAdj).Trim();
		}

		public static string GetFrameFormat()
		{
			return _frameFormat;
		}

		public static void SetFrameFormat(string aFrameFormat)
		{
			_frameFormat = aFrameFormat;
		}

		public static string GetFrameType()
		{
			return _frameType;
		}

		public static void SetFrameType(string aFrameType)
		{
			_frameType = aFrameType;
		}

		public static string GetImgCompRate()
		{
			return _imgCompression;
		}

		/// <summary>
		/// Has no fallback for empty or bad values: the stored text must be an integer, or
		/// Convert.ToInt32 throws.
		/// </summary>
		public static int GetImgCompRateInt()
		{
			return Convert.ToInt32(_imgCompression);
		}

		public static void SetImgCompRate(string aComprRate)
		{
			_imgCompression = aComprRate;
		}

		public static void SetImgCompRateFromInt(int aComprRate)
		{
			_imgCompression = Convert.ToString(aComprRate);
		}

		public static string GetFrameExt()
		{
			return _frameExt;
		}

		public static bool GetFrameExtBool()
		{
			if (_frameExt == "on")
				return true;
			else return false;
		}

		public static void SetFrameExt(string aFrameExt)
		{
			_frameExt = aFrameExt;
		}

		public static void SetFrameExtFromBool(bool aFrameExt)
		{
			if (aFrameExt)
				_frameExt = "on";
			else
				_frameExt = "off";
		}

		/// <summary>
		/// Returns the value trimmed, whereas most string getters here return the stored text
		/// unchanged.
		/// </summary>
		public static string GetRemoveScratches()
		{
			return _removeScr.Trim();
		}

		public static bool GetRemoveScratchesBool()
		{
			if (_removeScr == "on")
				return true;
			else
				return false;
		}

		/// <summary>
		/// Normalises its input so that only "on" after trimming survives and every other text
		/// becomes "off". AssignValue bypasses this and stores the raw RemoveScr value.
		/// </summary>
		public static void SetRemoveScratches(string removeScrVal)
		{
			switch (removeScrVal.Trim())
			{
				case "on":
					_removeScr = removeScrVal.Trim();
					break;
				default:
					_removeScr = "off";
					break;
			}
		}

		public static void SetRemoveScratchesBool(bool removeScrVal)
		{
			if (removeScrVal)
				_removeScr = "on";
			else
				_removeScr = "off";
		}


		public static string GetSharpenImg()
		{
			return _sharpenImg;
		}

		/// <summary>
		/// Trims before comparing, so " on " counts as true here, while GetStabilizeImgBool and
		/// GetNegativeFilmBool compare untrimmed.
		/// </summary>
		public static bool GetSharpenImgBool()
		{
			if (_sharpenImg.Trim() == "on")
				return true;
			else
				return false;
		}

		/// <summary>
		/// Switching on also seeds a default sharpening string, built with decSep, when none is
		/// stored; with a comma separator it reads "3,00;1,00;05". An existing string is kept, and
		/// switching off leaves it untouched.
		/// </summary>
		public static void SetSharpenImg(string sharpImgVal)
		{
			switch (sharpImgVal.Trim())
			{
				case "on":
					_sharpenImg = sharpImgVal.Trim();
					if (_sharpenMatrixString.Trim().Length < 1)
						_sharpenMatrixString = "3" + decSep + "00;1" + decSep + "00;05";
					break;
				default:
					_sharpenImg = "off";
					break;
			}
		}

		/// <summary>
		/// Seeds the same default as SetSharpenImg when the flag turns on and nothing is stored
		/// yet.
		/// </summary>
		public static void SetSharpenImgFromBool(bool sharpImgVal)
		{
			if (sharpImgVal)
			{
				_sharpenImg = "on";
				if (_sharpenMatrixString.Trim().Length < 1)
					_sharpenMatrixString = "3" + decSep + "00;1" + decSep + "00;05";
			}
			else
				_sharpenImg = "off";
		}

		public static string GetStabilizeImg()
		{
			return _stabilizeImg;
		}

		public static bool GetStabilizeImgBool()
		{
			if (_stabilizeImg == "on")
				return true;
			else
				return false;
		}

		/// <summary>
		/// Like SetRemoveScratches, stores anything other than a trimmed "on" as "off".
		/// </summary>
		public static void SetStabilizeImg(string stabilizeImgVal)
		{
			switch (stabilizeImgVal.Trim())
			{
				case "on":
					_stabilizeImg = stabilizeImgVal.Trim();
					break;
				default:
					_stabilizeImg = "off";
					break;
			}
		}

		public static void SetStabilizeImgFromBool(bool stabilizeImgVal)
		{
			if (stabilizeImgVal)
				_stabilizeImg = "on";
			else
				_stabilizeImg = "off";
		}

		public static string GetNegativeFilm()
		{
			return _negativeFilm;
		}

		public static bool GetNegativeFilmBool()
		{
			if (_negativeFilm == "on")
				return true;
			else return false;
		}

		/// <summary>
		/// Normalises the same way. The stored flag also steers the empty-value defaults
		/// AssignValue picks for SetColor and CalibratedCol.
		/// </summary>
		public static void SetNegativeFilm(string aNegFilmVal)
		{
			switch (aNegFilmVal.Trim())
			{
				case "on":
					_negativeFilm = aNegFilmVal.Trim();
					break;
				default:
					_negativeFilm = "off";
					break;
			}
		}

		public static void SetNegativeFilmFromBool(bool aNegFilmVal)
		{
			if (aNegFilmVal)
				_negativeFilm = "on";
			else
				_negativeFilm = "off";
		}

		public static string GetColorSet()
		{
			return _colorSet;
		}

		/// <summary>
		/// Parses with no fallback, so an empty or non-numeric stored value throws; surrounding
		/// spaces are accepted. The colour, dark, jump, border bend, accuracy, frames-to-bend,
		/// scratch, gate, rotation and dark-threshold integer getters below behave the same way.
		/// </summary>
		public static int GetColorSetInt()
		{
			return Convert.ToInt32(_colorSet);
		}

		public static void SetColorSet(string aColorSet)
		{
			_colorSet = aColorSet;
		}

		public static void SetColorSetFromInt(int aColorSet)
		{
			_colorSet = Convert.ToString(aColorSet).Trim();
		}

		public static string GetColorCal()
		{
			return _colorCal;
		}

		public static int GetColorCalInt()
		{
			return Convert.ToInt32(_colorCal);
		}

		public static void SetColorCal(string aColorCal)
		{
			_colorCal = aColorCal;
		}

		public static void SetColorCalFromInt(int aColorCal)
		{
			_colorCal = Convert.ToString(aColorCal).Trim();
		}

		public static int GetColorDarkFromInt()
		{
			return Convert.ToInt32(_colorDark);
		}

		public static void SetColorDarkFromInt(int aColorDark)
		{
			_colorDark = Convert.ToString(aColorDark).Trim();
		}

		public static string GetJumpUpDown()
		{
			return _jumpUDCorr;
		}

		public static int GetJumpUpDownInt()
		{
			return Convert.ToInt32(_jumpUDCorr);
		}

		public static void SetJumpUpDown(string aJumpUpDown)
		{
			_jumpUDCorr = aJumpUpDown;
		}

		public static void SetJumpUpDownFromInt(int aJumpUpDown)
		{
			_jumpUDCorr = Convert.ToString(aJumpUpDown).Trim();
		}

		public static string GetJumpLeftRight()
		{
			return _jumpLRCorr;
		}

		public static int GetJumpLeftRightInt()
		{
			return Convert.ToInt32(_jumpLRCorr);
		}

		public static void SetJumpLeftRight(string aJumpLeftRight)
		{
			_jumpLRCorr = aJumpLeftRight;
		}

		public static void SetJumpLeftRightFromInt(int aJumpLeftRight)
		{
			_jumpLRCorr = Convert.ToString(aJumpLeftRight).Trim();
		}

		public static string GetBrdrBendLeft()
		{
			return _brdrBendLeft;
		}

		public static int GetBrdrBendLeftFromInt()
		{
			return Convert.ToInt32(_brdrBendLeft);
		}

		public static void SetBrdrBendLeftUD(string aBrdrBendLeft)
		{
			_brdrBendLeft = aBrdrBendLeft;
		}

		public static void SetBrdrBendLeftFromInt(int aBrdrBendLeft)
		{
			_brdrBendLeft = Convert.ToString(aBrdrBendLeft).Trim();
		}

		public static string GetCompAccuracy()
		{
			return _compAccuracy;
		}

		public static int GetCompAccuracyFromInt()
		{
			return Convert.ToInt32(_compAccuracy);
		}

		public static void SetCompAccuracy(string anAccuracy)
		{
			_compAccuracy = anAccuracy;
		}

		public static void SetCompAccuracyFromInt(int anAccuracy)
		{
			_compAccuracy = Convert.ToString(anAccuracy).Trim();
		}

		public static string GetFramesToBend()
		{
			return _framesToBend;
		}

		public static int GetFramesToBendFromInt()
		{
			return Convert.ToInt32(_framesToBend);
		}

		public static void SetFramesToBend(string aNoOfFrames)
		{
			_framesToBend = aNoOfFrames;
		}

		public static void SetFramesToBendFromInt(int aNoOfFrames)
		{
			_framesToBend = Convert.ToString(aNoOfFrames).Trim();
		}

		public static string GetBrdrBendRight()
		{
			return _brdrBendRight;
		}

		public static int GetBrdrBendRightFromInt()
		{
			return Convert.ToInt32(_brdrBendRight);
		}

		public static void SetBrdrBendRight(string aBrdrBendRight)
		{
			_brdrBendRight = aBrdrBendRight;
		}

		public static void SetBrdrBendRightFromInt(int aBrdrBendRight)
		{
			_brdrBendRight = Convert.ToString(aBrdrBendRight).Trim();
		}

		public static string GetScratchWidth()
		{
			return _scratchWidth.Trim();
		}

		public static int GetScratchWidthAsInt()
		{
			return Convert.ToInt32(_scratchWidth);
		}

		public static void SetScratchWidthFromInt(int aScratchWidth)
		{
			_scratchWidth = Convert.ToString(aScratchWidth).Trim();
		}

		public static int GetScratchLengthAsInt()
		{
			return Convert.ToInt32(_scratchLength);
		}

		public static string GetScratchLength()
		{
			return _scratchLength.Trim();
		}

		public static void SetScratchLengthFromInt(int aScratchLength)
		{
			_scratchLength = Convert.ToString(aScratchLength).Trim();
		}

		public static string GetBrdrBendWidth()
		{
			return _bendWidth;
		}

		public static int GetBrdrBendWidthFromInt()
		{
			return Convert.ToInt32(_bendWidth);
		}

		public static void SetBrdrBendWidth(string aBrdrBendWidth)
		{
			_bendWidth = aBrdrBendWidth;
		}

		public static void SetBrdrBendWidthFromInt(int aBrdrBendWidth)
		{
			_bendWidth = Convert.ToString(aBrdrBendWidth).Trim();
		}

		public static string GetGateUpDown()
		{
			return _gateUD;
		}

		public static int GetGateUpDownInt()
		{
			return Convert.ToInt32(_gateUD);
		}

		public static void SetGateUpDown(string aGateUpDown)
		{
			_gateUD = aGateUpDown;
		}

		public static void SetGateUpDownFromInt(int aGateUpDown)
		{
			_gateUD = Convert.ToString(aGateUpDown).Trim();
		}

		public static string GetGateLeftRight()
		{
			return _gateLR;
		}

		public static int GetGateLeftRightInt()
		{
			return Convert.ToInt32(_gateLR);
		}

		public static void SetGateLeftRight(string aGateLeftRight)
		{
			_gateLR = aGateLeftRight;
		}

		public static void SetGateLeftRightFromInt(int aGateLeftRight)
		{
			_gateLR = Convert.ToString(aGateLeftRight).Trim();
		}

		public static string GetFrameRot()
		{
			return _frameRot;
		}

		public static int GetFrameRotInt()
		{
			return Convert.ToInt32(_frameRot);
		}

		public static void SetFrameRot(string aFrameRot)
		{
			_frameRot = aFrameRot;
		}

		public static void SetFrameRotFromInt(int aFrameRot)
		{
			_frameRot = Convert.ToString(aFrameRot).Trim();
		}

		public static string GetCustArgs()
		{
			return _custGenArgs;
		}

		public static void SetCustArgs(string aCustArgString)
		{
			_custGenArgs = aCustArgString;
		}

		public static string GetScanController()
		{
			return _scanController;
		}

		public static void SetScanController(string aScanController)
		{
			_scanController = aScanController;
		}

		public static string GetSharpMatrix()
		{
			return _sharpenMatrixString.Trim();
		}

		/// <summary>
		/// i and k index the 5 by 5 sharpPrms grid. The number is formatted with the current
		/// culture, so its decimal mark matches the one getDecimalSeparator reports.
		/// </summary>
		public static string GetSharpValue(int i, int k)
		{
			return Convert.ToString(sharpPrms[i, k]);
		}

		public static string GetRedValue()
		{
			return Convert.ToString(redPrm);
		}

		public static string GetGreenValue()
		{
			return Convert.ToString(greenPrm);
		}

		public static string GetBlueValue()
		{
			return Convert.ToString(bluePrm);
		}

		public static string GetFactorValue()
		{
			return Convert.ToString(factorPrm);
		}

		/// <summary>
		/// Parses through decimal using the current culture, then converts to double. On any
		/// exception it returns false and keeps the previous redPrm. Under a comma culture "1,5"
		/// gives 1.5, while under a dot culture the comma is read as a group separator and gives
		/// 15.
		/// </summary>
		public static bool SetRedValue(string aValue)
		{
			bool OK = true;
			try
			{
				redPrm = Convert.ToDouble(Convert.ToDecimal(aValue));
			}
			catch (Exception e)
			{
				OK = false;
			}
			return OK;
		}

		/// <summary>
		/// Uses the same parse and failure rule as SetRedValue.
		/// </summary>
		public static bool SetGreenValue(string aValue)
		{
			bool OK = true;
			try
			{
				greenPrm = Convert.ToDouble(Convert.ToDecimal(aValue));
			}
			catch (Exception e)
			{
				OK = false;
			}

			return OK;
		}

		/// <summary>
		/// Uses the same parse and failure rule as SetRedValue.
		/// </summary>
		public static bool SetBlueValue(string aValue)
		{
			bool OK = true;
			try
			{
				bluePrm = Convert.ToDouble(Convert.ToDecimal(aValue));
			}
			catch (Exception e)
			{
				OK = false;
			}

			return OK;
		}

		/// <summary>
		/// Uses the same parse and failure rule as SetRedValue.
		/// </summary>
		public static bool SetFactorValue(string aValue)
		{
			bool OK = true;
			try
			{
				factorPrm = Convert.ToDouble(Convert.ToDecimal(aValue));
			}
			catch (Exception e)
			{
				OK = false;
			}

			return OK;
		}

		public static void SetSharpMatrix(string sharpeningValues)
		{
			_sharpenMatrixString = sharpeningValues;
		}

		/// <summary>
		/// Seeds the same default as SetSharpenImg when the string is null or blank, writing it
		/// back so that later reads and GetParmsAsText see it.
		/// </summary>
		public static string GetSharpMatrixString()
		{
			if (_sharpenMatrixString == null)
			{
				_sharpenMatrixString = "3" + decSep + "00;1" + decSep + "00;05"; ;
			}
			if (_sharpenMatrixString.Trim().Length < 1)
			{
				_sharpenMatrixString = "3" + decSep + "00;1" + decSep + "00;05"; ;
			}
			return _sharpenMatrixString;
		}

		public static string GetMovieGenFFMPEG()
		{
			return _movieGenFFMPEG.Trim();
		}

		public static string GetMovieGenVirtDub()
		{
			return _movieGenVirtDub.Trim();
		}

		public static void SetMovieGenFFMPEG(string aMovieGenerator)
		{
			_movieGenFFMPEG = aMovieGenerator;
		}

		public static void SetMovieGenVirtDub(string aMovieGenerator)
		{
			_movieGenVirtDub = aMovieGenerator;
		}

		public static string GetMediaPlayer()
		{
			return _mediaPlayer.Trim();
		}

		public static void SetMediaPlayer(string aMediaPlayer)
		{
			_mediaPlayer = aMediaPlayer;
		}

		public static string GetImgViewer()
		{
			return _imgViewer;
		}

		public static void SetImgViewer(string aImgViewer)
		{
			_imgViewer = aImgViewer;
		}

		public static string GetTextEditor()
		{
			return _textEditor;
		}

		public static void SetTextEditor(string aTextEditor)
		{
			_textEditor = aTextEditor;
		}

		public static string GetPNGOptimizer()
		{
			return _pngOptimizer;
		}

		public static void SetPNGOptimizer(string aPNGOptimizer)
		{
			_pngOptimizer = aPNGOptimizer;
		}

		public static string GetSoundEditor()
		{
			return _soundEditor;
		}

		public static void SetSoundEditor(string aSoundEditor)
		{
			_soundEditor = aSoundEditor;
		}

		public static string GetLastCleanImg()
		{
			return _lastCleanImg;
		}

		public static void SetLastCleanImg(string aImgId)
		{
			_lastCleanImg = aImgId;
		}


		public static string GetFilmGenType()
		{
			return _movGenType;
		}

		public static void SetFilmGenType(string aMGType)
		{
			_movGenType = aMGType;
		}

		public static bool GetVDAVNoScriptAsBool()
		{
			if (_VDAVNoScript == "on")
				return true;
			else
				return false;
		}

		public static void SetVDAVNoScriptFromBool(bool aVDAVNoScript)
		{
			if (aVDAVNoScript)
				_VDAVNoScript = "on";
			else
				_VDAVNoScript = "off";
		}

		public static string GetVDAVCommand()
		{
			return _VDAVinvCmd;
		}

		public static void SetVDAVCommand(string aVDAVCommand)
		{
			_VDAVinvCmd = aVDAVCommand;
		}

		/// <summary>
		/// Splits at the first and last dot. For "250.80.240" the dots are at 3 and 6, so red is
		/// "250", green starts at 4 with length 6 - 3 - 1 = 2 giving "80", and blue is "240". With
		/// fewer than two dots, Substring receives a negative length and throws
		/// ArgumentOutOfRangeException. A part above 255 makes Convert.ToByte throw
		/// OverflowException.
		/// </summary>
		public static byte[] GetAnalysisColor() // Format 126.200.240
		{
			byte[] colorComps = new byte[3];
			int dPntCount1 = 0;
			int dPntCount2 = 0;
			string cmpRed = "";
			string cmpGreen = "";
			string cmpBlue = "";

			dPntCount1 = _analysisColor.IndexOf(".");
			dPntCount2 = _analysisColor.LastIndexOf(".");

			cmpRed = _analysisColor.Substring(0, dPntCount1).Trim();
			cmpGreen = _analysisColor.Substring(dPntCount1 + 1, dPntCount2 - dPntCount1 - 1).Trim();
			cmpBlue = _analysisColor.Substring(dPntCount2 + 1).Trim();
			colorComps[0] = Convert.ToByte(cmpRed);
			colorComps[1] = Convert.ToByte(cmpGreen);
			colorComps[2] = Convert.ToByte(cmpBlue);
			return colorComps;
		}

		/// <summary>
		/// Applies the same parsing as GetAnalysisColor to _analysisColor2.
		/// </summary>
		public static byte[] GetAnalysisColor2() // Format 126.0.240
		{
			byte[] colorComps = new byte[3];
			int dPntCount1 = 0;
			int dPntCount2 = 0;
			string cmpRed = "";
			string cmpGreen = "";
			string cmpBlue = "";

			dPntCount1 = _analysisColor2.IndexOf(".");
			dPntCount2 = _analysisColor2.LastIndexOf(".");

			cmpRed = _analysisColor2.Substring(0, dPntCount1).Trim();
			cmpGreen = _analysisColor2.Substring(dPntCount1 + 1, dPntCount2 - dPntCount1 - 1).Trim();
			cmpBlue = _analysisColor2.Substring(dPntCount2 + 1).Trim();
			colorComps[0] = Convert.ToByte(cmpRed);
			colorComps[1] = Convert.ToByte(cmpGreen);
			colorComps[2] = Convert.ToByte(cmpBlue);
			return colorComps;
		}

		public static string GetAnalysisColor2AsString()
		{
			return _analysisColor2;
		}

		/// <summary>
		/// Stores the given colour as _analysisColor and a copy with green forced to 0 as
		/// _analysisColor2. For example, 250, 80, 240 gives "250.80.240" and "250.0.240". The byte
		/// casts cannot change the values, since red and blue started as bytes and green is 0.
		/// </summary>
		public static void SetAnalysisColor(byte cmp1CR, byte cmp1CG, byte cmp1CB)
		{
			string part1 = "";
			string part2 = "";
			string part3 = "";

			int iCompRed = (int)cmp1CR;
			int iCompGreen = 0;
			int iCompBlue = (int)cmp1CB;

			part1 = Convert.ToString(cmp1CR).Trim();
			part2 = Convert.ToString(cmp1CG).Trim();
			part3 = Convert.ToString(cmp1CB).Trim();
			_analysisColor = part1 + "." + part2 + "." + part3;

			part1 = Convert.ToString((byte)iCompRed).Trim();
			part2 = Convert.ToString((byte)iCompGreen).Trim();
			part3 = Convert.ToString((byte)iCompBlue).Trim();
			_analysisColor2 = part1 + "." + part2 + "." + part3;
		}

		public static string GetDarkThreshold()
		{
			return _darkThreshold;
		}

		public static int GetDarkThresholdInt()
		{
			return Convert.ToInt32(_darkThreshold.Trim());
		}

		/// <summary>
		/// Stores a new threshold, trimmed.
		/// </summary>
		public static void SetDarkThreshold(string aValue)
		{
			_darkThreshold = aValue.Trim();
		}

		/// <summary>
		/// Writes the same field as SetLastCleanImg.
		/// </summary>
		public static void SetLastCleanedImage(string aImageSpec)
		{
			_lastCleanImg = aImageSpec;
		}
		public static void PutParmsFromText(string allText, string aIniFileBasePath)
		{
			string aLine = "";
			int lineBreakPos = 0;
			int textPos = 0;
			int lbLength = CrLf.Length;
			int lineLength = 0;
			_iniFileBasePath = aIniFileBasePath;
			while (textPos < allText.Length)
			{
				lineBreakPos = allText.IndexOf(CrLf, textPos);
				if (lineBreakPos < 0)
				{
					// Pushing textPos past the length ends the loop, and the unterminated
					// remainder is dropped.
					textPos = allText.Length + 10; // End
				}
				else
				{
					lineLength = lineBreakPos - textPos;
					aLine = allText.Substring(textPos, lineLength);
					textPos = lineBreakPos + lbLength;
					if (!aLine.StartsWith("/*"))
						AssignValue(aLine);
				}
			}
		}


		/// <summary>
		/// Splits the line at the first equals sign, so values may themselves contain "=", and a
		/// line without one is ignored. Key and value are both trimmed, and unknown keys fall
		/// through to the empty default case. Apart from the defaults and clamping below, values
		/// are stored verbatim, so a bad number only surfaces when an Int getter parses it.
		/// </summary>
		private static void AssignValue(string aLine)
		{
			int charPosition = 0;
			string varName = "";
			string varValue = "";

			charPosition = aLine.IndexOf("=");
			if (charPosition < 0)
				return;
			varName = aLine.Substring(0, charPosition).Trim();
			varValue = aLine.Substring(charPosition + 1).Trim();
			switch (varName)
			{
				case "ProjId":
					ProjectID = varValue;
					break;
				case "ProjIdInd":
					// A non-numeric ProjIdInd value throws FormatException here, which propagates
					// out of PutParmsFromText and stops the rest of the load.
					_projectIdIndex = Convert.ToInt32(varValue);
					break;
				case "BasePath":
					// The value on the line is discarded; the base path always becomes the folder
					// handed to PutParmsFromText.
					_basePath = _iniFileBasePath;
					break;
				case "FilmType":
					_filmType = varValue;
					break;
				case "SoundType":
					_soundType = varValue;
					break;
				case "FramesSec":
					_framesSec = varValue;
					break;
				case "StripDir":
					_stripDirectory = varValue;
					break;
				case "FrameDir":
					_frameDirectory = varValue;
					break;
				case "VideoDir":
					_videoDirectory = varValue;
					break;
				case "StartStrip":
					_startStrip = varValue;
					break;
				case "EndStrip":
					_endStrip = varValue;
					break;
				case "StripAdvance":
					_stripAdvance = varValue;
					break;
				case "NrFirstFrame":
					_nrFirstFrame = varValue;
					break;
				case "FilmOrient":
					_filmOrient = varValue;
					break;
				case "Resolution":
					_resolution = varValue;
					break;
				case "FrameWidth":
					_frameWidth = varValue;
					break;
				case "FrameHeight":
					_frameHeight = varValue;
					break;
				case "CustSize":
					_custFrmSize = varValue;
					break;
				case "FrameWAdj":
					_frameWAdj = varValue;
					break;
				case "FrameHAdj":
					_frameHAdj = varValue;
					break;
				case "FrameFormat":
					_frameFormat = varValue;
					break;
				case "FrameType":
					_frameType = varValue;
					break;
				case "JPGCompRate":
					_imgCompression = varValue;
					break;
				case "FrameExt":
					_frameExt = varValue;
					break;
				case "SharpenImg":
					_sharpenImg = varValue;
					break;
				case "StabilizeImg":
					_stabilizeImg = varValue;
					break;
				case "RemoveScr":
					_removeScr = varValue;
					break;
				case "NegativeFilm":
					_negativeFilm = varValue;
					break;
				case "SetColor":
					// An empty value picks 25 for negative film or 230 otherwise, using whatever
					// _negativeFilm holds at this point. The value is then clamped, so "-5"
					// becomes "0" and "300" becomes "255". Non-numeric text throws
					// FormatException.
					if (varValue.Trim().Length == 0)
					{
						if (_negativeFilm == "on")
							varValue = "25";
						else
							varValue = "230";
					}

					if (Convert.ToInt32(varValue) < 0)
						varValue = "0";

					if (Convert.ToInt32(varValue) > 255)
						varValue = "255";

					_colorSet = varValue;
					break;
				case "CalibratedCol":
					// Applies the same empty-value default and clamping as SetColor to the
					// calibrated colour.
					if (varValue.Trim().Length == 0)
					{
						if (_negativeFilm == "on")
							varValue = "25";
						else
							varValue = "230";
					}

					if (Convert.ToInt32(varValue) < 0)
						varValue = "0";

					if (Convert.ToInt32(varValue) > 255)
						varValue = "255";

					_colorCal = varValue;
					break;
				case "JumpUpDown":
					_jumpUDCorr = varValue;
					break;
				case "JumpLeftRight":
					_jumpLRCorr = varValue;
					break;
				case "GateUpDown":
					_gateUD = varValue;
					break;
				case "BrdrBendLeft":
					_brdrBendLeft = varValue;
					break;
				case "BrdrBendRight":
					_brdrBendRight = varValue;
					break;
				case "BrdrBendWidth":
					_bendWidth = varValue;
					break;
				case "AutBorderBend":
					automBorderCor = varValue;
					break;
				case "CompAccuracy":
					_compAccuracy = varValue;
					break;
				case "FramesToBend":
					_framesToBend = varValue;
					break;
				case "GateLeftRight":
					_gateLR = varValue;
					break;
				case "FrameRot":
					_frameRot = varValue;
					break;
				case "SharpenMatrix":
					_sharpenMatrixString = varValue;
					break;
				case "CustGenArgs":
					_custGenArgs = varValue;
					break;
				case "ScanControl":
					_scanController = varValue;
					break;
				case "MovieGen 1":
					_movieGenFFMPEG = varValue;
					break;
				case "MovieGen 2":
					_movieGenVirtDub = varValue;
					break;
				case "MediaPlayer":
					_mediaPlayer = varValue;
					break;
				case "ImgViewer":
					_imgViewer = varValue;
					break;
				case "PNGOptimizer":
					_pngOptimizer = varValue;
					break;
				case "TextEditor":
					_textEditor = varValue;
					break;
				case "SoundEditor":
					_soundEditor = varValue;
					break;
				case "LastCleanImg":
					_lastCleanImg = varValue;
					break;
				case "CleanColDif":
					// An empty difference becomes "12", matching GetCleanColDifInt.
					if (varValue.Length < 1)
						varValue = "12";
					_cleanColDif = varValue;
					break;
				case "MaxScrWidth":
					_scratchWidth = varValue;
					break;
				case "MinScrHeight":
					_scratchLength = varValue;
					break;
				case "MovGenType":
					if (varValue.Length < 1)
						varValue = "FFMPEG";
					_movGenType = varValue;
					break;
				case "VDAVNoScript":
					_VDAVNoScript = varValue;
					break;
				case "VDAVCommand":
					_VDAVinvCmd = varValue;
					break;
				case "AnalysisCol":
					// Empty falls back to the field's initial "250.80.240". A non-empty value is
					// not checked for the two-dot format GetAnalysisColor needs.
					if (varValue.Length < 1)
						varValue = "250.80.240";
					_analysisColor = varValue;
					break;
				case "DarkThreshold":
					// Empty falls back to "20", the field's initial value.
					if (varValue.Length < 1)
						varValue = "20";
					_darkThreshold = varValue;
					break;
				default:
					break;
			}
		}
	}
}
