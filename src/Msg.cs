/*
 * Keeps every user-facing text of the program in four public static string arrays and fills them
 * for one chosen language. initalizeMessages upper-cases the language code and picks a loader. The
 * loader writes fixed literals into fixed slots of C, E, L and M, and other code reads a message
 * by array and index, so an index has to mean the same message in every loader. Only the English
 * and German loaders carry their own text; the French, Italian, Spanish, Portuguese and Dutch
 * loaders each run the English one. Until initalizeMessages has run, every slot is null.
 */
using System;

namespace CineToVidPro
{
    /// <summary>
    /// Every member is static, so one set of arrays serves the whole process. A second call to
    /// initalizeMessages rewrites the text that every reader sees from then on. The arrays are
    /// sparse lookup tables, not lists: many indices are never written, and no loader writes index
    /// 0 of any array. Code that walks an array from start to end therefore has to expect null
    /// slots between the filled ones.
    /// </summary>
    public class MSG
    {

        /// <summary>
        /// Holds the upper-cased code from the last call to initalizeMessages, including a code
        /// that matched no loader. It is assigned before the switch, so it reflects what was asked
        /// for even when nothing was loaded.
        /// </summary>
        private static string actLang;

        /// <summary>
        /// C has 80 slots, 0 to 79, and the loaders write up to C[73]. A new entry needs a free
        /// index below 80. Writing C[80] in a loader throws IndexOutOfRangeException part way
        /// through initalizeMessages, and the slots written before that point keep their new
        /// values. The slots mix window titles, about-box text and a few fixed values such as a
        /// file name, frame rates and a resolution list.
        /// </summary>
        public static string[] C = new string[80];
        /// <summary>
        /// E has 50 slots and the loaders write up to E[41]. The first group uses only multiples of
        /// four (4, 8, 12, 16, 20, 24), a second group runs from E[30] to E[37], and E[40] and
        /// E[41] follow. Every slot between these stays null.
        /// </summary>
        public static string[] E = new string[50];
        /// <summary>
        /// L has 370 slots and the loaders write up to L[360]. Its entries are captions and label
        /// lines. Several neighbouring slots are one label split over two lines, such as L[61] and
        /// L[62], "Number of frames" / "to extract", so they only make sense when shown together.
        /// </summary>
        public static string[] L = new string[370];
        /// <summary>
        /// M has 430 slots and the loaders write up to M[428]. Its entries are status and error
        /// texts. Many are fragments: they start or end with a space, a comma, or a &gt; or &lt;
        /// bracket, so a value placed between two of them reads as one sentence. When editing one
        /// of these, keep its leading and trailing characters, or the joined text runs together.
        /// </summary>
        public static string[] M = new string[430];

        /// <summary>
        /// Fills the four arrays for aLanguage and must run before any message is read, or readers
        /// get null. A loader overwrites only the slots it names and never clears the arrays. After
        /// a switch from one language to another, a slot the second loader leaves out still holds
        /// the first language's text. Calling it twice with the same code just writes the same
        /// literals again.
        /// </summary>
        public static void initalizeMessages(string aLanguage)
        {
            // ToUpper makes the match case-insensitive for these two-letter codes, so "de", "De"
            // and "DE" all reach loadGerman. A null aLanguage throws NullReferenceException here,
            // before actLang or any array slot changes.
            actLang = aLanguage.ToUpper();
            // The switch has no default branch. A code it does not list, such as "ES", "GB" or
            // "EN-US", returns without loading anything. On a first call that leaves every slot
            // null; on a later call it leaves the previous language's text in place.
            switch (actLang)
            {
                case "EN":
                    loadEnglish();
                    break;
                case "DE":
                    loadGerman();
                    break;
                // FR, IT, SP, PT and NL each go to a loader whose whole body is one call to
                // loadEnglish, so all five give the English texts.
                case "FR":
                    loadFrench();
                    break;
                case "IT":
                    loadItalian();
                    break;
                // Spanish is requested with "SP". The ISO code "ES" matches no case and loads
                // nothing.
                case "SP":
                    loadSpanish();
                    break;
                case "PT":
                    loadPortuguese();
                    break;
                case "NL":
                    loadDutch();
                    break;
            }
        }//initalizeMessages

