using System.Collections.Generic;
using System.Windows.Forms;
using JalvoNix.Home.BaseClasses;
using JalvoNix.Home.Database;
using JalvoNix.Reader;
using JalvoNix.Reader.Data;
using RALLARIO.Winform.Translations;
using Card = JalvoNix.Home.BaseClasses.Card;
using OpenDoorArgs = JalvoNix.Home.BaseClasses.OpenDoorArgs;

namespace JalvoNix.Forms
{
    /// <summary>
    /// Card ID and key code for a remote door opening: the Reader's
    /// SelectOrEnterCardAndKeyCodeDialog, listing the cards of the database with their persons.
    /// </summary>
    public static class SelectOrEnterCardIDAndKeyCodeDialog
    {
        /// <summary>
        /// Returns the entered card and key code, or null when cancelled.
        /// </summary>
        public static OpenDoorArgs Select(OpenDoorArgs lastArgs, IDatabaseServices database, IWin32Window owner)
        {
            // Persons are indexed by Id so each card finds its owner in one lookup. If two persons
            // share an Id, the last one read wins.
            Dictionary<int, Person> persons = new Dictionary<int, Person>();
            foreach (Person person in database.GetPersons())
                persons[person.Id] = person;
            List<ListViewItem> items = new List<ListViewItem>();
            // Each card becomes one list row with the columns name, access, code, description and
            // expiration.
            foreach (Card card in database.GetCards())
            {
                Person person;
                // Cards whose IdPerson matches no person keep a null person. Their name, access
                // and expiration columns are left empty.
                persons.TryGetValue(card.IdPerson, out person);
                User user = new User();
                user.Code.UID = card.Code.UID;
                user.Name = person == null ? string.Empty : person.ToString();
                user.Description = card.Description;
                string access = person == null ? string.Empty : (person.AccessBlocked ? DiaText.rsDenied : DiaText.rsGranted);
                // A person whose Expiration is DateTime.MinValue gets a blank expiration column.
                string expiration = person == null || person.Expiration == System.DateTime.MinValue ? string.Empty : person.Expiration.ToShortDateString();
                ListViewItem item = new ListViewItem(new string[] { user.Name, access, user.Code.ToString(), user.Description, expiration });
                // The User object is stored as the row's tag, so the shared dialog reads the card
                // code and name from it.
                item.Tag = user;
                items.Add(item);
            }

            // A null lastArgs is replaced by an empty one. An owner that is not a Form is passed
            // as null.
            JalvoNix.Reader.Data.OpenDoorArgs args = SelectOrEnterCardAndKeyCodeDialog.ShowDialog(items, lastArgs ?? new OpenDoorArgs(), null, owner as Form);
            // An empty or null result means the user cancelled, so null is returned.
            if (JalvoNix.Reader.Data.OpenDoorArgs.IsNullOrEmpty(args))
                return null;
            // The Reader result is copied field by field into the BaseClasses OpenDoorArgs that
            // callers of this method use.
            OpenDoorArgs result = new OpenDoorArgs();
            result.Id = args.Id;
            result.KeyCode = args.KeyCode;
            result.Description = args.Description;
            return result;
        }
    }
}
