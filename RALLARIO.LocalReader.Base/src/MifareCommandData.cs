/*
 * Carries a MIFARE command byte along with its command data bytes and card data bytes. The
 * parameterless constructor starts both arrays empty. The three-argument constructor stores the
 * given arrays as passed, so they may be null or shared with the caller.
 */
namespace RALLARIO.LocalReader.Base
{
    public class MifareCommandData
    {
        public MifareCommandData()
        {
            _cardData = new byte[] { };
            _commandData = new byte[] { };
        }

        public MifareCommandData(byte[] cardData, byte command, byte[] commandData)
        {
            _cardData = cardData;
            _command = command;
            _commandData = commandData;
        }

        private byte _command = 0;
        public byte Command { get { return _command; } set { _command = value; } }

        private byte[] _commandData = new byte[] { };
        public byte[] CommandData { get { return _commandData; } set { _commandData = value; } }

        private byte[] _cardData = new byte[] { };
        public byte[] CardData { get { return _cardData; } set { _cardData = value; } }

    }
}