        /// <summary>
        /// Writes the English texts. Entries are grouped by the dialog or task they serve, not by
        /// index, so the indices jump between groups: M runs 1 to 38, then 40 to 44, then resumes
        /// at 47. A slot written here but not in loadGerman keeps this English text after a later
        /// switch to German, because no loader clears the arrays.
        /// </summary>
        private static void loadEnglish()
        {
            C[1] = "CineFilmToVideo for 8, 9.5 and 16mm Films";
            C[2] = "Copyright © Max Mustermann, 2011, 2016";
            C[3] = "Version = ";

            // C[5] to C[9] are pieces of one about-box text. They carry their own line-break
            // characters and leading or trailing spaces, so joining C[5] through C[9] in order
            // gives the full paragraphs without adding any separators.
            C[4] = "About ";
            C[5] = "CineToVidPro allows to extract the frames of 8mm, 9.5mm and 16mm cine film from strips scanned";
            C[6] = " from the film with a high resolution flatbed scanner.\n\r\nMovies can be generated ";
            C[7] = "from these extracted frames. From 16 mm cine films also optical sound can be digitized.";
            C[8] = "\r\n\r\n I want to thank here Mr. Karl Beispiel from the SWR>> which provided to me the 16mm film test material. ";
            C[9] = "\r\nI also want to thank Erik Demo for the Kaliko Image Library - see http://kaliko.com/image-library/ \r\nas well as Paulo Exemplo, Luc Exemple, and Hans Probe who did an excellent job in testing the product.";
            // C[10] and M[1] to M[12] belong to the frame-extraction parameter dialog. M[3] and
            // M[12] list likely causes when preparation seems to hang. M[8] and M[9] name
            // out-of-memory and argument exceptions when a strip bitmap cannot be handled.
            C[10] = "CineToVidPro - Parameter Adjustment for Frame Extraction";
            M[1] = "To show effect please click the >Apply< button.";
            M[2] = "For film type <All Gate> no gate left right adjustment is possible.";
            M[3] = "Preparation ongoing. Please be patient !  If it hangs, likely reasons are: a) image width too big, b) first image no. and/or start no. invalid, c) not enough memory available.";
            // The default picture box size named in M[4], 864 x 648, has a 4:3 ratio: 864 / 648 =
            // 1.333.
            M[4] = "No image size provided, picture box size set to default 864 x 648 pixel !";
            M[5] = "Some required image resources could not be loaded ! Check the Images folder in the installation directory!";
            M[6] = "Application of corrections started!";
            // M[7] ties the border limit to scan resolution. 1/1000 of 4800 dpi is 4.8, so
            // adjustments should stay below 5 at that resolution. At 2400 dpi the same rule gives
            // 2.4.
            M[7] = "Keep border adjustments as small as possible. Best is less than 1/1000 of image resolution. E.g. less than 5 for 4800 dpi.";
            M[8] = "Out of Memory Exception. Not enough memory available for existing strip dimension and resolution! I/O error!";
            M[9] = "Argument or ArgumentNull Exception. Stripimage-Bitmap could not be locked and could not be copied for the image analysis. I/O error!";
            M[10] = "The selected image border correction is rather slow. If possible avoid that correction!";
            M[11] = "Correction values successfully recalculated !";
            // M[12] gives 15 seconds as the point where a slow preparation should be treated as a
            // failure. It names an inaccessible image, low memory or an unsuitable color value as
            // causes.
            M[12] = "Preparation ongoing. Please be patient! If it takes more than 15 seconds, image not accessible or probaly not enough memory available or the color value too high or too low.";

            // M[13] to M[23] are fragments. M[13] or M[14] opens a sentence, a strip or image
            // value follows the ">", and M[15] closes it with "< available...". For a strip named
            // ABCD1001, M[14] + "ABCD1001" + M[15] reads " Only end frame of the start strip
            // >ABCD1001< available. ...". The other pieces in this group chain the same way around
            // strip and frame numbers.
            M[13] = " Only start frame of the end strip >";
            M[14] = " Only end frame of the start strip >";
            M[15] = "< available. If shifting the gate border significantly to the left does not help the start strip may be locked by another program.";
            M[16] = " Error when extracting end frame of strip ";
            M[17] = ". Probably lower border of image ";
            M[18] = " badly defined. Increase color value! See Logfile if extended logging on.";
            M[19] = " Start frame of strip ";
            M[20] = ". Image is ";
            M[21] = ". Image ";
            M[22] = ". The adjustment must be done with not 100% identical images.";
            M[23] = " partially outside the strip. Move yellow gate significantly to the left. Is strip high or long enough? See Logfile ! Frame ";
            M[24] = "Start image strip = ";
            M[25] = "End image strip = ";
            // M[26] and M[27] describe the TEST button, which alternates between the last image of
            // one strip and the first image of the next. M[27] is the text for when neither image
            // is available.
            M[26] = "Clicking the TEST button flip - flops between the last image of strip n and the first image of strip n+1";
            M[27] = "Clicking the TEST button: no image available to be presented.";
            M[28] = "Ongoing merge";
            M[29] = "End frame of ";
            M[30] = " and start frame of ";
            M[31] = " successfully merged ! ";
            // M[32] to M[35] compose a substitution notice. M[32] + "17" + M[33] + "16" + M[34] +
            // "strip 5" + M[35] gives "Frame no. 17 partially outside the strip. Frame no. 16 of
            // strip 5 used instead!".
            M[32] = "Frame no. ";
            M[33] = " partially outside the strip. Frame no. ";
            M[34] = " of ";
            M[35] = " used instead!";
            // M[36] states that strip resolution is read from the start strip, so without a start
            // strip id in the main dialog no resolution can be found.
            M[36] = "No strip id available. Strip resolution could not be evaluated! Set startstrip id in the main dialog.";
            // M[37] and M[149] both state that automatic border adjustment allows only one
            // extraction thread. M[37] reports that the thread count was reset to 1; M[149]
            // refuses the combination.
            M[37] = "Automatic border adjustment allows only one frame extraction thread. Number of threads reset to 1 !";
            M[38] = "Maximum of scratch width and minimum of scratch length adjusted according to imageresolution adn image height !";

            // The first E group uses indices 4, 8, 12, 16, 20 and 24, and the slots between them
            // stay null. E[24] ends with "= ", so the hole count is appended after it: E[24] +
            // "42" ends in "Number of holes = 42".
            E[4] = "Plain strip name could not be extracted.";
            E[8] = "Image resolution could not be extracted. Check if strip has been modified with an image editor!";
            E[12] = "Sprocketholes could not be located. No full sprocket hole or adjust white value in extraction parameter dialog !";
            E[16] = "Strip could not be read, probably used by another application. I/O error!";
            E[20] = "Sprocketholes could not be located. Position of first hole to different from provious hole!";
            E[24] = "The number of sprocket holes is smaller than the number of the first frame to use plus the number of frames to use! Number of holes = ";

            // Captions such as "A p p l y" store their letter spacing in the text itself, so each
            // loader decides the spacing. loadGerman writes L[1] as an unspaced word but keeps " T
            // e s t" in L[4].
            L[1] = "A p p l y";
            L[2] = "Evaluate";
            L[3] = "Load images";
            L[4] = " T e s t";
            L[5] = "S t a r t  Img";
            L[6] = "M e r g e d  Img";
            L[7] = "E n d  Img";
            L[8] = "R e s e t";
            L[9] = "R e t u r n";
            L[10] = "Continue Extraction";
            L[11] = "on/off";
            L[12] = "negative film";
            L[13] = "custom size (yes/no)";
            L[14] = "manually set values";
            // L[15] to L[63] are label lines of the adjustment dialog. Related hints come in pairs
            // read together. L[19] and L[20] give the sign rule for position (up and right
            // increase, down and left decrease), L[22] and L[23] the rule for rotation (clockwise
            // positive), and L[27] and L[28] the rule for size (stretch positive).
            L[15] = "parameter settings";
            L[16] = "image position adjustment";
            L[17] = "up/down";
            L[18] = "left/right";
            L[19] = "up and right:  increase";
            L[20] = "down and left: decrease";
            L[21] = "image angle adjustment";
            L[22] = "clockwise: positive value";
            L[23] = "anticlockwise: negative";
            L[24] = "image dimension adjustment";
            L[25] = "width";
            L[26] = "height";
            L[27] = "stretch: positive";
            L[28] = "shrink:  negative";
            L[29] = "automatic border adjustment";
            L[30] = "correction Width";
            L[31] = "% of frame width";
            L[32] = "left";
            // L[37] states the accuracy default of 7 only as text. The number itself appears
            // nowhere else in this class, so a change to the default elsewhere also needs this
            // label changed in each loader.
            L[33] = "right";
            L[34] = "up:   increase";
            L[35] = "down: decrease";
            L[36] = "accuracy";
            L[37] = "default = 7";
            L[38] = "number frames";
            L[39] = "maximum: strip advance";
            L[40] = "film gate adjustement";
            L[41] = "up/down";
            L[42] = "left/right";
            L[43] = "up and right:  increase";
            L[44] = "down and left: decrease";
            // L[45] to L[48] form a four-line label: resolution in dpi, and if the field is empty,
            // press Evaluate, which is the caption stored in L[2].
            L[45] = "resolution";
            L[46] = "in dpi";
            L[47] = "if filed empty";
            L[48] = "press evaluate";
            L[49] = "grey value for";
            L[50] = "hole detection";
            L[51] = "white value";
            L[52] = "from calibirerung";
            L[53] = "image width";
            L[54] = "image height";
            L[55] = "movie format";
            L[56] = "not yet set";
            L[57] = "Strip transportation";
            L[58] = "Transport direction";
            L[59] = "Number of ";
            L[60] = "first frame";
            L[61] = "Number of frames";
            L[62] = "to extract";
            L[63] = "presented image is";

            // C[11] is a file name, not translated text, and loadGerman writes the same value.
            // Code that reads it gets one name whatever the language.
            C[11] = "00_AvsSkeleton.txt";
            // M[40] to M[42] report problems with that file. M[41] + path + M[42] reads
            // "AvsSkeletonFile: The path to the installation folder <path> is missing.".
            M[40] = "AvsSkeletonFile: an error has occure reading the avs skeleton file - unclear what to do !!!!";
            M[41] = "AvsSkeletonFile: The path to the installation folder ";
            M[42] = " is missing.";
            
            // C[69] states a minimum screen size of 1280 x 768. C[12] lists resolutions as
            // WIDTHxHEIGHT tokens separated by single spaces. Split on spaces, the English list
            // gives 6 tokens starting at 1280x960, and the German one gives 7 because it also
            // lists 1280x768.
            C[69] = "min width = 1280, min Height = 768 pixels";
            C[12] = "1280x960 1280x1024 1360x768 1366x768 1600x1200 1920x1080";

            // C[13] ends with "V ", so a version number appended to it completes the window title.
            C[13] = " Cine Film Bild Extraktor for 8mm, 9,5mm and 16mm Cine Films (CineToVidPro) V ";

            // C[14] and C[15] are the two states of one toggle caption. Each names the video
            // generator that is active now and the one a click switches to.
            C[14] = "VirtualDub/AviSynth active, switch to FFMPEG";
            C[15] = "FFMPEG active, switch now to VirtualDub/AviSynth";
            C[16] = "";
            // C[17] to C[19] hold the frame rates 25, 18 and 24 as bare digits here, while
            // loadGerman stores "25 Bps", "18 Bps" and "24 Bps". Code that parses these slots as
            // numbers therefore sees different text depending on the language.
            C[17] = "25";
            C[18] = "18";
            C[19] = "24";
            C[20] = "start image";
            C[21] = "end image";
            C[22] = "Startstreifen";
            C[23] = "Endstreifen";
            C[24] = "Video";

            // E[30] to E[37] form the second error group. E[30] is a prefix placed before an error
            // text. E[31] ends with "Check fields ", so the names of the fields in question are
            // appended to it.
            E[30] = "Error occured: ";
            E[31] = "Input error. File or directory does not exist or is not accessible. Please check input values - especially when INI file has been modified manually ! Check fields ";
            E[32] = "Sprocketholes could not be located precisly enough. The position of the leftmost hole is too different from the previous strip!";
            E[33] = "Strip could not be read, probably used by another application. I/O error!";
            E[34] = "Sprocketholes could not be located. Adjustment of dark/bright threshold value in extraction parameter dialog may solve the problem !";
            E[35] = "Image resolution could not be extracted or is to low. Check if strip has been modified with an image editor!";
            E[36] = "Plain strip name could not be extracted.";
            E[37] = "Out of memory exception occured.";

            M[43] = "Selection of a project in progress!";
            M[44] = "take care when editing these settings manually";

            L[64] = "Invoke VirtDub/AviSynth without script !";
            L[65] = "Change the currently active language !";

            // L[66] to L[102] are the main window's captions. L[68] begins with a space so that it
            // can follow a number: "18" + L[68] gives "18 fps".
            L[66] = "Project Definition";
            L[67] = "Film Type";
            L[68] = " fps";            
            L[69] = "yes";       
            L[70] = "stereo";
            L[71] = "on/off";
            L[72] = "16 mm CineFilms only";
            L[73] = "Optical sound";
            L[74] = "background image displayed";
            L[75] = "";
            L[76] = "";            
            L[77] = "Project name:";            
            L[78] = "Start Strip";
            L[79] = "End Strip";
            L[80] = "Strip Directory";
            L[81] = "Frame Directory";
            L[82] = "Video Directory";
            L[83] = "number of";
            L[84] = "extraction threads";
            // L[85] and L[86] are the two lines of one checkbox label. loadGerman splits the
            // phrase the other way round, so reading L[85] then L[86] still follows German word
            // order.
            L[85] = "Shutdown PC";
            L[86] = "after extraction";
            L[87] = "Reset Input";
            // L[88] to L[92] hold the same caption in five separate slots. Keeping them apart lets
            // a loader give each a different text without affecting the others.
            L[88] = "Find";
            L[89] = "Find";
            L[90] = "Find";
            L[91] = "Find";
            L[92] = "Find";
            L[93] = " Scanner settings ";
            L[94] = "transport direction";
            L[95] = "Number of";
            L[96] = "first frame";
            L[97] = "Number of frames";
            L[98] = "to extract";
            L[99] = "currently no strip displayed";

            L[101] = "currently no strip displayed";
            L[102] = "currently no strip displayed";
            
            // L[103] to L[108] are the main action captions. L[119] to L[122] repeat several of
            // them as menu items in a different order; "Generate Frames" appears both in L[104]
            // and in L[119].
            L[103] = "Scan Strips";
            L[104] = "Generate Frames";
            L[105] = "Generate Movie";
            L[106] = "Show Movie";
            L[107] = "Cancel Action";
            L[108] = "Adjustment Dialog";
            
            // The menu captions run as a heading followed by its items: File at L[109] with items
            // up to L[115], Functions at L[116], Options at L[125], Tools at L[130] and Help at
            // L[139]. Further tool entries continue at L[143] to L[148].
            L[109] = "File";
            L[110] = "Select an existing project entry";
            L[111] = "Create new project entry";
            L[112] = "Remove an existing project entry";
            L[113] = "Modify an existing project entry";
            L[114] = "Save parameters of active project";
            L[115] = "Exit programm";
            
            L[116] = "Functions";
            L[117] = "Define/Adjust Extraction Parameters";
            L[118] = "Define required commands";
            L[119] = "Generate Frames";
            L[120] = "Scan Strips";
            L[121] = "Generate Movie";
            L[122] = "Show Movie";	            
            L[123] = "Delete all scanned Strips of project";
            L[124] = "Delete all extracted Frames of project";
            
            L[125] = "Options";
            L[126] = "Extended logging on/off";
            L[127] = "Clear Logfile";
            L[128] = "Clear Errorfile";
            L[129] = "Generate Video with FFMPEG/VirtualDub";

            L[130] = "Tools";
            L[131] = "Show INI File";
            L[132] = "Call sound application";
            L[133] = "Show Logfile";
            L[134] = "Show error file";
            L[135] = "Handle detected extraction errors";
            L[136] = "Show project entries";
            L[137] = "Properties of first strip";
            L[138] = "Set frame saving parameters";

            L[139] = "Help";
            L[140] = "About CineToVidPro";
            L[141] = "Help";
            L[142] = "CineToVid Wiki";
                           
            
            L[143] = "Calc strip or frame number";
            L[144] = "Clean frames";
            L[145] = "Optimize PNG strips";
            L[146] = "Copy/rename frames";
            L[147] = "Sharpen images";
            L[148] = "Check for new version";

            // L[157] to L[159] are short phrases for scratch reduction, stabilization and
            // sharpening. L[188] and L[189] are longer wordings for the first two.
            L[157] = "reducing scratches";
            L[158] = "stabilizing image";
            L[159] = "Sharpen image with preselected filter";

            L[188] = "Reduce scratches in images";
            L[189] = "Perform raw image stabilization";

            // M[47] to M[49] cover a cancel or exit request during frame extraction. They state
            // that the strip in progress is still finished and that program exit waits until
            // extraction has ended.
            M[47] = " Cancel action requested. Wait, until rest of strip is extracted!";
            M[48] = " Program termination postponed. Frame extraction is cancelled.";
            M[49] = " ExitProgram requested frame extraction cancellation. Terminate program after frame extraction has ended.";
            M[50] = " The most recent version of CineToVidPro is installed.";
            M[51] = " A new version of CineToVidPro is available in the internet.";
            M[52] = "The version URL could not be read. Probably no connection to the internet.";
            // M[53] ends with ": ", so a value follows it directly.
            M[53] = " Avail. projects: ";
            M[54] = "Last project selected again.";
            M[55] = "No project selected";
            // M[56] and M[57] enclose a parameter. M[56] + X + M[57] reads "...Monitor too small
            // or parameter X invalid. Minimal size: 1024x768 pixels! Valid low screendimensions:
            // ", and a list such as the tokens of C[12] can follow.
            M[56] = " Caution: Adjustment dialogue not usable! Monitor too small or parameter ";
            M[57] = " invalid. Minimal size: 1024x768 pixels! Valid low screendimensions: ";
            M[58] = " Fill frames are not generated.";
            M[59] = "Old file type was ";
            M[60] = ". Newly selected film type is ";
            M[61] = "Selected film type is ";
            M[62] = "Film speed set to ";
            M[63] = " frames per second.";
            M[64] = " No change to a different filmspeed allowed !";
            // M[65] combined with one of M[66] to M[70] reports a bad strip name, and together
            // they define the format. A name has exactly 12 characters: 1-4 an upper-case project
            // ID, 5 a numeric subdirectory id, 6-8 a numeric strip number, and 9-12 the extension
            // .JPG or .PNG. "ABCD1007.PNG" fits as ABCD, 1, 007, .PNG. M[65] + "abcd1007.PNG" +
            // M[67] gives "Stripname abcd1007.PNG invalid. Character 1 - 4 must be 4 character
            // ProjectID (upper case) !...".
            M[65] = "Stripname ";
            M[66] = " invalid. Name must be 12 characters long!  Please correct it !";
            M[67] = " invalid. Character 1 - 4 must be 4 character ProjectID (upper case) !  Please correct it !";
            M[68] = " invalid. Character 5 - subdirectory id must be numeric !  Please correct it !";
            M[69] = " invalid. Character 6-8 - strip number must be numeric !  Please correct it !";
            M[70] = " invalid. Character 9-12 - file extension must be .JPG or .PNG ! Please correct it !";
            // M[71] + path + M[72] reads "Directory <path> does not exist. Please correct it!".
            M[71] = "Directory ";
            M[72] = " does not exist. Please correct it!";
            M[73] = "Creation dialog cancelled. No project created.";
            // M[74] and M[75] frame a count and a return code. M[74] + "3" + M[75] + "0" gives
            // "Number of available projects is 3. Project created and selected. Returncode:0".
            M[74] = "Number of available projects is ";
            M[75] = ". Project created and selected. Returncode:";
            M[76] = "Logfile of project ";
            M[77] = " initialized!";
            // M[78] and M[79] put the unexpected return code between > and <. Any leading or
            // trailing spaces in the value then show up inside the brackets.
            M[78] = "Unexpected return code >";
            M[79] = "< from Create Project Dialog. Try again!";
            M[80] = "Errorfile of project ";
            M[81] = "The project log file  ";
            M[82] = " has been released.";
            M[83] = "No project logfile could be released - file did not exist!";
            M[84] = "Selection dialog cancelled. No project selected.";
            M[85] = "Either same project selected again or project directory not accessible because used by a different process!";
            M[86] = "The error file of project ";
            M[87] = "Evaluation of strip resolution not possible (not provided by used Twain program). Set strip resolution e.g. by using the IrfanView image information dialog!";
            M[88] = "Startstrip evaluated resolution = ";
            M[89] = "PCM raw data file for import = ";
            M[90] = "Selection dialog cancelled. No project removed.";
            M[91] = "Project parameters saved to file ";
            M[92] = "Error occured when saving project parameters to file. Reason = ";
            M[93] = "I/O Error in File ";
            M[94] = " target file does not exist. Probably no project selected";
            M[95] = " strips (files with file extension .jpg or .png) have been deleted!";
            M[96] = "Deletion of all strips cancelled!";
            M[97] = " frames (files with file extension .jpg or .png) have been deleted!";
            M[98] = "Deletion of all frames cancelled!";
            // M[99] to M[103] each take a project id. M[101] + "ABCD" + M[102] gives "Log file of
            // project ABCD cleared.".
            M[99] = "Extended logging started for project ";
            M[100] = "Extended logging stopped for project ";
            M[101] = "Log file of project ";
            M[102] = " cleared.";
            M[103] = "Error file of project ";
            M[104] = "No texteditor defined for this project. Go to >Function-> define commands and files< and specify your favourite text editor!";
            M[105] = "Thread abort exception occured. Could probably not generate all frames !";
            M[106] = "Number of first frame or strips advance not set. Go to extraction parameter dialog and set it.";
            M[107] = "Sprockethole position selection dialog cancelled, to reinvoke it, new invacation via button <Generate Frames>!";
            M[108] = "Error occured. Could not show movie. Is video player program defined";
            M[109] = "Selection dialog cancelled. Base directory not changed!";
            M[110] = "To get all messages please activate Option -> Start extended logging.";
            // M[111] ends with ": ", so the count of files not created follows directly.
            M[111] = " AviSynth files for usage with VirtualDub generated. Number of <due to errors> not created files: ";
            // M[112] and M[113] place the end strip name before and the start strip name after:
            // "Endstrip name > ABCD1009.JPG < not greater or equal than startstrip name >
            // ABCD1010.JPG".
            M[112] = "Endstrip name > ";
            M[113] = " < not greater or equal than startstrip name > ";
            M[114] = "Error occured. Could not scan strips. Is the scan program (e.g. the ScanController) specified ?";
            M[115] = "Error occured. Could probably not delete all frames.";
            // M[116]/M[117] and M[118]/M[119] surround a directory kind. M[118] + "strip" + M[119]
            // + path gives "Selected strip directory is <path>".
            M[116] = "No ";
            M[117] = " directory selected. Dialog probably cancelled.";
            M[118] = "Selected ";
            M[119] = " directory is ";
            M[120] = "Base folder >";
            M[121] = "< not found. Probably relocated.";
            // M[122] to M[124] and M[125] to M[127] are each a three-part confirmation text, for
            // deleting all strips and for deleting all frames. M[124] and M[127] hold the same
            // closing sentence.
            M[122] = "Delete all strips of project requested.";
            M[123] = " After completion all strips will be inaccessible.";
            M[124] = " Please Confirm or Cancel this action!";
            M[125] = "Delete all frames of project requested.";
            M[126] = " After completion all frames will be inaccessible.";
            M[127] = " Please Confirm or Cancel this action!";
            M[128] = "Error occured. Could probably not delete all strips.";
            M[129] = "No strip directory selected. First select the strip directory !";
            M[130] = "No ";
            M[131] = " selected. Dialog probably cancelled or strip directory empty.";
            M[132] = " - Action terminating after this strip!";
            // M[133] ends with a space, so the strip number before which the numbering gap lies
            // follows directly.
            M[133] = "There are gaps in the provided strips. Gap just before strip number ";
            M[134] = " extraction error(s). Strip dimension changed or stripheight or sprocket hole too small, position rightmost hole too different from previous strip, dirty or incomplete sprocket hole, lower sprockethole border badly defined.";
            M[135] = " image and/or sound error(s) when extracting in thread ";
            M[136] = ". Either too many frames or a dirty sprocket hole.";
            // M[137] and M[138] end a run summary. The error and warning counts follow the "= " of
            // M[137], and the count of missing strip numbers follows the ": " of M[138].
            M[137] = "All strips processed. Accumulated error counts: severe errors / corrected warnings = ";
            M[138] = ", not existing strips (numbering gaps) : ";
            M[139] = "Out of Memory Exception. Not enough memory available for existing strip dimension and resolution! I/O error!";
            M[140] = "Argument or ArgumentNull Exception. Stripimage-Bitmap could not be locked and could not be copied for the image analysis. I/O error!";
            // M[141] to M[144] build a progress line. M[141] + "ABCD1012" + M[142] + "3" + M[143]
            // + "0:12:05.250" gives "Active strip =ABCD1012. Accumulated errors/warnings = 3,
            // Elapsed Time ( h:min:sec.msec ) = 0:12:05.250".
            M[141] = "Active strip =";
            M[142] = ". Accumulated errors/warnings = ";
            M[143] = ", Elapsed Time ( h:min:sec.msec ) = ";
            M[144] = " thread ended ";
            M[145] = "Frame with index ";
            M[146] = " not extracted. Image is probably not completely inside the strip.";
            M[147] = "No startstrip or no endstrip selekted. Invocation of Adjust Dialog not possible !";
            M[148] = "No scanner settings selected. Invocation of Adjust Dialog not possible !";
            M[149] = "No automatic border adjustment possible if more than 1 thread shall be used for frame extraction!";

            // C[25], L[150] to L[156] and M[150] to M[160] serve the create-project dialog. The
            // texts set 4 characters for the project ID and 40 for the description. An ID shorter
            // than 4 is rejected (M[150]), a longer one is cut to 4 (M[151]), and a 45-character
            // description is cut to 40 (M[153]).
            C[25] = "Create new project";
            L[150] = "Project ID (4 characters)";
            L[151] = "Project  Description (40 char)";
            L[152] = "Base Directory for this Project";
            L[153] = "Template Project";
            L[154] = "Find Base Dir";
            L[155] = "C a n c e l  (Quit)";
            L[156] = "R e t u r n ( OK )";
            M[150] = "Invalid project ID. Either blank or too short (less than 4 characters)";
            M[151] = "Project ID truncated to 4 characters.";
            M[152] = "No project description specified. Please provide one !";
            M[153] = "Project description truncated to 40 characters.";
            M[154] = "No project BASE directory specified. Please provide one !";
            M[155] = "Project ";
            M[156] = " selected as template project.";
            M[157] = "No defined projects as templates available. Create a new project.";
            M[158] = " No BASE directory selected. Dialog probably cancelled.";
            M[159] = " Selected Base directory is ";
            M[160] = ". Remember that you have to define your extraction parameters!";

            // C[26], L[160] to L[180] and M[161] to M[167] serve the dialog where external
            // programs are chosen. L[173] to L[180] are eight browse captions, matching the eight
            // program lines in L[162] to L[169].
            C[26] = "Define required commands";
            L[160] = "Set values for project";
            L[161] = "To store values in project click OK before leaving the dialog";
            L[162] = "Scan controlling program";
            L[163] = "Video generator FFMPEG ";
            L[164] = "Video generator VirtDub";
            L[165] = "Media player";
            L[166] = "Sound editor Audacity";
            L[167] = "Editor for INI && LOG files";
            L[168] = "Image viewer";
            L[169] = "PNG Optimizer";
            L[170] = "C l e a r";
            L[171] = "E n t e r";
            L[172] = "R e t u r n";
            L[173] = "Find ScanCtl";
            L[174] = "Find FFMPEG";
            L[175] = "Find VirtualDub";
            L[176] = "Find Audacity";
            L[177] = "Find Player";
            L[178] = "Find Editor";
            L[179] = "Find Viewer";
            L[180] = "Find OptiPNG";
            
            M[161] = " Values taken either from project INI file or from CineToVidPro Project File.";
            M[162] = " No project active. Values taken from CineToVidPro Project File.";
            M[163] = " All input lines cleared.";
            M[164] = " No project selected. Values could not be not saved to INI file.";
            M[165] = " All values successfully saved to the project ini file.";
            M[166] = " All values successfully saved to the CineToVidPro Project file.";
            M[167] = " Dialog cancelled. No file selected.";

            // E[40] and E[41] begin with "# ", a comment prefix, and E[41] is a ruler line. M[235]
            // carries the same caution text as E[40] without the prefix.
            E[40] = "# Caution: Coordinates are for strips ready for image extraction (finally rotated and mirrored).  ";
            E[41] = "# ------------------------------------------------------------------------------------------------";

            // M[168] to M[171] report on the automatic border shift. M[168] + value + M[169] or
            // M[170] says the computed right or left shift exceeds the allowed maximum and that
            // the previous strip's shift is used. M[171] is followed by the maximum after
            // "plus/minus ".
            M[168] = "Border shift evaluation inaccurate. Evvaluated value ";
            M[169] = " for right bordershift is greater than allowed maximum shift. Shift from previous strip used.";
            M[170] = " for left bordershift is greater than allowed maximum shift. Shift from previous strip used.";
            M[171] = "Annotation:  Max shift for automatic border correction set to plus/minus ";

            // C[27], L[181] to L[187] and M[172] to M[174] serve the frame-saving settings. The
            // texts give 80 as the JPG quality fallback and accept only PNG (lossless) or JPG
            // (lossy).
            C[27] = "Saving parms for frames";
            L[181] = "JPG quality factor";
            L[182] = "low";
            L[183] = "high";
            L[184] = "Save frames lossless in PNG format.";
            L[185] = "save frames lossy in JPG Format.";
            L[186] = "Reset";
            L[187] = "Apply";

            M[172] = "Invalid quality value set to default value 80 ! ";
            M[173] = "Image format JPG and quality value 80 set!";
            M[174] = "Unsupported image format. Only PNG and JPG are allowed! ";

            // C[28], L[190] to L[199] and M[175] to M[187] serve the frame-to-strip calculator.
            // L[192] and L[193] warn that the result can be off by one either way because of
            // rounding and fill frames. M[186] and M[187] state that exactly one of the two name
            // fields must be filled.
            C[28] = "Frame to strip relation";
            L[190] = "Frame name";
            L[191] = "Strip name";
            L[192] = "Due to rounding errors and fill frames the calculated value";
            L[193] = "can (in rare cases) differ by 1 either up or down. ";
            L[194] = "Calculate";
            L[195] = "Return";
            L[196] = "Clear strip";
            L[197] = "Clear frame";
            L[198] = "S h o w";
            L[199] = "";
            
            M[175] = "Second name part not numeric";
            M[176] = "First name part wrong project Id";
            M[177] = "Wrong frame name length. Expected length (without extension): ";
            M[178] = "No image viewer defined for this project. Go to >Function-> define commands and files< and specify your favourite image viewer!";
            M[179] = "No frame name provided. Presentation not possible!";
            M[180] = "No strip name provided. Presentation not possible!";
            M[181] = "File does not exist or file extension wrong!";
            // M[182] to M[185] join film parameters into one line as M[182] + type + M[183] +
            // advance + M[184] + rate + M[185] + rate. Each later piece starts with ",  ", so the
            // parts read as a list.
            M[182] = "FilmTyp = ";
            M[183] = ",  Strip advance = ";
            M[184] = ",  Video framerate = ";
            M[185] = ",  Movie framerate = ";
            M[186] = "Inputfields empty. Provide either frame name or strip name.";
            M[187] = "Both input fields filled. Clear either frame name or strip name.";

            // C[29] names the help file for each language: "_en" here and "_de" in loadGerman. The
            // five loaders that only run loadEnglish get the English file.
            C[29] = "CineToVidProHelp_en.html";
            C[30] = " CineToVidPro    H e l p";
            // C[31] to C[39], L[200] to L[216] and M[190] to M[211] serve the image-cleaning
            // window.
            C[31] = "Remove dirt and fluff - ImageCleaner";
            C[32] = "File";
            C[33] = "Show result";
            C[34] = "Startimage is: ";
            C[35] = "Strip number = ";
            C[36] = "from preceding";
            C[37] = "from following";
            C[38] = "from actual";
            C[39] = "remove scratches s";
            L[200] = "100 frames forw.";
            L[201] = "100 frames back";
            L[202] = "to frame 1";
            L[203] = "Copy following to actual image";
            L[204] = "Copy previous to actual image";
            L[205] = "undo all";
            L[206] = "undo last";
            // L[207] to L[211] each hold an & before one character, stored as part of the caption.
            // loadGerman keeps the marked letters F and B for L[210] and L[211] by moving them to
            // the start of the phrase.
            L[207] = "&< Previous";
            L[208] = "&> N e x t";
            L[209] = "new start frame";
            L[210] = "one strip &Forward";
            L[211] = "one strip &Back";
            L[212] = "preceding frame";
            L[213] = "following frame";
            L[214] = "col. difference";
            L[215] = "Select mouse pointer ";
            L[216] = "set deviation color";
            M[190] = "Last image of group processed.";
            M[191] = "Start of framelist reached. To continue switch direction!";
            M[192] = "End of framelist reached. To continue switch direction!";
            M[193] = ". Active image is ";
            M[194] = "Number of images to do: ";
            M[195] = " The next image is identical ! ";
            M[196] = " I/O error when reading a frame.";
            M[197] = " I/O Error when writing last frame! ";
            M[198] = " last image successfully saved! ";
            M[199] = "No image selected. Dialog probably cancelled!";
            M[200] = " Error: selection of invalid image ";
            M[201] = " . Previous or following image does not exist. Select another image.";
            M[202] = " Error: invalid image selection. Frame numbers not contiguous, probably first or last image reached. Select new/next start image.";
            // M[203] + directory + M[204] + count gives "Number of frames in frame directory >X<
            // is 120". M[207] to M[209] and M[210]/M[211] use the same >value< bracketing.
            M[203] = "Number of frames in frame directory >";
            M[204] = "< is ";
            M[205] = " The dimensions of the actually read image is different from the values in the .INI file. Please check this.  Id = ";
            M[206] = "Screen probably too small for cleaning function. Min. screen sizes > 1280 x 768 pixels.";
            M[207] = " Img subdir >";
            M[208] = "< derived from the main dialog strip specification or the selected image > ";
            M[209] = "< does not exist. No images or wrong project ID.";
            M[210] = " The retrieved image number > ";
            M[211] = "< does not exist. Probably the project ID int image name is invalid !";

            // C[40] to C[45], L[220] to L[233] and M[220] to M[236] serve the image sharpening
            // tool, where named matrices are saved. M[221] states that saving under an existing
            // name changes that entry rather than adding a new one.
            C[40] = "Image sharpening tool !";
            C[41] = "Start image";
            C[42] = "End image";
            C[43] = " is ";
            C[44] = "Active image is: ";
            C[45] = "Image sharpening ongoing.";
            L[220] = "E x i t";
            L[221] = " Save as ";
            L[222] = "Update";
            L[223] = "blue";
            L[224] = "green";
            L[225] = "red";
            L[226] = "color correction";
            L[227] = "factor";
            L[228] = "first image";
            L[229] = "last image";
            L[230] = "Matrix name";
            L[231] = "Save as:";
            L[232] = "for fractions use decimal point or coma.";
            L[233] = "find first";
            L[262] = "find last";
            M[220] = "No name provided for the new matrix. Please enter a name !";
            M[221] = "The provided new matrix name already exists. The entry will be changed !";
            M[222] = "The new matrix entry has been successfully saved!";
            M[223] = " not selected. Dialog probably cancelled!";
            M[224] = "No frame directory selected. First select the frame directory in the main dialog !";
            M[225] = "No subdirectory selected. Please select a subdirectory !";
            M[226] = "I/O-error when evaluating the start- or endimage! Directory not readable.";
            M[227] = "First image of directory reached!";
            M[228] = "Last image of directory reached!";
            M[229] = "Image sharpening completed!";
            // M[230] starts with a space because the count of fields that failed conversion comes
            // before it.
            M[230] = " conversion errors in sharpening matrix fields. Please correct it!";
            // M[231] and M[232] state the same condition, start image number above end image
            // number, once from the start side and once from the end side.
            M[231] = "Start image number larger than end image number. Please change it!";
            M[232] = "End image number lower than start image number. Please change it!";
            M[233] = " images in frame directory ";
            M[234] = "I/O error - probably image locked by another process. File = ";
            M[235] = "Caution: Coordinates are for strips ready for image extraction (finally rotated and mirrored).  ";
            M[236] = " Base directory does not exist !";

            // C[46] to C[48] are the title and the two buttons, Cancel and Confirm, of a general
            // message box.
            C[46] = "Message Box";
            C[47] = "Cancel";
            C[48] = "Confirm";
            // C[50], L[234] to L[263] and M[240] to M[274] serve the movie generator dialog.
            C[50] = "CineToVidPro Movie Generator";
            L[234] = "FFMPEG Command Generator";
            // L[235] and L[236] form one sentence around a value. The input must be a gapless,
            // consecutively numbered file series starting with the pattern xxxxy000000, and L[236]
            // supplies the closing bracket.
            L[235] = "( input must be a series of joint consecutively numbered files starting with xxxxy000000";
            L[236] = " )";
            L[237] = "Select input frame subdirectory";
            L[238] = "SubDirs";
            L[239] = "Movie name:";
            L[240] = "Movie directory:";
            L[241] = "F i n d";
            L[242] = "";
            L[243] = "Target size";
            L[244] = "(default is frame size)";
            L[245] = "Aspect ratio";
            L[246] = "Frame rate";
            L[247] = "Target bitrate";
            L[248] = "(Mb/sec)";
            L[249] = "Min video bitrate";
            L[250] = "Max video bitrate";
            L[251] = "Buffer";
            L[252] = "Individual arguments";
            L[253] = "Overwrite output file";
            L[254] = "yes";
            L[255] = "Resulting";
            L[256] = "  command arguments";
            L[257] = "S h o w   C m d";
            L[258] = "Show Report";
            L[259] = "R u n";
            L[260] = "R e t u r n";
            L[261] = "Test sequence";
            L[262] = " T e s t ";
            L[263] = "find last";

            M[240] = " No movie generator program (FFMPEG) defined. Go to > Functions -> define commands and files < and select it!";
            M[241] = " Selected movie generator program is ";
            M[242] = " FFMPEG Logfile invocation error! Does File = ";
            M[243] = " exist ?";
            M[244] = " Movie generation report will be stored in directory ";
            M[245] = " !";
            M[246] = "No input frames subdirectory selected. Please select one !";
            // M[247] + file + M[248] + strip + M[249] reports a break in the numbered input
            // sequence. M[250] is the text for when no gap is found.
            M[247] = "File ";
            M[248] = " ( in Strip ";
            M[249] = " ) does not exist - file sequence interrupted ! Check input subdirectory and fill gaps !";
            M[250] = "Selected sub directory has no file number gaps!";
            M[251] = " Exception occured when trying to evaluate the size of the first frame in the selected image subdirectory!";
            M[252] = "frame input subdirectory";
            M[253] = "frame input sub";
            M[254] = "movie target ";
            M[255] = " No ";
            M[256] = "directory selected. Dialog probably cancelled.";
            M[257] = " Selected ";
            M[258] = " directory is ";
            M[259] = "No input frames subdirectory selected. Please select one !";
            // M[252] to M[258] build directory messages. M[255] + M[254] + M[256] gives " No movie
            // target directory selected. Dialog probably cancelled.".
            M[260] = " Input does not start with sequence number ";
            M[261] = ". Movie generation disabled.";
            // M[262] to M[264] state the frame-rate fallback. With no rate, or one that is too
            // low, 25 or 24 frames per second is used, and each of the two choices has its own
            // text.
            M[262] = " No video frame rate selected. Preset frame rate of filmtype is used ";
            M[263] = " No frame rate (frames per seconds) set or frame rate to low. Framerate 25 used.";
            M[264] = " No frame rate (frames per seconds) set or frame rate to low. Framerate 24 used.";
            // M[265] to M[267] state the size and aspect fallbacks: the project's frame size, then
            // the film type's ratio. With neither a ratio nor a film type, M[266] asks the user to
            // choose.
            M[265] = "No video frame size selected. Frame size of project used. ";
            M[266] = "No video aspect ratio selected and film type not specified. Select a ratio! ";
            M[267] = "No video aspect ratio selected. Film type ratio of project used. ";
            // M[268] to M[271] each name one of four numeric fields that failed to parse: bitrate,
            // minimum, maximum and buffer.
            M[268] = " Bitrate not a numeric value.";
            M[269] = " Minimum bitrate not a numeric value.";
            M[270] = " Maximum bitrate not a numeric value.";
            M[271] = " Video buffer not a numeric value.";
            M[272] = " target file overwrite option not specified. You may want to change that !";
            M[273] = "Selected ratio index = ";
            M[274] = ". Associated value is ";

            // C[51] to C[57] are ", name=" pieces used as they stand and are identical in both
            // loaders, so a parameter trace reads the same in any language. C[51] + "2" + C[52] +
            // "-1" gives ", jUD=2, jLR=-1".
            C[51] = ", jUD=";
            C[52] = ", jLR=";
            C[53] = ", szW=";
            C[54] = ", szH=";
            C[55] = ", rot=";
            C[56] = ", brdrL=";
            C[57] = ", brdrR=";

            // M[280] to M[295] are log fragments for sprocket hole detection. M[280] + "120" +
            // M[281] + "85" + M[282] + "1000" gives "Start pos X = 120, start pos Y = 85, film
            // advance = 1000".
            M[280] = "Start pos X = ";
            M[281] = ", start pos Y = ";
            M[282] = ", film advance = ";
            M[283] = "Correction at hole position = ";
            M[284] = "New X start position in Strip ";
            M[285] = " for detection of sprocket hole [0] is ";
            M[286] = "Close to index = ";
            M[287] = ", left border=";
            M[288] = ". right border=";
            M[289] = ", lower border = ";
            M[290] = ", lower border with ";
            M[291] = " pixels outside tolerable deviation of ";
            M[292] = ", holeCenter: X = ";
            M[293] = "outside tolerable deviation of ";
            M[294] = ", Y = ";
            M[295] = " pixels. Dirt in hole, or strip respectively hole too small, or hole incomplete, or lower border bad defined !";

            // M[296] to M[305] report irregular hole spacing. M[302] sets the limit at 5% of the
            // average center distance: with an average of 400 pixels, a distance that differs by
            // more than 20 pixels triggers the warning.
            M[296] = "Warning: Strip ";
            M[297] = " pixel distance difference in strip ";
            M[298] = " between sprocket hole centers at index >";
            M[299] = "< and >";
            M[300] = "< . Average is ";
            M[301] = ". Image position uncertain! Film may jump up and down!";
            M[302] = "Sprocket hole center distance out of limit. (Film spliced ? - deviation > 5% of average). Warning: image position uncertain!";
            M[303] = "Image index from right: ";
            M[304] = "sprocket hole center ";
            M[305] = " smoothed. New hole X-coordinate is: ";

            // M[306] to M[324] report on single-frame extraction. M[311], M[314] and M[316] open
            // with the same words, and each is followed by a frame number and a different cause:
            // M[312]/M[313], M[315] or M[317].
            M[306] = "Extraction of frame no. ";
            M[307] = " at sprocket hole position: X = ";
            M[308] = ", Y = ";
            M[309] = "Provided Strip ";
            M[310] = " pixels too narrow for target image. If set, try not to use frame extension or reduce frame size accordingly [custom sizing].";
            M[311] = "Error when trying to extract frame no. ";
            M[312] = " Start frame number or strip advance probably too high for strip length!";
            M[313] = " . Sprockethole border not sufficiently defined. Bright/Dark threshold modification might help.";
            M[314] = "Error when trying to extract frame no. ";
            M[315] = ". Hole probably to close to strip end. Reduce number of fist frame!";
            M[316] = "Error when trying to extract frame no. ";
            M[317] = " Not enough memory available! Probably image resolution too high!";
            M[318] = " Error when generating frame file name. Strip sequence number probably not numeric !";
            M[319] = " The sum of the defined film advance and start image number too big. Please check and adjust the values !";
            M[320] = " Too narrow sprocket hole at right strip side. Probably sprocket hole dirty or incomplete. Check X-position ";
            M[321] = " X or Y value of start position could not be evaluated. Probaly dirt in the rightmost part of the strip or rightmost sprocket hole incomplete.";
            M[322] = "Error:    Correction values could not be calculated. Invalid Index. Probably color value not set correctly. Use calibration to get a suitable value.";
            M[323] = "Warning: ";
            M[324] = " Rightmost sprocket hole or his associated image in strip probably incomplete or too close at strip border. Previous hole used.";

            // C[60], L[265] to L[269] and M[325] to M[330] serve the PNG strip optimization
            // window. M[325] is its range check, first strip number above last.
            C[60] = "Optimize PNG strips";
            L[265] = "Available number of strips : ";
            L[266] = "Index first strip: ";
            L[267] = "Index last strip: ";
            L[268] = "   R U N   ";
            L[269] = "  E x i t   ";
            M[325] = "No. first strip greater than no. last strip !";
            M[326] = "Probably strips not yet scanned !";
            M[327] = "Strip optimization started with strip ";
            M[328] = " - Minimum reached !";
            M[329] = " - Maximum reached !";
            M[330] = "Strip optimization ended with strip ";

            M[331] = "/* take care when editing these settings manually !";
            M[332] = "/*----------------------------------------------------*/";
            M[333] = "/* CineToVidPro project INI file.                     */";
            M[334] = "/* Please edit carefully.                             */";
            M[335] = "/* Errors in this file may cause CineToVidPro to fail */";

            // C[61], L[270] to L[284] and M[340] to M[364] serve the frame subdirectory copy tool.
            // Source subdirectories are digits 0 to 9 (M[340]), while the target is one letter A
            // to Z (L[284], M[360] to M[362]). A longer target name is cut to its first letter
            // (M[361]).
            C[61] = "Prepare a Image Subdirectory";
            L[270] = "E x i t";
            L[271] = "R u n";
            L[272] = "Clear target directory";
            L[273] = "F i n d";
            L[274] = "";
            L[275] = "Image target-subdirectory is: ";
            L[276] = "Source subdirectory: ";
            L[277] = "Target subdirectory: ";
            L[278] = "Start number: ";
            L[279] = "how to store ?";
            L[280] = "reverse";
            L[281] = "append";
            L[282] = "Select start frame";
            L[283] = "Select end frame";
            L[284] = "1 character A to Z";

            M[340] = "Invalid Subdirectory selected. Only 0 to 9 valid";
            M[341] = "Selected Subdirectory >";
            M[342] = "< exists and contains ";
            M[343] = " images.";
            M[344] = "< does not exist.";
            // M[345] states that a non-empty target, or a start number that is too low, makes the
            // start number change. L[280] and L[281] are the reverse and append storing choices.
            M[345] = "Target directory not empty or start number too low. Start image no. changed. Alternative: press <Clear> or <Exit>.";
            M[346] = " images copied to ";
            M[347] = "Target subdirectory cleared - press run again.";
            M[348] = "No frame directory selected. First select the frame directory !";
            M[349] = "I/O Error. Image either missing or occupied or unreadable.";
            M[350] = "No ";
            M[351] = " selected. Dialog probably cancelled.";
            M[352] = "Selected ";
            M[353] = " is ";
            M[354] = "Start frame ";
            M[355] = "End frame ";
            M[356] = "Copy transaction ongoing, Please be patient !";
            M[357] = "Start frame number is higher than end frame number. Please correct it !";
            M[358] = "First available image reached ! ";
            M[359] = "Last available image reached ! ";
            M[360] = "Only letters A to Z are allowed as target subdirectory identifier!";
            M[361] = "Subdirectory identifier too long. Only first letter will be used";
            M[362] = "Subdirectory identifier missing. Please enter a lettter between A and Z!";
            M[363] = "The selected subdirectory will be appended !";
            M[364] = "Additional files will be inserted in target directory at start number ";

            // C[62], L[285] to L[292], M[365] to M[369] and M[410] to M[422] serve the dialog for
            // selecting, removing or changing the base directory of a project. Indices 370 to 397
            // belong to the calibration dialog, so this group resumes at 410.
            C[62] = "Modify, select or remove existing project";
            L[285] = "Available projects";
            L[286] = "Select 4 char project identification";
            L[287] = "R e m o v e";
            L[288] = "Q u i t";
            L[289] = "R e t u r n";
            L[290] = "F i n d";
            L[291] = "Change base directory";
            L[292] = "New base dirctory ";

            M[365] = "Select a project";
            M[366] = "Remove a project";
            M[367] = "Modify a base directory";
            M[368] = "Action is = ";
            M[369] = ". Please select an available project from the list or press Quit.";
            M[410] = "No base path provided. Set a new base path value or quit.";
            M[411] = "Base path >";
            M[412] = "> changed to >";
            M[413] = "<";
            M[414] = "No valid project selected. Select an available project or quit.";
            M[415] = " The selected project ";
            M[416] = " is active. It cannot be removed! To continue press Return!";
            // M[415] + id + M[416] is the refusal text for removing the active project. M[415] +
            // id + M[417] is the text for a completed removal.
            M[417] = " has been removed ! To continue press Return!";
            M[418] = "No projects defined. Create a new project.";
            M[419] = "Project ";
            M[420] = " selected to work with.";
            M[421] = " selected for removal.";
            M[422] = " selected for modification.";

            // C[63] to C[65], L[295] to L[297], M[370] to M[397] and M[428] serve the strip
            // orientation and hole calibration dialog. C[64] and C[65] are the words bright and
            // dark.
            C[63] = "Test of the strip orientation ";
            C[64] = "bright";
            C[65] = "dark";
            L[295] = "C a n c e l";
            L[296] = "Test again";
            L[297] = "O K";
            M[370] = "Select the sprocket holes. If it is impossible to match the red and yellow rectangles with your film image check film type and film orientation!";
            M[371] = "Selected position of sprocket hole center is approximately: ";
            M[372] = "Sprockethole color calibrated to: ";
            M[373] = "If the white sprocket holes are at the bottom, the strip orientation is not correct!";
            // M[374] + dpi + M[375] + value reports a strip resolution below the minimum. M[375]
            // ends with a colon, so the resolution actually found follows it.
            M[374] = " Strip resolution below ";
            M[375] = " dpi or not set by Twain driver. Check strip properties e.g. with the IrfanView image informations! Evaluated resolution is:";
            M[376] = " First strip loaded!";
            M[377] = "First (rightmost) sprocket hole could not be found.";
            M[378] = "Could not read strip. Check if stripped is locked by another application !";
            M[379] = "Could not find sprocket holes.";
            M[380] = "Could not get img resolution.";
            M[381] = "Could not extraxt strip name.";
            M[382] = " - Error: ";
            M[383] = " - Please check strip.";
            // M[384] to M[391] are pieces for hole position checks. M[387] is a "/" separator for
            // coordinate pairs and M[388] an " or ". M[390] + C[64] + M[391] gives " too bright
            // for valid hole. Please select again or calibrate it!".
            M[384] = " Invalid hole selected. Try a hole one position to the left ! Limit =";
            M[385] = " follHole =";
            M[386] = "Position ";
            M[387] = "/";
            M[388] = " or ";
            M[389] = "";
            M[390] = " too ";
            M[391] = " for valid hole. Please select again or calibrate it!";
            M[392] = "Number of first frame is 1. No overlapping frames for strip adjustment available";
            M[393] = "Invalid Y position selected. Do it again!";
            M[426] = "Error when reading the strip. Check strip number. No bitmap of the strip found. Try a new start of this dialog !";
            // M[394] + film type + M[395] + height reports a strip that is too low for the film
            // type. M[396] ends with the maximum allowed sum of first frame number and frame
            // count.
            M[394] = "Strip for selected film type ";
            M[395] = "  to small. Min Height =";
            M[396] = "Number of first frame or number of frames to extract too high. Sum must not exceed ";
            M[397] = "No Y position for sprocket hole selected. Action cancelled !";
            M[428] = "Calibration failed. Either strip not really horizontal or strip is provided as a negative image !";

            // C[70], L[300] to L[309] and M[400] to M[403] serve the strip correction list built
            // from the error file.
            C[70] = "Strip corrections";
            L[300] = "List of the detected extraction errors:";
            L[301] = "ANNOTATION: ";
            L[302] = "It is poosible to present multiple strips at a time to correct them simultaneously. And do not forget: After";
            L[303] = "finishing the corrections you must save the changes and close the image processing program to unlock the strip. ";
            L[304] = "Adjustment dialog";
            L[305] = "E x i t";
            L[306] = "Extract frames";
            L[307] = "Present strip";
            L[308] = "End = following strip";
            L[309] = "Start = preceding strip";

            M[400] = "select the desired strip!";
            M[401] = " errors listed in the error file. To correct a strip select his URL and press button >Show selected strip< !";
            M[402] = "Selected strip for processing is :";
            M[403] = "Selected strip name has an invalid format! Please check.";

            // C[66] and L[310] to L[317] label the first-strip properties window: name, horizontal
            // and vertical dpi, width and height.
            C[66] = " Properties of first strip";
            L[310] = "Strip name";
            L[311] = "Resolution (dpi)";
            L[312] = "horizontal";
            L[313] = "vertical";
            L[314] = "Strip dimension";
            L[315] = "width";
            L[316] = "height";
            L[317] = "R e t u r n";

            // C[67], L[320] to L[323] and M[405] to M[407] serve the window that runs an AVS file.
            // M[407] ends with the index that had no file name.
            C[67] = "Call VirtualDub with AviSynth parameter file";
            L[320] = "Select AVS file to perform";
            L[321] = "Frame rate (for projection)";
            L[322] = "Return";
            L[323] = "Run VirtualDub";

            M[405] = "Error occured. Could not generate movie. Is generation type and video generator program defined";
            M[406] = "Selected is: ";
            M[407] = " no avs file name available at index ";

            // L[330] to L[334] label the scratch reduction limits: a maximum width in pixels and a
            // minimum length as a percent of image height. These are the two values M[38] reports
            // as adjusted.
            L[330] = "max. scratch";
            L[331] = "width (pixel)";
            L[332] = "min.scr.length";
            L[333] = "% img. height";
            L[334] = "scratch reduction";

            M[426] = "The frame dimension is not specified correctly. Image width and/or image height incorrect !";

            // C[68] and L[337] to L[349] label the stabilization settings. L[342] recommends 20 to
            // 50 for the maximum brightness difference, and L[345] to L[348] describe the column
            // and row steps as increases of X and Y.
            C[68] = "Stabilizing Parameters";
            L[337] = "set defaults";
            L[338] = " quit ";
            L[339] = "apply & return";
            L[340] = "Set stabilization parameter values";
            L[341] = "Brightness difference (max)";
            L[342] = "recommended 20 to 50";
            L[343] = "Threshold for color deviation";
            L[344] = "percentage of image pixels";
            L[345] = "Advance for column comparision";
            L[346] = "Advance for row comparision";
            L[347] = "increase of the X coordinate";
            L[348] = "increase of the Y coordinate";
            L[349] = "sharpening image";

            // C[71], L[350] to L[360] and M[423] to M[427] serve the sharpening parameters:
            // radius, contrast and threshold, with high, balanced and low presets. M[425] states
            // that batch sharpening is switched off.
            C[71] = "Sharpening Parameters";
            L[350] = "Set Sharpening Parameters";
            L[351] = "radius";
            L[352] = "contrast";
            L[353] = "threshold";
            L[355] = "high";
            L[356] = "balanced";
            L[357] = "low";
            L[358] = "return";
            L[359] = "set modified";
            L[360] = "strip center";
            M[423] = "No sharpening values defined. Please set the values ! ";
            M[424] = "Sharpening value out of range. Use a value inside the shown boundaries ! ";
            M[427] = "Actual sharpening values set are: ";
            M[425] = "The batch sharpening function has been disabled. Please use the more efficient program CineStripSharpener.";

            // C[72] and C[73] are the two captions of a small or large pane choice.
            C[72] = "Small pane";
            C[73] = "Large pane";

        }

