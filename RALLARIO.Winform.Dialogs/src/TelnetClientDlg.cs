/*
 * Runs a modeless window that keeps one TCP connection and shows received text. Open shows the
 * window and connects on the UI thread. Connect starts a chain of asynchronous reads in which
 * Received, on a pool thread, decodes each block, posts it to the window with BeginInvoke and
 * starts the next read on the same stream. A read of zero bytes, or one that failed, ends the
 * chain. Whether _client is null is the connection state that both the button and the key handler
 * follow.
 */
using System;
using System.Collections.Specialized;
using System.Drawing;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using RALLARIO.Winform.Translations;

namespace RALLARIO.Winform.Dialogs
{
    /// <summary>
    /// Plain TCP text client: connects to a host and port, shows what the device sends and sends
    /// each line typed (Enter) followed by CR LF.
    /// </summary>
    public class TelnetClientDlg : Form, ITranslatable
    {
        [Translatable] private static string rsConnect = "Connect";
        [Translatable] private static string rsDisconnect = "Disconnect";
        [Translatable] private static string rsConnectionClosed = "Connection closed.";

        /// <summary>
        /// Null means not connected. The button click connects or disconnects on this.
        /// </summary>
        private TcpClient _client;
        private NetworkStream _stream;
        /// <summary>
        /// A single buffer is shared by every read. Only one BeginRead is outstanding at a time,
        /// and each one starts after the previous block was decoded.
        /// </summary>
        private readonly byte[] _buffer = new byte[1024];

        private Label labelHost;
        private TextBox textBoxHost;
        private Label labelPort;
        private NumericUpDown numericUpDownPort;
        private Button buttonConnect;
        private TextBox textBoxOutput;
        private TextBox textBoxInput;

        public TelnetClientDlg(Form owner)
        {
            InitializeComponent();
            Owner = owner;
            LoadStrings();
        }

        /// <summary>
        /// Opens a window connected to address:port.
        /// </summary>
        public static void Open(string address, int port, Form owner, Icon icon)
        {
            // There is no using block here, because the window is modeless and must outlive this
            // call.
            TelnetClientDlg dlg = new TelnetClientDlg(owner);
            if (icon != null)
                dlg.Icon = icon;
            dlg.textBoxHost.Text = address;
            dlg.numericUpDownPort.Value = port;
            // The window is shown before connecting, so it is already visible while the blocking
            // Connect runs.
            dlg.Show(owner);
            dlg.Connect();
        }

        public NameValueCollection GetNames()
        {
            NameValueCollection names = TranslationManager.GetNames(this);
            names.Remove(buttonConnect.Name);
            names.Remove(textBoxHost.Name);
            names.Remove(textBoxOutput.Name);
            names.Remove(textBoxInput.Name);
            return names;
        }

        public void LoadStrings()
        {
            TranslationManager.LoadStrings(this);
            buttonConnect.Text = _client == null ? rsConnect : rsDisconnect;
        }

        private void Connect()
        {
            try
            {
                _client = new TcpClient();
                // Blocks the UI thread until the connection succeeds or throws.
                _client.Connect(textBoxHost.Text, (int)numericUpDownPort.Value);
                _stream = _client.GetStream();
                buttonConnect.Text = rsDisconnect;
                textBoxInput.Focus();
                // The stream is passed as state so that Received can tell which connection a
                // finished read belongs to.
                _stream.BeginRead(_buffer, 0, _buffer.Length, Received, _stream);
            }
            catch (Exception ex)
            {
                // Resets the fields and the button after a partial failure, such as a client
                // created but not connected.
                Disconnect();
                ExtendedMessageBox.Exception(ex);
            }
        }

        private void Disconnect()
        {
            // Closing the client also closes its stream, which ends any outstanding read.
            if (_client != null)
                _client.Close();
            _client = null;
            _stream = null;
            buttonConnect.Text = rsConnect;
        }

        /// <summary>
        /// Runs on a pool thread; the text goes to the window on its own thread.
        /// </summary>
        private void Received(IAsyncResult result)
        {
            NetworkStream stream = (NetworkStream)result.AsyncState;
            int length = 0;
            try
            {
                // An exception, such as the stream being closed by Disconnect, is treated like the
                // remote side closing: length stays 0.
                length = stream.EndRead(result);
            }
            catch (Exception)
            {
            }
            // Once the window is gone, nothing is posted and no further read is started.
            if (IsDisposed)
                return;
            if (length == 0)
            {
                BeginInvoke(new MethodInvoker(delegate
                {
                    // Only the current connection may report closing. After a disconnect and
                    // reconnect, the old read's end is ignored instead of tearing down the new
                    // connection.
                    if (stream == _stream)
                    {
                        textBoxOutput.AppendText(Environment.NewLine + rsConnectionClosed + Environment.NewLine);
                        Disconnect();
                    }
                }));
                return;
            }
            // Decoding happens before the next BeginRead reuses the buffer; the posted delegate
            // captures the string, not the bytes.
            string text = Encoding.Default.GetString(_buffer, 0, length);
            BeginInvoke(new MethodInvoker(delegate { textBoxOutput.AppendText(text); }));
            stream.BeginRead(_buffer, 0, _buffer.Length, Received, stream);
        }

