/*
 * Turns the optical sound track of a scanned film strip into raw byte sample files, and joins
 * those files into one project file. ExtractSound stores the strip's pixel bytes and mono or
 * stereo mode in static fields. GetSoundValues then walks the track from one sprocket hole to the
 * hole a strip advance further on, at 2000 samples per frame. For each column, GetChannelPosition
 * finds the track row and GetSoundValByte averages the pixel brightness around it. The samples are
 * smoothed and written to <strip name>.raw, and JoinSoundFiles appends the .raw files it is given
 * into <project id>.raw. All working state sits in static fields shared by these methods.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace CineToVidPro
{
    class OpticalSound
    {
        static string _targetFile = "";
        static string _sourceFile = "";
        static string[] _fileNames = null;
        /// <summary>
        /// Read stream of JoinSoundFiles; the catch block closes it if a copy fails part way
        /// through.
        /// </summary>
        static FileStream _sourceFs = null;
        /// <summary>
        /// Output stream shared by GetSoundValues and JoinSoundFiles. Nothing here sets it back to
        /// null, so its null check is true only on the first write.
        /// </summary>
        static FileStream _targetFs = null;

        static bool _stereo = false;
        /// <summary>
        /// Pixel bytes that GetSoundValByte reads, three bytes per pixel, row after row.
        /// </summary>
        static byte[] _rgbValImg = null;
        static string _theStripId;
        static string _theStripName = "";
        /// <summary>
        /// Center row of the sound channel for the column now being sampled. It is updated for each
        /// column and at both end holes.
        /// </summary>
        static int _sndCtrY = 0;
        static readonly int ChannelWidth = MovieStrip.SndChnWdthY;
        static readonly int MaxHoleInd = MovieStrip.nrEntries;
        static int _bytesPerRow = 0;
        static int _maxY = 0;

        /// <summary>
        /// Returns the size of the sound buffer built for this strip, in bytes. The strip id must
        /// contain a backslash and a dot after it, or the name extraction below fails. The
        /// extraction threads share the fields above, so they take turns here and in the join.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public static int ExtractSound(MovieStrip aMovieStrip, string aStripId)
        {
            int i = 0;
            int j = 0;

            _theStripId = aStripId;

            i = _theStripId.LastIndexOf(ProjectParameters.BackSlash);
            j = _theStripId.LastIndexOf(".");
     
            // With the separator at index 3 and the dot at index 7 of "a\b\s12.bmp", this takes
            // Substring(4, 3), giving "s12".
            _theStripName = _theStripId.Substring(i + 1, j - i - 1);

            // This must be set before GetSoundValues runs, because GetSoundValByte reads
            // _rgbValImg and not the strip.
            _rgbValImg = aMovieStrip.RgbValS;
            
            // Sound type "2" selects two interleaved channels; any other value gives one channel.
            if (ProjectParameters.GetSoundType() == "2") 
            {
                _stereo = true;
            }
            else
            {
                _stereo = false;
            }

            return GetSoundValues(aMovieStrip, _stereo);
        }

        /// <summary>
        /// Concatenates the .raw files in name order into &lt;project id&gt;.raw. Entries without
        /// the .raw ending and that file itself are ignored. A file that cannot be read or written
        /// is reported in the error file, and both files are released.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public static void JoinSoundFiles(string[] theFileNames) 
        {
            int rawFilesLength = 0;
            int i = 0;
            int filesLength = 0;
            byte[] sourceFileData = null;
            BinaryWriter bWriter = null;

            _fileNames = theFileNames;
            // Sorting happens in place on the caller's array, so the strip files are appended in
            // name order.
            Array.Sort(_fileNames);

            rawFilesLength = _fileNames.Length;

            try
            {
                _targetFile = ProjectParameters.GetVideoDir() + ProjectParameters.BackSlash + ProjectParameters.GetProjectId() + ".raw";

                // Same open logic as in GetSoundValues: delete and CreateNew the first time,
                // otherwise Create, which truncates.
                if (_targetFs == null)
                {
                    if (File.Exists(_targetFile)) { File.Delete(_targetFile); }
                    _targetFs = new FileStream(_targetFile, FileMode.CreateNew);
                }
                else
                {
                    _targetFs = new FileStream(_targetFile, FileMode.Create);
                }

                // Closing this writer also closes _targetFs, which is why the stream is not closed
                // separately.
                bWriter = new BinaryWriter(_targetFs);

                for (i = 0; i < rawFilesLength; i++)
                {
                    // The combined file sits in the same folder, so it is skipped to avoid
                    // appending it to itself. EndsWith is case-sensitive here.
                    if (_fileNames[i].EndsWith(".raw") && _fileNames[i] != _targetFile)
                    {
                        _sourceFile = _fileNames[i];
                        _sourceFs = new FileStream(_sourceFile, FileMode.Open);

                        filesLength = (int)_sourceFs.Length;
                        // The whole source file is read into one array and appended in a single
                        // write.
                        sourceFileData = new byte[filesLength];

                        _sourceFs.Read(sourceFileData, 0, filesLength);
                        bWriter.Write(sourceFileData);
                        _sourceFs.Close();
                    }
                }
                bWriter.Close();
            }
            catch (Exception ex)
            {
                // The message names the target file even when a source file failed.
                ErrorFile.WriteToError(MSG.M[93] + _targetFile + ": " + ex.Message, true, 0);
                if (_sourceFs != null) { _sourceFs.Close(); }
                if (bWriter != null) { bWriter.Close(); }
            }

        }

        private static int GetSoundValues(MovieStrip aMovieStrip, bool isStereo)
        {
            int i = 0;
            int j = 0;
            int firstFrame = 0;
            int lastFrame = 0;

            int soundValueL = 0;
            int soundValueR = 0;
            int soundDataLength = 0;
            int firstStripPos = 0;
            int lastStripPos = 0;
            int totalStripLength = 0;
            int ix = 0;

            double pixelsPerSample = 0;

            int frameAdv = ProjectParameters.GetStripAdvanceInt();

            byte[] soundData = null;
            byte[] rgbVal = aMovieStrip.RgbValS;

            // GetSoundValByte reads through _bytesPerRow, so this must be set before any sampling.
            // It is the locked row length, padding included.
            _bytesPerRow = aMovieStrip.NumBytesS / aMovieStrip.StripBitmap.Height;
            _maxY = _sndCtrY + ChannelWidth;

            int[] left = null;
            int[] right = null;
            int[] center = null;
            int dv11 = 0;
            int dv12 = 0;
            int dv13 = 0;
            int dv21 = 0;
            int dv22 = 0;
            int dv23 = 0;
            int dv41 = 0;
            int dv42 = 0;
            int dv43 = 0;
            int dv51 = 0;
            int dv52 = 0;
            int dv53 = 0;

            // The first-frame parameter counts from 1, but hole indices count from 0. First frame
            // 1 with advance 8 gives indices 0 and 8.
            firstFrame = (ProjectParameters.GetNrFirstFrameInt() - 1);
            lastFrame = (firstFrame + ProjectParameters.GetStripAdvanceInt());

            firstStripPos = aMovieStrip.HoleCenterR2L[firstFrame].X;
            lastStripPos = aMovieStrip.HoleCenterR2L[lastFrame].X;
            // Holes are listed right to left, so the first X is the larger one. With X values 3000
            // and 1000 the length is 1999 columns.
            totalStripLength = firstStripPos - lastStripPos - 1;

            // 48000 / 24 gives 2000 samples per frame, so an advance of 8 frames gives 16000
            // samples.
            soundDataLength = ((lastFrame - firstFrame) * 48000 / 24);

            // 1999 columns over 16000 samples is about 0.125, so about eight neighboring samples
            // read the same pixel column.
            pixelsPerSample = System.Convert.ToDouble(totalStripLength) / System.Convert.ToDouble(soundDataLength);

            if (isStereo) 
            {
                left = new int[soundDataLength];
                right = new int[soundDataLength];
                // Stereo holds two bytes per sample, so 16000 samples take 32000 bytes.
                soundData = new byte[soundDataLength * 2];
            }

            if (!isStereo) 
            {
                center = new int[soundDataLength];
                soundData = new byte[soundDataLength];
            }

            if (!isStereo)
            {
                _sndCtrY = aMovieStrip.HoleCenterR2L[firstFrame].Y + MovieStrip.SndCtrDistY;
                _maxY = _sndCtrY + ChannelWidth;

                dv21 = GetSoundValByte((firstStripPos - 1), 'M', _sndCtrY, _maxY);
                dv22 = GetSoundValByte(firstStripPos, 'M', _sndCtrY, _maxY);
                dv23 = GetSoundValByte((firstStripPos + 1), 'M', _sndCtrY, _maxY);

                // Index 0 comes from the three columns around the first hole, because the mean
                // filter below writes only indices 1 to length − 2.
                soundData[0] = System.Convert.ToByte((dv21 + dv22 + dv23) / 3);

                for (i = 0; i < soundDataLength; i++)
                {
                    // Sampling moves leftward from the first hole. For example, i = 8 gives
                    // round(8 × 0.125) = 1, so ix = firstStripPos − 1.
                    ix = firstStripPos - System.Convert.ToInt32(System.Math.Round(i * pixelsPerSample));

                    // The channel row is found again for each column from the hole pair around it,
                    // so sampling follows the Y of the holes along the strip.
                    _sndCtrY = GetChannelPosition(ix, aMovieStrip);
   
                    _maxY = _sndCtrY + ChannelWidth;

                    soundValueL = GetSoundValByte(ix, 'M', _sndCtrY, _maxY);
                    center[i] = soundValueL;
                }                

                //Mean filter
                for (j = 1; j < (soundDataLength - 1); j++)
                {
                    // Three-point mean: the values 100, 130 and 160 give 130 at j.
                    soundData[j] = System.Convert.ToByte((center[j - 1] + center[j] + center[j + 1]) / 3);
                }


                _sndCtrY = aMovieStrip.HoleCenterR2L[lastFrame].Y + MovieStrip.SndCtrDistY;
                _maxY = _sndCtrY + ChannelWidth;
                
                dv41 = GetSoundValByte((lastStripPos - 1), 'M', _sndCtrY, _maxY);
                dv42 = GetSoundValByte(lastStripPos, 'M', _sndCtrY, _maxY);
                dv43 = GetSoundValByte((lastStripPos + 1), 'M', _sndCtrY, _maxY);

                // The last sample comes from the three columns around the end hole, the same way
                // as index 0.
                soundData[(soundDataLength - 1)] = System.Convert.ToByte((dv41 + dv42 + dv43) / 3);
  
            }
            else 
            {
                _sndCtrY = aMovieStrip.HoleCenterR2L[firstFrame].Y + MovieStrip.SndCtrDistY;
                _maxY = _sndCtrY + ChannelWidth;

                dv11 = GetSoundValByte(firstStripPos - 1, 'L', _sndCtrY, _maxY);
                dv12 = GetSoundValByte(firstStripPos, 'L', _sndCtrY, _maxY);
                dv13 = GetSoundValByte(firstStripPos + 1, 'L', _sndCtrY, _maxY);

                dv21 = GetSoundValByte(firstStripPos - 1, 'R', _sndCtrY, _maxY);
                dv22 = GetSoundValByte(firstStripPos, 'R', _sndCtrY, _maxY);
                dv23 = GetSoundValByte(firstStripPos + 1, 'R', _sndCtrY, _maxY);

                // Stereo bytes alternate left and right, so bytes 0 and 1 are the first sample
                // pair.
                soundData[0] = System.Convert.ToByte((dv11 + dv12 + dv13) / 3);
                soundData[1] = System.Convert.ToByte((dv21 + dv22 + dv23) / 3);

                for (i = 0; i < soundDataLength; i++)
                {
                    ix = firstStripPos - System.Convert.ToInt32(System.Math.Round(i * pixelsPerSample));

                    _sndCtrY = GetChannelPosition(ix, aMovieStrip);

                    _maxY = _sndCtrY + ChannelWidth;

                    soundValueL = GetSoundValByte(ix, 'L', _sndCtrY, _maxY);
                    soundValueR = GetSoundValByte(ix, 'R', _sndCtrY, _maxY);

                    left[i] = soundValueL;
                    right[i] = soundValueR;
                }

                //Mean filter
                for (j = 1; j < (soundDataLength - 1); j++)
                {
                    // Sample j goes to bytes 2j (left) and 2j + 1 (right).
                    soundData[(j * 2)] = System.Convert.ToByte((left[j - 1] + left[j] + left[j + 1]) / 3);
                    soundData[(j * 2) + 1] = System.Convert.ToByte((right[j - 1] + right[j] + right[j + 1]) / 3);
                }

                _sndCtrY = aMovieStrip.HoleCenterR2L[lastFrame].Y + MovieStrip.SndCtrDistY;
                _maxY = _sndCtrY + ChannelWidth;

                dv41 = GetSoundValByte(lastStripPos - 1, 'L', _sndCtrY, _maxY);
                dv42 = GetSoundValByte(lastStripPos, 'L', _sndCtrY, _maxY);
                dv43 = GetSoundValByte(lastStripPos + 1, 'L', _sndCtrY, _maxY);

                dv51 = GetSoundValByte(lastStripPos - 1, 'R', _sndCtrY, _maxY);
                dv52 = GetSoundValByte(lastStripPos, 'R', _sndCtrY, _maxY);
                dv53 = GetSoundValByte(lastStripPos + 1, 'R', _sndCtrY, _maxY);

                // The last pair takes bytes 2N − 2 and 2N − 1, where N is the number of samples.
                soundData[(soundDataLength * 2) - 2] = System.Convert.ToByte((dv41 + dv42 + dv43) / 3);
                soundData[(soundDataLength * 2) - 1] = System.Convert.ToByte((dv51 + dv52 + dv53) / 3);
            }

                // The file is named after the strip. Its .raw ending is the ending that
                // JoinSoundFiles accepts.
                _targetFile = ProjectParameters.GetVideoDir() + ProjectParameters.BackSlash + _theStripName + ".raw";

                // Both branches start an empty file: the first write deletes the old file and uses
                // CreateNew, while later writes use Create, which truncates.
                if (_targetFs == null)
                {
                    if (File.Exists(_targetFile)) { File.Delete(_targetFile); }
                    _targetFs = new FileStream(_targetFile, FileMode.CreateNew);
                }
                else
                {
                    _targetFs = new FileStream(_targetFile, FileMode.Create);
                }

                BinaryWriter bWriter = new BinaryWriter(_targetFs);
                // The bytes are written with no header: one byte per sample in mono, interleaved
                // left and right in stereo.
                for (i = 0; i < soundData.Length; i++)
                {
                    bWriter.Write(soundData[i]);
                }
                // The return value is a byte count: 16000 samples give 16000 bytes in mono or
                // 32000 in stereo.
                int fileLength = soundData.Length;
                bWriter.Close();
                _targetFs.Close();
                
                return fileLength;
        }

        /// <summary>
        /// Returns the sound-track row, SndCtrDistY below the mean Y of the two adjacent holes whose
        /// X range holds pos, where the upper bound counts and the lower does not. It returns 0
        /// when no pair brackets pos.
        /// </summary>
        static int GetChannelPosition(int pos, MovieStrip aMovieStrip)
        {
            int yPosition = 0;
            int ind = 0;

            for (ind = 0; ind < MaxHoleInd - 1; ind++)
            {
                // Because X decreases along the list, pos = 2500 between holes at 3000 and 2500
                // matches that pair, since the upper bound is inclusive.
                if (pos <= aMovieStrip.HoleCenterR2L[ind].X && pos > aMovieStrip.HoleCenterR2L[ind + 1].X)
                {
                    yPosition = (aMovieStrip.HoleCenterR2L[ind].Y + aMovieStrip.HoleCenterR2L[ind + 1].Y) / 2 + MovieStrip.SndCtrDistY;
                    // Moving ind past the limit ends the loop, so the first matching pair wins.
                    ind = MaxHoleInd + 1;
                }
            }
            return yPosition;
        }

        static byte GetSoundValByte(int pos, char chan, int actualPos, int maxY) 
        {
            int n = 0;
            int pixelMean = 0;
            int offset = 0;
            int avg = 0;
            int ix = 0;
            int end = 0;
            int val = 0;
            int start = actualPos - ChannelWidth;

            // Each pixel takes three bytes, so the column's byte offset in a row is pos × 3.
            int x = pos * 3;

            if (chan == 'L') 
            {
                avg = 0;
                n = 0;

                // The left channel uses the ChannelWidth rows just above the center row.
                for (ix = actualPos - ChannelWidth; ix < actualPos; ix++) 
                {
                    // Rows are stepped by _bytesPerRow and not by width × 3, so padding bytes at
                    // the end of each row are skipped correctly.
                    offset = ix * _bytesPerRow + x;
                    // The brightness of a pixel is the integer mean of its three bytes: 200 + 100
                    // + 30 = 330, and 330 / 3 = 110.
                    pixelMean = _rgbValImg[offset] + _rgbValImg[offset + 1] + _rgbValImg[offset + 2];
                    pixelMean = pixelMean / 3;
                    avg += pixelMean;
                    n++;
                }

                val = System.Convert.ToInt32(System.Math.Round(System.Convert.ToDouble(avg) / System.Convert.ToDouble(n)));

                // Results are kept in the range 1 to 250.
                if (val < 1) val = 1;
                if (val > 250) val = 250;
            }

            if (chan == 'R') 
            {
                end = actualPos + ChannelWidth;
                // Callers pass maxY = actualPos + ChannelWidth, so end equals maxY and this clip
                // does not apply. The right channel therefore covers ChannelWidth rows from the
                // center row down.
                if (end > maxY) end = maxY - 1;

                avg = 0;
                n = 0;

                for (ix = actualPos; ix < end; ix++) 
                {
                    offset = ix * _bytesPerRow + x;
                    pixelMean = _rgbValImg[offset] + _rgbValImg[offset + 1] + _rgbValImg[offset + 2];
                    pixelMean = pixelMean / 3;
                    avg += pixelMean;
                    n++;
                }

                val = System.Convert.ToInt32(System.Math.Round(System.Convert.ToDouble(avg) / System.Convert.ToDouble(n)));

                if (val < 1) val = 1;
                if (val > 250) val = 250;
            }

            if (chan == 'M') 
            {
                // Mono covers both halves: 2 × ChannelWidth rows centered on actualPos.
                start = actualPos - ChannelWidth;
                end = actualPos + ChannelWidth;

                if (end > maxY)
                    end = maxY - 1;

                avg = 0;
                n = 0;

                for (ix = start; ix < end; ix++) 
                {
                    offset = ix * _bytesPerRow + x;
                    pixelMean = _rgbValImg[offset] + _rgbValImg[offset + 1] + _rgbValImg[offset + 2];
                    pixelMean = pixelMean / 3;
                    avg += pixelMean;
                    n++;
                }

                val = System.Convert.ToInt32(System.Math.Round(System.Convert.ToDouble(avg) / System.Convert.ToDouble(n)));

                if (val < 1) val = 1;
                if (val > 250) val = 250;
            }

            // A channel letter other than L, R or M leaves val at 0.
            return System.Convert.ToByte(val);
        }
    }
}
