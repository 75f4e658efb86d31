/*
 * Holds the sound for each plain IO state (off, on, offline) and maps an IOStatuses value to it.
 * BeepControlControl asks it for the sound to request when its Status changes.
 */
using RALLARIO.XmlLoadSave;

namespace RALLARIO.Winform.Controls
{
    public class IOSoundSetting : RALLARIO.XmlLoadSave.XmlLoadSave
    {
        private SoundTypes _off;
        private SoundTypes _on;
        private SoundTypes _offline;

        [XmlSerializable]
        public SoundTypes Off
        {
            get { return _off; }
            set { _off = value; }
        }

        [XmlSerializable]
        public SoundTypes On
        {
            get { return _on; }
            set { _on = value; }
        }

        [XmlSerializable]
        public SoundTypes Offline
        {
            get { return _offline; }
            set { _offline = value; }
        }

        /// <summary>
        /// Unlike AlarmSoundSetting, On and Off map to properties with the same names; Offline maps
        /// to Offline, and any other status returns SoundTypes.None.
        /// </summary>
        public SoundTypes GetCurrentSoud(IOStatuses status)
        {
            SoundTypes type = SoundTypes.None;
            switch (status)
            {
                case IOStatuses.On:
                    type = On;
                    break;
                case IOStatuses.Off:
                    type = Off;
                    break;
                case IOStatuses.Offline:
                    type = Offline;
                    break;
            }
            return type;
        }
    }
}
