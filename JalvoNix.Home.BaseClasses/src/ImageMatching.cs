using System;

namespace JalvoNix.Home.BaseClasses
{
    /// <summary>
    /// The result of matching an event's camera image (Porovnani).
    /// </summary>
    public class ImageMatching
    {
        public int Id { get; set; }
        public long Id_Event { get; set; }
        public int Result { get; set; }
        public DateTime InsertDateTime { get; set; } = DateTime.Now;
        public DateTime ResultDateTime { get; set; } = DateTime.MinValue;
        public bool Changed { get; set; } = true;
    }
}
