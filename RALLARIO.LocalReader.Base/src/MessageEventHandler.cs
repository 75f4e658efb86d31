/*
 * Signature for events such as ILocalReader.OnMessage, carrying the sender and a text message.
 */
namespace RALLARIO.LocalReader.Base
{
    public delegate void MessageEventHandler(object sender, string message);
}
