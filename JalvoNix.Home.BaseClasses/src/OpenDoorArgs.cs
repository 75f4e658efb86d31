namespace JalvoNix.Home.BaseClasses
{
    /// <summary>
    /// A door open command with a card ID and key code, as the reader data keeps it, for the
    /// module it was sent to.
    /// </summary>
    public class OpenDoorArgs : JalvoNix.Reader.Data.OpenDoorArgs
    {
        private int _idModule = 0;

        public int IdModule
        {
            get { return _idModule; }
            set { _idModule = value; }
        }
    }
}
