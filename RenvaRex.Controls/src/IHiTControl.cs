using System;
using System.Windows.Forms;

namespace RenvaRex.Controls
{
    /// <summary>
    /// Asks the host to show the page of the given type.
    /// </summary>
    public delegate void DisplayControlRequiredEventHandler(object sender, Type controlType);

    /// <summary>
    /// A page of the program, shown behind its top button and told about cards, communication and uploads.
    /// </summary>
    public interface IHiTControl
    {
        event DisplayControlRequiredEventHandler OnDisplayControlRequired;

        Button TopButton { get; }

        void IDRead(object sender, ulong id);

        void CommunicationStatusChanged(object sender, bool online);

        void MicroreaderStatusChanged(object sender, bool connected);

        void RefreshUI();

        void UploadDataCommandSent();
    }
}
