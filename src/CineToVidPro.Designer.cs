using System;
using System.IO;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Kaliko.ImageLibrary.Filters;

namespace CineToVidPro
{
    public partial class CineToVidPro : Form
    {
        /// <summary>
        /// Builds the main window; SuspendLayout/ResumeLayout bracket all setup so layout runs
        /// once.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CineToVidPro));
            this.menuStripC2V16 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createNewProjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectAnExistingProjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.modifyAnExistingProjectEntryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeAnExistingProjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveParametersOfActiveProjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.functionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.defineAdjustExtractionParametersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.defineSharpeningParametersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setFrameSavingParametersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.defineCommandsAndFilesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.scanStripsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.generateFramesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.generateMovieToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showMovieToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.deleteAllScannedStripsOfProjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deletAllExtractedFramesOfProjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.startExtendedLogging = new System.Windows.Forms.ToolStripMenuItem();
            this.clearLogfileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearErrorfileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSelectMovieGenerator = new System.Windows.Forms.ToolStripMenuItem();
            this.invokeVirtualDubAviSynthWithoutScriptToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.switchToGermanToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sharpenImagesStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeScratchesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.performRawStabilisationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optimizePNGStripsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cleanFramesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.callSoundEditorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyrenameFramesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showINIFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showLogfileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showErrorFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.handleDetectedErrorsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showProjectEntriesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.propertiesOfFirstStripToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.calcStripOrFrameNrToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutCineToVidProToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItemHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.cineToVidWikiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.checkForNewVersionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.txtMessages = new System.Windows.Forms.TextBox();
            this.lblMainWinHeader = new System.Windows.Forms.Label();
            this.lblFilmType = new System.Windows.Forms.Label();
            this.cmbFilmType = new System.Windows.Forms.ComboBox();
            this.lblProjId = new System.Windows.Forms.Label();
            this.lbl4CProjId = new System.Windows.Forms.Label();
            this.lblStartStrip = new System.Windows.Forms.Label();
            this.txtPathSS = new System.Windows.Forms.TextBox();
            this.btnFindSS = new System.Windows.Forms.Button();
            this.lblES = new System.Windows.Forms.Label();
            this.txtPathES = new System.Windows.Forms.TextBox();
            this.btnFindES = new System.Windows.Forms.Button();
            this.lblFrameDir = new System.Windows.Forms.Label();
            this.lblStripDir = new System.Windows.Forms.Label();
            this.lblVideoDir = new System.Windows.Forms.Label();
            this.txtStripDir = new System.Windows.Forms.TextBox();
            this.txtFrameDir = new System.Windows.Forms.TextBox();
            this.txtVideoDir = new System.Windows.Forms.TextBox();
            this.btnFindSD = new System.Windows.Forms.Button();
            this.btnFindFD = new System.Windows.Forms.Button();
            this.btnFindVD = new System.Windows.Forms.Button();
            this.btnParameterUpdate = new System.Windows.Forms.Button();
            this.btnCancelAction = new System.Windows.Forms.Button();
            this.btnShowMovie = new System.Windows.Forms.Button();
            this.btnGenMovie = new System.Windows.Forms.Button();
            this.btnGenFrames = new System.Windows.Forms.Button();
            this.btnScanStrips = new System.Windows.Forms.Button();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.chkImgSec = new System.Windows.Forms.CheckBox();
            this.btnReset = new System.Windows.Forms.Button();
            this.lblScannedStripId1 = new System.Windows.Forms.Label();
            this.lblImgId1 = new System.Windows.Forms.Label();
            this.cBxThreads = new System.Windows.Forms.ComboBox();
            this.lblNrThreads_1 = new System.Windows.Forms.Label();
            this.lblImgId3 = new System.Windows.Forms.Label();
            this.lblImgId2 = new System.Windows.Forms.Label();
            this.lblScannedStripId2 = new System.Windows.Forms.Label();
            this.lblScannedStripId3 = new System.Windows.Forms.Label();
            this.lblOptSound = new System.Windows.Forms.Label();
            this.cBxOptSound = new System.Windows.Forms.CheckBox();
            this.cBxStereo = new System.Windows.Forms.CheckBox();
            this.lbl16mmOnly = new System.Windows.Forms.Label();
            this.cBxShutDwn = new System.Windows.Forms.CheckBox();
            this.pBxScannedStrip = new System.Windows.Forms.PictureBox();
            this.pBxGeneratedFrame = new System.Windows.Forms.PictureBox();
            this.lblNrThreads_2 = new System.Windows.Forms.Label();
            this.lblShutDown_1 = new System.Windows.Forms.Label();
            this.lblShutDown_2 = new System.Windows.Forms.Label();
            this.lblNoFirstFrame_2 = new System.Windows.Forms.Label();
            this.lblFramesToUse_2 = new System.Windows.Forms.Label();
            this.cBxTransportDirection = new System.Windows.Forms.ComboBox();
            this.numericUpDownStripAdvance = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownNo1Frame = new System.Windows.Forms.NumericUpDown();
            this.lblFramesToUse_1 = new System.Windows.Forms.Label();
            this.lblNoFirstFrame_1 = new System.Windows.Forms.Label();
            this.lblTransportDir = new System.Windows.Forms.Label();
            this.gBxScanSettings = new System.Windows.Forms.GroupBox();
            this.lblScratchRem = new System.Windows.Forms.Label();
            this.lblImgStabilized = new System.Windows.Forms.Label();
            this.lblSharpenImg = new System.Windows.Forms.Label();
            this.lblScrRemParm = new System.Windows.Forms.Label();
            this.menuStripC2V16.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pBxScannedStrip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBxGeneratedFrame)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownStripAdvance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNo1Frame)).BeginInit();
            this.gBxScanSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStripC2V16
            // 
            this.menuStripC2V16.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.functionToolStripMenuItem,
            this.optionsToolStripMenuItem,
            this.toolsToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStripC2V16.Location = new System.Drawing.Point(0, 0);
            this.menuStripC2V16.Name = "menuStripC2V16";
            this.menuStripC2V16.Padding = new System.Windows.Forms.Padding(8, 2, 0, 2);
            this.menuStripC2V16.Size = new System.Drawing.Size(884, 24);
            this.menuStripC2V16.TabIndex = 0;
            this.menuStripC2V16.Text = "menuStripC2V16";
            this.menuStripC2V16.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.menuStripC2V16_ItemClicked);
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.createNewProjectToolStripMenuItem,
            this.selectAnExistingProjectToolStripMenuItem,
            this.modifyAnExistingProjectEntryToolStripMenuItem,
            this.removeAnExistingProjectToolStripMenuItem,
            this.saveParametersOfActiveProjectToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // createNewProjectToolStripMenuItem
            // 
            this.createNewProjectToolStripMenuItem.Name = "createNewProjectToolStripMenuItem";
            this.createNewProjectToolStripMenuItem.Size = new System.Drawing.Size(248, 22);
            this.createNewProjectToolStripMenuItem.Text = "Create new project entry";
            this.createNewProjectToolStripMenuItem.Click += new System.EventHandler(this.createNewProjectToolStripMenuItem_Click);
            // 
            // selectAnExistingProjectToolStripMenuItem
            // 
            this.selectAnExistingProjectToolStripMenuItem.Name = "selectAnExistingProjectToolStripMenuItem";
            this.selectAnExistingProjectToolStripMenuItem.Size = new System.Drawing.Size(248, 22);
            this.selectAnExistingProjectToolStripMenuItem.Text = "Select an existing project entry";
            this.selectAnExistingProjectToolStripMenuItem.Click += new System.EventHandler(this.selectAnExistingProjectToolStripMenuItem_Click);
            // 
            // modifyAnExistingProjectEntryToolStripMenuItem
            // 
            this.modifyAnExistingProjectEntryToolStripMenuItem.Name = "modifyAnExistingProjectEntryToolStripMenuItem";
            this.modifyAnExistingProjectEntryToolStripMenuItem.Size = new System.Drawing.Size(248, 22);
            this.modifyAnExistingProjectEntryToolStripMenuItem.Text = "Modify an existing project entry";
            this.modifyAnExistingProjectEntryToolStripMenuItem.Click += new System.EventHandler(this.modifyAnExistingProjectEntryToolStripMenuItem_Click);
            // 
            // removeAnExistingProjectToolStripMenuItem
            // 
            this.removeAnExistingProjectToolStripMenuItem.Name = "removeAnExistingProjectToolStripMenuItem";
            this.removeAnExistingProjectToolStripMenuItem.Size = new System.Drawing.Size(248, 22);
            this.removeAnExistingProjectToolStripMenuItem.Text = "Remove an existing project entry";
            this.removeAnExistingProjectToolStripMenuItem.Click += new System.EventHandler(this.removeAnExistingProjectToolStripMenuItem_Click);
            // 
            // saveParametersOfActiveProjectToolStripMenuItem
            // 
            this.saveParametersOfActiveProjectToolStripMenuItem.Name = "saveParametersOfActiveProjectToolStripMenuItem";
            this.saveParametersOfActiveProjectToolStripMenuItem.Size = new System.Drawing.Size(248, 22);
            this.saveParametersOfActiveProjectToolStripMenuItem.Text = "Save parameters of active project";
            this.saveParametersOfActiveProjectToolStripMenuItem.Click += new System.EventHandler(this.saveParametersOfActiveProjectToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(248, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // functionToolStripMenuItem
            // 
            this.functionToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.defineAdjustExtractionParametersToolStripMenuItem,
            this.defineSharpeningParametersToolStripMenuItem,
            this.setFrameSavingParametersToolStripMenuItem,
            this.defineCommandsAndFilesToolStripMenuItem,
            this.toolStripSeparator1,
            this.scanStripsToolStripMenuItem,
            this.generateFramesToolStripMenuItem,
            this.generateMovieToolStripMenuItem,
            this.showMovieToolStripMenuItem,
            this.toolStripSeparator2,
            this.deleteAllScannedStripsOfProjectToolStripMenuItem,
            this.deletAllExtractedFramesOfProjectToolStripMenuItem,
            this.startExtendedLogging,
            this.clearLogfileToolStripMenuItem,
            this.clearErrorfileToolStripMenuItem});
            this.functionToolStripMenuItem.Name = "functionToolStripMenuItem";
            this.functionToolStripMenuItem.Size = new System.Drawing.Size(71, 20);
            this.functionToolStripMenuItem.Text = "Functions";
            // 
            // defineAdjustExtractionParametersToolStripMenuItem
            // 
            this.defineAdjustExtractionParametersToolStripMenuItem.Name = "defineAdjustExtractionParametersToolStripMenuItem";
            this.defineAdjustExtractionParametersToolStripMenuItem.Size = new System.Drawing.Size(268, 22);
            this.defineAdjustExtractionParametersToolStripMenuItem.Text = "Define/Adjust Extraction Parameters";
            this.defineAdjustExtractionParametersToolStripMenuItem.Click += new System.EventHandler(this.defineAdjustExtractionParametersToolStripMenuItem_Click);
            // 
            // defineSharpeningParametersToolStripMenuItem
            // 
            this.defineSharpeningParametersToolStripMenuItem.Name = "defineSharpeningParametersToolStripMenuItem";
            this.defineSharpeningParametersToolStripMenuItem.Size = new System.Drawing.Size(268, 22);
            this.defineSharpeningParametersToolStripMenuItem.Text = "Define sharpening parameters";
            this.defineSharpeningParametersToolStripMenuItem.Click += new System.EventHandler(this.defineSharpeningParametersToolStripMenuItem_Click);
            // 
            // setFrameSavingParametersToolStripMenuItem
            // 
            this.setFrameSavingParametersToolStripMenuItem.Name = "setFrameSavingParametersToolStripMenuItem";
            this.setFrameSavingParametersToolStripMenuItem.Size = new System.Drawing.Size(268, 22);
            this.setFrameSavingParametersToolStripMenuItem.Text = "Set frame saving parameters";
            this.setFrameSavingParametersToolStripMenuItem.Click += new System.EventHandler(this.setFrameSavingParametersToolStripMenuItem_Click);
            // 
            // defineCommandsAndFilesToolStripMenuItem
            // 
            this.defineCommandsAndFilesToolStripMenuItem.Name = "defineCommandsAndFilesToolStripMenuItem";
            this.defineCommandsAndFilesToolStripMenuItem.Size = new System.Drawing.Size(268, 22);
            this.defineCommandsAndFilesToolStripMenuItem.Text = "Define Commands and Files";
            this.defineCommandsAndFilesToolStripMenuItem.Click += new System.EventHandler(this.defineCommandsAndFilesToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(265, 6);
            // 
            // scanStripsToolStripMenuItem
            // 
            this.scanStripsToolStripMenuItem.Name = "scanStripsToolStripMenuItem";
            this.scanStripsToolStripMenuItem.Size = new System.Drawing.Size(268, 22);
            this.scanStripsToolStripMenuItem.Text = "Scan Strips";
            this.scanStripsToolStripMenuItem.Click += new System.EventHandler(this.scanStripsToolStripMenuItem_Click);
            // 
            // generateFramesToolStripMenuItem
            // 
            this.generateFramesToolStripMenuItem.Name = "generateFramesToolStripMenuItem";
            this.generateFramesToolStripMenuItem.Size = new System.Drawing.Size(268, 22);
            this.generateFramesToolStripMenuItem.Text = "Generate Frames";
            this.generateFramesToolStripMenuItem.Click += new System.EventHandler(this.generateFramesToolStripMenuItem_Click);
            // 
            // generateMovieToolStripMenuItem
            // 
            this.generateMovieToolStripMenuItem.Name = "generateMovieToolStripMenuItem";
            this.generateMovieToolStripMenuItem.Size = new System.Drawing.Size(268, 22);
            this.generateMovieToolStripMenuItem.Text = "Generate Movie";
            this.generateMovieToolStripMenuItem.Click += new System.EventHandler(this.generateMovieToolStripMenuItem_Click);
            // 
            // showMovieToolStripMenuItem
            // 
            this.showMovieToolStripMenuItem.Name = "showMovieToolStripMenuItem";
            this.showMovieToolStripMenuItem.Size = new System.Drawing.Size(268, 22);
            this.showMovieToolStripMenuItem.Text = "Show Movie";
            this.showMovieToolStripMenuItem.Click += new System.EventHandler(this.showMovieToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(265, 6);
            // 
            // deleteAllScannedStripsOfProjectToolStripMenuItem
            // 
            this.deleteAllScannedStripsOfProjectToolStripMenuItem.Name = "deleteAllScannedStripsOfProjectToolStripMenuItem";
            this.deleteAllScannedStripsOfProjectToolStripMenuItem.Size = new System.Drawing.Size(268, 22);
            this.deleteAllScannedStripsOfProjectToolStripMenuItem.Text = "Delete all scanned Strips of project";
            this.deleteAllScannedStripsOfProjectToolStripMenuItem.Click += new System.EventHandler(this.deleteAllScannedStripsOfProjectToolStripMenuItem_Click);
            // 
            // deletAllExtractedFramesOfProjectToolStripMenuItem
            // 
            this.deletAllExtractedFramesOfProjectToolStripMenuItem.Name = "deletAllExtractedFramesOfProjectToolStripMenuItem";
            this.deletAllExtractedFramesOfProjectToolStripMenuItem.Size = new System.Drawing.Size(268, 22);
            this.deletAllExtractedFramesOfProjectToolStripMenuItem.Text = "Delete all extracted Frames of Project";
            this.deletAllExtractedFramesOfProjectToolStripMenuItem.Click += new System.EventHandler(this.deletAllExtractedFramesOfProjectToolStripMenuItem_Click);
            // 
            // startExtendedLogging
            // 
            this.startExtendedLogging.CheckOnClick = true;
            this.startExtendedLogging.Name = "startExtendedLogging";
            this.startExtendedLogging.Size = new System.Drawing.Size(268, 22);
            this.startExtendedLogging.Text = "Start extended Logging";
            this.startExtendedLogging.Click += new System.EventHandler(this.startLoggingToolStripMenuItem_Click);
            // 
            // clearLogfileToolStripMenuItem
            // 
            this.clearLogfileToolStripMenuItem.Name = "clearLogfileToolStripMenuItem";
            this.clearLogfileToolStripMenuItem.Size = new System.Drawing.Size(268, 22);
            this.clearLogfileToolStripMenuItem.Text = "Clear Logfile";
            this.clearLogfileToolStripMenuItem.Click += new System.EventHandler(this.clearLogfileToolStripMenuItem_Click);
            // 
            // clearErrorfileToolStripMenuItem
            // 
            this.clearErrorfileToolStripMenuItem.Name = "clearErrorfileToolStripMenuItem";
            this.clearErrorfileToolStripMenuItem.Size = new System.Drawing.Size(268, 22);
            this.clearErrorfileToolStripMenuItem.Text = "Clear Errorfile";
            this.clearErrorfileToolStripMenuItem.Click += new System.EventHandler(this.clearErrorfileToolStripMenuItem_Click);
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiSelectMovieGenerator,
            this.invokeVirtualDubAviSynthWithoutScriptToolStripMenuItem,
            this.switchToGermanToolStripMenuItem,
            this.sharpenImagesStripMenuItem,
            this.removeScratchesToolStripMenuItem,
            this.performRawStabilisationToolStripMenuItem});
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Size = new System.Drawing.Size(61, 20);
            this.optionsToolStripMenuItem.Text = "Options";
            // 
            // tsmiSelectMovieGenerator
            // 
            this.tsmiSelectMovieGenerator.Name = "tsmiSelectMovieGenerator";
            this.tsmiSelectMovieGenerator.Size = new System.Drawing.Size(320, 22);
            this.tsmiSelectMovieGenerator.Text = "FFMPEG or VirtualDub";
            this.tsmiSelectMovieGenerator.Click += new System.EventHandler(this.selectMovieGeneratorlStripMenuItem_Click);
            // 
            // invokeVirtualDubAviSynthWithoutScriptToolStripMenuItem
            // 
            this.invokeVirtualDubAviSynthWithoutScriptToolStripMenuItem.CheckOnClick = true;
            this.invokeVirtualDubAviSynthWithoutScriptToolStripMenuItem.Name = "invokeVirtualDubAviSynthWithoutScriptToolStripMenuItem";
            this.invokeVirtualDubAviSynthWithoutScriptToolStripMenuItem.Size = new System.Drawing.Size(320, 22);
            this.invokeVirtualDubAviSynthWithoutScriptToolStripMenuItem.Text = "Invoke VirtualDub/AviSynth without Script";
            this.invokeVirtualDubAviSynthWithoutScriptToolStripMenuItem.Click += new System.EventHandler(this.VDAVnoScript_Click);
            // 
            // switchToGermanToolStripMenuItem
            // 
            this.switchToGermanToolStripMenuItem.Name = "switchToGermanToolStripMenuItem";
            this.switchToGermanToolStripMenuItem.Size = new System.Drawing.Size(320, 22);
            this.switchToGermanToolStripMenuItem.Text = "Change the used language";
            this.switchToGermanToolStripMenuItem.Click += new System.EventHandler(this.SelectYourPreferredLanguage);
            // 
            // sharpenImagesStripMenuItem
            // 
            this.sharpenImagesStripMenuItem.CheckOnClick = true;
            this.sharpenImagesStripMenuItem.Name = "sharpenImagesStripMenuItem";
            this.sharpenImagesStripMenuItem.Size = new System.Drawing.Size(320, 22);
            this.sharpenImagesStripMenuItem.Text = "Sharpen extracted image with preselected filter";
            this.sharpenImagesStripMenuItem.Click += new System.EventHandler(this.setSharpenImages_Click);
            // 
            // removeScratchesToolStripMenuItem
            // 
            this.removeScratchesToolStripMenuItem.CheckOnClick = true;
            this.removeScratchesToolStripMenuItem.Name = "removeScratchesToolStripMenuItem";
            this.removeScratchesToolStripMenuItem.Size = new System.Drawing.Size(320, 22);
            this.removeScratchesToolStripMenuItem.Text = "Remove scratches in the strips";
            this.removeScratchesToolStripMenuItem.Click += new System.EventHandler(this.removeToolStripMenuItem_Click);
            // 
            // performRawStabilisationToolStripMenuItem
            // 
            this.performRawStabilisationToolStripMenuItem.CheckOnClick = true;
            this.performRawStabilisationToolStripMenuItem.Name = "performRawStabilisationToolStripMenuItem";
            this.performRawStabilisationToolStripMenuItem.Size = new System.Drawing.Size(320, 22);
            this.performRawStabilisationToolStripMenuItem.Text = "Perform raw image stabilization";
            this.performRawStabilisationToolStripMenuItem.Click += new System.EventHandler(this.performRawStabilisationToolStripMenuItem_Click);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.optimizePNGStripsToolStripMenuItem,
            this.cleanFramesToolStripMenuItem,
            this.callSoundEditorToolStripMenuItem,
            this.copyrenameFramesToolStripMenuItem,
            this.showINIFileToolStripMenuItem,
            this.showLogfileToolStripMenuItem,
            this.showErrorFileToolStripMenuItem,
            this.handleDetectedErrorsToolStripMenuItem,
            this.showProjectEntriesToolStripMenuItem,
            this.propertiesOfFirstStripToolStripMenuItem,
            this.calcStripOrFrameNrToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(47, 20);
            this.toolsToolStripMenuItem.Text = "Tools";
            // 
            // optimizePNGStripsToolStripMenuItem
            // 
            this.optimizePNGStripsToolStripMenuItem.Name = "optimizePNGStripsToolStripMenuItem";
            this.optimizePNGStripsToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.optimizePNGStripsToolStripMenuItem.Text = "Optimize PNG Strips";
            this.optimizePNGStripsToolStripMenuItem.Click += new System.EventHandler(this.optimizePNGStripsToolStripMenuItem_Click);
            // 
            // cleanFramesToolStripMenuItem
            // 
            this.cleanFramesToolStripMenuItem.Name = "cleanFramesToolStripMenuItem";
            this.cleanFramesToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.cleanFramesToolStripMenuItem.Text = "Clean frames";
            this.cleanFramesToolStripMenuItem.Click += new System.EventHandler(this.cleanFramesToolStripMenuItem_Click);
            // 
            // callSoundEditorToolStripMenuItem
            // 
            this.callSoundEditorToolStripMenuItem.Name = "callSoundEditorToolStripMenuItem";
            this.callSoundEditorToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.callSoundEditorToolStripMenuItem.Text = "Call sound editor";
            this.callSoundEditorToolStripMenuItem.Click += new System.EventHandler(this.callSoundEditorToolStripMenuItem_Click);
            // 
            // copyrenameFramesToolStripMenuItem
            // 
            this.copyrenameFramesToolStripMenuItem.Name = "copyrenameFramesToolStripMenuItem";
            this.copyrenameFramesToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.copyrenameFramesToolStripMenuItem.Text = "Copy/renumber frames";
            this.copyrenameFramesToolStripMenuItem.Click += new System.EventHandler(this.copyrenameFramesToolStripMenuItem_Click);
            // 
            // showINIFileToolStripMenuItem
            // 
            this.showINIFileToolStripMenuItem.Name = "showINIFileToolStripMenuItem";
            this.showINIFileToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.showINIFileToolStripMenuItem.Text = "Show INI file";
            this.showINIFileToolStripMenuItem.Click += new System.EventHandler(this.showINIFileToolStripMenuItem_Click);
            // 
            // showLogfileToolStripMenuItem
            // 
            this.showLogfileToolStripMenuItem.Name = "showLogfileToolStripMenuItem";
            this.showLogfileToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.showLogfileToolStripMenuItem.Text = "Show logfile";
            this.showLogfileToolStripMenuItem.Click += new System.EventHandler(this.showLogfileToolStripMenuItem_Click);
            // 
            // showErrorFileToolStripMenuItem
            // 
            this.showErrorFileToolStripMenuItem.Name = "showErrorFileToolStripMenuItem";
            this.showErrorFileToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.showErrorFileToolStripMenuItem.Text = "Show error file";
            this.showErrorFileToolStripMenuItem.Click += new System.EventHandler(this.showErrorFileToolStripMenuItem_Click);
            // 
            // handleDetectedErrorsToolStripMenuItem
            // 
            this.handleDetectedErrorsToolStripMenuItem.Name = "handleDetectedErrorsToolStripMenuItem";
            this.handleDetectedErrorsToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.handleDetectedErrorsToolStripMenuItem.Text = "Handle detected errors";
            this.handleDetectedErrorsToolStripMenuItem.Click += new System.EventHandler(this.handleDetectedErrorsToolStripMenuItem_Click);
            // 
            // showProjectEntriesToolStripMenuItem
            // 
            this.showProjectEntriesToolStripMenuItem.Name = "showProjectEntriesToolStripMenuItem";
            this.showProjectEntriesToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.showProjectEntriesToolStripMenuItem.Text = "Show project entries";
            this.showProjectEntriesToolStripMenuItem.Click += new System.EventHandler(this.showProjectEntriesToolStripMenuItem_Click);
            // 
            // propertiesOfFirstStripToolStripMenuItem
            // 
            this.propertiesOfFirstStripToolStripMenuItem.Name = "propertiesOfFirstStripToolStripMenuItem";
            this.propertiesOfFirstStripToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.propertiesOfFirstStripToolStripMenuItem.Text = "Properties of first strip";
            this.propertiesOfFirstStripToolStripMenuItem.Click += new System.EventHandler(this.propertiesOfFirstStripToolStripMenuItem_Click);
            // 
            // calcStripOrFrameNrToolStripMenuItem
            // 
            this.calcStripOrFrameNrToolStripMenuItem.Name = "calcStripOrFrameNrToolStripMenuItem";
            this.calcStripOrFrameNrToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.calcStripOrFrameNrToolStripMenuItem.Text = "Calc strip or frame nr";
            this.calcStripOrFrameNrToolStripMenuItem.Click += new System.EventHandler(this.calcStripOrFrameNrToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutCineToVidProToolStripMenuItem,
            this.helpToolStripMenuItemHelp,
            this.cineToVidWikiToolStripMenuItem,
            this.checkForNewVersionToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // aboutCineToVidProToolStripMenuItem
            // 
            this.aboutCineToVidProToolStripMenuItem.Name = "aboutCineToVidProToolStripMenuItem";
            this.aboutCineToVidProToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.aboutCineToVidProToolStripMenuItem.Text = "About CineToVidPro";
            this.aboutCineToVidProToolStripMenuItem.Click += new System.EventHandler(this.aboutCineToVidProToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItemHelp
            // 
            this.helpToolStripMenuItemHelp.Name = "helpToolStripMenuItemHelp";
            this.helpToolStripMenuItemHelp.Size = new System.Drawing.Size(191, 22);
            this.helpToolStripMenuItemHelp.Text = "Help";
            this.helpToolStripMenuItemHelp.Click += new System.EventHandler(this.helpToolStripMenuItemHelp_Click);
            // 
            // cineToVidWikiToolStripMenuItem
            // 
            this.cineToVidWikiToolStripMenuItem.Name = "cineToVidWikiToolStripMenuItem";
            this.cineToVidWikiToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.cineToVidWikiToolStripMenuItem.Text = "CineToVid Wiki";
            this.cineToVidWikiToolStripMenuItem.Click += new System.EventHandler(this.cineToVidWikiToolStripMenuItem_Click);
            // 
            // checkForNewVersionToolStripMenuItem
            // 
            this.checkForNewVersionToolStripMenuItem.Name = "checkForNewVersionToolStripMenuItem";
            this.checkForNewVersionToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.checkForNewVersionToolStripMenuItem.Text = "Check for new version";
            this.checkForNewVersionToolStripMenuItem.Click += new System.EventHandler(this.checkForNewVersionToolStripMenuItem_Click);
            // 
            // txtMessages
            // 
            this.txtMessages.BackColor = System.Drawing.Color.White;
            this.txtMessages.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMessages.ForeColor = System.Drawing.Color.Red;
            this.txtMessages.Location = new System.Drawing.Point(16, 31);
            this.txtMessages.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtMessages.Multiline = true;
            this.txtMessages.Name = "txtMessages";
            this.txtMessages.ReadOnly = true;
            this.txtMessages.Size = new System.Drawing.Size(855, 41);
            this.txtMessages.TabIndex = 1;
            // 
            // lblMainWinHeader
            // 
            this.lblMainWinHeader.AutoSize = true;
            this.lblMainWinHeader.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMainWinHeader.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblMainWinHeader.Location = new System.Drawing.Point(13, 82);
            this.lblMainWinHeader.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblMainWinHeader.Name = "lblMainWinHeader";
            this.lblMainWinHeader.Size = new System.Drawing.Size(140, 19);
            this.lblMainWinHeader.TabIndex = 2;
            this.lblMainWinHeader.Text = "Project Definition";
            // 
            // lblFilmType
            // 
            this.lblFilmType.AutoSize = true;
            this.lblFilmType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFilmType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblFilmType.Location = new System.Drawing.Point(27, 133);
            this.lblFilmType.Name = "lblFilmType";
            this.lblFilmType.Size = new System.Drawing.Size(61, 13);
            this.lblFilmType.TabIndex = 4;
            this.lblFilmType.Text = "Film Type";
            // 
            // cmbFilmType
            // 
            this.cmbFilmType.Font = new System.Drawing.Font("Arial", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbFilmType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.cmbFilmType.FormattingEnabled = true;
            this.cmbFilmType.Items.AddRange(new object[] {
            " ",
            "Regular 16",
            "Super 16",
            "Super Ext",
            "Ultra 16",
            "2.35 : 1 (CinemaScope)",
            "All the gate",
            "Regular 8 - 16 2/3   (ff)",
            "Regular 8 - 24    (no ff)",
            "Super 8   18       fill frames",
            "Super 8   max - 18   (ff)",
            "Super 8   18/24        (no ff)",
            "Super 8   max - 24   (no ff)",
            "Pathé 9,5 mm - 16   (ff)",
            "Pathé 9,5 mm - 18   (ff)",
            "Pathé 9,5 mm - 24   (no ff)"});
            this.cmbFilmType.Location = new System.Drawing.Point(149, 136);
            this.cmbFilmType.MaxDropDownItems = 16;
            this.cmbFilmType.Name = "cmbFilmType";
            this.cmbFilmType.Size = new System.Drawing.Size(173, 20);
            this.cmbFilmType.TabIndex = 5;
            this.cmbFilmType.SelectedIndexChanged += new System.EventHandler(this.cmbFilmType_SelectedIndexChanged);
            // 
            // lblProjId
            // 
            this.lblProjId.AutoSize = true;
            this.lblProjId.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProjId.Location = new System.Drawing.Point(27, 112);
            this.lblProjId.Name = "lblProjId";
            this.lblProjId.Size = new System.Drawing.Size(87, 13);
            this.lblProjId.TabIndex = 6;
            this.lblProjId.Text = "Project Name:";
            // 
            // lbl4CProjId
            // 
            this.lbl4CProjId.AutoSize = true;
            this.lbl4CProjId.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl4CProjId.Location = new System.Drawing.Point(144, 108);
            this.lbl4CProjId.Name = "lbl4CProjId";
            this.lbl4CProjId.Size = new System.Drawing.Size(0, 20);
            this.lbl4CProjId.TabIndex = 7;
            // 
            // lblStartStrip
            // 
            this.lblStartStrip.AutoSize = true;
            this.lblStartStrip.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStartStrip.Location = new System.Drawing.Point(28, 196);
            this.lblStartStrip.Name = "lblStartStrip";
            this.lblStartStrip.Size = new System.Drawing.Size(65, 15);
            this.lblStartStrip.TabIndex = 8;
            this.lblStartStrip.Text = "Start Strip";
            // 
            // txtPathSS
            // 
            this.txtPathSS.Font = new System.Drawing.Font("Arial", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPathSS.Location = new System.Drawing.Point(149, 196);
            this.txtPathSS.Name = "txtPathSS";
            this.txtPathSS.Size = new System.Drawing.Size(215, 19);
            this.txtPathSS.TabIndex = 9;
            this.txtPathSS.TextChanged += new System.EventHandler(this.txtPathSS_TextChanged);
            // 
            // btnFindSS
            // 
            this.btnFindSS.Font = new System.Drawing.Font("Arial", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFindSS.ForeColor = System.Drawing.Color.Black;
            this.btnFindSS.Location = new System.Drawing.Point(369, 192);
            this.btnFindSS.Name = "btnFindSS";
            this.btnFindSS.Size = new System.Drawing.Size(83, 23);
            this.btnFindSS.TabIndex = 10;
            this.btnFindSS.Text = "Find";
            this.btnFindSS.UseVisualStyleBackColor = true;
            this.btnFindSS.Click += new System.EventHandler(this.btnFindSS_Click);
            // 
            // lblES
            // 
            this.lblES.AutoSize = true;
            this.lblES.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblES.Location = new System.Drawing.Point(28, 229);
            this.lblES.Name = "lblES";
            this.lblES.Size = new System.Drawing.Size(58, 15);
            this.lblES.TabIndex = 11;
            this.lblES.Text = "End Strip";
            // 
            // txtPathES
            // 
            this.txtPathES.Font = new System.Drawing.Font("Arial", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPathES.Location = new System.Drawing.Point(149, 225);
            this.txtPathES.Name = "txtPathES";
            this.txtPathES.Size = new System.Drawing.Size(214, 19);
            this.txtPathES.TabIndex = 12;
            this.txtPathES.TextChanged += new System.EventHandler(this.txtPathES_TextChanged);
            // 
            // btnFindES
            // 
            this.btnFindES.Font = new System.Drawing.Font("Arial", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFindES.ForeColor = System.Drawing.Color.Black;
            this.btnFindES.Location = new System.Drawing.Point(368, 225);
            this.btnFindES.Name = "btnFindES";
            this.btnFindES.Size = new System.Drawing.Size(84, 23);
            this.btnFindES.TabIndex = 13;
            this.btnFindES.Text = "Find";
            this.btnFindES.UseVisualStyleBackColor = true;
            this.btnFindES.Click += new System.EventHandler(this.btnFineES_Click);
            // 
            // lblFrameDir
            // 
            this.lblFrameDir.AutoSize = true;
            this.lblFrameDir.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFrameDir.Location = new System.Drawing.Point(28, 293);
            this.lblFrameDir.Name = "lblFrameDir";
            this.lblFrameDir.Size = new System.Drawing.Size(98, 15);
            this.lblFrameDir.TabIndex = 14;
            this.lblFrameDir.Text = "Frame Directory";
            // 
            // lblStripDir
            // 
            this.lblStripDir.AutoSize = true;
            this.lblStripDir.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStripDir.Location = new System.Drawing.Point(28, 263);
            this.lblStripDir.Name = "lblStripDir";
            this.lblStripDir.Size = new System.Drawing.Size(89, 15);
            this.lblStripDir.TabIndex = 15;
            this.lblStripDir.Text = "Strip Directory";
            // 
            // lblVideoDir
            // 
            this.lblVideoDir.AutoSize = true;
            this.lblVideoDir.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVideoDir.Location = new System.Drawing.Point(28, 324);
            this.lblVideoDir.Name = "lblVideoDir";
            this.lblVideoDir.Size = new System.Drawing.Size(94, 15);
            this.lblVideoDir.TabIndex = 16;
            this.lblVideoDir.Text = "Video Directory";
            // 
            // txtStripDir
            // 
            this.txtStripDir.Font = new System.Drawing.Font("Arial", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtStripDir.Location = new System.Drawing.Point(149, 261);
            this.txtStripDir.Name = "txtStripDir";
            this.txtStripDir.Size = new System.Drawing.Size(214, 19);
            this.txtStripDir.TabIndex = 17;
            this.txtStripDir.TextChanged += new System.EventHandler(this.txtStripDir_TextChanged);
            // 
            // txtFrameDir
            // 
            this.txtFrameDir.Font = new System.Drawing.Font("Arial", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFrameDir.Location = new System.Drawing.Point(149, 291);
            this.txtFrameDir.Name = "txtFrameDir";
            this.txtFrameDir.Size = new System.Drawing.Size(214, 19);
            this.txtFrameDir.TabIndex = 18;
            this.txtFrameDir.TextChanged += new System.EventHandler(this.txtFrameDir_TextChanged);
            // 
            // txtVideoDir
            // 
            this.txtVideoDir.Font = new System.Drawing.Font("Arial", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtVideoDir.Location = new System.Drawing.Point(149, 322);
            this.txtVideoDir.Name = "txtVideoDir";
            this.txtVideoDir.Size = new System.Drawing.Size(214, 19);
            this.txtVideoDir.TabIndex = 19;
            this.txtVideoDir.TextChanged += new System.EventHandler(this.txtVideoDir_TextChanged);
            // 
            // btnFindSD
            // 
            this.btnFindSD.Font = new System.Drawing.Font("Arial", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFindSD.ForeColor = System.Drawing.Color.Black;
            this.btnFindSD.Location = new System.Drawing.Point(369, 259);
            this.btnFindSD.Name = "btnFindSD";
            this.btnFindSD.Size = new System.Drawing.Size(83, 23);
            this.btnFindSD.TabIndex = 20;
            this.btnFindSD.Text = "Find";
            this.btnFindSD.UseVisualStyleBackColor = true;
            this.btnFindSD.Click += new System.EventHandler(this.btnFindSD_Click);
            // 
            // btnFindFD
            // 
            this.btnFindFD.Font = new System.Drawing.Font("Arial", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFindFD.ForeColor = System.Drawing.Color.Black;
            this.btnFindFD.Location = new System.Drawing.Point(368, 289);
            this.btnFindFD.Name = "btnFindFD";
            this.btnFindFD.Size = new System.Drawing.Size(84, 23);
            this.btnFindFD.TabIndex = 21;
            this.btnFindFD.Text = "Find";
            this.btnFindFD.UseVisualStyleBackColor = true;
            this.btnFindFD.Click += new System.EventHandler(this.btnFindFD_Click);
            // 
            // btnFindVD
            // 
            this.btnFindVD.Font = new System.Drawing.Font("Arial", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFindVD.ForeColor = System.Drawing.Color.Black;
            this.btnFindVD.Location = new System.Drawing.Point(368, 320);
            this.btnFindVD.Name = "btnFindVD";
            this.btnFindVD.Size = new System.Drawing.Size(84, 23);
            this.btnFindVD.TabIndex = 22;
            this.btnFindVD.Text = "Find";
            this.btnFindVD.UseVisualStyleBackColor = true;
            this.btnFindVD.Click += new System.EventHandler(this.btnFindVD_Click);
            // 
            // btnParameterUpdate
            // 
            this.btnParameterUpdate.Enabled = false;
            this.btnParameterUpdate.Font = new System.Drawing.Font("Arial", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnParameterUpdate.ForeColor = System.Drawing.Color.Black;
            this.btnParameterUpdate.Location = new System.Drawing.Point(450, 589);
            this.btnParameterUpdate.Name = "btnParameterUpdate";
            this.btnParameterUpdate.Size = new System.Drawing.Size(132, 23);
            this.btnParameterUpdate.TabIndex = 26;
            this.btnParameterUpdate.Text = "Update Parameters";
            this.btnParameterUpdate.UseVisualStyleBackColor = true;
            this.btnParameterUpdate.Click += new System.EventHandler(this.btnUpdateParameters_Click);
            // 
            // btnCancelAction
            // 
            this.btnCancelAction.Font = new System.Drawing.Font("Arial", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancelAction.ForeColor = System.Drawing.Color.Black;
            this.btnCancelAction.Location = new System.Drawing.Point(310, 589);
            this.btnCancelAction.Name = "btnCancelAction";
            this.btnCancelAction.Size = new System.Drawing.Size(132, 23);
            this.btnCancelAction.TabIndex = 27;
            this.btnCancelAction.Text = "Cancel Action";
            this.btnCancelAction.UseVisualStyleBackColor = true;
            this.btnCancelAction.Click += new System.EventHandler(this.btnCancelAction_Click);
            // 
            // btnShowMovie
            // 
            this.btnShowMovie.Font = new System.Drawing.Font("Arial", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnShowMovie.ForeColor = System.Drawing.Color.Black;
            this.btnShowMovie.Location = new System.Drawing.Point(730, 589);
            this.btnShowMovie.Name = "btnShowMovie";
            this.btnShowMovie.Size = new System.Drawing.Size(132, 23);
            this.btnShowMovie.TabIndex = 28;
            this.btnShowMovie.Text = "Show Movie";
            this.btnShowMovie.UseVisualStyleBackColor = true;
            this.btnShowMovie.Click += new System.EventHandler(this.btnShowMovie_Click);
            // 
            // btnGenMovie
            // 
            this.btnGenMovie.Font = new System.Drawing.Font("Arial", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGenMovie.ForeColor = System.Drawing.Color.Black;
            this.btnGenMovie.Location = new System.Drawing.Point(590, 589);
            this.btnGenMovie.Name = "btnGenMovie";
            this.btnGenMovie.Size = new System.Drawing.Size(132, 23);
            this.btnGenMovie.TabIndex = 29;
            this.btnGenMovie.Text = "Generate Movie";
            this.btnGenMovie.UseVisualStyleBackColor = true;
            this.btnGenMovie.Click += new System.EventHandler(this.btnGenMovie_Click);
            // 
            // btnGenFrames
            // 
            this.btnGenFrames.Font = new System.Drawing.Font("Arial", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGenFrames.ForeColor = System.Drawing.Color.Black;
            this.btnGenFrames.Location = new System.Drawing.Point(170, 589);
            this.btnGenFrames.Name = "btnGenFrames";
            this.btnGenFrames.Size = new System.Drawing.Size(132, 23);
            this.btnGenFrames.TabIndex = 30;
            this.btnGenFrames.Text = "Generate Frames";
            this.btnGenFrames.UseVisualStyleBackColor = true;
            this.btnGenFrames.Click += new System.EventHandler(this.btnGenFrames_Click);
            // 
            // btnScanStrips
            // 
            this.btnScanStrips.Font = new System.Drawing.Font("Arial", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnScanStrips.ForeColor = System.Drawing.Color.Black;
            this.btnScanStrips.Location = new System.Drawing.Point(30, 589);
            this.btnScanStrips.Name = "btnScanStrips";
            this.btnScanStrips.Size = new System.Drawing.Size(132, 23);
            this.btnScanStrips.TabIndex = 31;
            this.btnScanStrips.Text = "Scan Strips";
            this.btnScanStrips.UseVisualStyleBackColor = true;
            this.btnScanStrips.Click += new System.EventHandler(this.btnScanStrips_Click);
            // 
            // chkImgSec
            // 
            this.chkImgSec.AutoSize = true;
            this.chkImgSec.Font = new System.Drawing.Font("Arial", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkImgSec.Location = new System.Drawing.Point(333, 136);
            this.chkImgSec.Name = "chkImgSec";
            this.chkImgSec.Size = new System.Drawing.Size(54, 17);
            this.chkImgSec.TabIndex = 32;
            this.chkImgSec.Text = "25 fps";
            this.chkImgSec.UseVisualStyleBackColor = true;
            this.chkImgSec.CheckedChanged += new System.EventHandler(this.chkImgSec_CheckedChanged);
            // 
            // btnReset
            // 
            this.btnReset.Font = new System.Drawing.Font("Arial", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReset.ForeColor = System.Drawing.Color.Black;
            this.btnReset.Location = new System.Drawing.Point(368, 354);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(84, 23);
            this.btnReset.TabIndex = 33;
            this.btnReset.Text = "Reset";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // lblScannedStripId1
            // 
            this.lblScannedStripId1.AutoSize = true;
            this.lblScannedStripId1.Font = new System.Drawing.Font("Arial", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblScannedStripId1.Location = new System.Drawing.Point(28, 511);
            this.lblScannedStripId1.Name = "lblScannedStripId1";
            this.lblScannedStripId1.Size = new System.Drawing.Size(135, 13);
            this.lblScannedStripId1.TabIndex = 34;
            this.lblScannedStripId1.Text = " currently no strip displayed";
            // 
            // lblImgId1
            // 
            this.lblImgId1.AutoSize = true;
            this.lblImgId1.Font = new System.Drawing.Font("Arial", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblImgId1.Location = new System.Drawing.Point(462, 151);
            this.lblImgId1.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.lblImgId1.Name = "lblImgId1";
            this.lblImgId1.Size = new System.Drawing.Size(142, 13);
            this.lblImgId1.TabIndex = 35;
            this.lblImgId1.Text = "background image displayed";
            // 
            // cBxThreads
            // 
            this.cBxThreads.Font = new System.Drawing.Font("Arial", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cBxThreads.FormattingEnabled = true;
            this.cBxThreads.Items.AddRange(new object[] {
            "1",
            "2",
            "3"});
            this.cBxThreads.Location = new System.Drawing.Point(149, 354);
            this.cBxThreads.Name = "cBxThreads";
            this.cBxThreads.Size = new System.Drawing.Size(33, 21);
            this.cBxThreads.TabIndex = 36;
            this.cBxThreads.Text = "1";
            this.cBxThreads.SelectedIndexChanged += new System.EventHandler(this.cBxThreads_SelectedIndexChanged);
            // 
            // lblNrThreads_1
            // 
            this.lblNrThreads_1.AutoSize = true;
            this.lblNrThreads_1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNrThreads_1.Location = new System.Drawing.Point(30, 348);
            this.lblNrThreads_1.Name = "lblNrThreads_1";
            this.lblNrThreads_1.Size = new System.Drawing.Size(63, 15);
            this.lblNrThreads_1.TabIndex = 37;
            this.lblNrThreads_1.Text = "number of";
            // 
            // lblImgId3
            // 
            this.lblImgId3.AutoSize = true;
            this.lblImgId3.Font = new System.Drawing.Font("Arial", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblImgId3.Location = new System.Drawing.Point(462, 121);
            this.lblImgId3.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.lblImgId3.Name = "lblImgId3";
            this.lblImgId3.Size = new System.Drawing.Size(142, 13);
            this.lblImgId3.TabIndex = 38;
            this.lblImgId3.Text = "background image displayed";
            // 
            // lblImgId2
            // 
            this.lblImgId2.AutoSize = true;
            this.lblImgId2.Font = new System.Drawing.Font("Arial", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblImgId2.Location = new System.Drawing.Point(462, 136);
            this.lblImgId2.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.lblImgId2.Name = "lblImgId2";
            this.lblImgId2.Size = new System.Drawing.Size(142, 13);
            this.lblImgId2.TabIndex = 39;
            this.lblImgId2.Text = "background image displayed";
            // 
            // lblScannedStripId2
            // 
            this.lblScannedStripId2.AutoSize = true;
            this.lblScannedStripId2.Font = new System.Drawing.Font("Arial", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblScannedStripId2.Location = new System.Drawing.Point(28, 498);
            this.lblScannedStripId2.Name = "lblScannedStripId2";
            this.lblScannedStripId2.Size = new System.Drawing.Size(135, 13);
            this.lblScannedStripId2.TabIndex = 40;
            this.lblScannedStripId2.Text = " currently no strip displayed";
            // 
            // lblScannedStripId3
            // 
            this.lblScannedStripId3.AutoSize = true;
            this.lblScannedStripId3.Font = new System.Drawing.Font("Arial", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblScannedStripId3.Location = new System.Drawing.Point(28, 485);
            this.lblScannedStripId3.Name = "lblScannedStripId3";
            this.lblScannedStripId3.Size = new System.Drawing.Size(135, 13);
            this.lblScannedStripId3.TabIndex = 41;
            this.lblScannedStripId3.Text = " currently no strip displayed";
            // 
            // lblOptSound
            // 
            this.lblOptSound.AutoSize = true;
            this.lblOptSound.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOptSound.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblOptSound.Location = new System.Drawing.Point(27, 162);
            this.lblOptSound.Name = "lblOptSound";
            this.lblOptSound.Size = new System.Drawing.Size(85, 15);
            this.lblOptSound.TabIndex = 42;
            this.lblOptSound.Text = "Optical sound";
            // 
            // cBxOptSound
            // 
            this.cBxOptSound.AutoSize = true;
            this.cBxOptSound.Font = new System.Drawing.Font("Arial", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cBxOptSound.Location = new System.Drawing.Point(148, 163);
            this.cBxOptSound.Name = "cBxOptSound";
            this.cBxOptSound.Size = new System.Drawing.Size(41, 17);
            this.cBxOptSound.TabIndex = 43;
            this.cBxOptSound.Text = "yes";
            this.cBxOptSound.UseVisualStyleBackColor = true;
            this.cBxOptSound.CheckedChanged += new System.EventHandler(this.cBxOptSound_CheckedChanged);
            // 
            // cBxStereo
            // 
            this.cBxStereo.AutoSize = true;
            this.cBxStereo.Font = new System.Drawing.Font("Arial", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cBxStereo.Location = new System.Drawing.Point(332, 163);
            this.cBxStereo.Name = "cBxStereo";
            this.cBxStereo.Size = new System.Drawing.Size(54, 17);
            this.cBxStereo.TabIndex = 44;
            this.cBxStereo.Text = "stereo";
            this.cBxStereo.UseVisualStyleBackColor = true;
            this.cBxStereo.CheckedChanged += new System.EventHandler(this.cBxStereo_CheckedChanged);
            // 
            // lbl16mmOnly
            // 
            this.lbl16mmOnly.AutoSize = true;
            this.lbl16mmOnly.Font = new System.Drawing.Font("Arial", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl16mmOnly.Location = new System.Drawing.Point(200, 165);
            this.lbl16mmOnly.Name = "lbl16mmOnly";
            this.lbl16mmOnly.Size = new System.Drawing.Size(113, 13);
            this.lbl16mmOnly.TabIndex = 45;
            this.lbl16mmOnly.Text = "16 mm CineFilms only";
            // 
            // cBxShutDwn
            // 
            this.cBxShutDwn.AutoSize = true;
            this.cBxShutDwn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cBxShutDwn.Location = new System.Drawing.Point(306, 356);
            this.cBxShutDwn.Name = "cBxShutDwn";
            this.cBxShutDwn.Size = new System.Drawing.Size(56, 19);
            this.cBxShutDwn.TabIndex = 46;
            this.cBxShutDwn.Text = "on/off";
            this.cBxShutDwn.UseVisualStyleBackColor = true;
            this.cBxShutDwn.CheckedChanged += new System.EventHandler(this.cBxShutDwn_CheckedChanged);
            // 
            // pBxScannedStrip
            // 
            this.pBxScannedStrip.BackColor = System.Drawing.Color.White;
            this.pBxScannedStrip.Location = new System.Drawing.Point(30, 535);
            this.pBxScannedStrip.Name = "pBxScannedStrip";
            this.pBxScannedStrip.Size = new System.Drawing.Size(835, 39);
            this.pBxScannedStrip.TabIndex = 24;
            this.pBxScannedStrip.TabStop = false;
            // 
            // pBxGeneratedFrame
            // 
            this.pBxGeneratedFrame.BackColor = System.Drawing.Color.White;
            this.pBxGeneratedFrame.Image = ((System.Drawing.Image)(resources.GetObject("pBxGeneratedFrame.Image")));
            this.pBxGeneratedFrame.Location = new System.Drawing.Point(465, 185);
            this.pBxGeneratedFrame.Name = "pBxGeneratedFrame";
            this.pBxGeneratedFrame.Size = new System.Drawing.Size(400, 300);
            this.pBxGeneratedFrame.TabIndex = 23;
            this.pBxGeneratedFrame.TabStop = false;
            // 
            // lblNrThreads_2
            // 
            this.lblNrThreads_2.AutoSize = true;
            this.lblNrThreads_2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNrThreads_2.Location = new System.Drawing.Point(29, 362);
            this.lblNrThreads_2.Name = "lblNrThreads_2";
            this.lblNrThreads_2.Size = new System.Drawing.Size(104, 15);
            this.lblNrThreads_2.TabIndex = 47;
            this.lblNrThreads_2.Text = "extraction threads";
            // 
            // lblShutDown_1
            // 
            this.lblShutDown_1.AutoSize = true;
            this.lblShutDown_1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblShutDown_1.Location = new System.Drawing.Point(191, 349);
            this.lblShutDown_1.Name = "lblShutDown_1";
            this.lblShutDown_1.Size = new System.Drawing.Size(79, 15);
            this.lblShutDown_1.TabIndex = 48;
            this.lblShutDown_1.Text = "shutdown PC";
            // 
            // lblShutDown_2
            // 
            this.lblShutDown_2.AutoSize = true;
            this.lblShutDown_2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblShutDown_2.Location = new System.Drawing.Point(190, 364);
            this.lblShutDown_2.Name = "lblShutDown_2";
            this.lblShutDown_2.Size = new System.Drawing.Size(87, 15);
            this.lblShutDown_2.TabIndex = 49;
            this.lblShutDown_2.Text = "after extraction";
            // 
            // lblNoFirstFrame_2
            // 
            this.lblNoFirstFrame_2.AutoSize = true;
            this.lblNoFirstFrame_2.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNoFirstFrame_2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblNoFirstFrame_2.Location = new System.Drawing.Point(10, 61);
            this.lblNoFirstFrame_2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblNoFirstFrame_2.Name = "lblNoFirstFrame_2";
            this.lblNoFirstFrame_2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblNoFirstFrame_2.Size = new System.Drawing.Size(52, 13);
            this.lblNoFirstFrame_2.TabIndex = 115;
            this.lblNoFirstFrame_2.Text = "first frame";
            // 
            // lblFramesToUse_2
            // 
            this.lblFramesToUse_2.AutoSize = true;
            this.lblFramesToUse_2.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFramesToUse_2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblFramesToUse_2.Location = new System.Drawing.Point(195, 60);
            this.lblFramesToUse_2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblFramesToUse_2.Name = "lblFramesToUse_2";
            this.lblFramesToUse_2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblFramesToUse_2.Size = new System.Drawing.Size(63, 13);
            this.lblFramesToUse_2.TabIndex = 114;
            this.lblFramesToUse_2.Text = "to extract    ";
            // 
            // cBxTransportDirection
            // 
            this.cBxTransportDirection.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cBxTransportDirection.FormattingEnabled = true;
            this.cBxTransportDirection.Items.AddRange(ProjectParameters.directionItems);
            this.cBxTransportDirection.Location = new System.Drawing.Point(130, 21);
            this.cBxTransportDirection.Name = "cBxTransportDirection";
            this.cBxTransportDirection.Size = new System.Drawing.Size(205, 23);
            this.cBxTransportDirection.TabIndex = 113;
            this.cBxTransportDirection.SelectedIndexChanged += new System.EventHandler(this.transportDirection_Changed);
            // 
            // numericUpDownStripAdvance
            // 
            this.numericUpDownStripAdvance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numericUpDownStripAdvance.Location = new System.Drawing.Point(294, 51);
            this.numericUpDownStripAdvance.Margin = new System.Windows.Forms.Padding(4);
            this.numericUpDownStripAdvance.Name = "numericUpDownStripAdvance";
            this.numericUpDownStripAdvance.Size = new System.Drawing.Size(39, 21);
            this.numericUpDownStripAdvance.TabIndex = 112;
            this.numericUpDownStripAdvance.ValueChanged += new System.EventHandler(this.stripAdvance_Changed);
            // 
            // numericUpDownNo1Frame
            // 
            this.numericUpDownNo1Frame.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numericUpDownNo1Frame.Location = new System.Drawing.Point(131, 53);
            this.numericUpDownNo1Frame.Margin = new System.Windows.Forms.Padding(4);
            this.numericUpDownNo1Frame.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownNo1Frame.Name = "numericUpDownNo1Frame";
            this.numericUpDownNo1Frame.Size = new System.Drawing.Size(39, 21);
            this.numericUpDownNo1Frame.TabIndex = 111;
            this.numericUpDownNo1Frame.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownNo1Frame.ValueChanged += new System.EventHandler(this.numberFirstFrame_Changed);
            // 
            // lblFramesToUse_1
            // 
            this.lblFramesToUse_1.AutoSize = true;
            this.lblFramesToUse_1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFramesToUse_1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblFramesToUse_1.Location = new System.Drawing.Point(195, 46);
            this.lblFramesToUse_1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblFramesToUse_1.Name = "lblFramesToUse_1";
            this.lblFramesToUse_1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblFramesToUse_1.Size = new System.Drawing.Size(76, 13);
            this.lblFramesToUse_1.TabIndex = 109;
            this.lblFramesToUse_1.Text = "number frames";
            // 
            // lblNoFirstFrame_1
            // 
            this.lblNoFirstFrame_1.AutoSize = true;
            this.lblNoFirstFrame_1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNoFirstFrame_1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblNoFirstFrame_1.Location = new System.Drawing.Point(10, 46);
            this.lblNoFirstFrame_1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblNoFirstFrame_1.Name = "lblNoFirstFrame_1";
            this.lblNoFirstFrame_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblNoFirstFrame_1.Size = new System.Drawing.Size(57, 13);
            this.lblNoFirstFrame_1.TabIndex = 108;
            this.lblNoFirstFrame_1.Text = "number of ";
            // 
            // lblTransportDir
            // 
            this.lblTransportDir.AutoSize = true;
            this.lblTransportDir.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTransportDir.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblTransportDir.Location = new System.Drawing.Point(9, 26);
            this.lblTransportDir.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTransportDir.Name = "lblTransportDir";
            this.lblTransportDir.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblTransportDir.Size = new System.Drawing.Size(114, 13);
            this.lblTransportDir.TabIndex = 107;
            this.lblTransportDir.Text = "transportation direction";
            // 
            // gBxScanSettings
            // 
            this.gBxScanSettings.Controls.Add(this.lblTransportDir);
            this.gBxScanSettings.Controls.Add(this.lblNoFirstFrame_2);
            this.gBxScanSettings.Controls.Add(this.lblFramesToUse_2);
            this.gBxScanSettings.Controls.Add(this.cBxTransportDirection);
            this.gBxScanSettings.Controls.Add(this.numericUpDownStripAdvance);
            this.gBxScanSettings.Controls.Add(this.lblNoFirstFrame_1);
            this.gBxScanSettings.Controls.Add(this.numericUpDownNo1Frame);
            this.gBxScanSettings.Controls.Add(this.lblFramesToUse_1);
            this.gBxScanSettings.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.gBxScanSettings.Location = new System.Drawing.Point(19, 388);
            this.gBxScanSettings.Name = "gBxScanSettings";
            this.gBxScanSettings.Size = new System.Drawing.Size(345, 88);
            this.gBxScanSettings.TabIndex = 116;
            this.gBxScanSettings.TabStop = false;
            this.gBxScanSettings.Text = " scan settings ";
            // 
            // lblScratchRem
            // 
            this.lblScratchRem.AutoSize = true;
            this.lblScratchRem.Font = new System.Drawing.Font("Arial", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblScratchRem.Location = new System.Drawing.Point(366, 434);
            this.lblScratchRem.Name = "lblScratchRem";
            this.lblScratchRem.Size = new System.Drawing.Size(90, 13);
            this.lblScratchRem.TabIndex = 117;
            this.lblScratchRem.Text = "scratches reduced";
            // 
            // lblImgStabilized
            // 
            this.lblImgStabilized.AutoSize = true;
            this.lblImgStabilized.Font = new System.Drawing.Font("Arial", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblImgStabilized.Location = new System.Drawing.Point(366, 420);
            this.lblImgStabilized.Name = "lblImgStabilized";
            this.lblImgStabilized.Size = new System.Drawing.Size(85, 13);
            this.lblImgStabilized.TabIndex = 118;
            this.lblImgStabilized.Text = "image stabilized";
            // 
            // lblSharpenImg
            // 
            this.lblSharpenImg.AutoSize = true;
            this.lblSharpenImg.Font = new System.Drawing.Font("Arial", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSharpenImg.Location = new System.Drawing.Point(366, 406);
            this.lblSharpenImg.Name = "lblSharpenImg";
            this.lblSharpenImg.Size = new System.Drawing.Size(95, 13);
            this.lblSharpenImg.TabIndex = 119;
            this.lblSharpenImg.Text = "image sharpended";
            // 
            // lblScrRemParm
            // 
            this.lblScrRemParm.AutoSize = true;
            this.lblScrRemParm.Font = new System.Drawing.Font("Arial", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblScrRemParm.Location = new System.Drawing.Point(367, 448);
            this.lblScrRemParm.Name = "lblScrRemParm";
            this.lblScrRemParm.Size = new System.Drawing.Size(66, 13);
            this.lblScrRemParm.TabIndex = 120;
            this.lblScrRemParm.Text = "  xx Px  yy %";
            // 
            // CineToVidPro
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.ClientSize = new System.Drawing.Size(884, 626);
            this.Controls.Add(this.lblScrRemParm);
            this.Controls.Add(this.lblSharpenImg);
            this.Controls.Add(this.lblImgStabilized);
            this.Controls.Add(this.lblScratchRem);
            this.Controls.Add(this.gBxScanSettings);
            this.Controls.Add(this.lblShutDown_2);
            this.Controls.Add(this.lblShutDown_1);
            this.Controls.Add(this.lblNrThreads_2);
            this.Controls.Add(this.cBxShutDwn);
            this.Controls.Add(this.lbl16mmOnly);
            this.Controls.Add(this.cBxStereo);
            this.Controls.Add(this.cBxOptSound);
            this.Controls.Add(this.lblOptSound);
            this.Controls.Add(this.lblScannedStripId3);
            this.Controls.Add(this.lblScannedStripId2);
            this.Controls.Add(this.lblImgId2);
            this.Controls.Add(this.lblImgId3);
            this.Controls.Add(this.lblNrThreads_1);
            this.Controls.Add(this.cBxThreads);
            this.Controls.Add(this.lblImgId1);
            this.Controls.Add(this.lblScannedStripId1);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.chkImgSec);
            this.Controls.Add(this.btnScanStrips);
            this.Controls.Add(this.btnGenFrames);
            this.Controls.Add(this.btnGenMovie);
            this.Controls.Add(this.btnShowMovie);
            this.Controls.Add(this.btnCancelAction);
            this.Controls.Add(this.btnParameterUpdate);
            this.Controls.Add(this.pBxScannedStrip);
            this.Controls.Add(this.pBxGeneratedFrame);
            this.Controls.Add(this.btnFindVD);
            this.Controls.Add(this.btnFindFD);
            this.Controls.Add(this.btnFindSD);
            this.Controls.Add(this.txtVideoDir);
            this.Controls.Add(this.txtFrameDir);
            this.Controls.Add(this.txtStripDir);
            this.Controls.Add(this.lblVideoDir);
            this.Controls.Add(this.lblStripDir);
            this.Controls.Add(this.lblFrameDir);
            this.Controls.Add(this.btnFindES);
            this.Controls.Add(this.txtPathES);
            this.Controls.Add(this.lblES);
            this.Controls.Add(this.btnFindSS);
            this.Controls.Add(this.txtPathSS);
            this.Controls.Add(this.lblStartStrip);
            this.Controls.Add(this.lbl4CProjId);
            this.Controls.Add(this.lblProjId);
            this.Controls.Add(this.cmbFilmType);
            this.Controls.Add(this.lblFilmType);
            this.Controls.Add(this.lblMainWinHeader);
            this.Controls.Add(this.txtMessages);
            this.Controls.Add(this.menuStripC2V16);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStripC2V16;
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.MaximumSize = new System.Drawing.Size(1200, 700);
            this.MinimumSize = new System.Drawing.Size(900, 620);
            this.Name = "CineToVidPro";
            this.Text = "Cine Film Frame Extractor  (CineToVidPro) ";
            this.FormClosing += new      System.Windows.Forms.FormClosingEventHandler(this.CineToVidPro_FormClosing);
            this.Load += new System.EventHandler(this.CineToVidPro_Load);
            this.LocationChanged += new System.EventHandler(this.CineToVidPro_LocationChanged);
            this.menuStripC2V16.ResumeLayout(false);
            this.menuStripC2V16.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pBxScannedStrip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBxGeneratedFrame)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownStripAdvance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNo1Frame)).EndInit();
            this.gBxScanSettings.ResumeLayout(false);
            this.gBxScanSettings.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
