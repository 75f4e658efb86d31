/*
 * Pairs a title with its text to describe one change, set by the constructor and collected in
 * UpdateInfo.Notes.
 */
namespace RALLARIO.Winform.Dialogs
{
    public class UpdateNote
    {
        public string Title
        {
            get { return _title; }
            set { _title = value; }
        }

        public string Text
        {
            get { return _text; }
            set { _text = value; }
        }


        private string _title = string.Empty;
        private string _text = string.Empty;

        public UpdateNote( string title, string  text)
        {
            _title = title;
            _text = text;
        }

      
    }
}
