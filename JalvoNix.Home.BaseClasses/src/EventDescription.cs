/*
 * Describes one event code of one module, with its translatable display text and flags. The flags
 * decide whether the module saves the event and which level it has. EventTypes fixes the known
 * codes, taking three of them from the device event codes so they match what modules report.
 * Setters mark the object Changed only on a real change. The static text rsEvent is filled by the
 * translation manager and used when no description is set.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using JalvoNix.ELDARA;
using RALLARIO.Winform.Translations;

namespace JalvoNix.Home.BaseClasses
{
    /// <summary>
    /// The description of one event code of a module (Popis). Flags bit 0x01 stops the module
    /// saving the event, bits 0x06 give its level (0 to 3).
    /// </summary>
    public class EventDescription : ITranslatable
    {
        /// <summary>
        /// Event codes as the modules report them
        /// </summary>
        public enum EventTypes : int
        {
            Undefined = 0,
            /// <summary>
            /// These three codes take their values from DeviceEvent, so the same numbers are used
            /// on the device side and here.
            /// </summary>
            Access = (int)DeviceEvent.EventTypes.AccessGranted,
            DoorOpened = (int)DeviceEvent.EventTypes.DoorOpened,
            DoorClosed = (int)DeviceEvent.EventTypes.DoorClosed,
            Input2On = 0x40,
            Input2Off = 0x41,
            ElectricStrikeDoorsOpened = 0x42,
            ElectricStrikeDoorsClosed = 0x43
        }

        [Translatable]
        static string rsEvent = "Event";

        private bool _changed = true;
        private int _idModule = 0;
        private int _idEvent = 0;
        private string _description = string.Empty;
        private int _flags = 0;

        public EventDescription()
        {
        }

        public EventDescription(int idModule, int eventCode, string description, int flags)
        {
            _idModule = idModule;
            _idEvent = eventCode;
            _description = description;
            _flags = flags;
        }

        public int IdModule { get { return _idModule; } set { if (_idModule != value) { _idModule = value; _changed = true; } } }

        /// <summary>
        /// The event code
        /// </summary>
        public int IdEvent { get { return _idEvent; } set { if (_idEvent != value) { _idEvent = value; _changed = true; } } }
        public string Description { get { return _description; } set { if (_description != value) { _description = value; _changed = true; } } }
        public int Flags { get { return _flags; } set { if (_flags != value) { _flags = value; _changed = true; } } }

        public EventTypes EventType
        {
            // Any code is cast as is, so codes outside the enum still come through as numeric
            // EventTypes values.
            get { return (EventTypes)_idEvent; }
            set { IdEvent = (int)value; }
        }

        public bool SaveEnabled
        {
            // The bit is inverted: set means the module does not save the event. For example,
            // Flags 0x01 gives SaveEnabled false.
            get { return (_flags & 0x01) == 0; }
            set { Flags = value ? _flags & ~0x01 : _flags | 0x01; }
        }

        /// <summary>
        /// Camera rules fired by this event
        /// </summary>
        public List<CameraRule> CameraRules { get; set; } = new List<CameraRule>();

        public bool Changed
        {
            get { return _changed; }
            set { _changed = value; }
        }

        /// <summary>
        /// Background of an event of the given level in the event lists
        /// </summary>
        public static Color LevelBackgroundColor(int level)
        {
            // Levels outside 1 to 3, including 0, get a white background.
            switch (level)
            {
                case 1: return Color.LightYellow;
                case 2: return Color.Orange;
                case 3: return Color.LightCoral;
                default: return Color.White;
            }
        }

        public override string ToString()
        {
            // With no description set, the translated word and the code are shown instead. Code 66
            // gives "Event 66" in English.
            return _description.Length > 0 ? _description : string.Format("{0} {1}", rsEvent, _idEvent);
        }

        public virtual NameValueCollection GetNames()
        {
            return TranslationManager.GetNames(this);
        }

        public virtual void LoadStrings()
        {
            TranslationManager.LoadStrings(this, this);
        }
    }
}
