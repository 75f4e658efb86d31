/*
 * Holds the sound for each communication state (offline, online, lost) and maps a
 * CommunicationStatuses value to it. The three choices are marked [XmlSerializable] for the
 * XmlLoadSave base.
 */
using RALLARIO.XmlLoadSave;

namespace RALLARIO.Winform.Controls
{
    public class CommunicationSoundSetting : RALLARIO.XmlLoadSave.XmlLoadSave
    {
        private SoundTypes _offline;
        private SoundTypes _online;
        private SoundTypes _lost;
        [XmlSerializable]
        public SoundTypes Offline
        {
            get { return _offline; }
            set { _offline = value; }
        }

        [XmlSerializable]
        public SoundTypes Online
        {
            get { return _online; }
            set { _online = value; }
        }

        [XmlSerializable]
        public SoundTypes Lost
        {
            get { return _lost; }
            set { _lost = value; }
        }

        /// <summary>
        /// Offline, Lost and Online each return the matching property. Any other status value falls
        /// through and returns SoundTypes.None.
        /// </summary>
        public SoundTypes GetCurrentSoud(CommunicationStatuses status)
        {
            SoundTypes type = SoundTypes.None;
            switch (status)
            {
                case CommunicationStatuses.Offline:
                    type = Offline;
                    break;
                case CommunicationStatuses.Lost:
                    type = Lost;
                    break;
                case CommunicationStatuses.Online:
                    type = Online;
                    break;
            }
            return type;
        }
    }
}
