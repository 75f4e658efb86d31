/*
 * Runs a modal dialog that pings one address several times and appends one line per reply. The
 * static Ping method sets the address and the heading line, then shows the form. The Shown event
 * sends the first ping. Each completion appends its result and, while fewer than Count pings have
 * gone out, restarts the one-shot timer, whose tick sends the next ping. _pending is true only
 * while a send is outstanding, so closing the form cancels a ping only when one is in flight.
 */
using System;
using System.Collections.Specialized;
using System.Drawing;
using System.Net;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using RALLARIO.Winform.Translations;

namespace RALLARIO.Winform.Dialogs
{
    /// <summary>
    /// Pings an address four times, a second apart, and lists each reply.
    /// </summary>
    public class PingDlg : Form, ITranslatable
    {
        private const int Count = 4;
        /// <summary>
        /// Per-ping timeout given to SendAsync. The timer only starts after a reply or timeout, so
        /// the gap between sends is the reply time plus the timer's 1000 ms interval.
        /// </summary>
        private const int TimeoutMilliseconds = 1000;

        [Translatable] private static string rsPinging = "Pinging {0}:";
        [Translatable] private static string rsReply = "Reply from {0}: time={1} ms";
        [Translatable] private static string rsNoReply = "No reply ({0}).";

        private IPAddress _address;
        /// <summary>
        /// Incremented before each send, so after the fourth send it equals Count and no further
        /// ping is scheduled.
        /// </summary>
        private int _sent;
        private bool _pending;
        private Ping _ping = new Ping();

        private TextBox textBoxOutput;
        private Button closeBtn;
        private Timer timer;

        public PingDlg()
        {
            InitializeComponent();
            LoadStrings();
            _ping.PingCompleted += new PingCompletedEventHandler(ping_PingCompleted);
        }

        public static void Ping(IPAddress address, Icon icon)
        {
            // The form is disposed as soon as ShowDialog returns, which is why the completion
            // handler checks IsDisposed.
            using (PingDlg dlg = new PingDlg())
            {
                if (icon != null)
                    dlg.Icon = icon;
                dlg._address = address;
                dlg.textBoxOutput.Text = string.Format(rsPinging, address) + Environment.NewLine;
                dlg.ShowDialog();
            }
        }

        public NameValueCollection GetNames()
        {
            NameValueCollection names = TranslationManager.GetNames(this);
            // These controls get their texts in code, so they are left out of the keys offered for
            // translation.
            names.Remove(textBoxOutput.Name);
            names.Remove(closeBtn.Name);
            return names;
        }

        public void LoadStrings()
        {
            TranslationManager.LoadStrings(this);
            closeBtn.Text = DiaText.OK;
        }

        private void PingDlg_Shown(object sender, EventArgs e)
        {
            SendNext();
        }

        private void SendNext()
        {
            // Counting before the send means the completion handler compares against the number
            // already sent, not the number finished.
            _sent++;
            _pending = true;
            _ping.SendAsync(_address, TimeoutMilliseconds, null);
        }

        /// <summary>
        /// Raised on the window's thread, since the ping was sent from it.
        /// </summary>
        private void ping_PingCompleted(object sender, PingCompletedEventArgs e)
        {
            _pending = false;
            // A completion can arrive after the dialog was closed and disposed, for example after
            // the cancel in FormClosed; returning early keeps it from writing to a disposed text
            // box.
            if (IsDisposed)
                return;
            // There are three outcomes: an exception shows its innermost message, success shows
            // the replying address and the round-trip milliseconds, and any other status shows its
            // name, such as TimedOut.
            if (e.Error != null)
                textBoxOutput.AppendText(string.Format(rsNoReply, e.Error.GetBaseException().Message) + Environment.NewLine);
            else if (e.Reply.Status == IPStatus.Success)
                textBoxOutput.AppendText(string.Format(rsReply, e.Reply.Address, e.Reply.RoundtripTime) + Environment.NewLine);
            else
                textBoxOutput.AppendText(string.Format(rsNoReply, e.Reply.Status) + Environment.NewLine);
            // Trace: after replies 1 to 3 the timer restarts. After reply 4, _sent is 4, so the
            // sequence ends.
            if (_sent < Count)
                timer.Start();
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            // Stopping first makes the timer one-shot, so the next tick comes only after the next
            // reply restarts it.
            timer.Stop();
            SendNext();
        }

        private void PingDlg_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stops any scheduled send so that nothing is sent after the window has closed.
            timer.Stop();
            if (_pending)
                _ping.SendAsyncCancel();
        }

        private void InitializeComponent()
        {
            this.textBoxOutput = new TextBox();
            this.closeBtn = new Button();
            this.timer = new Timer();
            this.SuspendLayout();
            this.textBoxOutput.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.textBoxOutput.Location = new Point(12, 12);
            this.textBoxOutput.Multiline = true;
            this.textBoxOutput.Name = "textBoxOutput";
            this.textBoxOutput.ReadOnly = true;
            this.textBoxOutput.Size = new Size(360, 110);
            this.closeBtn.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.closeBtn.DialogResult = DialogResult.OK;
            this.closeBtn.Location = new Point(297, 130);
            this.closeBtn.Name = "closeBtn";
            this.closeBtn.Size = new Size(75, 23);
            this.timer.Interval = 1000;
            this.timer.Tick += new EventHandler(this.timer_Tick);
            this.AcceptButton = this.closeBtn;
            this.CancelButton = this.closeBtn;
            this.ClientSize = new Size(384, 162);
            this.Controls.Add(this.textBoxOutput);
            this.Controls.Add(this.closeBtn);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PingDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Ping";
            this.Shown += new EventHandler(this.PingDlg_Shown);
            this.FormClosed += new FormClosedEventHandler(this.PingDlg_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
