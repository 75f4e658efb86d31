/*
 * Pairs an event with the camera rule that asked for an image and fixes the moment the image
 * should show: the event time shifted by the rule's delay in seconds. CameraThread compares that
 * moment with cached frames or waits for it before fetching.
 */
using System;
using JalvoNix.Home.BaseClasses;

namespace JalvoNix.Home.Camera
{
    public class ImageRequest
    {
        JalvoNix.Home.BaseClasses.CameraRule _rule;
        JalvoNix.Home.BaseClasses.Event _event;
        DateTime _getDateTime = DateTime.Now;

        public JalvoNix.Home.BaseClasses.CameraRule Rule
        {
            get { return _rule; }
        }

        public JalvoNix.Home.BaseClasses.Event Event
        {
            get { return _event; }
        }

        public DateTime GetDateTime
        {
            get { return _getDateTime; }
        }

        public ImageRequest(JalvoNix.Home.BaseClasses.CameraRule rule, JalvoNix.Home.BaseClasses.Event ev)
        {
            _rule = rule;
            _event = ev;
            // This replaces the DateTime.Now from the field initializer; e.g. an event at 12:00:00
            // with Delay 5 gives 12:00:05.
            _getDateTime = _event.EventDateTime.AddSeconds(_rule.Delay);
        }

        public override string ToString()
        {
            // The format puts the rule name first, then camera id, rule id and the due time to the
            // second.
            return String.Format("Image request \"{3}\" (CameraId={0}, Rule Id = {1}, DateTime = {2})", _rule.IdCamera.ToString(), _rule.Id.ToString(), _getDateTime.ToString("yyyy-MM-dd HH:mm:ss"), _rule.Name);
        }
    }
}
