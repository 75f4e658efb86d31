using System;
using System.Drawing;

namespace JalvoNix.Home.BaseClasses
{
    /// <summary>
    /// A picture a camera took for an event (Obrazek).
    /// </summary>
    public class CameraEventArgs : EventArgs
    {
        public long ImageId { get; set; }
        public long EventId { get; set; }
        public int RuleId { get; set; }
        public string CameraName { get; set; } = string.Empty;
        public DateTime DateTime { get; set; } = DateTime.Now;

        /// <summary>
        /// The picture as taken; BitmapData holds it as stored
        /// </summary>
        public Bitmap Bitmap { get; set; }
        public byte[] BitmapData { get; set; }
    }
}
