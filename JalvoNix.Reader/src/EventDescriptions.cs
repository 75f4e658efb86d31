/*
 * Maps each module event type to a display text held in static fields marked [Translatable].
 * GetEventDescription switches on the event type and returns the matching field. Types without a
 * case get a formatted "unknown" text with their numeric value. GetNames and LoadStrings pass the
 * instance to TranslationManager, which is how the class is handled as ITranslatable.
 */
using System;
using System.Collections.Specialized;

using RALLARIO.Winform.Translations;

using JalvoNix.ELDARA;

namespace JalvoNix.Reader
{
	/// <summary>
	/// The translatable description of each module event type.
	/// </summary>
	public class EventDescriptions : ITranslatable
	{
		/// <summary>
		/// Each field holds the default English text. The fields are static and not readonly, and
		/// the lookup reads them at call time, so any value they hold later is what callers get.
		/// </summary>
		[Translatable] private static string rsAccessGranted = "Access granted";
		[Translatable] private static string rsAccessDeniedNotValidUser = "Access denied - not valid user";
		[Translatable] private static string rsAccessDeniedValidUser = "Access denied - valid user";
		[Translatable] private static string rsAccessDeniedTimeSchedule = "Access denied - time schedule";
		[Translatable] private static string rsAccessDeniedExpired = "Access denied - expired";
		[Translatable] private static string rsAccessDeniedAntiPassBack = "Access denied - anti-passback";
		[Translatable] private static string rsAccessDeniedKeypadLocked = "Access denied - keypad locked";
		[Translatable] private static string rsAlarmUnknownCard = "Alarm - unknown card";
		[Translatable] private static string rsAlarmValidCard = "Alarm - valid card";
		[Translatable] private static string rsAlarmCardNotFound = "Alarm - card not found";
		[Translatable] private static string rsAccessDeniedValidUserDelayed = "Access denied - valid user, delayed";
		[Translatable] private static string rsDuressAccess = "Duress access";
		[Translatable] private static string rsValidCard = "Valid card";
		[Translatable] private static string rsGlobalAlarm = "Global alarm";
		[Translatable] private static string rsReaderTamper = "Reader tamper";
		[Translatable] private static string rsPowerFailure = "Power failure";
		[Translatable] private static string rsIntegrityErrorInput1 = "Integrity error - input 1";
		[Translatable] private static string rsIntegrityErrorInput2 = "Integrity error - input 2";
		[Translatable] private static string rsTamperOutputOn = "Tamper output on";
		[Translatable] private static string rsDoorOpened = "Door opened";
		[Translatable] private static string rsDoorClosed = "Door closed";
		[Translatable] private static string rsTamperOutputOff = "Tamper output off";
		[Translatable] private static string rsEntry = "Entry";
		[Translatable] private static string rsExit = "Exit";
		[Translatable] private static string rsActivationRequest = "Activation request";
		[Translatable] private static string rsKeypadDisabled = "Keypad disabled";
		[Translatable] private static string rsMasterCard = "Master card";
		[Translatable] private static string rsCardAdded = "Card added";
		[Translatable] private static string rsCardDeleted = "Card deleted";
		[Translatable] private static string rsCardPinChanged = "Card PIN changed";
		[Translatable] private static string rsCardAccessChanged = "Card access changed";
		[Translatable] private static string rsCodeChange = "Code change";
		[Translatable] private static string rsIDSEvent = "IDS event";
		[Translatable] private static string rsRelayStateChanged = "Relay state changed";
		[Translatable] private static string rsInputStateChanged = "Input state changed";
		[Translatable] private static string rsOutputChanged = "Output changed";
		[Translatable] private static string rsRelayProgrammingChanged = "Relay programming changed";
		[Translatable] private static string rsAPBTimeOutError = "Anti-passback timeout error";
		[Translatable] private static string rsAPBConditionFalse = "Anti-passback condition false";
		[Translatable] private static string rsArchiveCleared = "Events archive cleared";
		/// <summary>
		/// A format string whose {0} is filled with the event type's integer value.
		/// </summary>
		[Translatable] private static string rsUnknownEvent = "Unknown event ({0})";

