/*
 * Holds a communication line and a thread, both public and initially null.
 */
using JalvoNix.ELDARA;
using System.Threading;

namespace JalvoNix.Home.Communication
{
    public class CommunicationLineEx
    {
        public CommunicationLine _line = null;
        public Thread _restartThread = null;
    }
}
