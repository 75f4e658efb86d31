/*
 * Probes bus addresses 1 to 32 of one communication line. When the dialog is shown, it binds a
 * Device to each address, requests each device's information and opens the line. A 200 ms timer
 * then counts finished addresses until all are done or a deadline passes. Device events collect
 * the finished addresses in a locked set, and the timer reads it on the UI thread. On close the
 * line is shut, and only devices whose information was read stay in the list that Explore returns.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using JalvoNix.ELDARA;
using RALLARIO.Winform.Translations;

namespace RALLARIO.Winform.Dialogs
{
    /// <summary>
    /// Asks every bus address of a line for its device information and returns the devices that
    /// answered.
    /// </summary>
    public class LineExplorerDlg : Form, ITranslatable
    {
        public const byte MaxAddress = 32;

        [Translatable] private static string rsCaption = "Exploring communication line";
        [Translatable] private static string rsExploring = "Devices found: {0}, addresses asked: {1} of {2}";

        private readonly Label labelStatus = new Label { Dock = DockStyle.Top, Height = 30 };
        /// <summary>
        /// The bar's maximum equals the number of addresses, so each finished address moves the bar
        /// one step.
        /// </summary>
        private readonly ProgressBar progressBar = new ProgressBar { Dock = DockStyle.Top, Maximum = MaxAddress };
        private readonly Button buttonCancel = new Button { Dock = DockStyle.Bottom, DialogResult = DialogResult.Cancel };
        private readonly Timer timer = new Timer { Interval = 200 };
        private readonly List<Device> _devices = new List<Device>();
        private readonly HashSet<Device> _answered = new HashSet<Device>();
        private CommunicationLine _line;
        private DateTime _deadline;

        public LineExplorerDlg()
        {
            Controls.Add(buttonCancel);
            Controls.Add(progressBar);
            Controls.Add(labelStatus);
            CancelButton = buttonCancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;
            ClientSize = new Size(360, 100);
            timer.Tick += timer_Tick;
            // Start runs on Shown, so the requests begin only once the dialog is visible and
            // Explore has already set _line.
            Shown += (s, e) => Start();
            // The devices found leave the line before it closes, which would clear their device info.
            FormClosed += (s, e) => { timer.Stop(); _devices.RemoveAll(d => !d.DeviceInfoIsRead); _devices.ForEach(_line.Unbind); _line.Close(); };
            LoadStrings();
        }

        /// <summary>
        /// The line of the communication library for a line description: Param0 is the port
        /// name or the address, Param1 the TCP port.
        /// </summary>
        internal static CommunicationLine CreateLine(JalvoNix.Home.BaseClasses.Line line)
        {
            // Any type other than Network is treated as serial. A malformed address or port makes
            // Parse throw out of Explore before the dialog appears.
            if (line.Type == JalvoNix.Home.BaseClasses.Line.LineTypes.Network)
                return new NetworkLine(IPAddress.Parse(line.Param0), int.Parse(line.Param1)) { ResponseTimeout = line.Timeout };
            return new SerialLine(line.Param0) { ResponseTimeout = line.Timeout };
        }

        private void Start()
        {
            for (byte address = 1; address <= MaxAddress; address++)
            {
                Device device = new Device(address, false, false);
                device.AutoReadDeviceSetting = false;
                // A successful read and a timeout both mark the address as finished. The set
                // counts a device once even if both events fire, and the lock guards it because
                // the events may arrive off the UI thread while the timer reads the count.
                device.DeviceInfoRead += (d, info) => { lock (_answered) _answered.Add(d); };
                device.CommTimeout += (d, e) => { lock (_answered) _answered.Add(d); };
                _line.Bind(device);
                _devices.Add(device);
                device.ReadDeviceInfo();
            }
            // Example: with a ResponseTimeout of 500, the deadline is 32 * (500 + 250) + 2000 =
            // 26000 ms from now. It ends the probe even if some device never raises either event.
            _deadline = DateTime.Now.AddMilliseconds(MaxAddress * (_line.ResponseTimeout + 250) + 2000);
            _line.Open();
            timer.Start();
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            int asked;
            lock (_answered)
                asked = _answered.Count;
            progressBar.Value = Math.Min(asked, progressBar.Maximum);
            labelStatus.Text = string.Format(rsExploring, _devices.Count(d => d.DeviceInfoIsRead), asked, MaxAddress);
            // Setting DialogResult closes the modal dialog, which runs the FormClosed cleanup.
            // Cancel reaches the same cleanup, so Explore gets the devices read so far either way.
            if (asked >= _devices.Count || DateTime.Now > _deadline)
            {
                timer.Stop();
                DialogResult = DialogResult.OK;
            }
        }

        public static List<Device> Explore(JalvoNix.Home.BaseClasses.Line line, Icon icon, Form owner)
        {
            using (LineExplorerDlg dlg = new LineExplorerDlg())
            {
                if (icon != null)
                    dlg.Icon = icon;
                // The line must be set before ShowDialog, because Start and the FormClosed handler
                // both use it.
                dlg._line = CreateLine(line);
                dlg.ShowDialog(owner);
                return dlg._devices;
            }
        }

        public NameValueCollection GetNames()
        {
            return TranslationManager.GetNames(this);
        }

        public void LoadStrings()
        {
            TranslationManager.LoadStrings(this);
            Text = rsCaption;
            buttonCancel.Text = DiaText.CANCEL;
        }
    }
}
