using System;

namespace JalvoNix.ELDARA
{
	/// <summary>
	/// One event from the device archive, as read with RequestTypes.GetEvent. Reply data, 16 bytes
	/// (none when the archive is empty): [0] event type; [1] year - 2000; [2] month; [3] day; [4] hour;
	/// [5] minute; [6] second; [7..14] card id, most significant byte first; [15] key code.
	/// </summary>
	public class DeviceEvent
	{
		/// <summary>
		/// Event type codes.
		/// </summary>
		public enum EventTypes : int
		{
			AccessGranted = 1,
			AccessDeniedNotValidUser = 2,
			AccessDeniedValidUser = 3,
			AccessDeniedTimeSchedule = 4,
			AccessDeniedExpired = 5,
			AccessDeniedAntiPassBack = 6,
			AccessDeniedKeypadLocked = 7,
			AlarmUnknownCard = 8,
			AlarmValidCard = 9,
			AlarmCardNotFound = 10,
			AccessDeniedValidUserDelayed = 11,
			DuressAccess = 12,
			ValidCard = 13,
			GlobalAlarm = 14,
			ReaderTamper = 15,
			PowerFailure = 16,
			IntegrityErrorInput1 = 17,
			IntegrityErrorInput2 = 18,
			TamperOutputOn = 19,
			DoorOpened = 20,
			DoorClosed = 21,
			TamperOutputOff = 22,
			Entry = 23,
			Exit = 24,
			ActivationRequest = 25,
			KeypadDisabled = 26,
			MasterCard = 27,
			CardAdded = 28,
			CardDeleted = 29,
			CardPinChanged = 30,
			CardAccessChanged = 31,
			CodeChange = 32,
			IDSEvent = 33,
			RelayStateChanged = 34,
			InputStateChanged = 35,
			OutputChanged = 36,
			RelayProgrammingChanged = 37,
			APBTimeOutError = 38,
			APBConditionFalse = 39,
			/// <summary>
			/// Marks written by the programs to the archive: archive cleared, upload begins, upload done.
			/// </summary>
			ArchiveCleared = 0xEF,
			Type_F0 = 0xF0,
			Type_F1 = 0xF1,
			Unknown = 0xFF
		}

		/// <summary>
		/// Creates the event from the reply data.
		/// </summary>
		/// <param name="data">Reply data, 16 bytes</param>
		internal DeviceEvent(byte[] data)
		{
			EventType = Enum.IsDefined(typeof(EventTypes), (int)data[0]) ? (EventTypes)data[0] : EventTypes.Unknown;
			try
			{
				EventDateTime = new DateTime(2000 + data[1], data[2], data[3], data[4], data[5], data[6]);
			}
			catch (ArgumentOutOfRangeException)
			{
				EventDateTime = DateTime.MinValue;
			}
			for (int i = 0; i < 8; i++)
				CardID[i] = data[14 - i];
			KeyCode = data[15];
		}

		public EventTypes EventType { get; private set; }
		public DateTime EventDateTime { get; private set; }
		/// <summary>
		/// 8 bytes card id, least significant byte first (as CardRecord.CardId).
		/// </summary>
		public byte[] CardID = new byte[8];
		public byte KeyCode { get; private set; }

		/// <summary>
		/// True if the event carries a card id.
		/// </summary>
		public bool IsCardEvent
		{
			get { return BitConverter.ToUInt64(CardID, 0) != 0; }
		}
	}
}