        private void buttonConnect_Click(object sender, EventArgs e)
        {
            if (_client == null)
                Connect();
            else
                Disconnect();
        }

        private void textBoxInput_KeyDown(object sender, KeyEventArgs e)
        {
            // Other keys edit the input box normally. Enter does nothing while disconnected.
            if (e.KeyCode != Keys.Enter || _stream == null)
                return;
            // Keeps Enter from reaching the text box.
            e.SuppressKeyPress = true;
            try
            {
                // Typing "help" sends the bytes of "help\r\n" in the default encoding.
                byte[] data = Encoding.Default.GetBytes(textBoxInput.Text + "\r\n");
                // The write is synchronous and runs on the UI thread. A failure disconnects and
                // reports the exception.
                _stream.Write(data, 0, data.Length);
                textBoxInput.Clear();
            }
            catch (Exception ex)
            {
                Disconnect();
                ExtendedMessageBox.Exception(ex);
            }
        }

        private void TelnetClientDlg_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The pending read then ends with zero bytes or an exception, and the IsDisposed and
            // stream checks in Received drop it.
            Disconnect();
        }

        private void InitializeComponent()
        {
            this.labelHost = new Label();
            this.textBoxHost = new TextBox();
            this.labelPort = new Label();
            this.numericUpDownPort = new NumericUpDown();
            this.buttonConnect = new Button();
            this.textBoxOutput = new TextBox();
            this.textBoxInput = new TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPort)).BeginInit();
            this.SuspendLayout();
            this.labelHost.AutoSize = true;
            this.labelHost.Location = new Point(12, 15);
            this.labelHost.Name = "labelHost";
            this.labelHost.Text = "Host:";
            this.textBoxHost.Location = new Point(60, 12);
            this.textBoxHost.Name = "textBoxHost";
            this.textBoxHost.Size = new Size(200, 20);
            this.labelPort.AutoSize = true;
            this.labelPort.Location = new Point(270, 15);
            this.labelPort.Name = "labelPort";
            this.labelPort.Text = "Port:";
            this.numericUpDownPort.Location = new Point(310, 12);
            this.numericUpDownPort.Maximum = 65535;
            this.numericUpDownPort.Name = "numericUpDownPort";
            this.numericUpDownPort.Size = new Size(70, 20);
            this.numericUpDownPort.Value = 23;
            this.buttonConnect.Location = new Point(392, 10);
            this.buttonConnect.Name = "buttonConnect";
            this.buttonConnect.Size = new Size(90, 23);
            this.buttonConnect.Click += new EventHandler(this.buttonConnect_Click);
            this.textBoxOutput.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.textBoxOutput.Font = new Font(FontFamily.GenericMonospace, 9F);
            this.textBoxOutput.Location = new Point(12, 40);
            this.textBoxOutput.Multiline = true;
            this.textBoxOutput.Name = "textBoxOutput";
            this.textBoxOutput.ReadOnly = true;
            this.textBoxOutput.ScrollBars = ScrollBars.Vertical;
            this.textBoxOutput.Size = new Size(470, 280);
            this.textBoxInput.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.textBoxInput.Font = new Font(FontFamily.GenericMonospace, 9F);
            this.textBoxInput.Location = new Point(12, 328);
            this.textBoxInput.Name = "textBoxInput";
            this.textBoxInput.Size = new Size(470, 20);
            this.textBoxInput.KeyDown += new KeyEventHandler(this.textBoxInput_KeyDown);
            this.ClientSize = new Size(494, 360);
            this.Controls.Add(this.labelHost);
            this.Controls.Add(this.textBoxHost);
            this.Controls.Add(this.labelPort);
            this.Controls.Add(this.numericUpDownPort);
            this.Controls.Add(this.buttonConnect);
            this.Controls.Add(this.textBoxOutput);
            this.Controls.Add(this.textBoxInput);
            this.Name = "TelnetClientDlg";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Telnet client";
            this.FormClosed += new FormClosedEventHandler(this.TelnetClientDlg_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPort)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
