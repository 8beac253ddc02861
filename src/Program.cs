/*
 * Starts the application: enables visual styles, builds the main CineToVidPro form with its
 * resource background image, and runs the message loop until that form closes.
 */
using System;
using System.Windows.Forms;
using CineToVidPro.Properties;
using System.Security.Principal;

namespace CineToVidPro
{
    static class Program
    {
        #region =======================================================static initializations

        /// <summary>
        /// Main entry point of the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            // Must come before the form below is created, because this setting fails once any
            // window exists.
            Application.SetCompatibleTextRenderingDefault(false);

            CineToVidPro cineToVidPro = new CineToVidPro();
            cineToVidPro.BackgroundImage = Resources.BackgroundImage;

            Application.Run(cineToVidPro);
        }
        #endregion
    }
}
