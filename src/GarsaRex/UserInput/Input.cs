/*
 * Acts as a static front end for the on-screen entry panels: one English text panel, one French
 * text panel and one numeric panel are created once and reused. Each public overload writes its
 * settings into the chosen panel, then a private worker shows it modally and returns true only on
 * OK. After every close the control is remembered along with the time. A request for that same
 * control within the next second is refused, so the focus the control regains as the panel closes
 * does not reopen it.
 */
using System;
using System.Windows.Forms;
using GarsaRex.Globalization;
using GarsaRex;

namespace GarsaRex.UserInput
{
    public static class Input
    {
        /// <summary>
        /// The text panel picked by the last GetTextInput call: French when the current language is
        /// French, English otherwise.
        /// </summary>
        private static TextInputPanel m_TextPanel;

        private static EnglishInputPanel m_EnglishPanel = new EnglishInputPanel();
        private static FrenchInputPanel m_FrenchPanel = new FrenchInputPanel();
        private static NumericPanel m_NumericPanel = new NumericPanel();

        public static void Init()
        {

        }

        /// <summary>
        /// Disposes the three panels built by the static initializers; they are never recreated, so
        /// this belongs at shutdown.
        /// </summary>
        public static void CleanUp()
        {
            m_FrenchPanel.Dispose();
            m_EnglishPanel.Dispose();
            m_NumericPanel.Dispose();
        }

        public static bool GetTextInput(Control c, int max_chars, bool password)
        {
            // The control must be a TextBox, or the cast throws InvalidCastException.
            m_TextPanel = (Program.GetMainForm().m_TickLoop.m_JalreRo.CurrentLanguage == LANG.FRENCH) ? (TextInputPanel)m_FrenchPanel : m_EnglishPanel;
            m_TextPanel.IsPassword = password;
            m_TextPanel.MaxChars = max_chars;
            m_TextPanel.TextControl = (TextBox)c;
            return GetTextInput();
        }

        public static bool GetTextInput(Control c, int max_chars)
        {
            m_TextPanel = (Program.GetMainForm().m_TickLoop.m_JalreRo.CurrentLanguage == LANG.FRENCH) ? (TextInputPanel)m_FrenchPanel : m_EnglishPanel;
            m_TextPanel.IsPassword = false;
            m_TextPanel.MaxChars = max_chars;
            m_TextPanel.TextControl = (TextBox)c;
            return GetTextInput();
        }

        public static bool GetTextInput(Control c, bool password)
        {
            m_TextPanel = (Program.GetMainForm().m_TickLoop.m_JalreRo.CurrentLanguage == LANG.FRENCH) ? (TextInputPanel)m_FrenchPanel : m_EnglishPanel;
            m_TextPanel.IsPassword = password;
            // -1 is the value used when the caller gives no maximum length.
            m_TextPanel.MaxChars = -1;            
            m_TextPanel.TextControl = (TextBox)c;
            return GetTextInput();
        }

        public static bool GetTextInput(Control c)
        {
            m_TextPanel = (Program.GetMainForm().m_TickLoop.m_JalreRo.CurrentLanguage == LANG.FRENCH) ? (TextInputPanel)m_FrenchPanel : m_EnglishPanel;
            m_TextPanel.IsPassword = false;
            m_TextPanel.MaxChars = -1;
            m_TextPanel.TextControl = (TextBox)c;
            return GetTextInput();
        }

        private static bool GetTextInput()
        {            
            if (JustClosed(m_TextPanel.TextControl))
                return false;
            bool bOK = (m_TextPanel.ShowDialog() == DialogResult.OK);
            ReleaseMouse(m_TextPanel.TextControl);
            return bOK;
        }

        private static Control m_LastControl;
        private static int m_nClosedTick;

        /// <summary>
        /// The box that was touched took the mouse when the touch began, which the panel's close
        /// does not end; it gives it up once that touch is done, so the next touch goes where it
        /// lands. The focus the box gets back as the panel closes is not a new touch.
        /// </summary>
        private static void ReleaseMouse(Control c)
        {
            c.BeginInvoke((MethodInvoker)delegate { c.Capture = false; });
            m_LastControl = c;
            m_nClosedTick = Environment.TickCount;
        }

        private static bool JustClosed(Control c)
        {
            // Example: a panel closes at tick T; a request for the same control at T+30 counts as
            // just closed, while one at T+1500 opens normally. The subtraction still gives the
            // elapsed milliseconds across a TickCount wrap because int arithmetic is unchecked by
            // default.
            return c == m_LastControl && Environment.TickCount - m_nClosedTick < 1000;
        }

        public static bool GetNumericInput(Control control, JalreRo.Config ram)
        {
            m_NumericPanel.TextControl = control;
            m_NumericPanel.JalreRo = ram;
            // AutoRange true leaves Low, High and Precision as the last call set them.
            m_NumericPanel.AutoRange = true;
            return GetNumericInput();
        }

        public static bool GetNumericInput(float low, float high, int prec, Control control, JalreRo.Config ram)
        {
            m_NumericPanel.TextControl = control;
            m_NumericPanel.JalreRo = ram;
            m_NumericPanel.Precision = prec;
            m_NumericPanel.Low = low;
            m_NumericPanel.High = high;
            m_NumericPanel.AutoRange = false;
            return GetNumericInput();
        }

        private static bool GetNumericInput()
        {
            // Without a config object or a control the panel is not shown, and the call returns
            // false.
            if (m_NumericPanel.JalreRo == null || m_NumericPanel.TextControl == null || JustClosed(m_NumericPanel.TextControl))
                return false;

            bool bOK = (m_NumericPanel.ShowDialog() == DialogResult.OK);
            ReleaseMouse(m_NumericPanel.TextControl);
            return bOK;
        }
    }
}
