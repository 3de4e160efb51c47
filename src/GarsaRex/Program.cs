using System;
using System.Windows.Forms;

namespace GarsaRex
{
    /// <summary>
    /// The start of the program: runs the main window and hands it to the code that reaches it
    /// from elsewhere.
    /// </summary>
    public static class Program
    {
        private static MainForm m_MainForm;

        [STAThread]
        static void Main()
        {
            m_MainForm = new MainForm();
            Application.Run(m_MainForm);
        }

        /// <summary>The running main window.</summary>
        public static MainForm GetMainForm()
        {
            return m_MainForm;
        }
    }
}
