/*
 * Times one camera fetch: Request is stamped when the object is created and Response when the
 * bitmap is assigned, so ResponseTimeMs gives the fetch duration.
 */
using System;
using System.Drawing;

namespace JalvoNix.Home.Camera
{
    public class CachedImage
    {
        DateTime _request = DateTime.Now;
        DateTime _response = DateTime.MinValue;
        Bitmap _image;

        public DateTime Request
        {
            get { return _request; }
        }

        public DateTime Response
        {
            get { return _response; }
        }

        public Bitmap Image
        {
            get { return _image; }
            set
            {
                // Until Image is set, Response stays MinValue and ResponseTimeMs is a large
                // negative number.
                _response = DateTime.Now;
                _image = value;
            }
        }

        public double ResponseTimeMs
        {
            get 
            {
                TimeSpan ts = Response - Request;
                return ts.TotalMilliseconds;
            }
        }
    }
}
