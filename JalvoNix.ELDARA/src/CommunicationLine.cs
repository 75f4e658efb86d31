using System;
using System.Collections.Generic;
using System.Threading;

namespace JalvoNix.ELDARA
{
	/// <summary>
	/// Communication line, where ELDARA protocol conversations go - i.e. RS485 line.
	/// </summary>
	public class CommunicationLine
	{
		/// <summary>
		/// Communication line event handler.
		/// </summary>
		/// <param name="sender">Communication line object</param>
		/// <param name="e">Event args</param>
		public delegate void CommunicationLineEventHandler(CommunicationLine sender, EventArgs e);
		/// <summary>
		/// Restart request event.
		/// </summary>
		public event CommunicationLineEventHandler RestartRequest;
		/// <summary>
		/// Communication line status changed event.
		/// </summary>
		public event CommunicationLineEventHandler StatusChanged;

		/// <summary>
		/// User settable tag field.
		/// </summary>
		public object Tag
		{
			get { return _tag; }
			set { _tag = value; }
		}

		/// <summary>
		/// Current communication line status.
		/// </summary>
		public CommunicationLineStatus Status
		{
			get { return _status; }
			internal set
			{
				if (value != this._status)
				{
					// The event fires only on a real change, and runs on the thread that set
					// Status.
					_status = value;
					if (StatusChanged != null)
						StatusChanged(this, EventArgs.Empty);
				}
			}
		}
		/// <summary>
		/// Communication line status.
		/// </summary>
		public enum CommunicationLineStatus : int
		{
			/// <summary>
			/// Communication line is closed.
			/// </summary>
			Closed,
			/// <summary>
			/// Communication line is opening.
			/// </summary>
			Opening,
			/// <summary>
			/// Communication line is opened and doing communication with devices.
			/// </summary>
			Opened,
			/// <summary>
			/// Comunication line is closing.
			/// </summary>
			Closing,
			/// <summary>
			/// Comunication line is opened, but there are communication errors in at least one of its devices.
			/// </summary>
			Errors,
			/// <summary>
			/// Names of the same states used by the programs; each stands for the state it is set to.
			/// </summary>
			Connecting = Opening, Connected = Opened, Disconnecting = Closing, Disconnected = Closed, Error = Errors,
			NotActive = Closed, StartupError = Opening, StartedAndRunning = Opened, StartedButStopped = Errors, Stopped = Closed,
			/// <summary>
			/// The status could not be found out.
			/// </summary>
			Undefined = -1
		}

		/// <summary>
		/// Transmit counter.
		/// </summary>
		internal ulong _txCounter = 0;
		/// <summary>
		/// Receive counter.
		/// </summary>
		internal ulong _rxCounter = 0;
		private int _rxOKCounter = 0;
		private CommunicationLineStatus _status = CommunicationLineStatus.Closed;
		/// <summary>
		/// Determines if communication line can send a new packet. 
		/// </summary>
		internal bool _canSend = false;
		internal TimeSpan _responseTimeout = TimeSpan.FromMilliseconds(750d);
		/// <summary>
		/// Response timeout &gt;= 120. Default = 750.
		/// </summary>
		public int ResponseTimeout
		{
			get { return (int)_responseTimeout.TotalMilliseconds; }
			set
			{
				// Values below 120 are clamped to 120 rather than rejected.
				if (value < 120)
					_responseTimeout = TimeSpan.FromMilliseconds(120);
				else
					_responseTimeout = TimeSpan.FromMilliseconds(value);
			}
		}

		/// <summary>
		/// Device pointer for RS485 sharing.
		/// </summary>
		private int _ptr = 0;
		/// <summary>
		/// _devices list.
		/// </summary>
		private List<Device> _devices = new List<Device>();
		/// <summary>
		/// Attachs a device to communication line.
		/// </summary>
		/// <param name="device">Device instance</param>
		public void Bind(Device device)
		{
			// Duplicate hardware addresses are rejected; this check runs outside the lock.
			foreach (Device d in _devices)
				if (d.HWAddress == device.HWAddress)
					throw new Exception(string.Format("Device with HW Address {0} already exists", d.HWAddress));
			lock (_devices)
			{
				this._devices.Add(device);
				device.ReconnectRequest += new EventHandler(this.device_OnReconnectRequest);
			}
		}
		/// <summary>
		/// Detachs device from communication line.
		/// </summary>
		/// <param name="device">Device instance</param>
		public void Unbind(Device device)
		{
			lock (_devices)
				if (this._devices.Contains(device))
				{
					device.ReconnectRequest -= new EventHandler(this.device_OnReconnectRequest);
					this._devices.Remove(device);
					// Moving the pointer back keeps the round robin from skipping the device that
					// shifted into the removed slot.
					if (this._ptr > -1)
						this._ptr--;
				}
		}

