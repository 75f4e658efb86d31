/*
 * Holds one available update: its version, download link, file name and a list of notes. The
 * release date is computed from the version rather than stored. The constructor sets the version,
 * link and name, while the notes start empty and are added through the Notes list. ToString
 * combines the version, date and link into one line.
 */
using System;
using System.Collections.Generic;

namespace RALLARIO.Winform.Dialogs
{
    public class UpdateInfo
    {
        public Version ProductVersion
        {
            get {  return _productVersion; }
            set { _productVersion = value; }
        }

        public DateTime ReleaseDate
        {
            get 
            {
                    // Build counts days and Revision counts two-second steps from this base date.
                    // For example, Build 10 and Revision 100 give ten days plus 200 seconds past
                    // it.
                    DateTime date = new DateTime(2000, 1, 1);
                    date = date.AddDays((double)_productVersion.Build);
                    date = date.AddSeconds((double)(_productVersion.Revision * 2));
                    return date;
             }
        }

        public string UpdateLink
        {
            get { return _updateLink; }
            set { _updateLink = value; }
        }

        public string FileName
        {
            get { return _fileName; }
            set { _fileName = value; }
        }

        public List<UpdateNote> Notes
        {
            // There is no setter, so callers add or remove notes on this single list instance.
            get { return _notes; }
        }


        private Version _productVersion = new Version(0, 0, 0 ,0);
        private string _updateLink = string.Empty;
        private string _fileName = string.Empty;
        private List<UpdateNote> _notes = new List<UpdateNote>();


        public UpdateInfo(Version productVersion, string updateLink, string fileName)
        {
            _productVersion = productVersion;
            _updateLink = updateLink;
            _fileName = fileName;
        }

        public override string ToString()
        {
            // The date is formatted with ToShortDateString, so its form follows the current
            // culture.
            return string.Format("version = {0}, release date = {1}, url = {2}", _productVersion.ToString(), ReleaseDate.ToShortDateString(), _updateLink);
        }


    }

}
