using System;
using System.Windows.Forms;
using RALLARIO.Winform.Translations;

namespace RALLARIO.Winform.Dialogs
{
    /// <summary>
    /// MessageBox with its options given as flags, and a box for an exception.
    /// </summary>
    public static class ExtendedMessageBox
    {
        /// <summary>
        /// Shows the message; rightAlign and rtlReading set the text direction, topMost keeps the
        /// box above every other window.
        /// </summary>
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon,
            MessageBoxDefaultButton defaultButton, bool rightAlign, bool rtlReading, bool topMost)
        {
            MessageBoxOptions options = 0;
            if (rightAlign)
                options |= MessageBoxOptions.RightAlign;
            if (rtlReading)
                options |= MessageBoxOptions.RtlReading;
            if (!topMost)
                return MessageBox.Show(text, caption, buttons, icon, defaultButton, options);
            using (Form owner = new Form())
            {
                owner.TopMost = true;
                return MessageBox.Show(owner, text, caption, buttons, icon, defaultButton, options);
            }
        }

        /// <summary>
        /// Shows the message of ex and of each inner exception as an error.
        /// </summary>
        public static void Exception(Exception ex)
        {
            string text = ex.Message;
            for (Exception inner = ex.InnerException; inner != null; inner = inner.InnerException)
                text += Environment.NewLine + inner.Message;
            MessageBox.Show(text, DiaText.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