		private void device_OnReconnectRequest(object sender, EventArgs e)
		{
			Restart();
		}
		/// <summary>
		/// Array of attached _devices. 
		/// </summary>
		public Device[] Devices
		{
			get { return this._devices.ToArray(); }
		}

		/// <summary>
		/// Determines if communication lineshall stop it's loop.
		/// </summary>
		internal bool _stop = false;
		/// <summary>
		/// Determines if communication line has stopped it's loop.
		/// </summary>
		internal bool _stopped = false;
		private object _tag = null;
		/// <summary>
		/// Determines if the last polled packet was a broadcast.
		/// </summary>
		internal bool _wasBroadcast = false;
		/// <summary>
		/// List of packets, which must be sent as broadcast.
		/// </summary>
		private List<Packet> _broadcasts = new List<Packet>();

		#region Packet Info
		private class PacketInfo
		{
			/// <summary>
			/// Packet object
			/// </summary>
			public Packet Packet { get { return _packet; } }
			private Packet _packet = null;
			/// <summary>
			/// Packet Info type.
			/// </summary>
			public PacketInfoTypes Type { get { return _packetInfoType; } }
			private PacketInfoTypes _packetInfoType = PacketInfoTypes.None;
			/// <summary>
			/// PacketInfo constructor.
			/// </summary>
			/// <param name="type">Packet info type</param>
			/// <param name="packet">Packet object</param>
			public PacketInfo(PacketInfoTypes type, Packet packet)
			{
				this._packetInfoType = type;
				this._packet = packet;
			}
		}
		/// <summary>
		/// Packet info type.
		/// </summary>
		private enum PacketInfoTypes : int
		{
			/// <summary>
			/// Unknown == None
			/// </summary>
			None,
			/// <summary>
			/// Just before it's transmited to wire line
			/// </summary>
			BeforeSend,
			/// <summary>
			/// Just after packet received from wire line and transferred to Packet object
			/// </summary>
			AfterReceived,
			/// <summary>
			/// Packet error, such as CRC error
			/// </summary>
			AfterError,
			/// <summary>
			/// Time limit to respond. No response
			/// </summary>
			AfterTimeout
		}
		#endregion

		/// <summary>
		/// Store information about checkpoint packets. Used for synchronization with GUI thread.
		/// </summary>
		private Thread _packetInfoThread = null;
		/// <summary>
		/// _packetInfoThread queue.
		/// </summary>
		private Queue<PacketInfo> _packetInfoQueue = new Queue<PacketInfo>();
		/// <summary>
		/// _packetInfoThread queue control.
		/// </summary>
		private bool _packetInfoThreadClose = false;
		/// <summary>
		/// Determines if _packetInfoThread was closed.
		/// </summary>
		private bool _packetInfoThreadClosed = false;
		/// <summary>
		/// Opens communication line.
		/// </summary>
		public virtual void Open()
		{
			// Writes the field directly, so StatusChanged is not raised for Opening.
			_status = CommunicationLineStatus.Opening;
			this._packetInfoThreadClose = false;
			this._packetInfoThreadClosed = false;
			this._packetInfoThread = new Thread(new ThreadStart(Loop));
			this._packetInfoThread.Start();
			this._stop = false;
			this._stopped = false;
			this._txCounter = 0;
			this._rxCounter = 0;
			// Starting at the last index makes the first GetPacket wrap round to device 0.
			this._ptr = this._devices.Count - 1;
		}
		/// <summary>
		/// Closes communication line.
		/// </summary>
		public virtual void Close()
		{
			// Devices are told of the disconnect before the event thread is stopped.
			foreach (Device d in _devices)
				d.IsDisconnected();
			this._packetInfoThreadClose = true;
			// Waits at most 250 ms for Loop to leave on its own before aborting it.
			DateTime time = DateTime.Now.AddMilliseconds(250);
			while (!this._packetInfoThreadClosed && DateTime.Now < time)
			{
				Thread.Sleep(10);
			}
			if (this._packetInfoThread != null)
				lock (this._packetInfoThread)
				{
					try
					{
						this._packetInfoThread.Abort();
					}
					catch (ThreadAbortException) { Thread.ResetAbort(); }
					catch { }
					finally { this._packetInfoThread = null; }
				}
			this._packetInfoThreadClose = false;
			this._packetInfoThreadClosed = false;
		}
		/// <summary>
		/// Fault event manipulator.
		/// </summary>
		/// <param name="sender">Communication line object</param>
		/// <param name="packet">Packet which caused fault</param>
		internal void _OnFault(object sender, Packet packet)
		{
			_OnRestart();
		}
		/// <summary>
		/// Restart event manipulator.
		/// </summary>
		internal void _OnRestart()
		{
			if (RestartRequest != null)
				RestartRequest(this, EventArgs.Empty);
		}
		/// <summary>
		/// Request to restart communication line.
		/// </summary>
		internal virtual void Restart()
		{
			_OnRestart();
		}
		/// <summary>
		/// Converts communication line object to string. 
		/// </summary>
		/// <returns>Operation result string converted value</returns>
		public override string ToString()
		{
			return this.GetType().Name;
		}

