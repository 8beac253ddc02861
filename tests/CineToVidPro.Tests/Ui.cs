using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace CineToVidPro.Tests
{
    /// <summary>Drives the real forms: start-up, handlers, fields, and modal dialogs answered from a timer.</summary>
    static class Ui
    {
        public static string InstallFolder = Path.GetDirectoryName(typeof(CineToVidPro).Assembly.Location);

        /// <summary>A fresh base folder with project <paramref name="id"/> made by the program's own InitProject.</summary>
        public static string NewProjectBase(string id)
        {
            string baseDir = Path.Combine(Path.GetTempPath(), "ctv" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Directory.CreateDirectory(baseDir);
            ProjectParameters.SetBasePath(baseDir);
            Assert0(INIFile.InitProject(id, baseDir));
            return baseDir;
        }

        static void Assert0(int rc) { if (rc != 0) throw new Exception("InitProject returned " + rc); }

        /// <summary>Writes Projects.txt into the installation folder (null: none) and starts the main form.</summary>
        public static CineToVidPro Start(string projectLines)
        {
            string projects = Path.Combine(InstallFolder, "Projects.txt");
            File.Delete(projects);
            if (projectLines != null)
                File.WriteAllText(projects, string.Concat(Enumerable.Repeat("/* header\n", 9)) + projectLines + "\n");
            ProjectFile.PrevProjId = "";
            CineToVidPro.LanguageCode = "EN";
            CineToVidPro form = new CineToVidPro();
            form.Show();
            Application.DoEvents();
            return form;
        }

        public static object Call(object target, string method, params object[] args)
        {
            MethodInfo m = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
            try { return m.Invoke(target, args.Length == 0 ? new object[] { target, EventArgs.Empty } : args); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        public static T Get<T>(object target, string field)
        {
            return (T)target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).GetValue(target);
        }

        public static Control Ctl(Control form, string name)
        {
            return form.Controls.Find(name, true)[0];
        }

        /// <summary>Cancels the next file or folder dialog of System.Windows.Forms.</summary>
        public static void CancelCommonDialog()
        {
            WhenShown<Form>(d => d.DialogResult = DialogResult.Cancel, f => f.GetType().Assembly == typeof(Form).Assembly && f.Visible);
        }

        /// <summary>Runs <paramref name="answer"/> on the first open form of type T (that <paramref name="which"/> accepts) while a modal dialog waits.</summary>
        public static void WhenShown<T>(Action<T> answer, Func<T, bool> which = null) where T : Form
        {
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => which == null || which(f));
                if (dialog == null || !dialog.Visible) return;
                timer.Stop();
                timer.Dispose();
                answer(dialog);
            };
            timer.Start();
        }
    }
}
