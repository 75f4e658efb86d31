/*
 * Holds one communication fault: the line it occurred on, a text, and the time the object was
 * created.
 */
using System;
using RALLARIO.LogFile;
using JalvoNix.ELDARA;
using JalvoNix.Home.BaseClasses;

namespace JalvoNix.Home.Communication
{
	public class CommunicationError
	{
        private Line _line;

        public Line Line
        {
            get { return _line; }
            set { _line = value; }
        }

        private string _description = string.Empty;
        
        public string Description
        {
            // Reading prefixes the creation time and a space to the stored text; setting replaces
            // only the text.
            get { return _dt.ToString() + " " + _description; }
            set { _description = value; }
        }

        /// <summary>
        /// Set when the object is built and never changed afterwards.
        /// </summary>
        private DateTime _dt = DateTime.Now;

        public DateTime DateTime
        {
            get { return _dt; }
        }

        public CommunicationError(Line line, string description)
        {
            _line = line;
            _description = description;
        }
	}
}