		/// <summary>
		/// Sends a packet to all available devices.
		/// </summary>
		/// <param name="type">Broadcast type</param>
		/// <param name="data">Packet data</param>
		public void SendBroadcast(BroadcastTypes type, byte[] data)
		{
			Packet b = new Packet(null, 0, (byte)type, data);
			lock (this._broadcasts)
				this._broadcasts.Add(b);
		}

		/// <summary>
		/// Packet events delegate.
		/// </summary>
		/// <param name="sender">Returns CommunicationLine instance.</param>
		/// <param name="packet">Packet instance.</param>
		public delegate void PacketEvent(object sender, Packet packet);
		/// <summary>
		/// Event which is called just before packet is sent to RS485 line.
		/// </summary>
		public event PacketEvent PacketBeforeSend;
		/// <summary>
		/// Event which is called after packet received from RS485 line.
		/// </summary>
		public event PacketEvent PacketAfterReceived;
		/// <summary>
		/// Event which is called after error received from the RS485 line.
		/// </summary>
		public event PacketEvent PacketAfterError;
		/// <summary>
		/// Event which is called after timeout.
		/// </summary>
		public event PacketEvent PacketAfterTimeout;

		/// <summary>
		/// Exception delegate.
		/// </summary>
		/// <param name="sender">Object</param>
		/// <param name="exception">Exception Instance</param>
		public delegate void ExceptionEvent(object sender, Exception exception);
		/// <summary>
		/// Exception event.
		/// </summary>
		public event ExceptionEvent OnException;
		/// <summary>
		/// Calls packet exception event handler.
		/// </summary>
		/// <param name="ex">Exception instance.</param>
		internal void _OnException(Exception ex)
		{
			if (OnException != null)
				OnException(this, ex);
		}
		/// <summary>
		/// Pools next packet for transmition.
		/// </summary>
		/// <returns>Returns the next packet to send, or null</returns>
		internal Packet GetPacket()
		{
			// Queued broadcasts always go out before any device is polled, one per call.
			if (_broadcasts.Count > 0)
			{
				lock (this._broadcasts)
				{
					Packet ret = _broadcasts[0];
					_broadcasts.RemoveAt(0);
					// Broadcasts do not increment _txCounter.
					this._wasBroadcast = true;
					if (ret != null)
					{
						ret.TxTime = DateTime.Now;
						lock (this._packetInfoQueue)
						{
							this._packetInfoQueue.Enqueue(new PacketInfo(PacketInfoTypes.BeforeSend, ret));
						}
					}
					return ret;
				}
			}
			else if (this._devices.Count > 0)
			{
				// Advances round robin over the devices; the modulo keeps _ptr within range after
				// devices are removed.
				_ptr++;
				_ptr %= this._devices.Count;
				if (this._ptr < 0 && !(this._ptr < this._devices.Count))
					this._ptr = 0;
				Packet ret = this._devices[_ptr].GetPacket();
				if (ret != null)
					_txCounter++;
				this._wasBroadcast = false;
				if (ret != null)
				{
					ret.TxTime = DateTime.Now;
					lock (this._packetInfoQueue)
					{
						this._packetInfoQueue.Enqueue(new PacketInfo(PacketInfoTypes.BeforeSend, ret));
					}
				}
				return ret;
			}
			else
				return null;
		}
		/// <summary>
		/// Manipulate event "packet received".
		/// </summary>
		/// <param name="sender">Returns sender object</param>
		/// <param name="packet">Packet object</param>
		internal void _OnPacket(object sender, Packet packet)
		{
			_rxCounter++;
			if (packet.Status == Packet.PacketStatus.OK)
			{
				foreach (Device d in _devices)
					if (d.HWAddress == packet.Address)
					{
						try
						{
							d.SetPacket(packet);
							_rxOKCounter++;
							// After more than twice the device count of good packets in a row, the
							// line is reported Opened again; the counter is capped there so it
							// cannot grow without bound.
							if (_rxOKCounter > _devices.Count << 1)
							{
								_rxOKCounter = _devices.Count << 1;
								Status = CommunicationLineStatus.Opened;
							}
							lock (this._packetInfoQueue)
							{
								this._packetInfoQueue.Enqueue(new PacketInfo(PacketInfoTypes.AfterReceived, packet));
							}
						}
						catch
						{
							// A device that throws while taking a packet is treated as an error
							// for that packet.
							this._OnError(this, packet);
						}
						break;
					}
			}
			else
			{
				this._OnError(this, packet);
			}
		}
		/// <summary>
		/// Manipulate event "communication error".
		/// </summary>
		/// <param name="sender">Returns sender object</param>
		/// <param name="packet">Packet object</param>
		internal void _OnError(object sender, Packet packet)
		{
			if (packet != null)
			{
				Status = CommunicationLineStatus.Errors;
				this._rxOKCounter = 0;
				// Stays true only if every device has reached its error limit.
				bool b = true;
				
				for (int i = 0; i < this._devices.Count; i++)
					if (this._devices[i].HWAddress == packet.Address)
					{
						// The stamp is set before the device sees the error.
						packet.TimeoutTime = DateTime.Now;
						this._devices[i].Error(packet);
						break;
					}
					else
					{
						if (_devices[i].CommErrorCounter < _devices[i]._maxCommErrors)
							b = false;
					}
				for (int i = 0; i < this._devices.Count; i++)
					if (_devices[i].CommErrorCounter < _devices[i]._maxCommErrors)
						b = false;
				lock (this._packetInfoQueue)
				{
					this._packetInfoQueue.Enqueue(new PacketInfo(PacketInfoTypes.AfterError, packet));
				}
				if (b)
				{
					// Restart is requested when no device in the list is still under its
					// error limit.
					this.Restart();
					System.Diagnostics.Debug.WriteLine("Restart after all devices failed");
				}
			}
		}
		/// <summary>
		/// Manipulate event "packet timeout".
		/// </summary>
		/// <param name="sender">Returns sender object</param>
		/// <param name="packet">Packet object</param>
		internal void _OnTimeout(object sender, Packet packet)
		{
			if (packet != null)
			{
				// Any timeout marks the line as Errors and resets the good packet run.
				Status = CommunicationLineStatus.Errors;
				this._rxOKCounter = 0;
			
				for (int i = 0; i < this._devices.Count; i++)
				{
					if (this._devices[i].HWAddress == packet.Address)
					{
						packet.TimeoutTime = DateTime.Now;
						this._devices[i].Timeout(packet);
						break;
					}
				}

				lock (this._packetInfoQueue)
				{
					this._packetInfoQueue.Enqueue(new PacketInfo(PacketInfoTypes.AfterTimeout, packet));
				}
			}
		}
		
