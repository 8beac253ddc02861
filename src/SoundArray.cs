using System;

namespace CineToVidPro {
/// <summary>
/// This class creates an array of sound byte values with a given id.
/// This id associates the sound bytes to a strip of an audio file.
/// </summary>
    class SoundArray{
        private string theStripId = "";
        private byte[] sounds;
        
        /// <summary>
        /// Create sound byte array with a given id and a given array of soundbytes of equal the 
        /// sample rate of the audio file.
        /// </summary>
        /// <param name="aStripId">The id of the sound byte array. The id is linked to a strip of the
        /// audio file specified in CinetoVid using the parameter '/W:'</param>
        /// <param name="soundVals">Array of sound bytes at a sample rate specified in CineToVidPro's
        /// SAMPLERATE variable</param>
        public void create(string aStripId, byte[] soundVals) {
            // Copies element by element, so later changes to the caller's array do not alter the
            // stored samples.
            int len = soundVals.Length;
            int i = 0;
            theStripId = aStripId;
            sounds = new byte[len];
            for (i = 0; i < len; i++) sounds[i] = soundVals[i];
        }
        public string getId() {
            return theStripId;
        }
        /// <summary>
        /// Returns the stored array itself, so changes made by the caller alter the stored samples.
        /// </summary>
        public byte[] getSounds() {
            return sounds;
        }

    }
}
