using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;

using TF.XmlLoadSave;
using RALLARIO.Winform.Utils;

using RenvaRex.Classes.Properties;

namespace RenvaRex.Classes
{
    /// <summary>
    /// Badge holder with PIN and per-reader permissions; any change to the user or one of its
    /// permissions sets Changed.
    /// </summary>
    public class User : XmlLoadSave, IChanged, IHiTClass, IComboBoxItem
    {
        /// <summary>
        /// Represents the user type.
        /// </summary>
        public enum UserTypes
        {
            /// <summary>
            /// Unknown user type, default.
            /// </summary>
            Unknown = 0,
            /// <summary>
            /// The user can access to a reader if its scheduler is activated.
            /// </summary>
            Active = 1,
            /// <summary>
            /// The user can never access to a reader.
            /// </summary>
            Disabled = 2,
            /// <summary>
            /// The user is deleted and kept for archiving purposes.
            /// </summary>
            Deleted = 3,
            /// <summary>
            /// The events filter entry for every user.
            /// </summary>
            AllUsers = 4
        }
        /// <summary>
        /// Represents the type of action on deleted users.
        /// </summary>
        public enum DeletedActions
        {
            /// <summary>
            /// No action.
            /// </summary>
            None,
            /// <summary>
            /// If there is a new badge in controller, user will be activated with other data.
            /// </summary>
            Renew,
            /// <summary>
            /// If there is a new badge in controller, all user data will be renewed.
            /// </summary>
            Anonymize
        }
        /// <summary>
        /// Shared by all users; PermissionSortingHelper reads it to turn a schedule number into
        /// display text and expects it to be set before sorting.
        /// </summary>
        private static SortableBindingList<Schedule> _schedules = null;
        /// <summary>
        /// Gets or sets list of schedules from database.
        /// </summary>
        public static SortableBindingList<Schedule> Schedules
        {
            get { return _schedules; }
            set { _schedules = value; }
        }

        /// <summary>
        /// Selects which reader's permission PermissionSortingHelper describes; shared by all
        /// users, so only one such sort is meaningful at a time.
        /// </summary>
        private static Guid _permissionSortingHelperReader = Guid.Empty;
        /// <summary>
        /// Used when sorting by PermissionSortingHelper.
        /// </summary>
        public static Guid PermissionSortingHelperReader
        {
            get { return User._permissionSortingHelperReader; }
            set { User._permissionSortingHelperReader = value; }
        }

        private static PropertyDescriptor _permissionSortingHelperDescriptor = null;
        /// <summary>
        /// Descriptor of PermissionSortingHelper helper property.
        /// </summary>
        public static PropertyDescriptor PermissionSortingHelperDescriptor
        {
            get
            {
                // Looked up once from a fresh User and cached for all later calls.
                if (_permissionSortingHelperDescriptor == null)
                    foreach (PropertyDescriptor prop in TypeDescriptor.GetProperties(new User()))
                        if (prop.Name == "PermissionSortingHelper")
                        {
                            _permissionSortingHelperDescriptor = prop;
                            break;
                        }
                return _permissionSortingHelperDescriptor;
            }
        }

        private DeletedActions _deleteAction;
        private UserTypes _userType;
        private Image _comboBoxImage;

        /// <summary>
        /// Gets or sets deleted action.
        /// </summary>
        public DeletedActions DeleteAction
        {
            get { return _deleteAction; }
            set { _deleteAction = value; }
        }

        /// <summary>
        /// Gets delete action image.
        /// </summary>
        public Image DeleteActionImage
        {
            get
            {
                switch (_deleteAction)
                {
                    case DeletedActions.Renew: return Resources.item_add_16;
                    case DeletedActions.Anonymize: return Resources.item_delete_16;
                    default: return Resources.item_gray_16;
                }
            }
        }

        private bool _changed = true;
        /// <summary>
        /// Raised when a property has changed.
        /// </summary>
        public event EventHandler OnChanged;
        /// <summary>
        /// Gets or sets if the item has been changed.
        /// </summary>
        public bool Changed
        {
            get { return _changed; }
            set
            {
                if (Changed != value)
                {
                    _changed = value;
                    // Clearing the flag also clears every permission's flag before OnChanged runs.
                    if (!_changed)
                        foreach (Permission p in Permissions)
                            p.Changed = false;
                    // Unlike the schedule classes, OnChanged is raised on both setting and
                    // clearing.
                    if (OnChanged != null) OnChanged(this, EventArgs.Empty);
                }
            }
        }

