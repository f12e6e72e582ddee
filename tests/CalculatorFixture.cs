using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using NUnit.Framework;

[assembly: Apartment(System.Threading.ApartmentState.STA)]

namespace Calculator.Tests
{
    /// <summary>
    /// Starts FrmCalculator as Program.Main does, with a home folder of its own for each test, and
    /// drives it through its own handlers.
    /// </summary>
    public abstract class CalculatorFixture
    {
        protected FrmCalculator Calculator;
        private string m_sHome;
        private Exception m_tDialogError;

        [OneTimeSetUp]
        public void CopyDataFiles()
        {
            // The program reads its data files from the folder of Application.ExecutablePath,
            // which under the console runner is the runner's agent.
            string sExeFolder = Path.GetDirectoryName(Application.ExecutablePath);
            foreach (string sFile in Directory.GetFiles(TestContext.CurrentContext.TestDirectory, "Calculator_*"))
                File.Copy(sFile, Path.Combine(sExeFolder, Path.GetFileName(sFile)), true);
        }

        [SetUp]
        public void NewHome()
        {
            m_sHome = Path.Combine(Path.GetTempPath(), "CalculatorTests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(m_sHome);
            Environment.SetEnvironmentVariable("HOME", m_sHome);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(m_sHome, ".config"));
        }

        [TearDown]
        public void CloseCalculator()
        {
            Stop();
            Directory.Delete(m_sHome, true);
        }

        /// <summary>
        /// Starts the program; a running one is closed first, which saves its Calculator.ini.
        /// </summary>
        protected void Start()
        {
            Stop();
            Calculator = new FrmCalculator();
            Calculator.Show();
            Application.DoEvents();
        }

        private void Stop()
        {
            if (Calculator == null) return;
            Calculator.Close();
            Calculator.Dispose();
            Calculator = null;
        }

        /// <summary>
        /// Each character goes to the number display's KeyPress handler.
        /// </summary>
        protected void Type(string sKeys)
        {
            foreach (char cKey in sKeys) Invoke(Calculator, "MdtInput_KeyPress", null, new KeyPressEventArgs(cKey));
        }

        protected void Click(string sHandler)
        {
            Invoke(Calculator, sHandler, null, EventArgs.Empty);
        }

        protected string Display => Field<TextBox>(Calculator, "MdtInput").Text;
        protected string[] BillSheet => Field<TextBox>(Calculator, "EdtBillSheet").Lines;
        protected ClassOptions Options => Field<ClassOptions>(Calculator, "m_tOptions");

        protected static object Invoke(object tTarget, string sMethod, params object[] aArgs)
        {
            try
            {
                return tTarget.GetType().GetMethod(sMethod, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(tTarget, aArgs);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        protected static T Field<T>(object tTarget, string sName)
        {
            return (T)tTarget.GetType().GetField(sName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(tTarget);
        }

        /// <summary>
        /// Clicks sHandler of the main window, which opens a modal T, and runs tAct on that dialog
        /// from inside its modal loop. tAct must close the dialog.
        /// </summary>
        protected void Dialog<T>(string sHandler, Action<T> tAct) where T : Form
        {
            Dialog(() => Click(sHandler), tAct);
        }

        /// <summary>
        /// Runs tOpen, which opens a modal T, and tAct on that dialog as Dialog above.
        /// </summary>
        protected void Dialog<T>(Action tOpen, Action<T> tAct) where T : Form
        {
            bool bShown = false;
            m_tDialogError = null;
            WhenShown<T>(f => true, f => { bShown = true; tAct(f); });
            tOpen();
            if (m_tDialogError != null) ExceptionDispatchInfo.Capture(m_tDialogError).Throw();
            Assert.That(bShown, Is.True, typeof(T).Name + " was not shown");
        }

        /// <summary>
        /// Runs tAct on the first visible form that is a T and passes bFilter, once it opens. An
        /// exception closes the form and is thrown again by Dialog.
        /// </summary>
        protected void WhenShown<T>(Func<T, bool> bFilter, Action<T> tAct) where T : Form
        {
            Timer tTimer = new Timer { Interval = 50 };
            tTimer.Tick += (s, e) =>
            {
                T tForm = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && f != Calculator && bFilter(f));
                if (tForm == null) return;
                tTimer.Stop();
                tTimer.Dispose();
                try { tAct(tForm); }
                catch (Exception ex) { m_tDialogError = m_tDialogError ?? ex; tForm.Close(); }
            };
            tTimer.Start();
        }
    }
}
