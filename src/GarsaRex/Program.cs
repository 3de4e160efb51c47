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
            Application.AddMessageFilter(new TouchFilter());
            m_MainForm = new MainForm();
            Application.Run(m_MainForm);
        }

        /// <summary>
        /// A control that opened a dialog while it was being touched keeps the mouse after the
        /// dialog closes, so the next touch elsewhere would reach it instead; such a touch frees
        /// the mouse and is dropped, and the one after lands where it is given.
        /// </summary>
        private class TouchFilter : IMessageFilter
        {
            private const int WM_LBUTTONDOWN = 0x0201;

            public bool PreFilterMessage(ref Message m)
            {
                Control c = (m.Msg == WM_LBUTTONDOWN) ? Control.FromHandle(m.HWnd) : null;
                if (c != null && c.Capture && !c.RectangleToScreen(c.ClientRectangle).Contains(Control.MousePosition))
                {
                    c.Capture = false;
                    return true;
                }
                return false;
            }
        }

        /// <summary>The running main window.</summary>
        public static MainForm GetMainForm()
        {
            return m_MainForm;
        }
    }
}
