/*
 * Declares one read-only string property, PortName, that implementing classes must supply.
 */
namespace RALLARIO.LocalReader.Base
{
    public interface ISerialPortConnector
    {
        string PortName
        {
            get;
        }
    }
}