        private Guid _id = Guid.NewGuid();
        /// <summary>
        /// Gets or sets identification from database.
        /// </summary>
        [XmlSerializable()]
        public Guid Id
        {
            get { return _id; }
            set
            {
                if (_id != value)
                {
                    _id = value;
                    Changed = true;
                }
            }
        }
        private ulong _uid;
        /// <summary>
        /// Gets or sets uid badge.
        /// </summary>
        [XmlSerializable()]
        public ulong Uid
        {
            get { return _uid; }
            set
            {
                if (_uid != value)
                {
                    _uid = value;
                    Changed = true;
                }
            }
        }

        private string _cardLabel = String.Empty;
        /// <summary>
        /// Gets or sets card label.
        /// </summary>
        [XmlSerializable()]
        [Importable(caption: "rshCardLabel")]
        public string CardLabel
        {
            get { return _cardLabel; }
            set
            {
                if (_cardLabel != value)
                {
                    _cardLabel = value;
                    Changed = true;
                }
            }
        }
        /// <summary>
        /// Gets or sets uid (with formating).
        /// </summary>
        /// <exception cref="ArgumentNullException">Value cannot be null</exception>
        [Importable(caption: "rshCardID")]
        public string CardID
        {
            // Shown as 16 hex digits, e.g. uid 255 is "00000000000000FF"; 0 means no card and
            // shows empty.
            get { return _uid == 0 ? String.Empty : _uid.ToString("X16"); }
            set
            {
                try
                {
                    // An empty string clears the badge; any other text must be hex, otherwise
                    // parsing throws FormatException or OverflowException.
                    if (value == String.Empty)
                    {
                        Uid = 0;
                    }
                    else
                        Uid = UInt64.Parse(value, System.Globalization.NumberStyles.HexNumber, null);
                }
                catch
                {
                    throw;
                }
            }
        }

        private string _firstName = String.Empty;
        /// <summary>
        /// Gets or sets user first name.
        /// </summary>
        [XmlSerializable()]
        [Importable(caption: "rshFirstName")]
        public string FirstName
        {
            get { return _firstName; }
            set
            {
                if (_firstName != value)
                {
                    _firstName = value;
                    Changed = true;
                }
            }
        }

        private string _lastName = String.Empty;
        /// <summary>
        /// Gets or sets user last name.
        /// </summary>
        [XmlSerializable()]
        [Importable(caption: "rshLastName")]
        public string LastName
        {
            get { return _lastName; }
            set
            {
                if (_lastName != value)
                {
                    _lastName = value;
                    Changed = true;
                }
            }
        }

        /// <summary>
        /// Gets only first name and last name 
        /// </summary>
        public string FirstNameAndLastName
        {
            // Shows "?" when both names are empty, and the last name alone when there is no first
            // name.
            get { return String.IsNullOrEmpty(FirstName) && String.IsNullOrEmpty(LastName) ? "?" : !String.IsNullOrEmpty(FirstName) ? FirstName + " " + LastName : LastName; }
        }

        private string _note = String.Empty;
        /// <summary>
        /// Gets or sets user note.
        /// </summary>
        [XmlSerializable()]
        [Importable(caption: "rshNote")]
        public string Note
        {
            get { return _note; }
            set
            {
                if (_note != value)
                {
                    _note = value;
                    Changed = true;
                }
            }
        }

        private bool _allowed = true;
        /// <summary>
        /// Gets or sets if user is allowed.
        /// </summary>
        [XmlSerializable()]
        public bool Allowed
        {
            get { return _allowed; }
            set
            {
                if (_allowed != value)
                {
                    _allowed = value;
                    Changed = true;
                }
            }
        }

        private bool _usePermissionExpiration;
        /// <summary>
        /// Gets or sets use private expiration.
        /// </summary>
        [XmlSerializable()]
        public bool UsePermissionExpiration
        {
            get { return _usePermissionExpiration; }
            set
            {
                if (value != _usePermissionExpiration)
                {
                    _usePermissionExpiration = value;
                    Changed = true;
                }
            }
        }

        private DateTime _permissionExpiration = DateTime.Now;
        /// <summary>
        /// Gets or sets expiration date time
        /// </summary>
        [XmlSerializable()]
        public DateTime PermissionExpiration
        {
            get { return _permissionExpiration; }
            set
            {
                if (_permissionExpiration != value)
                {
                    _permissionExpiration = value;
                    Changed = true;
                }
            }
        }