        /// <summary>
        /// Writes the German texts into the same indices loadEnglish uses, and in a few slots it
        /// stores a different kind of value. It does not write every slot the English loader
        /// writes. A German session started after an English load therefore shows English text in
        /// any slot this method leaves out.
        /// </summary>
        private static void loadGerman()
        {
            // The German about text is split differently. C[7] holds both the end of the generator
            // sentence and the start of the thanks sentence that English spreads over C[7] and
            // C[8]. Only the joined C[5] to C[9] correspond across languages.
            C[1] = "CineFilmToVideo für 8, 9.5 und 16mm Filme";
            C[2] = "Copyright © Max Mustermann, 2011, 2016";
            C[3] = "Version = ";
            
            C[4] = "Über ";
            C[5] = "CineToVidPro erlaubt es, Bilder aus 8mm, 9,5mm und 16mm Schmalfilmen zu extrahieren, die in Streifen";
            C[6] = " mit Hilfe eines hochauflösenden Flachbettscanners eingescannt wurden.\n\r\nAus diesen Bildern können MPEG Videos ";
            C[7] = "erzeugt werden. Bei 16 mm Schmalfilmen kann auch der Lichtton digitalisiert werden.\r\n\r\nAn dieser Stelle möchte ich Herrn Karl Beispiel vom SWR>> danken, ";
            C[8] = "der mir 16 mm Schmalfilm-Testmaterial zur Verfügung gestellt hat.";
            C[9] = "\r\nMein Dank geht auch an Erik Demo, der die Kaliko Image Library bereit gestellt hat. Siehe http://kaliko.com/image-library/ , \r\nDanken möchte ich auch Paulo Exemplo, Luc Exemple und Hans Probe, die das Produkt intensiv getestet haben.";
            C[10] = "CineToVidPro - Parameteranpassung für die Bildextraktion";
            M[1] = "Um die Auswirkung einer Änderung anzuzeigen, bitte die >Übernehmen< Schaltfläche anklicken.";
            M[2] = "For film type <All Gate> no gate left right adjustment is possible.";
            M[3] = "Vorbereitung aktiv. Bitte warten! Wenn keine Bilder erscheinen, mögliche Ursachen: a) Bild zu breit, b) Nr. 1. Bild und/oder Startnr. falsch, c) nicht genügend Speicher verfügbar.";
            M[4] = "Keine Bildgröße vorgegeben, Picturebox Größe auf Defaultwert 864 x 648 Pixel eingestellt!";
            M[5] = "Einige erforderliche Bild-Ressourcen konnten nicht geladen werden ! Bitte die Bibliothel Images im Installationsordner überprüfen.";
            M[6] = "Anbringung der Korrekturen gestartet!";
            M[7] = "Randkorrektur so klein wie möglich halten. Am besten unter 1/1000 der Bildauflösung. Z.B. kleiner 5 bei 4800 dpi.";
            M[8] = "Out of Memory Exception. Zu wenig Speicherplatz vorhanden für die Streifenabmessungen und die Streifenauflösung. E/A Fehler!";
            M[9] = "Argument oder ArgumentNull Exception. Streifenbild-Bitmap konnte nicht gesperrt und für die Analyse kopiert werden. E/A Fehler!";
            M[10] = "Achtung: die ausgewählte Bildrandkorrektur ist sehr rechenintensiv. Sie sollte möglichst vermieden werden!";
            M[11] = "Korrekturwerte erfolgreich berechnet !";
            M[12] = "Vorbereitung aktiv. Bitte warten! Wenn es länger als 15 Sekunden dauert, ist entweder das Bild gesperrt oder  nicht genügend Speicher vorfügbar oder der Farbwert ist zu hoch oder zu niedrig.";

            M[13] = " Nur Startbild des Endstreifens >";
            M[14] = " Nur Endbild des Startstreifens >";
            M[15] = "< verfügbar. Wenn eine Verschiebung der Maske nach links nicht hilft, ist Endstreifen vermutlich von anderem Pgm. gesperrt.";
            M[16] = " Endbild des Streifens ";
            M[17] = " nicht extrahiert. Rand von Bild ";
            M[18] = " vermutlich schlecht definiert. Erhöhe den Farbwert. Siehe Logfile wenn erweitertes Logging aktiv.";
            M[19] = " Startbild des Streifens ";
            M[20] = ". Bild ist ";
            M[21] = ". Bild ";
            M[22] = ". Die Streifenanpassung muss daher mit nicht 100% identischen Bildern durchgeführt werden.";
            M[23] = " ist teilweise ausserhalb des Streifens. Gelbe Bildmaske nach signifikant links schieben. Ist Streifen zu schmal oder zu kurz? Siehe Logfile ! Bild ";
            M[24] = "Startbild Streifen = ";
            M[25] = "Endbild Streifen = ";
            M[26] = "Anklicken von TEST schaltet zwischen Endbild und erstem Bild des Folgestreifens hin und her";
            M[27] = "Anklicken der TEST Schaltfläche: kein Bild für die Präsentation vorhanden.";
            M[28] = "Bildmischung aktiv";
            M[29] = "Endbild von ";
            M[30] = " und Startbild von ";
            M[31] = " erfolgreich gemischt ! ";
            M[32] = "Bild Nr. ";
            M[33] = " teilweise außerhalb des Streifens. Ersatzweise Bild Nr. ";
            M[34] = " von Streifen ";
            M[35] = " verwendet!";
            M[36] = "Kein Streifenname vorhanden. Streifenauflösung konnte nicht ermittelt werden ! Stze Startstreifen im Hauptdialog.";
            M[37] = "Automatischer Randangleich erlaubt nur einen Thread für die Bildextraktion. Anzahl Threads auf 1 zurückgesetzt !";
            M[38] = "Maximalwert der Kratzerbreite und Minimalwert der Kratzerlänge entsprechend der Bildauflösung und der Bildhöhe neu gestezt!";

            E[4] = "Reine Streifenbezeichnung (ohne Pfad und Dateierweiterung) konnte nicht ermittelt werden.";
            E[8] = "Bildauflösung konnte nicht ermittelt werden. Bitte prüfen ob Bild durch ein Bildbearbeitungsprogram modifiziert wurde!";
            E[12] = "Die Transportlöcher konnten nicht lokalisiert werden. Kein volles Transportloch oder Hellwert im Extraktionsparameter Dialog anpassen !";
            E[16] = "Streifen konnte nicht eingelesen werden, möglicherweise wird er von einer anderen Anwendung blockiert. E/A Fehler!";
            E[20] = "Die Transportlöcher konnten nicht lokalisiert werden. Position des ersten Loches zu unterschiedlich vom vorausgegangenen Loch!";
            E[24] = "Die Anzahl der Transportlöcher ist kleiner als die Summe der Nummer des ersten zu nutzenden Bilds und der Anzahl zu nutzender Bilder! Lochzahl ist : ";

            // L[1] and L[8] are plain words here where the English captions are letter-spaced.
            // L[4], L[5] and L[9] keep the spaced form.
            L[1] = "Übernehmen";
            L[2] = "Evaluieren";
            L[3] = "Bilder laden";
            L[4] = " T e s t";
            L[5] = "S t a r t b i l d";
            L[6] = "M i s c h b i l d";
            L[7] = "E n d b i l d";
            L[8] = "Grundstellung";
            L[9] = "Z u r ü c k";
            L[10] = "Extraktion fortsetzen";
            L[11] = "an/aus";
            L[12] = "Negativfilm";                      
            L[13] = "individuell (ja/nein)";             
            L[14] = "manuell gesetzt";
            L[15] = "Parameterwerte";
            L[16] = "Anpassung Bildposition";
            L[17] = "auf/ab";
            L[18] = "links/rechts";
            L[19] = "auf und rechts:  erhöhen";
            L[20] = "ab und links: vermindern";
            L[21] = "Anpassung der Bilddrehung";
            L[22] = "im Uhrzeiger: positiver Wert";
            L[23] = "gegen den Uhrzeiger: negativ";
            L[24] = "Anpassung der Bildgröße";
            L[25] = "Breite";
            L[26] = "Höhe";
            L[27] = "strecken: positiv";
            L[28] = "schrumpfen:  negativ";
            L[29] = "Automatische Randkorrektur";
            L[30] = "Bereichsbreite";
            L[31] = "% der Bildbreite";
            L[32] = "links";
            L[33] = "rechts";
            L[34] = "auf: erhöhen";
            L[35] = "ab:  vermindern";
            L[36] = "Genauigkeit";
            L[37] = "Standardwert=7";
            L[38] = "Anzahl Bilder";
            L[39] = "Maximum=Streifenvorschub";
            L[40] = "Anpassung Filmbühne";
            L[41] = "auf/ab";
            L[42] = "links/rechts";
            L[43] = "auf und Rechts:  erhöhen";
            L[44] = "ab und links: vermindern";
            L[45] = "Auflösung";
            L[46] = "in DPI";
            L[47] = "wenn Feld leer";
            L[48] = "Knopf drücken";
            L[49] = "Grauwert für";
            L[50] = "Lochsuche";
            L[51] = "Weisswert";
            L[52] = "aus Kalibrierung";
            L[53] = "Bildbreite";
            L[54] = "Bildhöhe";
            L[55] = "Filmformat";
            L[56] = "noch nicht gesetzt";
            L[57] = "Streifen-Transport";
            L[58] = "Transportrichtung";
            L[59] = "Nummer des";
            L[60] = "ersten Bildes";
            L[61] = "Anzahl verwen-";
            L[62] = "deter Bilder";
            L[63] = "angezeigtes Bild ist";
            // Same file name as in loadEnglish; it is not translated.
            C[11] = "00_AvsSkeleton.txt";
            M[40] = "AvsSkeletonFile: ein Fehler ist aufgetreteen beim Lesen der Skeleton Datei - es ist unklar was zu tun ist !!!!";
            M[41] = "AvsSkeletonFile: Der Pfad zum Installationsordern ";
            M[42] = " fehlt.";
            // This list has 7 tokens, one more than the English C[12], starting with 1280x768.
            C[69] = "min Breite = 1280, min Höhe = 768 Pixels";
            C[12] = "1280x768 1280x960 1280x1024 1360x768 1366x768 1600x1200 1920x1080";
            C[13] = " Cine Film Bild Extraktor für 8mm, 9,5mm und 16mm Schmalfilme (CineToVidPro) V ";
            C[14] = "VirtualDub/AviSynth aktiv, auf FFMPEG wechseln";
            C[15] = "FFMPEG aktiv, auf VirtualDub/AviSynth wechseln";
            C[16] = "";
            // These frame rates carry the unit " Bps" after the digits, unlike the bare numbers
            // loadEnglish stores.
            C[17] = "25 Bps";
            C[18] = "18 Bps";
            C[19] = "24 Bps";
            C[20] = "Startbild";
            C[21] = "Endbild";
            C[22] = "Startstreifen";
            C[23] = "Endstreifen";
            C[24] = "Video";
            E[30] = "Fehler aufgetreten: ";
            E[31] = "Eingabefehler. Datei oder Verzeichnis nicht verfügbar oder vorhanden. Bitte Eingabe überprüfen, besonders wenn INI Datei manuell editiert wurde! Prüfe Felder ";
            E[32] = "Transportlöcher konnten nicht genau genug erkannt werden. Die Position des linken Transportloches ist zu unterschiedlich vom vorausgegangenen Streifen!";
            E[33] = "Streifen konnte nicht eingelesen werden, Datei wird möglicherweise von einer anderenAnwendung benützt. E/A Fehler!";
            E[34] = "Transportlöcher konnten nicht erkannt werden. Den Hell/Dunkel Schwellwert im Extraktionsparameterdialog sollte eventuell angepasst werden !";
            E[35] = "Bildauflösung konnte nicht ermittelt werden oder ist zu gering. Bitte prüfen, ob Datei mit einem Graphik-Editor geändert wurde!";
            E[36] = "Der reine Dateiname des Streifens (ohne Pfad und Dateierweiterung) konnte nicht ermittelt werden.";
            E[37] = "Nicht genügend Hauptspeicher vorhanden.";

            M[43] = "Selektion eines Projektes gestartet und im Gange!";
            M[44] = "Vorsicht bei der manuellen Änderung der Einstllungen !";

            L[64] = "VirtDub/AviSynth ohne Script aufrufen!";
            L[65] = "Die aktuell benutzte Sprache wechseln.";

            L[66] = "Projektdefinition";                
            L[67] = "Filmtyp";
            L[68] = " Bps";                             
            L[69] = "ja";                              
            L[70] = "Stereo";
            L[71] = "an/aus";
            L[72] = "nur für 16 mm Filme";
            L[73] = "Lichtton";
            L[74] = "Hintergrundbild angezeigt";
            L[75] = "";
            L[76] = "";                
            L[77] = "Projekt Name:";            
            L[78] = "Startstreifen";
            L[79] = "Endstreifen";
            L[80] = "Streifenverzeichnis";
            L[81] = "Bilderverzeichnis";
            L[82] = "Videoverzeichnis";
            L[83] = "Anzahl aktive";
            L[84] = "Extraktions Threads";
            // L[85] holds the end of the phrase and L[86] the verb, the reverse of the English
            // split, so reading the two lines in order gives German word order.
            L[85] = "nach Extraktion";
            L[86] = "PC herunterfahren";
            L[87] = "Grundstellung";
            L[88] = "Suchen";
            L[89] = "";
            L[90] = "";
            L[91] = "";
            L[92] = "";
            L[93] = " Scanner Einstellungen ";
            L[94] = "Transport Richtung";
            L[95] = "Nummer des";
            L[96] = "ersten Bildes";
            L[97] = "Anzahl Bilder";
            L[98] = "zu extrahieren";
            L[99] = "noch kein Streifen angezeigt";
            L[100] = "";
            L[102] = "";
            L[103] = "Streifen einscannen";
            L[104] = "Bilder extrahieren";
            L[105] = "Video erstellen";
            L[106] = "Video abspielen";
            L[107] = "Aktion abbrechen";
            L[108] = "Anpassungsdialog";
            L[109] = "Datei";
            L[110] = "Bestehenden Projekteintrag auswählen";
            L[111] = "Neuen Projekteintrag erstellen";
            L[112] = "Bestehenden Projekteintrag entfernen";
            L[113] = "Bestehenden Projekteintrag ändern";
            L[114] = "Projektparameter sichern";
            L[115] = "Programm beenden";
            L[116] = "Funktionen";
            L[117] = "Definieren/Anpassen Extraktionsparameter";
            L[118] = "Erforderliche Befehle definieren";
            L[119] = "Bilder erzeugen";
            L[120] = "Streifen scannen";
            L[121] = "Video erzeugen";
            L[122] = "Video abspielen";
            L[123] = "Alle Streifen eines Projektes löschen";
            L[124] = "Alle Bilder eines Projektes löschen";
            L[125] = "Optionen";
            L[126] = "Erweitertes Loggong an/aus";
            L[127] = "Logfile leeren";
            L[128] = "Fehlerdatei leeren";
            L[129] = "Generiere Video mit FFMPEG/VirtualDub";
            L[130] = "Werkzeuge";
            L[131] = "INI Datei anzeigen";
            L[132] = "Sound Anwendung aufrufen";
            L[133] = "Log Datei anzeigen";
            L[134] = "Fehlerdatei anzeigen";
            L[135] = "Ermittelte Extraktionsfehler behandeln";
            L[136] = "Projekteinträge anzeigen";
            L[137] = "Eigenschaften erster Streifen";
            L[138] = "Parameter für Bildsicherung setzen";
            L[139] = "Hilfe";
            L[140] = "Über CineToVidPro";
            L[141] = "";
            L[142] = "CineToVid Wiki";
            
            L[143] = "Streifen- oder Bildnr. errechnen";
            L[144] = "Bilder reinigen";
            L[145] = "PNG Streifen optimieren";
            L[146] = "Kopieren/umbenennen von Bildern";
            L[147] = "Bilder schärfen";
            L[148] = "Auf neue Version prüfen";

            L[157] = "reduziert Kratzer";
            L[158] = "stabilisiert Bild";
            L[159] = "Bild mit vorgewähltem Filter schärfen";

            L[188] = "Kratzer im Bild reduzieren";
            L[189] = "Bilder roh stabilisieren";

            M[47] = " Abruch der Aktion angefordert. Bitte warten, bis der Rest des Streifens extrahiert ist!";
            M[48] = " Programmbeendigung verzögert. Bildgenerierung wird abgebrochen.";
            M[49] = " Programmbeendigung nach Abschluß der Bildgenerierung erneut anfordern.";
            M[50] = " Die neueste Version von CineToVidPro ist installiert.";
            M[51] = " Eine neue Version von CineToVidPro ist im Internet verfügbar.";
            M[52] = "Die Versions-URL konnte nicht gelesen werden. Möglicherweise keine Verbindung zum Internet.";
            M[53] = " Vorh. Projekte: ";
            M[54] = "Letztes Projekt wieder ausgewählt.";
            M[55] = " Kein Projekt ausgewählt !";
            M[56] = " ACHTUNG: Adjustmentdialog nicht nutzbar! Bildschirm zu klein oder Parameterwert ";
            M[57] = " falsch. Mindestgröße: 1024x768 Pixel! Gültige kleine Bildschirmgrößen: ";
            M[58] = " Füllerframes werden nicht erzeugt.";
            M[59] = "Alter Filmtyp war ";
            M[60] = ". Neu ausgewählter Filmtyp ist ";
            M[61] = "Ausgewählter Filmtyp ist ";
            M[62] = "Filmgeschwindigkeit auf ";
            M[63] = " Bilder pro Sekunde eingestellt.";
            M[64] = " Keine Änderung auf eine andere Filmgeschwindigkeit zulässig !";
            M[65] = "Streifenname ";
            M[66] = " ungültig. Name muss aus 12 Zeichen bestehen!  Bitte korrigieren !";
            M[67] = " ungültig. Zeichen 1-4 muss die ProjektID (Grossbuchstaben) sein!  Bitte korrigieren !";
            M[68] = " ungültig. Zeichen 5 - Subbibliothekskennzeichnung muss numerisch sein!  Bitte korrigieren !";
            M[69] = " ungültig. Zeichen 6-8 - Streifennummer muss numerisch sein!  Bitte korrigieren !";
            M[70] = " ungültig. Zeichen 9-12 - Dateierweiterung muss .JPG oder .PNG sein!  Bitte korrigieren !";
            M[71] = "Bibliothek ";
            M[72] = " ist nicht vorhanden. Bitte korrigieren !";
            M[73] = "Erstellungsdialog abgebrochen. Kein Projekt erstellt.";
            M[74] = "Anzahl verfügbarer Projekte ist ";
            M[75] = ". Projekt erstellt und selektiert. Returncode:";
            M[76] = "Logfile des Projektes ";
            M[77] = " initialisiert!";
            M[78] = "Unerwarteter Return Code >";
            M[79] = "< aus Dialog zum Erstellen eines Projektes. Bitte erneut versuchen!";
            M[80] = "Fehlerdatei des Projektes!";
            M[81] = "Die Logfile des Projektes ";
            M[82] = " wurde freigegeben.";
            M[83] = "Eine Projekt Log-Datei konnte nicht freigegeben werden, da keine vorhanden war!";
            M[84] = "Auswahldialog abgebrochen. Kein Projekt ausgewählt.";
            M[85] = "Entweder gleiches Projekt erneut selektiert oder Zugriff auf Projektbibliothek nicht möglich weil durch anderen Prozess belegt!";
            M[86] = "Die Fehlerdatei des Projektes ";
            M[87] = "Auslesen der Streifenauflösung nicht möglich - vom verwendeten Twain Treiber nicht eingestellt! Bitte die Streifenauflösung z.B. mit dem IrfanView Bild Informationen Dialog setzen!";
            M[88] = "Startsteifen gespeicherte Auflösung = ";
            M[89] = "PCM - Rohdatendatei für Datenimport = ";
            M[90] = "Auswahldialog abgebrochen. Kein Projekt entfernt.";
            M[91] = "Projektparameter in Datei gesichert.";
            M[92] = "Fehler aufgetreten beim Sichern der Projektparameter in eine Datei. Grund = ";
            M[93] = "E/A Fehler bei Datei ";
            M[94] = " Zieldatei existiert nicht. Möglicherweise kein Projekt ausgewählt.";
            M[95] = " Streifen (Dateien mit Erweiterung .jpg bzw. .png) wurden gelöscht!";
            M[96] = "Aktion zur Löschung aller Streifen abgebrochen!";
            M[97] = " Bilder (Dateien mit Dateierweiterung .jpg bzw. .png) wurden gelöscht!";
            M[98] = "Aktion zur Löschung aller Bilder abgebrochen!";
            M[99] = "Erweitertes Logging gestarted für Projekt ";
            M[100] = "Erweitertes Logging gestoppt für Projekt ";
            M[101] = "Inhalt der Logdatei des Projektes ";
            M[102] = " gelöscht.";
            M[103] = "Inhalt der Fehlerdatei des Projektes ";
            M[104] = "Für diese Projekt wurde keine Texteditor ausgewählt. Bitte über >Funktionen-> Befehle und Dateien definieren< den gewünschten Texteditor festlegen!";
            M[105] = "Thread Abort Ausnahmebedingung aufgetreten. Es konnten möglicherweise nicht alle Bilder erzeugt werden !";
            M[106] = "Nummer des ersten Bildes oder Streifenvorschub nicht angegeben. Bitte im Extraktionsparameter Dialog angeben.";
            M[107] = "Transportloch Positionserkennungsdialog abgebrochen, erneuter Aufruf mit Schaltfläche <Bilder extrahieren>!";
            M[108] = "Fehler aufgetreten. Video konnte nicht abgespielt werden. Ist Abspielprogramm definiert ?";
            M[109] = "Auswahldialog abgebrochen. Basisbibliothek nicht geändert!";
            M[110] = "Um die ausführlichen Logeinträge zu erhalten, aktivieren sie bitte Option -> Ereitertes Logging starten.";
            M[111] = " AviSynth Aufrufdateien für VirtualDub erzeugt. Anzahl wegen Fehlern nicht erzeugter Dateien = ";
            M[112] = "Endstreifenname > ";
            M[113] = " < nicht größer oder gleich als Startstreifenname > ";
            M[114] = "Fehler aufgetreten. Streifen konnten nicht eingescannt werden. Ist das Scanprogramm (z.B. der ScanConntroller) definiert ?";
            M[115] = "Fehler aufgetreten. Es konnten möglicherweise nicht alle Bilder gelöscht werden.";
            M[116] = "Keine ";
            M[117] = " Bibliothek ausgewählt. Der Auswahldialog wurde möglicherweise abgebrochen.";
            M[118] = "Ausgewählt wurde ";
            M[119] = " Bibliothek ist ";
            M[120] = "Basisordner >";
            M[121] = "< nicht gefunden. Er wurde möglicherweise verschoben.";
            M[122] = "Löschen aller Streifen eines Projektes gefordert.";
            M[123] = " Nach Beendigung der Aktion sind alle Streifen gelöscht.";
            M[124] = " Bitte Aktion bestätigen oder abbrechen!";
            M[125] = "Löschen aller Bilder eines Projektes gefordert.";
            M[126] = " Nach Beendigung der Aktion sind alle Bilder gelöscht.";
            M[127] = " Bitte Aktion bestätigen oder abbrechen!";
            M[128] = "Fehler aufgetreten. Es konnten möglicherweise nicht alle Streifen gelöscht werden.";
            M[129] = "Keine Streifenbibliothek ausgewählt. Bitte zuerst eine Streifenbibliothek auswählen !";
            M[130] = "Kein ";
            M[131] = " ausgewählt. Dialog möglicherweise abgebrochen oder Streifenbibliothek leer!";
            M[132] = " - Aktion wird nach diesem Streifen abgebrochen!";
            M[133] = "Streifenummerierung nicht lückenlos. Lücke vor Streifen Nummer: ";
            M[134] = " Extraktionsfehler. Streifendimension wechselte, Steifen oder Loch zu schmal, Position Loch 1 zu unterschiedlich vom vorigen Streifen, verschmutztes oder beschnittenes Loch oder untere Lochgrenze schlecht definiert.";
            M[135] = " Bild und/oder Tonfehler beim Extrahieren in Thread ";
            M[136] = ". Entweder zu viele Bilder oder ein verschmutztes Transportloch.";
            M[137] = " Alle Streifen sind verarbeitet. Summe aller Fehler: ernste Fehler / korrigierte Warnungen = ";
            M[138] = ", nicht vorhandene Streifen (Nummerierungslücken): ";
            M[139] = "Out of Memory Exception. Zu wenig Speicherplatz vorhanden für die Streifenabmessungen und die Streifenauflösung. E/A Fehler!";
            M[140] = "Argument oder ArgumentNull Exception. Streifenbild-Bitmap konnte nicht gesperrt und für die Analyse kopiert werden. E/A Fehler!";
            M[141] = "Aktiver Streifen = ";
            M[142] = ".  Summe aller Fehler/Warnungen = ";
            M[143] = ", Abgelaufene Zeit ( h:min:sec.msec ) = ";
            M[144] = " Thread beendet ";
            M[145] = "Bild mit Bildindex ";
            M[146] = " nicht extrahiert. Bild ist möglicherweise nicht völlig innerhalb des Streifens.";
            M[147] = "Kein Startstreifen oder Endstreifen ausgewählt. Aufruf des Anpassungsdialogs nicht möglich !";
            M[148] = "Keine Scanner Einstellwerte ausgewählt. Aufruf des Anpassungsdialogs nicht möglich !";
            M[149] = "Automatische Randangleich nicht möglich, wenn mehrere ThHreads zur Bildextraktion verwendet werden sollen!";
            C[25] = "Neues Projekt erstellen";
            L[150] = "Projekt ID (4 Zeichen)";
            L[151] = "Projektbeschreibung (40 Z)";
            L[152] = "Basisverz. für das Projekt";
            L[153] = "Muster Projekt";
            L[154] = "Basisverz. suchen";
            L[155] = "Abbrechen  (Quit)";
            L[156] = "Beenden ( OK )";
            M[150] = "Ungültige Projekt ID. Entweder nur Leerstellen oder zu kurz (weniger als 4 Zeichen)";
            M[151] = "Projekt ID auf 4 gekürzt.";
            M[152] = "Kein Projektverzeichnis definiert. Bitte Projektverzeichnis angeben !";
            M[153] = "Projektbeschreibung auf 40 Zeichen gekürzt.";
            M[154] = "Kein Basisverzeichnis definiert. Bitte Basisverzeichnis angeben !";
            M[155] = "Projekt ";
            M[156] = " als Musterprojekt ausgewählt.";
            M[157] = "Kein definiertes Projekt als Muster verfügbar. Bitte neues Projekt erstellen.";
            M[158] = " Kein Basisverzeichnis ausgewählt. Auswahldialog durch Benutzer abgebrochen ?";
            M[159] = " Ausgewähltes Basisverzeichnis ist ";
            M[160] = ". Achtung: Definition der Extraktionsparameter nicht vergessen!";
            // M[161] to M[167] are written before C[26] here, while loadEnglish writes them after
            // L[180]. For distinct indices the order of assignments inside a loader changes
            // nothing.
            M[161] = " Werte wurden entweder aus der Project INI Datei oder der CineToVidPro Projekt Datei entnommen.";
            M[162] = " Kein Project aktiv. Werte wurden aus der CineToVidPro Projekt Datei entnommen.";
            M[163] = " Alle Eingabezeilen gelöscht.";
            M[164] = " Kein Projekt ausgewählt. Die Werte konnten nicht in die INI Datei gesichert werden.";
            M[165] = " Alle Werte erfolgreich in die Projekt INI Datei gesichert.";
            M[166] = " Alle Werte erfolgreich in die CineToVidPro Projekt Datei gesichert.";
            M[167] = " Dialog abgebrochen. Keine Datei ausgewählt.";

            C[26] = "Erforderliche Befehle definieren";
            L[160] = "Projektwerte wählen";
            L[161] = "Werte in Projekt übernehmen: vor Verlassen OK anklicken";
            L[162] = "Scancontrol Programm";
            L[163] = "Video Generator FFMPEG ";
            L[164] = "Video generator VirtDub";
            L[165] = "Mediaplayer";
            L[166] = "Audioprogramm Audacity";
            L[167] = "Editor für INI && LOG Dateien";
            L[168] = "Bildbetrachter";
            L[169] = "PNG Optimizer";
            L[170] = "Grundstellung";
            L[171] = "    O K   ";
            L[172] = "Z u r ü c k";
            L[173] = "Suche ScanCtl";
            L[174] = "Suche FFMPEG";
            L[175] = "Suche VirtualDub";
            L[176] = "Suche Audacity";
            L[177] = "Suche Player";
            L[178] = "Suche Editor";
            L[179] = "Suche Viewer";
            L[180] = "Suche OptiPNG";

            E[40] = "# Achtung: Koordinaten sind für die aufbereiteten Streifen (eventuell gedreht und gespiegelt).    ";
            E[41] = "# ------------------------------------------------------------------------------------------------";
            
            M[168] = "Randausgleichsermittlung ungenau. Ermittelter Wert ";
            M[169] = " für rechte Randkorrektur größer als erlaubtes Maximum. Korrekturwert des vorausgegangenen Streifens verwendet.";
            M[170] = " für linke Randkorrektur größer als erlaubtes Maximum. Korrekturwert des vorausgegangenen Streifens verwendet.";
            M[171] = "Hinweis:  Maximale Verschiebung für automatischen Randangleich ist gesetzt auf plus/minus ";

            C[27] = "Bilder-Sicherungsparms.";
            L[181] = "JPG Qualitätsfaktor";
            L[182] = "niedrig";
            L[183] = "hoch";
            L[184] = "Bilder verlustfrei im PNG Format sichern.";
            L[185] = "Bilder verlustbehaftet im JPG Format sichern.";
            L[186] = "Grundstellung";
            L[187] = "Übernehmen";

            M[172] = "Unzulässiger Qualitätsfaktor. Wert 80 gesetzt !";
            M[173] = "Bildformat JPG und Qualitätsfaktor 80 eingesetzt! ";
            M[174] = "Nicht unterstütztes Bildformat. Nur PNG und JPG sind erlaubt! ";

            C[28] = "Streifen/Bild Beziehung";
            L[190] = "Bildname";
            L[191] = "Streifenname";
            L[192] = "Wegen Rundungsfehlern und Füllbildern kann der errechnete Wert";
            L[193] = "in seltenen Fällen um 1 nach oben oder unten abweichen.";
            L[194] = "Errechnen";
            L[195] = "Zurück";
            L[196] = "Clear Streifen";
            L[197] = "Clear Bild";
            L[198] = "Anzeigen";
            L[199] = "Anzeigen";

            M[175] = "Zweiter Namensteil nicht numerisch";
            M[176] = "Erster Namensteil falsche Projekt Id";
            M[177] = "Falsche Bildnamenslänge - erwartete Länge (ohne Erweiterung): ";
            M[178] = "Für diese Projekt wurde kein Bildbetrachter ausgewählt. Bitte über >Funktionen-> Befehle und Dateien definieren< den gewünschten Bildbetrachter festlegen!";
            M[179] = "Kein Bildname angegeben. Anzeige nicht möglich!";
            M[180] = "Kein Streifenname angegeben. Anzeige nicht möglich!";
            M[181] = "Datei nicht vorhanden oder Dateierweiterung falsch!";
            M[182] = "FilmTyp = ";
            M[183] = ",  Vorschub = ";
            M[184] = ",  Video Bildrate = ";
            M[185] = ",  Film Bildrate = ";
            M[186] = "Eingabefelder leer, entweder Bildname oder Streifenname eingeben.";
            M[187] = "Eingabefelder voll, entweder Bildname oder Streifenname löschen.";

            // German help file name; every other language reads the "_en" name from loadEnglish.
            C[29] = "CineToVidProHelp_de.html";
            C[30] = " CineToVidPro    H i l f e";
            C[31] = "Bildverunreinigungen entfernen - ImageCleaner";
            C[32] = "Datei";
            C[33] = "Ergebnis anzeigen";
            C[34] = "Startbild ist: ";
            C[35] = "Streifennummer = ";
            C[36] = "vom Vorbild";
            C[37] = "vom Folgebild";
            C[38] = "vom aktuellen Bild";
            C[39] = "Kratzer entfernen s";
            L[200] = "100 Bilder vor.";
            L[201] = "100 Bilder zur.";
            L[202] = "zu Bild 1";
            L[203] = "Übernehme Folgebild";
            L[204] = "Übernehme vorausgehendes Bild";
            L[205] = "alles zurück";
            L[206] = "letzte zurück";
            L[207] = "&< Bild zurück";
            L[208] = "&> Nächstes Bild";
            L[209] = "Neues Anfangsbild";
            L[210] = "&F ein Streifen weiter";
            L[211] = "&B ein Streifen zurück";
            L[212] = "vorausgehendes Bild";
            L[213] = "nachfolgendes Bild";
            L[214] = "Farbdifferenz";
            L[215] = "Mauszeiger wählen ";
            L[216] = "Abweich-Farbe";
            M[190] = "Letztes Bild der Gruppe bereinigt.";
            M[191] = "Anfang der Bilderliste erreicht. Notfalls Richtung ändern!";
            M[192] = "Ende der Bilderliste erreicht. Notfalls Richtung ändern!";
            M[193] = ". Aktives Bild ist ";
            M[194] = "Verbleibende Bildzahl: ";
            M[195] = " Das nächste Bild ist identisch ! ";
            M[196] = " Ein-/Ausgabefehler beim Lesen des Bildes ";
            M[197] = " Ein-/Ausgabefehler beim Schreiben des letzten Bildes! ";
            M[198] = " Letztes Bild erfolgreich gespeichert! ";
            M[199] = "Kein Bild ausgewählt. Dialog möglicherweise abgebrochen!";
            M[200] = " Fehler: ungültige Auswahl von Bild ";
            M[201] = " . Vorausgehendes oder nachfolgendes Bild existiert nicht. Bitte anderes/nächstes Bild wählen.";
            M[202] = " Fehler: ungültige Bildauswahl. Bildnummern nicht lückenlos, ev. erstes oder letztes Bild erreicht? Neues Anfangsbild wählen.";
            M[203] = "Anzahl Bilder in der Bilderbibliothek >";
            M[204] = "< ist ";
            M[205] = " Die Dimensionen des eingelesenen Bildes entsprechen nicht den Dimensionen in der .INI Datei. Bitte prüfen.  Id = ";
            M[206] = " Bildschirm für Reinigungsfunktion zu klein. Min. Bildschirmgrößen: > 1280 x 768 Pixel.";
            M[207] = " Unterbibliothek >";
            M[208] = "< abgeleitet aus Hauptdialog Streifenauswahl bzw. übernommenem Bild >";
            M[209] = "< fehlt. Keine Bilder / falsche ProjektId.";
            M[210] = " Die übernommene Bildnummer > ";
            M[211] = "< existiert nicht. Möglicherweise stimmt der Projektname in der Nummer nicht !";
            C[40] = "Bildschärfungswerkzeug ";
            C[41] = "Startbild";
            C[42] = "Endbild";
            C[43] = " ist ";
            C[44] = "Aktives Bild ist: ";
            C[45] = "Bilderschärfung aktiv.";
            L[220] = "Beenden";
            L[221] = "Sichern als";
            L[222] = "Übernehmen";
            L[223] = "blau";
            L[224] = "grün";
            L[225] = "rot";
            L[226] = "Farbkorrektur";
            L[227] = "Faktor";
            L[228] = "Startbild";
            L[229] = "Endbild";
            L[230] = "Matrix Name";
            L[231] = "Sichern als:";
            L[232] = "Für gebrochene Werte Dezimalkomma benützen";
            L[233] = "Start suchen";
            M[220] = "Kein Name für die Matrix angegeben. Bitte Name eingeben !";
            M[221] = "Der angegebene neue Matrix Name besteht bereits. Der Eintrag wird abgeändert !";
            M[222] = "Der neue Matrix Eintrag wurde erfolgreich gesichert!";
            M[223] = " nicht ausgewählt. Dialog möglicherweise abgebrochen!";
            M[224] = "Keine Bilderbibliothek ausgewählt. Bitte im Hauptdialog eine Bilderbibliothek auswählen !";
            M[225] = "Keine Unterbiliothek ausgewählt. Bitte Unterbibliothek auswählen !";
            M[226] = "E/A-Fehler beim ermitteln des Start- oder Endbildes ! Bibliothek kann nicht gelesen werden.";
            M[227] = "Erstes Bild der Bibliothek erreicht!";
            M[228] = "Letztes Bild der Bibliothek erreicht!";
            M[229] = "Bildschärfung beendet!";
            M[230] = " Umwandlungsfehler bei Matrixelementen. Bitte korrigieren!";
            M[231] = "Startbildnummer größer als Endbildnummer. Bitte ändern!";
            M[232] = "Endbildnummer kleiner als Startbildnummer. Bitte ändern!";
            M[233] = " Bilder in Bilderbibliothek ";
            M[234] = "Ein/Ausgabefehler - möglicherweise Bild gesperrt durch anderen Prozess. Datei = ";
            M[235] = "Achtung: Koordinaten sind für die aufbereiteten Streifen (eventuell gedreht und gespiegelt).    ";
            M[236] = " Basis Ordner existiert nicht";
            C[46] = "Nachrichten Box";
            C[47] = "Abbrechen";
            C[48] = "Bestätigen";
            C[50] = "CineToVidPro Video Generierung";
            M[240] = " Kein Video-Generierungsprogramm (FFMPEG) spezifiziert. Über > Functionen -> Befehle und Dateien definieren< Programm spezifizieren!";
            M[241] = " Das ausgewählte Generierungsprogramm ist ";
            M[242] = " FFMPEG Logfile Aufruffehler! Existiert Datei = ";
            M[243] = " ?";
            M[244] = " Filmerzeugungsprotokoll wird in Bibliothek ";
            M[245] = " abgespeichert !";
            M[246] = "Das Unterverzeichnis für die Eingabebilder ist nicht ausgewählt. Bitte auswählen !";
            M[247] = "Datei ";
            M[248] = " ( in Streifen ";
            M[249] = ")  nicht vorhanden -Dateisequenz unterbrochen !Eingabe - Unterbibliothek prüfen und Lücken füllen!";
            M[250] = "Ausgewählte Eingabe-Unterbibliothek hat keine Nummerierungslücken!";
            M[251] = " Systemausnahmebedingung aufgetreten beim Versuch, die Größe des ersten Bildes der gewählten Bilderbibliothek zu ermitteln!";
            M[252] = "Bildeingabe Unter-";
            M[253] = "Bilder-";
            M[254] = "Video-";
            M[255] = " Kein ";
            M[256] = "Verzeichnis ausgewählt. Wurde der Auswahldialog abgebrochen ?";
            M[257] = " Ausgewähltes ";
            M[258] = " Verzeichnis ist ";
            M[259] = "Das Unterverzeichnis für die Eingabebilder ist nicht ausgewählt. Bitte auswählen !";
            M[260] = " Die Bildfolge startet nicht mit laufender Nummer ";
            M[261] = ". Video-Generierung unterdrückt.";
            M[262] = " Kein Bildrate für das Video ausgewählt. Vorgewählter Wert des Filmtyps verwendet! ";
            M[263] = " Keine Bidrate (Bilder pro Sekunde) gesetzt oder Bildrate zu gering. Bildrate 25 wird benutzt.";
            M[264] = " Keine Bidrate (Bilder pro Sekunde) gesetzt oder Bildrate zu gering. Bildrate 24 wird benutzt.";
            M[265] = "Keine Bildgröße für das Video angegeben. Seitenverhältnis der Bilder wird verwendet! ";
            M[266] = "Kein Seitenverhältnis und kein Filmtyp für das Video angegeben. Bitte ein Seitenverhältnis angeben! ";
            M[267] = "Kein Seitenverhältnis für das Video ausgewählt. Das Seitenverhältnis des Filmtyps wird verwendet. ";
            M[268] = " Bitrate kein numerischer Wert.";
            M[269] = " Minimale Bitrate kein numerischer Wert.";
            M[270] = " Maximale Bitrate kein numerischer Wert.";
            M[271] = " Video Puffer kein numerischer Wert.";
            M[272] = " Ausgabedatei überschreiben nicht ausgewählt. Soll das geändert werden ?";
            M[273] = "Selectierter Index = ";
            M[274] = ". Zugeordneter Wert ist ";
            L[234] = "FFMPEG Befehlsgenerator";
            // The German sentence puts its closing words " beginnt. )" into L[236], so the pattern
            // xxxxy000000 still sits between L[235] and L[236] as in English.
            L[235] = "( Lückenlos fortlaufend numerierte Serie von Bildern, die mit xxxxy000000"; 
            L[236] = " beginnt. )";
            L[237] = "Bild-Unterverzeichnis auswählen";
            L[238] = "SubDirs";
            L[239] = "Filmname:";
            L[240] = "Videoverzeichnis:";
            L[241] = "Suchen";
            L[242] = "Suchen";
            L[243] = "Zielgröße";
            L[244] = "(default ist Bildgröße)";
            L[245] = "Seitenverh.";
            L[246] = "Bildrate";
            L[247] = "Ziel-Bitrate";
            L[248] = "(Mb/sec)";
            L[249] = "Min Video Bitrate";
            L[250] = "Max Video Bitrate";
            L[251] = "Puffer";
            L[252] = "Individuelle Argumente";
            L[253] = "Ausgabe überschreiben";
            L[254] = "ja";
            L[255] = "Generierte";
            L[256] = "  Befehlsargumente";
            L[257] = "Befehl anzeigen";
            L[258] = "Protokoll anzeigen";
            L[259] = "Ausführen";
            L[260] = "Z u r ü c k";
            L[261] = "Lücken finden";
            L[262] = " T e s t ";
            L[263] = "Ende suchen";

            // Identical to the English C[51] to C[57], so traces built from them do not change
            // with the language.
            C[51] = ", jUD=";
            C[52] = ", jLR=";
            C[53] = ", szW=";
            C[54] = ", szH=";
            C[55] = ", rot=";
            C[56] = ", brdrL=";
            C[57] = ", brdrR=";

            M[280] = "Startpos X = ";
            M[281] = ", Startpos Y = ";
            M[282] = ", Filmvorschub = ";
            M[283] = "Korrektur für Lochposition = ";
            M[284] = "Neue X Startposition in Streifen ";
            M[285] = " zur Lokalisierung von Transportloch [0] ist ";
            M[286] = "Nahe bei Index = ";
            M[287] = ", linker Rand=";
            M[288] = ", rechter Rand=";
            M[289] = ", unterer Rand = ";
            M[290] = ", unterer Rand mit ";
            M[291] = " Pixeln ausserhalb tolerierter Abweichung von ";
            M[292] = ", holeCenter: X = ";
            M[293] = "ausserhalb tolerierter Abweichung von ";
            M[294] = ", Y = ";
            M[295] = " Pixel . Schmutz im Loch oder Streifen bzw. Loch zu schmal oder zu stark angeschnitten oder unterer Lochrand schlecht definiert!";

            M[296] = "Warnung: Streifen ";
            M[297] = " Pixel Distanzdifferenz in Streifen ";
            M[298] = " zwischen Transportlöchern bei Index >";
            M[299] = "< und >";
            M[300] = "< . Mittelwert ist ";
            M[301] = ". Bildposition ist unsicher! Film könnte hüpfen !";
            M[302] = "Transportlochzentrum ausserhalb der Toleranz (Vielleicht Schnittstelle. Abweichung vom Mittelwert größer 5%). Warnung: Bildposition ist unsicher!";
            M[303] = "Bildindex von rechts: ";
            M[304] = "Transportlochmitte ";
            M[305] = " gemittelt. Neue Lochmitten X-Koordinate ist: ";

            M[306] = "Entnahme des Bildes Nummer ";
            M[307] = " an Transportlochposition: X = ";
            M[308] = ", Y = ";
            M[309] = "Bearbeiteter Streifen um ";
            M[310] = " Pixel zu schmal für die geforderte Bildgröße. Wenn gesetzt, bitte ohne Bilderweiterung versuchen oder Bildgröße entsprechend vermindern.";
            M[311] = "Fehler bei der Entnahme von Bild Nummer ";
            M[312] = " Nr. 1. Bild oder Vorschub möglicherweise zu hoch!";
            M[313] = " . Tranportlochgrenze nicht ausreichend definiert. Hell/Dunkelschwellwert Anpassung könnte das Problem beheben.";
            M[314] = "Fehler bei der Entnahme von Bild Nummer ";
            M[315] = ". Transportloch möglicherweise zu Nahe am Streifenende. Nummer des ersten Bildes verringern!";
            M[316] = "Fehler bei der Entnahme von Bild Nummer ";
            M[317] = " Nicht genügend Hauptspeicher vorhanden! Möglicherweise Bildauflösung zu hoch!";
            M[318] = " Fehler beim Erstellen des Dateinamens für das Bild. Laufende Nummer des Streifens möglicherweise nicht numerisch!";
            M[319] = " Die Summe aus der Anzahl vorgeschobener Bilder und der Startbildnummer ist zu groß. Bitte überprüfen !";
            M[320] = " Zu schmales Transportloch im rechten Streifenbereich. Möglicherweise ist Transportloch verschmutzt oder angeschnitten. Bitte prüfen der X-Position ";
            M[321] = " X oder Y Wert der Startposition konnte nicht ermittelt werden. Vermutlich Schmutz oder angeschnittenes Transportloch im äußerst rechten Teil des Streifens .";
            M[322] = "Fehler:   Koprrekturwerte konnten nicht berechnet werden. Falscher Index. Möglicherweise Farbwert falsch. Kalibrierfunktion verwenden um gültigen Wert zu bestimmen.";
            M[323] = "Warnung: ";
            M[324] = " Rechtestes Transportloch oder das ihm zugeordnete Bild im Streifen möglicherweise beschnitten oder zu nahe am Streifenrand. Davorliegendes Loch verwendet.";

            C[60] = "PNG Streifen optimieren";
            L[265] = "Verfügbare Streifenanzahl : ";
            L[266] = "Index erster Streifen: ";
            L[267] = "Index letzter Streifen: ";
            L[268] = " Ausführen ";
            L[269] = "  Beenden  ";
            M[325] = "Nr. erster Streifen größer als Nr. letzter Streifen !";
            M[326] = "Möglicherweise noch keine Streifen gescannt !";
            M[327] = "Streifenoptimierung gestartet mit Streifen ";
            M[328] = " - Minimum erreicht !";
            M[329] = " - Maximum erreicht !";
            M[330] = "Streifenoptimierung beendet mit Streifen ";

            M[331] = "/* Vorsicht bei manueller Änderung dieser Einstellungen!";
            M[332] = "/*---------------------------------------------------------------*/";
            M[333] = "/* CineToVidPro Projekt INI Datei                                */";
            M[334] = "/* Vorsicht beim Editieren dieser Datei. Fehler in dieser Datei  */";
            M[335] = "/* können CineToVIdPro zum Absturz bringen.                      */";
            C[61] = "Bilderunterverzeichnis vorbereiten";
            L[270] = "Beenden";
            L[271] = "Ausführen";
            L[272] = "Zielverzeichnis löschen";
            L[273] = "Suchen";
            L[274] = "Suchen";
            L[275] = "Bilder-Zielverzeichnis ist: ";
            L[276] = "Quellen-Unterverzeichnis: ";
            L[277] = "Ziel-Unterverzeichnis: ";
            L[278] = "Startnummer: ";
            L[279] = "wie abspeichern ?";
            L[280] = "rückwärts";
            L[281] = "erweitern";
            L[282] = "Startbild wählen";
            L[283] = "Endbild wählen";
            L[284] = "1 Zeichen A bis Z";

            M[340] = "Ungültiges Unterverzeichnis. Nur 0 bis 9 ist zulässig.";
            M[341] = "Ausgewähltes Unterverzeichnis >";
            M[342] = "< besteht und enthält ";
            M[343] = " Bilder.";
            M[344] = "< existiert nicht.";
            M[345] = "Zielverzeichnis nicht leer oder Startnr. zu niedrig. Startnr. geändert. Alternative: <Löschen> oder <Beenden> drücken.";
            M[346] = " Bilder kopiert nach ";
            M[347] = "Ziel-Unterverzeichnis gelöscht. <Ausführen> erneut anklicken.";
            M[348] = "Keine Bilderbibliothek ausgewählt. Zuerst Bilderbibliothek auswählen !";
            M[349] = "Ein-Ausgabefehler. Eventuell fehlt das Bild oder das Bild ist belegt bzw. unlesebar.";
            M[350] = "Kein ";
            M[351] = " ausgewählt. Dialog möglicherweise abgebrochen!";
            M[352] = "Ausgewähltes ";
            M[353] = " ist ";
            M[354] = "Startbild ";
            M[355] = "Endbild ";
            M[356] = "Kopiervorgang aktiv. Bitte etwas Geduld !";
            M[357] = "Startbildnummer ist größer als Endbildnummer. Bitte korrigieren !";
            M[358] = "Erstes vorhandenes Bild erreicht ! ";
            M[359] = "Letztes vorhandenes Bild erreicht ! ";
            M[360] = "Nur die Buchstaben A bis Z sind als Unterbibliotheksbezeichner zugelassen.";
            M[361] = "Unterbibliotheksname zu lang. Nur der erste Buchstabe wird verwendet!";
            M[362] = "Unterbibliotheksname fehlt. Bitte einen Buchstaben zwischen A und Z eingeben!";
            M[363] = "Die gewählte Unterbibliothek wird am Ende erweitert!";
            M[364] = "Weitere Bilder werden in die Unterbibiliothek eingefügt, beginnend mit Bildnummer ";
            C[62] = "Bestehendes Projekt ändern, auswählen oder entfernen";
            L[285] = "Alle Projekte";
            L[286] = "4 Zeichen Projekt ID auswählen";
            L[287] = "Entfernen";
            L[288] = "Abbrechen";
            L[289] = "Z u r ü c k";
            L[290] = "Suchen";
            L[291] = "Basisbibliothek ändern";
            L[292] = "Neue Basisbibliothek ";

            M[365] = "Ein Projekt auswählen";
            M[366] = "Ein Projekt entfernen";
            M[367] = "Basisbibliothek ändern";
            M[368] = "Aktion ist = ";
            M[369] = ". Bitte ein Projekt aus der Liste auswählen oder abbrechen.";
            M[410] = "Keine neue Basisbibliothek ausgewählt. Bitte einen Pfad zur Basisbibliothe eingeben oder abbrechen.";
            M[411] = "Basisbibliothek von >";
            M[412] = "> auf >";
            M[413] = "< geändert";
            M[414] = "Kein gültiges Projekt ausgewählt. Bitte ein Projekt auswählen oder abbrechen.";
            M[415] = " Das ausgewählte Projekt ";
            M[416] = " ist aktiv. Es kann nicht entfernt werden! Um fortzufahren ZURÜCK anklicken!";
            M[417] = " wurde entfernt! Um fortzufahren ZURÜCK anklicken!";
            M[418] = "Keine Projekte definiert. Bitte neues Projekt erstellen.";
            M[419] = "Projekt ";
            M[420] = " zur Bearbeitung ausgewählt.";
            M[421] = " zum Entfernen ausgewählt.";
            M[422] = " zur Änderung ausgewählt.";
            // C[64] and C[65] give the German words for bright and dark, which fit between M[390]
            // and M[391].
            C[63] = "Test der Streifenorientierung ";
            C[64] = "hell";
            C[65] = "dunkel";
            L[295] = "Abbrechen";
            L[296] = "Neu prüfen";
            L[297] = "O K";
            M[370] = "Transportlöcher auswählen - wenn rote Rechtecke und gelbe Rechtecke nicht mit dem Film übereinstimmen, bitte Filmtyp und Orientierung prüfen!";
            M[371] = "Gewählte Position des Transportlochzentrums ist ungefähr: ";
            M[372] = "Transportlochfarbe calibiriert auf: ";
            M[373] = "Sind die Transportlöcher des Filmes unten, dann ist die Orientierung falsch!";
            M[374] = " Streifenauflösung unter ";
            M[375] = " dpi oder durch Twain Treiber nicht gesetzt. Streifeneigenschaften z.B. mit IrvanView Bid Informationen überprüfen! Ermittelte Auflösung:";
            M[376] = " Erster Streifen geladen!";
            M[377] = "Erstes Transportloch rechts im Streifen wurden nicht gefunden.";
            M[378] = "Streifen kann nicht gelesen werden. Prüfen, of Streifen durch eine andere Anwendung gesperrt ist.";
            M[379] = "Transportlöcher wurden nicht gefunden.";
            M[380] = "Bildauflösung kann nicht ermittelt werden.";
            M[381] = "Streifenname nicht ermittelbar.";
            M[382] = " - Fehler: ";
            M[383] = " - Bitte Streifen überprüfen.";
            M[384] = " Ungültiges Transportloch ausgewählt. Ein Loch etwas weiter links probieren ! Limit =";
            M[385] = " follHole =";
            M[386] = "Position ";
            M[387] = "/";
            M[388] = " oder ";
            M[389] = "/";
            M[390] = " zu ";
            M[391] = " für ein gültiges Transportloch. Bitte nochmals auswählen oder calibrieren!";
            M[392] = "Startbildnummer ist 1. Keine Überlappung möglich für Streifenanpassung!";
            M[393] = "Ungültige Y Position ausgewählt. Erneut versuchen!";
            M[426] = "Fehler beim Einlesen des Streifen. Streifennummer prüfen. Bitmap des Streifens nicht vorhanden. Einen Neustart des aktiven Dialoges versuchen.";
            M[394] = "Streifen für ausgewählten Filmtyp ";
            M[395] = " zu schmal. Mindesthöhe ist =";
            M[396] = "Startbildnummer oder Anzahl zu extrahierender Bilder zu hoch. Maximale Summe = ";
            M[397] = "Keine Y Position für Transportloch ausgewählt. Aktion abgebrochen !";
            M[428] = "Calibrierung nicht möglich. Entweder ist der Streifen nicht ausreichend horizontal oder der Streifen liegt als Negativbild vor !";

            C[70] = "Streifen Korrektur";
            L[300] = "Liste der entdeckten Extraktionsfehler:";
            L[301] = "HINWEIS: ";
            L[302] = "Es ist möglich, mehrere Streifen parallel anzuzeigen, um sie gemeinsam zu korrigieren. Und nicht vergessen:";
            L[303] = "Bildänderungen müssen im Bildbearbeitungsprogramm gespeichert werden und das Programm muss beendet werden.";
            L[304] = "Anpassungsdialog";
            L[305] = "Beenden";
            L[306] = "Bilder extrahieren";
            L[307] = "Streifen anzeigen";
            L[308] = "Ende = Folgestreifen";
            L[309] = "Anfang = Vorstreifen";
            M[400] = "Bitte den gewünschten Streifen auswählen!";
            M[401] = " Fehler in der Fehlerdatei enthalten. Zur Korrektur, Streifen URL auswählen und Schaltfläche >Streifen anzeigen< anklicken!";
            M[402] = "Ausgewählter Streifen für die Verarbeitung ist : ";
            M[403] = "Ausgewählter Streifenname entspricht nicht dem geforderten Format! Bitte überprüfen.";
            C[66] = " Eigenschaften des ersten Streifens";
            L[310] = "Steifenname";
            L[311] = "Auflösung (dpi)";
            L[312] = "horizontal";
            L[313] = "vertikal";
            L[314] = "Streifendimension";
            L[315] = "Länge";
            L[316] = "Höhe";
            L[317] = "Z u r ü c k";
            C[67] = "VirtualDub Aufruf mit AviSynth Parameterdatei";
            L[320] = "Auszuführende AviSynth AVS Datei auswählen";
            L[321] = "Bildrate (für Projektion)";
            L[322] = "Zurück";
            L[323] = "VirtualDub ausführen";
            M[405] = "Fehler aufgetreten. Video Generator konnte nicht aufgerufen werden. Ist Generierungstyp und -Programm definiert ?";
            M[406] = "Ausgewählt ist: ";
            M[407] = " kein avs Dateiname verfügbar bei Index ";
            L[330] = "max. Kratzer";
            L[331] = "Breite (Pixel)";
            L[332] = "min.Kratzerlnge";
            L[333] = "%  Bildhöhe";
            L[334] = "Kratzer Reduktion";
            M[426] = "Die definierten Filmbild Abmessungen sind inkorrekt. Bildhöhe und/oder Bildbreite fehlerhaft !";
            C[68] = "Stabilisierungs Parameter";
            L[337] = "Grundstellung";
            L[338] = "Abbrechen";
            L[339] = "Übernehmen";
            L[340] = "Stabilisierungsparameter festlegen";
            L[341] = "Helligkeitsunterschied (max)";
            L[342] = "empfohlen 20 bis 50";
            L[343] = "Schwellwert für Farbabweichung";
            L[344] = "Prozentsatz der Bildpixelanzahl";
            L[345] = "Schrittweite bei Spaltenvergleich";
            L[346] = "Schrittweite bei Zeilenvergleich";
            L[347] = "Erhöhung der X Koordinate";
            L[348] = "Erhöhung der Y Koordinate";
            L[349] = "schärft Bild ";
            C[71] = "Bildschärfungsparameter";
            L[350] = "Schärfungsparameter festlegen";
            L[351] = "Radius";
            L[352] = "Kontrast";
            L[353] = "Schwelle";
            L[355] = "Hoch";
            L[356] = "Ausgewogen";
            L[357] = "Niedrig";
            L[358] = "Beenden";
            L[359] = "Übernehmen";
            L[360] = "Streifenmitte";
            M[423] = "Keine Schärfungswerte definiert. Bitte Werte eingeben ! ";
            M[424] = "Schärfungswerte nicht im erlaubten Wertebereich. Wert innerhalb der Grenzen auswählen! ";
            M[427] = "Die aktuell gesetzten Schärfungswerte sind: ";
            M[425] = "Die Stapel-Schärfungsfunktion wurde abgeschaltet. Bitte das effektivere Program CineStripSharpener verwenden.";
            C[72] = "Kleines Fenster";
            C[73] = "Großes Fenster";
        }

        /// <summary>
        /// French has no text of its own. Calling loadEnglish writes every English slot, so a
        /// switch from German to FR replaces all slots the English loader knows and leaves any slot
        /// written only by loadGerman with German text.
        /// </summary>
        private static void loadFrench()
        {
            loadEnglish();
        }

        /// <summary>
        /// Italian loads the English texts in the same way; "it" reaches here after upper-casing.
        /// </summary>
        private static void loadItalian()
        {
            loadEnglish();
        }

        /// <summary>
        /// Spanish, requested as "SP", also loads the English texts.
        /// </summary>
        private static void loadSpanish()
        {
            loadEnglish();
        }

        /// <summary>
        /// Portuguese, requested as "PT", loads the English texts.
        /// </summary>
        private static void loadPortuguese()
        {
            loadEnglish();
        }

        /// <summary>
        /// Dutch, requested as "NL", loads the English texts. A translation here has to write the
        /// same indices with the same meaning, keeping each fragment's leading and trailing
        /// characters.
        /// </summary>
        private static void loadDutch()
        {
            loadEnglish();
        }
    }
}
