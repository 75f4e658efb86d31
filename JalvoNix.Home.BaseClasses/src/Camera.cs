/*
 * Describes one network camera and can fetch a still image from it. The fields hold the camera's
 * links, optional credentials, flags and a request timeout. Setters mark the object Changed only
 * when the value differs. GetImage uses the image link, credentials and timeout to download the
 * snapshot over HTTP and decode it into a Bitmap.
 */
using System.Drawing;
using System.IO;
using System.Net;

namespace JalvoNix.Home.BaseClasses
{
    /// <summary>
    /// An IP camera (Kamera): ImageLink gives a snapshot over HTTP, GeneralLink the camera's own
    /// page. Flags bit 0x01 marks a deleted camera, bit 0x02 a camera shooting continuously.
    /// </summary>
    public class Camera
    {
        /// <summary>
        /// Starts true, and the full constructor assigns fields directly, so new cameras count as
        /// unsaved.
        /// </summary>
        private bool _changed = true;
        private int _id = 0;
        private string _name = string.Empty;
        private string _description = string.Empty;
        private string _imageLink = string.Empty;
        private string _generalLink = string.Empty;
        private string _userName = string.Empty;
        private string _password = string.Empty;
        private int _flags = 0;
        /// <summary>
        /// The default snapshot timeout is 5000 ms, which is five seconds.
        /// </summary>
        private int _requestTimeout = 5000;

        public Camera()
        {
        }

        public Camera(int id, string name, string description, string imageLink, string generalLink, string userName, string password, int flags, int requestTimeout)
        {
            _id = id;
            _name = name;
            _description = description;
            _imageLink = imageLink;
            _generalLink = generalLink;
            _userName = userName;
            _password = password;
            _flags = flags;
            _requestTimeout = requestTimeout;
        }

        public int Id { get { return _id; } set { if (_id != value) { _id = value; _changed = true; } } }
        public string Name { get { return _name; } set { if (_name != value) { _name = value; _changed = true; } } }
        public string Description { get { return _description; } set { if (_description != value) { _description = value; _changed = true; } } }
        public string ImageLink { get { return _imageLink; } set { if (_imageLink != value) { _imageLink = value; _changed = true; } } }
        public string GeneralLink { get { return _generalLink; } set { if (_generalLink != value) { _generalLink = value; _changed = true; } } }
        public string UserName { get { return _userName; } set { if (_userName != value) { _userName = value; _changed = true; } } }
        public string Password { get { return _password; } set { if (_password != value) { _password = value; _changed = true; } } }
        public int Flags { get { return _flags; } set { if (_flags != value) { _flags = value; _changed = true; } } }

        /// <summary>
        /// Snapshot request timeout in milliseconds
        /// </summary>
        public int RequestTimeout { get { return _requestTimeout; } set { if (_requestTimeout != value) { _requestTimeout = value; _changed = true; } } }

        public bool ContinuousShooting
        {
            // Only bit 0x02 is read here. Setting it keeps the other bits, so Flags 0x01 with
            // ContinuousShooting = true becomes 0x03.
            get { return (_flags & 0x02) != 0; }
            set { Flags = value ? _flags | 0x02 : _flags & ~0x02; }
        }

        public bool Changed
        {
            get { return _changed; }
            set { _changed = value; }
        }

        /// <summary>
        /// Fetches the snapshot from ImageLink with the camera's credentials (when a user name is
        /// set) and timeout. Network and format errors are thrown to the caller.
        /// </summary>
        public Bitmap GetImage()
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(_imageLink);
            // The same limit applies to connecting and to each read of the response body. A camera
            // that stalls mid-image fails after RequestTimeout ms.
            request.Timeout = _requestTimeout;
            request.ReadWriteTimeout = _requestTimeout;
            // Credentials are sent only when a user name is set, so an empty UserName means an
            // anonymous request.
            if (_userName.Length > 0)
                request.Credentials = new NetworkCredential(_userName, _password);
            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
            using (Stream stream = response.GetResponseStream())
            {
                // The body is copied to memory because a GDI+ Bitmap needs its source stream for
                // the whole life of the image. The response stream is closed when these using
                // blocks end.
                MemoryStream data = new MemoryStream();
                stream.CopyTo(data);
                // Rewinds the copy so the Bitmap reads the image from its first byte.
                data.Position = 0;
                return new Bitmap(data);
            }
        }

        public override string ToString()
        {
            return _name;
        }
    }
}
