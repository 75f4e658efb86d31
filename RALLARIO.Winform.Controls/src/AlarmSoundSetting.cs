/*
 * Holds the sound chosen for each of the three IO states of an alarm point and maps a status to
 * that sound; the door controls keep one instance and pass its result to their OnSoundRequest
 * subscribers whenever their Status changes.
 */
using RALLARIO.XmlLoadSave;

namespace RALLARIO.Winform.Controls
{
    public class AlarmSoundSetting : RALLARIO.XmlLoadSave.XmlLoadSave
    {
        private SoundTypes _inactive;
        private SoundTypes _alarm;
        private SoundTypes _offline;

        [XmlSerializable]
        public SoundTypes Inactive
        {
            get { return _inactive; }
            set { _inactive = value; }
        }

        [XmlSerializable]
        public SoundTypes Alarm
        {
            get { return _alarm; }
            set { _alarm = value; }
        }

        [XmlSerializable]
        public SoundTypes Offline
        {
            get { return _offline; }
            set { _offline = value; }
        }

        /// <summary>
        /// On maps to Alarm, Off to Inactive and Offline to Offline; any other status value returns
        /// SoundTypes.None.
        /// </summary>
        public SoundTypes GetCurrentSoud(IOStatuses status)
        {
            SoundTypes type = SoundTypes.None;
            switch (status)
            {
                case IOStatuses.On:
                    type = Alarm;
                    break;
                case IOStatuses.Off:
                    type = Inactive;
                    break;
                case IOStatuses.Offline:
                    type = Offline;
                    break;
            }
            return type;
        }
    }
}
