/*
 * Exercises the Help menu of the main window in three ways: opening the help file in the active
 * language and following a language switch, handing the wiki address to an external opener found
 * on PATH, and checking the version against a local HTTP server. The message language, PATH and
 * version strings are statics shared across the run, so the tests put them back in finally blocks.
 * Tests that depend on an outside process poll with short sleeps up to a fixed count, because that
 * process's output may appear only after the handler has returned.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace CineToVidPro.Tests
{
    public class HelpTests
    {
        // The test bin folder: Help/ is copied there, and stubs/ is five levels up. Assembly.Location
        // points at xunit's shadow copy, which holds neither.
        static string TestBin = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// GetFullPath collapses the ../ segments, so the stub paths placed in PATH and in
        /// WorkingDirectory are absolute.
        /// </summary>
        static string Stubs = Path.GetFullPath(Path.Combine(TestBin, "../../../../../stubs"));

        [Fact]
        public void HelpOpensTheFileOfTheActiveLanguage()
        {
            using (CineToVidPro form = Ui.Start(null))
            {
                // Set after Ui.Start so that the help handler builds its path from the test bin,
                // where Help/ was copied.
                CineToVidPro.InstallationFolder = TestBin;
                try
                {
                    // The expected file ends in _en, so the test relies on English messages at the
                    // start; the finally block puts EN back for later tests.
                    Ui.Call(form, "helpToolStripMenuItemHelp_Click");
                    // Mono's WebBrowser has no HTML engine and gives back no Url, so read the Uri the form set.
                    Assert.Equal(Path.Combine(TestBin, "Help", "CineToVidProHelp_en.html"), Ui.Get<Uri>(form.theHelpForm, "theHelpFile").LocalPath);
                    // After the messages switch to DE, AdjustLanguage must move the help file to
                    // the _de variant, and that file must exist in the copied Help folder.
                    MSG.initalizeMessages("DE");
                    form.theHelpForm.AdjustLanguage();
                    string german = Ui.Get<Uri>(form.theHelpForm, "theHelpFile").LocalPath;
                    Assert.Equal(Path.Combine(TestBin, "Help", "CineToVidProHelp_de.html"), german);
                    Assert.True(File.Exists(german));
                    // Closing the window drops the main window's reference to it.
                    form.theHelpForm.Close();
                    Assert.Null(form.theHelpForm);
                }
                finally
                {
                    MSG.initalizeMessages("EN");
                    // The null-conditional Close covers an assertion that fails before the window
                    // was closed; after a normal run theHelpForm is already null.
                    form.theHelpForm?.Close();
                }
            }
        }

        [Fact]
        public void WikiItemHandsTheAddressToXdgOpen()
        {
            // PATH is saved so the finally block can restore it; the stub folder is prepended with
            // ':' as the separator, so the test expects a Unix-style PATH.
            string path = Environment.GetEnvironmentVariable("PATH");
            // GetTempFileName creates the file, so it is deleted at once; the wait loop below then
            // treats the file's appearance as the sign that the opener ran.
            string log = Path.GetTempFileName();
            File.Delete(log);
            Environment.SetEnvironmentVariable("PATH", Path.Combine(Stubs, "url-handler") + ":" + path);
            // The stub in url-handler is expected to write the address it was given into the file
            // named by XDG_OPEN_LOG.
            Environment.SetEnvironmentVariable("XDG_OPEN_LOG", log);
            using (CineToVidPro form = Ui.Start(null))
            {
                try
                {
                    Ui.Call(form, "cineToVidWikiToolStripMenuItem_Click");
                    // Waits up to 100 × 50 ms = 5 s for the log, because the opener runs as a
                    // separate process.
                    for (int i = 0; i < 100 && !File.Exists(log); i++)
                        Thread.Sleep(50);
                    // The expected text ends in a newline, so the log must hold exactly the
                    // address followed by one line break.
                    Assert.Equal("http://wiki.cinetovid.example/CineToVidWiki/\n", File.ReadAllText(log));
                }
                finally
                {
                    Environment.SetEnvironmentVariable("PATH", path);
                    File.Delete(log);
                }
            }
        }

        [Fact]
        public void VersionCheckAgainstTheStandInServer()
        {
            // Port 0 lets the OS pick a free port; the listener is stopped right away so that
            // python's http.server can bind the same port.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            Process server = Process.Start(new ProcessStartInfo("python3", "-m http.server --bind 127.0.0.1 " + port)
                { UseShellExecute = false, WorkingDirectory = Path.Combine(Stubs, "update-server") });
            // Both statics are saved before they are overwritten, so the finally block can restore
            // them for other tests.
            string actVersion = CineToVidPro.ActVersion;
            string availVersionUrl = CineToVidPro.AvailVersionUrl;
            using (CineToVidPro form = Ui.Start(null))
            {
                try
                {
                    // Waits up to 100 × 100 ms = 10 s until the server accepts a TCP connection.
                    for (int i = 0; i < 100 && !Listening(port); i++)
                        Thread.Sleep(100);
                    // The spaces around the URL are deliberate input; the check must still reach
                    // the server with them present.
                    CineToVidPro.AvailVersionUrl = " http://127.0.0.1:" + port + "/download/Version.txt ";
                    Control messages = Ui.Ctl(form, "txtMessages");

                    // An ActVersion equal to the served "3.2 - 20200401" must give message 50 plus
                    // the internet version; the older 3.1 below must give message 51 with the same
                    // suffix.
                    CineToVidPro.ActVersion = "3.2 - 20200401";
                    Ui.Call(form, "checkForNewVersionToolStripMenuItem_Click");
                    Assert.Equal(MSG.M[50] + " Internet Version = 3.2 - 20200401", messages.Text);

                    CineToVidPro.ActVersion = "3.1 - 20190101";
                    Ui.Call(form, "checkForNewVersionToolStripMenuItem_Click");
                    Assert.Equal(MSG.M[51] + " Internet Version = 3.2 - 20200401", messages.Text);

                    // Killing the server and waiting for it to exit makes the third check fail to
                    // connect, which must show message 52 alone.
                    server.Kill();
                    server.WaitForExit();
                    Ui.Call(form, "checkForNewVersionToolStripMenuItem_Click");
                    Assert.Equal(MSG.M[52], messages.Text);
                }
                finally
                {
                    CineToVidPro.ActVersion = actVersion;
                    CineToVidPro.AvailVersionUrl = availVersionUrl;
                    // The server may already have exited after the kill above, so it is killed
                    // only if it is still running.
                    if (!server.HasExited)
                        server.Kill();
                }
            }
        }

        /// <summary>
        /// Returns true once a TCP connection succeeds, disposing the client at once; a refused
        /// connection throws SocketException, which counts as not yet listening.
        /// </summary>
        static bool Listening(int port)
        {
            try { using (new TcpClient("127.0.0.1", port)) return true; }
            catch (SocketException) { return false; }
        }
    }
}
