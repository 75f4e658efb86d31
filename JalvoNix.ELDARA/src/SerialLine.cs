/*
 * Drives one serial port, with a worker thread sending one packet at a time and the port's
 * DataReceived event collecting the reply. The _canSend flag hands control back and forth: Loop
 * clears it before fetching a packet. The receive handler sets it once the packet reports a
 * complete reply. Loop itself sets it again on timeout, or when no reply is awaited. Open builds
 * the port and starts the thread; Close stops the thread and closes the port in the background.
 */
using System;
using System.IO.Ports;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;

namespace JalvoNix.ELDARA
{
	public class SerialLine : CommunicationLine
	{
		private Packet _packet = null;
		private int _baudRate = 19200;
		private string _portName = "COM1";
		private SerialPort _port = null;
		private Thread _thread = null;
		public SerialLine(string portName)
		{
			_portName = portName;
		}
		public string PortName
		{
			get
			{
				return _portName;
			}
		}
		/// <summary>
		/// Each name is rebuilt as COM plus only its digits, then duplicates are dropped; the sort
		/// is by string, so COM10 comes before COM2.
		/// </summary>
		public static List<string> GetPortNames()
		{
			List<string> ports = new List<string>();
			string[] portNames = SerialPort.GetPortNames();
			foreach (string portName in portNames)
			{
				string name = "COM";
				foreach (char c in portName)
					if (char.IsDigit(c))
						name = name + c.ToString();
				if (!ports.Contains(name))
					ports.Add(name);
			}
			ports.Sort();
			return ports;
		}
		public override void Open()
		{
			try
			{
				// A second Open while the port exists does nothing; only Close clears _port.
				if (_port != null)
				{
					return;
				}
				base.Open();
				_port = new SerialPort();
				_port.PortName = _portName;
				_port.BaudRate = _baudRate;
				_port.RtsEnable = false;
				_port.DataBits = 8;
				_port.StopBits = StopBits.One;
				_port.Handshake = Handshake.None;
				// Settings are 19200 baud, 8 data bits, even parity, one stop bit and no
				// handshake; the data event fires for every received byte.
				_port.ReceivedBytesThreshold = 1;
				_port.DiscardNull = false;
				_port.ParityReplace = 0;
				_port.Parity = Parity.Even;
				_port.DataReceived += new SerialDataReceivedEventHandler(_port_DataReceived);
				_port.ErrorReceived += new SerialErrorReceivedEventHandler(_port_ErrorReceived);
				_port.Open();
				// Paired with ReRegisterForFinalize in ClosePort, which restores finalization just
				// before the port is closed.
				GC.SuppressFinalize(_port.BaseStream);
				Status = CommunicationLineStatus.Opened;
				// Starting with _canSend true lets Loop fetch and send the first packet at once.
				_canSend = true;
				_thread = new Thread(Loop);
				_thread.Name = "JalvoNix.SerialLine.WorkerThread";
				_thread.Start();
			}
			catch (Exception exception)
			{
				// Clearing _port lets a later Open try again instead of returning early.
				_port = null;
				_OnException(exception);
				_OnFault(this, null);
			}
		}
		private void _port_Disposed(object sender, EventArgs e)
		{
			_port.Disposed -= new EventHandler(_port_Disposed);
			_port = null;
		}
		public override void Close()
		{
			// http://msdn.microsoft.com/en-us/library/5hh21fhw.aspx
			Status = CommunicationLineStatus.Closing;
			base.Close();
			_stop = true;
			// Waits at most 250 ms, in 10 ms steps, for Loop to set _stopped, and only then aborts
			// the thread.
			DateTime dl = DateTime.Now.AddMilliseconds(250);
			Debug.WriteLine(DateTime.Now.ToString("hh:mm:ss,fff")+" - before loop");
			while (!_stopped && DateTime.Now < dl)
			{
				Thread.Sleep(10);
			}
			Debug.WriteLine(DateTime.Now.ToString("hh:mm:ss,fff")+" - after loop");
			if (_thread != null)
			{
				try
				{
					Debug.WriteLine(DateTime.Now.ToString("hh:mm:ss,fff")+" - before abort");
					if(_thread.IsAlive)
						_thread.Abort();
					Debug.WriteLine(DateTime.Now.ToString("hh:mm:ss,fff")+" - after abort");
				}
				catch (ThreadAbortException)
				{
					// ok
					Thread.ResetAbort();
				}
				catch
				{
					// ok
				}
				finally
				{
					_thread = null;
				}
			}
			// Resetting both flags lets the loop started by the next Open run without exiting at
			// once.
			_stop = false;
			_stopped = false;
			if (_port != null)
			{
				_port.DataReceived -= new SerialDataReceivedEventHandler(_port_DataReceived);
				_port.ErrorReceived -= new SerialErrorReceivedEventHandler(_port_ErrorReceived);
				// The port is detached from the field first and closed on its own thread, so Close
				// does not wait on SerialPort.Close.
				SerialPort closing = _port;
				_port = null;
				Thread newt = new Thread(() => ClosePort(closing));
				newt.Start();
			}
			Status = CommunicationLineStatus.Closed;
		}
		private void ClosePort(SerialPort port)
		{
			try
			{
				if (port != null)
				{
					if (port.IsOpen)
						GC.ReRegisterForFinalize(port.BaseStream);
					port.Close();
				}
			}
			catch (Exception e)
			{
				_OnException(e);
			}
			finally
			{
				// Only clears the field if it still holds this port, so a port created by a later
				// Open is kept.
				if (_port == port)
					_port = null;
			}
		}
		private void _port_ErrorReceived(object sender, SerialErrorReceivedEventArgs e)
		{
			Debug.WriteLine(e.EventType.ToString());
			_OnError(this, _packet);
		}

