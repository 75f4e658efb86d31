using System;

namespace JalvoNix.Home.BaseClasses
{
    /// <summary>
    /// One card record to upload to a module: the card, its access (schedule number, 0x00 no
    /// access, 0xFF always), PIN, expiration and alarm.
    /// </summary>
    public class UploadCardItem
    {
        public int IdModule { get; set; }
        public CardCode Card { get; set; } = new CardCode();
        public int Access { get; set; }
        public int Pin { get; set; }
        public DateTime Expiration { get; set; } = DateTime.MinValue;
        public bool CardAlarm { get; set; }
    }
}
