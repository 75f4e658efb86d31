/*
 * Runs a modal dialog that broadcasts the RS 485 test frame on a line once a second and logs each
 * send. Show creates the communication line and stores it before ShowDialog, because the Shown and
 * FormClosed handlers use _line without a null check. Shown opens the line, logs its status and
 * starts the timer. Each tick broadcasts with an empty payload. FormClosed stops the timer before
 * closing the line.
 */
using System;
using System.Collections.Specialized;
using System.Drawing;
using System.Windows.Forms;
using JalvoNix.ELDARA;
using RALLARIO.Winform.Translations;

namespace RALLARIO.Winform.Dialogs
{
    /// <summary>
    /// Sends the RS 485 test broadcast on a line once a second while the dialog is open; the
    /// devices on the bus signal that they receive it.
    /// </summary>
    public class TestRS485LineDlg : Form, ITranslatable
    {
        [Translatable] private static string rsCaption = "RS 485 line test";
        [Translatable] private static string rsTestSent = "{0:HH:mm:ss} test signal sent ({1})";
        [Translatable] private static string rsLineStatus = "Line: {0}";

        private readonly TextBox textBoxOutput = new TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical };
        private readonly Button buttonClose = new Button { Dock = DockStyle.Bottom, DialogResult = DialogResult.Cancel };
        private readonly Timer timer = new Timer { Interval = 1000 };
        /// <summary>
        /// Owned by the dialog: opened when the dialog is shown and closed when it closes.
        /// </summary>
        private CommunicationLine _line;
        private int _count;

        public TestRS485LineDlg()
        {
            Controls.Add(textBoxOutput);
            Controls.Add(buttonClose);
            CancelButton = buttonClose;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;
            ClientSize = new Size(360, 240);
            timer.Tick += timer_Tick;
            // The first broadcast comes one timer interval after the window appears, not at once.
            Shown += (s, e) => { _line.Open(); textBoxOutput.AppendText(string.Format(rsLineStatus, _line.Status) + Environment.NewLine); timer.Start(); };
            // The timer is stopped first so that no tick sends on a closed line.
            FormClosed += (s, e) => { timer.Stop(); _line.Close(); };
            LoadStrings();
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            _line.SendBroadcast(BroadcastTypes.TestRS485Line, new byte[0]);
            // The count is pre-incremented, so the first line reads, for example, "14:03:07 test
            // signal sent (1)".
            textBoxOutput.AppendText(string.Format(rsTestSent, DateTime.Now, ++_count) + Environment.NewLine);
        }

        public static void Show(JalvoNix.Home.BaseClasses.Line line, Icon icon)
        {
            using (TestRS485LineDlg dlg = new TestRS485LineDlg())
            {
                if (icon != null)
                    dlg.Icon = icon;
                dlg._line = LineExplorerDlg.CreateLine(line);
                dlg.ShowDialog();
            }
        }

        public NameValueCollection GetNames()
        {
            NameValueCollection names = TranslationManager.GetNames(this);
            names.Remove(textBoxOutput.Name);
            return names;
        }

        public void LoadStrings()
        {
            TranslationManager.LoadStrings(this);
            Text = rsCaption;
            buttonClose.Text = DiaText.OK;
        }
    }
}