        private ushort _pin;
        /// <summary>
        /// Gets or sets privite identification number for common terminals
        /// </summary>
        [XmlSerializable()]
        public ushort Pin
        {
            get { return _pin; }
            set
            {
                if (_pin != value)
                {
                    _pin = value;
                    Changed = true;
                }
            }
        }

        private BindingList<Permission> _permissions = new BindingList<Permission>();
        /// <summary>
        /// Gets list of permissions.
        /// </summary>
        [XmlSerializable()]
        public BindingList<Permission> Permissions { get { return _permissions; } }

        public User()
            : base()
        {
            _permissions.ListChanged += new ListChangedEventHandler(_permissions_ListChanged);
        }

        private object _tag;

        public object Tag
        {
            get { return _tag; }
            set { _tag = value; }
        }

        public override string ToString()
        {
            if (Uid != 0L)
                return String.Format("{0} {1} ({2})", FirstName, LastName, CardID);
            return String.Format("{0} {1} (-)", FirstName, LastName);
        }

        private void _permissions_ListChanged(object sender, ListChangedEventArgs e)
        {
            // Each added permission is subscribed so its own changes mark the user; removals do
            // not unsubscribe.
            if (e.ListChangedType == ListChangedType.ItemAdded)
                _permissions[e.NewIndex].OnChanged += new EventHandler(User_OnChanged);
            Changed = true;
        }

        private void User_OnChanged(object sender, EventArgs e)
        {
            // Only changes to true are passed up, so a permission clearing its flag leaves the
            // user unchanged.
            if (sender is IChanged)
                if (((IChanged)sender).Changed)
                    Changed = true;
        }

        /// <summary>
        /// Finds permission for a given reader.
        /// </summary>
        /// <param name="id_reader">Reader.</param>
        /// <returns>Permission for given reader or null if doesn't exists</returns>
        public Permission FindPermission(Guid id_reader)
        {
            // Returns the first match; duplicates for the same reader are not detected.
            foreach (Permission p in _permissions)
                if (p.Id_Reader == id_reader) return p;
            return null;
        }

        /// <summary>
        /// Finds permissions for a given schedule index.
        /// </summary>
        /// <param name="scheduleIndex">Schedule index.</param>
        /// <returns>List of permissions for given schedule index or empty list.</returns>
        public List<Permission> FindPermissions(byte scheduleIndex)
        {
            List<Permission> list = new List<Permission>();
            foreach (Permission p in _permissions)
                if (p.ScheduleIndex == scheduleIndex) list.Add(p);
            return list;
        }
        /// <summary>
        /// Sorting by Permissions property is impossible, but sorting by PermissionSortingHelper property actually sort by Permissions
        /// property but the details are not know. It is possible to know details using PermissionSortingHelperReader.
        /// </summary>
        public string PermissionSortingHelper
        {
            get
            {
                string s = "A";
                foreach (Permission p in _permissions)
                    if (p.Id_Reader == _permissionSortingHelperReader)
                    {
                        if (p.ScheduleIndex == 0xff)
                        {
                            s = "§§§";
                            break;
                        }
                        else if (p.ScheduleIndex == 0)
                        {
                            s = "___";
                            break;
                        }
                        else
                        {
                            // If no schedule has the number, the key stays "A", same as having no
                            // permission.
                            foreach (Schedule sch in _schedules)
                                if (sch.Number == p.ScheduleIndex)
                                {
                                    s = sch.ComboBoxString;
                                    break;
                                }
                            break;
                        }
                    }
                return s;
            }
            // The empty setter only lets the property appear as writable to binding; assigned
            // values are ignored.
            set
            {
            }
        }
        /// <summary>
        /// Gets and sets user type.
        /// </summary>
        public UserTypes UserType { get { return _userType; } set { _userType = value; } }
        /// <summary>
        /// Returns string for comobo box fill in
        /// </summary>
        public string ComboBoxString
        {
            get
            {
                // Joins only non-empty parts, e.g. first "Anna" and note "guest" give "Anna
                // (guest)".
                string s = String.Empty;
                if (_firstName != String.Empty) s += _firstName;
                if (_lastName != String.Empty) s += s == String.Empty ? _lastName : " " + _lastName;
                if (_note != String.Empty) s += s == String.Empty ? "(" + _note + ")" : " (" + _note + ")";
                return s;
            }
        }
        /// <summary>
        /// Sets and gets image for comboBoxstring
        /// </summary>
        public Image ComboBoxImage { get { return _comboBoxImage; } set { _comboBoxImage = value; } }
    }
}