		private void _port_DataReceived(object sender, SerialDataReceivedEventArgs e)
		{
			try
			{
				// read received bytes
				int num = _port.BytesToRead;
				byte[] buffer = new byte[num];
				int num2 = _port.Read(buffer, 0, buffer.Length);

				// Bytes that arrive while no packet is current are read and dropped.
				if (_packet != null)
				{
					if (num2 > 0)
					{
						// A complete reply raises the packet event and sets _canSend, which lets
						// Loop send the next packet.
						if (_packet.AddRxBytes(buffer))
						{
							_OnPacket(this, _packet);
							_canSend = true;
						}
					}
				}
			}
			catch (Exception exception)
			{
				this._OnException(exception);
				this._OnError(this, _packet);
			}
		}
		public override string ToString()
		{
			return GetType().Name + " (" + _portName + ")";
		}
		private void Loop()
		{
			while (_thread != null && _thread.IsAlive)
			{
				if (_stop)
				{
					break;
				}

				if (_canSend)
				{
					try
					{
						_canSend = false;
						_packet = GetPacket();

						// GetPacket returning null means nothing is queued, so the flag is
						// restored for the next pass.
						if (_packet == null)
						{
							_canSend = true;
						}
						else
						{
							byte[] buffer = _packet.GetTxBytes();
							// Stale bytes are dropped before writing, so only bytes received after
							// this send reach the packet.
							_port.DiscardInBuffer();
							_port.DiscardOutBuffer();
							_port.Write(buffer, 0, buffer.Length);
						}
					}
					catch (Exception exception)
					{
						_OnException(exception);
						_OnError(this, _packet);
					}
				}
				else
				{
					// With no packet, or after a broadcast, no reply is awaited, so sending
					// resumes while the status is Opened or Errors.
					if (_packet == null || _wasBroadcast)
					{
						if (Status == CommunicationLineStatus.Opened ||
								Status == CommunicationLineStatus.Errors)
							_canSend = true;
					}
					else
					{
						// For example, with a 500 ms timeout and a send at 12:00:00.000, a check
						// at 12:00:00.501 marks the packet TimedOut and frees the line.
						if (DateTime.Now - _packet.TxTime > _responseTimeout)
						{
							_packet.TxTime = DateTime.Now;
							_packet.Status = Packet.PacketStatus.TimedOut;
							_OnTimeout(this, _packet);
							_canSend = true;
						}
					}
				}
				Thread.Sleep(1);

				// Close sets _thread to null, which ends the loop on its next pass.
				if (_thread == null)
				{
					break;
				}
			}
			// Ends the wait loop in Close before the 250 ms limit.
			_stopped = true;
		}
	}
}
