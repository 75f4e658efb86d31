/*
 * Talks to a USBREM02 card reader over a serial port and turns its frames into card and message
 * events. Open starts a background thread running Loop, which sends an information request every
 * second, reads with a short timeout and collects the bytes between STX and ETX into frames.
 * OnFrame decodes each frame from hex. Information answers update the serial number and firmware
 * version, and card frames are passed through a filter and raised as OnCard. Loop counts requests
 * that got no answer and raises DoLineRestart when too many pile up. Close stops the thread and
 * releases the port.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO.Ports;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using RALLARIO.LocalReader.Base;
using USBREM02.Properties;

namespace USBREM02SerialConnector
{
    /// <summary>
    /// Communication with the USBREM02 serial reader (115200 8N1).
    /// Frames are ASCII hex: STX 0x02, command (2 hex chars), data (hex chars), ETX 0x03.
    /// Host "00": information request, sent on Open and then every second. The reader answers
    /// "00" + serial number (4 bytes) + firmware major, minor (1 byte each) and build (2 bytes).
    /// Reader "01" + card type (2 bytes, CardTypes code) + card ID (8 bytes): a card entered the
    /// field. Three information requests in a row without an answer raise DoLineRestart.
    /// </summary>
    public class USBREM02SerialConnector : ILocalReader, ISerialPortConnector
    {
        public const byte STX = 0x02;
        public const byte ETX = 0x03;

        /// <summary>
        /// Time in milliseconds between information requests sent by Loop.
        /// </summary>
        private const int _infoInterval = 1000;
        /// <summary>
        /// Once this many requests are pending with no answer, the next request first raises
        /// DoLineRestart.
        /// </summary>
        private const int _maxUnansweredInRow = 3;

        public event CardReadEventHandler OnCard;
        public event EventHandler DoLineRestart;
        public event MessageEventHandler OnMessage;

        private string _comPort = "COM1";
        private ProxFilter _filter;
        private readonly Dictionary<CardTypes, ProxFilter> _advancedFilters = new Dictionary<CardTypes, ProxFilter>();
        private SerialPort _port;
        private Thread _thread;
        /// <summary>
        /// Written by Open and Close on the caller's thread and polled by Loop on its own thread,
        /// so it is volatile.
        /// </summary>
        private volatile bool _stop;
        /// <summary>
        /// While true, DoLineRestart is never raised, whether from Open, Loop's counter or Loop's
        /// error handler.
        /// </summary>
        private bool _restartRequested;
        private string _serialNumber = string.Empty;
        private string _firmwareVersion = string.Empty;
        private USBREM02SettingControl _settingControl;

        public USBREM02SerialConnector()
        {
            _filter = new ProxFilter();
        }

        public USBREM02SerialConnector(string portName, ProxFilter filter)
        {
            _comPort = portName;
            _filter = filter;
        }

        public string COMPort { get { return _comPort; } set { _comPort = value; } }

        public string PortName { get { return _comPort; } }

        public ProxFilter Filter { get { return _filter; } set { _filter = value; } }

        public Dictionary<CardTypes, ProxFilter> AdvancedFilters { get { return _advancedFilters; } }

        public bool ProxFilterAllowed { get { return true; } }

        public string Text { get { return "USBREM02"; } }

        public Bitmap Miniature { get { return Resources.usbrem02_128x128_wo_logo; } }

        public Control SettingControl
        {
            get
            {
                if (_settingControl == null)
                    _settingControl = new USBREM02SettingControl(this);
                return _settingControl;
            }
        }

        public string ConfigurationInfo
        {
            get { return "COMPort = " + _comPort + (_filter != null ? ", " + _filter.ConfigurationInfo : string.Empty); }
        }

        public bool RestartRequested { get { return _restartRequested; } set { _restartRequested = value; } }

        /// <summary>
        /// Serial number read from the reader (8 hex digits), empty until it answers.
        /// </summary>
        public string SerialNumber { get { return _serialNumber; } }

        public string FirmwareVersion { get { return _firmwareVersion; } }

        public void Open()
        {
            // Stops any running thread and port first, so calling Open again does not leave a
            // second loop reading the same port.
            Close();
            try
            {
                _port = new SerialPort(_comPort, 115200, Parity.None, 8, StopBits.One);
                _port.Handshake = Handshake.None;
                // The 100 ms read timeout lets Loop wake regularly to send requests and to see
                // _stop even when the reader is silent.
                _port.ReadTimeout = 100;
                _port.Open();
                _stop = false;
                _thread = new Thread(Loop);
                _thread.IsBackground = true;
                _thread.Name = "USBREM02Thread";
                _thread.Start();
            }
            catch
            {
                // Reports the failure as a line restart and then rethrows, so the caller sees the
                // original exception as well.
                if (DoLineRestart != null && !_restartRequested)
                    DoLineRestart(this, EventArgs.Empty);
                throw;
            }
        }

        public void Close()
        {
            _stop = true;
            // Skips the join when Close runs on the loop thread itself, for example from an event
            // handler, because a thread cannot wait for itself.
            if (_thread != null && _thread != Thread.CurrentThread)
                _thread.Join(1000);
            // The reference is dropped even if the join timed out. The thread then ends when it
            // next checks _stop or when the closed port makes it throw.
            _thread = null;
            if (_port != null)
            {
                try
                {
                    _port.Close();
                    _port.Dispose();
                }
                catch
                {
                }
                _port = null;
            }
        }

        private void Loop()
        {
            List<byte> frame = null;
            DateTime lastRequest = DateTime.MinValue;
            int unanswered = 0;
            byte[] buffer = new byte[256];
            try
            {
                while (!_stop)
                {
                    // lastRequest starts at MinValue, so the first pass always sends. After that a
                    // request goes out about every 1000 ms, and only between reads.
                    if ((DateTime.Now - lastRequest).TotalMilliseconds >= _infoInterval)
                    {
                        if (unanswered >= _maxUnansweredInRow)
                        {
                            // The counter resets before the event, so a silent reader raises
                            // DoLineRestart again only after three more unanswered requests.
                            unanswered = 0;
                            if (DoLineRestart != null && !_restartRequested)
                                DoLineRestart(this, EventArgs.Empty);
                        }
                        // Sends STX, the two characters "00" and ETX, which is the information
                        // request with no data.
                        byte[] request = Encoding.ASCII.GetBytes("\u000200\u0003");
                        _port.Write(request, 0, request.Length);
                        lastRequest = DateTime.Now;
                        unanswered++;
                    }

                    int count;
                    try
                    {
                        count = _port.Read(buffer, 0, buffer.Length);
                    }
                    catch (TimeoutException)
                    {
                        // A timeout only means no bytes arrived. Continuing rechecks _stop and the
                        // request timer.
                        continue;
                    }
                    for (int i = 0; i < count; i++)
                    {
                        // A new STX drops any unfinished frame, and bytes that arrive outside
                        // STX…ETX are ignored.
                        if (buffer[i] == STX)
                            frame = new List<byte>();
                        else if (buffer[i] == ETX && frame != null)
                        {
                            // Only an information answer clears the count, so card frames alone do
                            // not stop a restart.
                            if (OnFrame(Encoding.ASCII.GetString(frame.ToArray())))
                                unanswered = 0;
                            frame = null;
                        }
                        else if (frame != null)
                            frame.Add(buffer[i]);
                    }
                }
            }
            catch (Exception)
            {
                // Errors that occur while stopping, such as a read on a port that Close shut, are
                // not reported as a line fault.
                if (!_stop && DoLineRestart != null && !_restartRequested)
                    DoLineRestart(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Handles one frame's text; true for an answer to the information request.
        /// </summary>
        private bool OnFrame(string text)
        {
            byte[] data;
            try
            {
                // Two hex characters make one byte. A trailing odd character is ignored, and a
                // non-hex pair makes the whole frame count as nothing.
                data = new byte[text.Length / 2];
                for (int i = 0; i < data.Length; i++)
                    data[i] = Convert.ToByte(text.Substring(i * 2, 2), 16);
            }
            catch (FormatException)
            {
                return false;
            }
            if (data.Length >= 9 && data[0] == 0x00)
            {
                bool first = _serialNumber.Length == 0;
                // The four serial bytes print as 8 uppercase hex digits, for example 12 34 AB CD
                // becomes "1234ABCD".
                _serialNumber = BitConverter.ToString(data, 1, 4).Replace("-", "");
                // The build number is big-endian: data[7]=0x01 and data[8]=0x02 give 258, so the
                // version reads as "major.minor.258".
                _firmwareVersion = string.Format("{0}.{1}.{2}", data[5], data[6], (data[7] << 8) + data[8]);
                if (first)
                    OnMessage?.Invoke(this, string.Format("SN: {0}; FW version: {1}", _serialNumber, _firmwareVersion));
                return true;
            }
            if (data.Length >= 11 && data[0] == 0x01)
            {
                CardEventArgs cea = new CardEventArgs();
                // The card type is a big-endian 16-bit code, and the card ID below is a big-endian
                // 64-bit number built from data[3] to data[10].
                cea.CardType = (CardTypes)((data[1] << 8) + data[2]);
                ulong id = 0;
                for (int i = 3; i < 11; i++)
                    id = (id << 8) + data[i];
                cea.CardId = id;
                ProxFilter filter;
                // An enabled filter for this card type takes precedence. The general Filter
                // applies only when no enabled per-type filter exists.
                if (_advancedFilters.TryGetValue(cea.CardType, out filter) && filter.Enabled)
                    cea.CardId = filter.Convert(cea.CardId);
                else if (_filter != null && _filter.Enabled)
                    cea.CardId = _filter.Convert(cea.CardId);
                OnCard?.Invoke(this, cea);
            }
            // Card frames and unknown frames both return false, which leaves the unanswered
            // counter unchanged.
            return false;
        }
    }
}