		/// <summary>
		/// The description of the event type; a type with none gives its number.
		/// </summary>
		public static string GetEventDescription(DeviceEvent.EventTypes eventType)
		{
			switch (eventType)
			{
				case DeviceEvent.EventTypes.AccessGranted: return rsAccessGranted;
				case DeviceEvent.EventTypes.AccessDeniedNotValidUser: return rsAccessDeniedNotValidUser;
				case DeviceEvent.EventTypes.AccessDeniedValidUser: return rsAccessDeniedValidUser;
				case DeviceEvent.EventTypes.AccessDeniedTimeSchedule: return rsAccessDeniedTimeSchedule;
				case DeviceEvent.EventTypes.AccessDeniedExpired: return rsAccessDeniedExpired;
				case DeviceEvent.EventTypes.AccessDeniedAntiPassBack: return rsAccessDeniedAntiPassBack;
				case DeviceEvent.EventTypes.AccessDeniedKeypadLocked: return rsAccessDeniedKeypadLocked;
				case DeviceEvent.EventTypes.AlarmUnknownCard: return rsAlarmUnknownCard;
				case DeviceEvent.EventTypes.AlarmValidCard: return rsAlarmValidCard;
				case DeviceEvent.EventTypes.AlarmCardNotFound: return rsAlarmCardNotFound;
				case DeviceEvent.EventTypes.AccessDeniedValidUserDelayed: return rsAccessDeniedValidUserDelayed;
				case DeviceEvent.EventTypes.DuressAccess: return rsDuressAccess;
				case DeviceEvent.EventTypes.ValidCard: return rsValidCard;
				case DeviceEvent.EventTypes.GlobalAlarm: return rsGlobalAlarm;
				case DeviceEvent.EventTypes.ReaderTamper: return rsReaderTamper;
				case DeviceEvent.EventTypes.PowerFailure: return rsPowerFailure;
				case DeviceEvent.EventTypes.IntegrityErrorInput1: return rsIntegrityErrorInput1;
				case DeviceEvent.EventTypes.IntegrityErrorInput2: return rsIntegrityErrorInput2;
				case DeviceEvent.EventTypes.TamperOutputOn: return rsTamperOutputOn;
				case DeviceEvent.EventTypes.DoorOpened: return rsDoorOpened;
				case DeviceEvent.EventTypes.DoorClosed: return rsDoorClosed;
				case DeviceEvent.EventTypes.TamperOutputOff: return rsTamperOutputOff;
				case DeviceEvent.EventTypes.Entry: return rsEntry;
				case DeviceEvent.EventTypes.Exit: return rsExit;
				case DeviceEvent.EventTypes.ActivationRequest: return rsActivationRequest;
				case DeviceEvent.EventTypes.KeypadDisabled: return rsKeypadDisabled;
				case DeviceEvent.EventTypes.MasterCard: return rsMasterCard;
				case DeviceEvent.EventTypes.CardAdded: return rsCardAdded;
				case DeviceEvent.EventTypes.CardDeleted: return rsCardDeleted;
				case DeviceEvent.EventTypes.CardPinChanged: return rsCardPinChanged;
				case DeviceEvent.EventTypes.CardAccessChanged: return rsCardAccessChanged;
				case DeviceEvent.EventTypes.CodeChange: return rsCodeChange;
				case DeviceEvent.EventTypes.IDSEvent: return rsIDSEvent;
				case DeviceEvent.EventTypes.RelayStateChanged: return rsRelayStateChanged;
				case DeviceEvent.EventTypes.InputStateChanged: return rsInputStateChanged;
				case DeviceEvent.EventTypes.OutputChanged: return rsOutputChanged;
				case DeviceEvent.EventTypes.RelayProgrammingChanged: return rsRelayProgrammingChanged;
				case DeviceEvent.EventTypes.APBTimeOutError: return rsAPBTimeOutError;
				case DeviceEvent.EventTypes.APBConditionFalse: return rsAPBConditionFalse;
				case DeviceEvent.EventTypes.ArchiveCleared: return rsArchiveCleared;
				// For a value with no case, such as 99, the result is "Unknown event (99)" with
				// the default text.
				default: return string.Format(rsUnknownEvent, (int)eventType);
			}
		}

		/// <summary>
		/// Returns the names of this object's translatable strings, as gathered by
		/// TranslationManager.
		/// </summary>
		public NameValueCollection GetNames()
		{
			return TranslationManager.GetNames(this);
		}

		/// <summary>
		/// Asks TranslationManager to load the strings for this object.
		/// </summary>
		public void LoadStrings()
		{
			TranslationManager.LoadStrings(this);
		}
	}
}
