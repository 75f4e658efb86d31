using System.Drawing;
using System.Windows.Forms;

namespace RALLARIO.LocalReader.Base
{
    /// <summary>
    /// Contract for a local badge or card reader; the host opens it, listens to its events and
    /// closes it again.
    /// </summary>
    public interface ILocalReader
    {
        /// <summary>
        /// Raised for each accepted card read; when Filter is non-empty, reads outside it should
        /// not reach this event.
        /// </summary>
        event CardReadEventHandler OnCard;

        /// <summary>
        /// Lets the reader ask its owner to restart the reader line.
        /// </summary>
        event System.EventHandler DoLineRestart;

        event MessageEventHandler OnMessage;

        /// <summary>
        /// True if the reader can accept all or filtered Proximity Identities
        /// </summary>
        bool ProxFilterAllowed
        {
            get;
        }

        /// <summary>
        /// If non-empty, restriction which Proximity IDs are accepted for Card reads
        /// </summary>
        ProxFilter Filter
        {
            get;
            set;
        }

        /// <summary>
        /// Name of Reader implementation
        /// </summary>
        string Text
        {
            get;
        }

        /// <summary>
        /// symbol or miniature for Reader implementation
        /// </summary>
        Bitmap Miniature
        {
            get;
        }

        /// <summary>
        /// Control that allows configuration of the reader implementation
        /// </summary>
        Control SettingControl
        {
            get;
        }

        /// <summary>
        /// Returns the actual configuration as text
        /// </summary>
        string ConfigurationInfo
        {
            get;
        }

        /// <summary>
        /// Settable, so the owner can clear the request after handling the restart.
        /// </summary>
        bool RestartRequested
        {
            get;
            set;
        }
        /// <summary>
        /// Call Open before expecting OnCard events, and pair each Open with Close.
        /// </summary>
        void Open();
        void Close();
    }
}
