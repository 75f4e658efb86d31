using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace JalvoNix.Home.BaseClasses
{
    /// <summary>
    /// A picture a camera took for an event (Obrazek).
    /// </summary>
    public class CameraEventArgs : EventArgs
    {
        private Bitmap _bitmap;
        private byte[] _bitmapData;

        public long ImageId { get; set; }
        public long EventId { get; set; }
        public int RuleId { get; set; }
        public string CameraName { get; set; } = string.Empty;
        public DateTime DateTime { get; set; } = DateTime.Now;

        /// <summary>
        /// The picture as taken, or decoded from BitmapData when read from the database
        /// </summary>
        public Bitmap Bitmap
        {
            get
            {
                if (_bitmap == null && _bitmapData != null && _bitmapData.Length > 0)
                    _bitmap = new Bitmap(new MemoryStream(_bitmapData));
                return _bitmap;
            }
            set { _bitmap = value; _bitmapData = null; }
        }

        /// <summary>
        /// The picture as stored (JPEG of Bitmap when only the picture was set)
        /// </summary>
        public byte[] BitmapData
        {
            get
            {
                if (_bitmapData == null && _bitmap != null)
                {
                    MemoryStream data = new MemoryStream();
                    _bitmap.Save(data, ImageFormat.Jpeg);
                    _bitmapData = data.ToArray();
                }
                return _bitmapData;
            }
            set { _bitmapData = value; _bitmap = null; }
        }
    }
}