		/// <summary>
		/// Main loop of communications backbone.
		/// </summary>
		private void Loop()
		{
			try
			{
				// Runs on its own thread, so Packet events are raised off the communication thread
				// in queue order.
				while (_packetInfoThread.IsAlive)
				{
					PacketInfo packetInfo = null;

					lock (this._packetInfoQueue)
					{
						if (this._packetInfoQueue.Count > 0)
							packetInfo = this._packetInfoQueue.Dequeue();
					}

					if (packetInfo != null)
					{
						try
						{
						switch (packetInfo.Type)
						{
							case PacketInfoTypes.AfterError:
								if (this.PacketAfterError != null)
									this.PacketAfterError(this, packetInfo.Packet);
								break;
							case PacketInfoTypes.AfterReceived:
								if (this.PacketAfterReceived != null)
									this.PacketAfterReceived(this, packetInfo.Packet);
								break;
							case PacketInfoTypes.AfterTimeout:
								if (this.PacketAfterTimeout != null)
									this.PacketAfterTimeout(this, packetInfo.Packet);
								break;
							case PacketInfoTypes.BeforeSend:
								if (this.PacketBeforeSend != null)
									this.PacketBeforeSend(this, packetInfo.Packet);
								break;
						}
						}
						catch (ThreadAbortException) { throw; }
						catch (Exception ex)
						{
							try { this._OnException(ex); }
							catch { }
						}
					}

					if (this._packetInfoThreadClose)
					{
						break;
					}
					// Sleeping 1 ms keeps the loop from spinning when the queue is empty.
					Thread.Sleep(1);
					if (this._packetInfoThread == null)
					{
						break;
					}
				}

			}
			catch (ThreadAbortException) { Thread.ResetAbort(); }
			catch { }
			finally { this._packetInfoThreadClosed = true; }
		}
	}
}
