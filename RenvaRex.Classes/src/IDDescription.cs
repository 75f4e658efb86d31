/*
 * Pairs a 64-bit card id with a label and a status for combo box lists. The User constructor
 * copies Uid and CardLabel, and ToString, also used as ComboBoxString, builds the shown text from
 * id and label.
 */
namespace RenvaRex.Classes
{
	using System.Drawing;
	using RALLARIO.Winform.Utils;

	public class IDDescription : IComboBoxItem
    {
		private ulong _id;
        private string _label = string.Empty;
        private DescriptionTypes _descriptionType;
        private Image _comboBoxImage;

        public ulong Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }

        public string Label
        {
            get
            {
                return _label;
            }
            set
            {
                _label = value;
            }
        }

        public DescriptionTypes DescriptionType
        {
            get
            {
                return _descriptionType;
            }
            set
            {
                _descriptionType = value;
            }
        }

        public string ComboBoxString
        {
            get
            {
                return this.ToString();
            }
        }

        public Image ComboBoxImage
        {
            get
            {
                return _comboBoxImage;
            }
            set
            {
                _comboBoxImage = value;
            }
        }

        /// <summary>
        /// The Id-prefixed names are aliases with the same values, so the distinct values are
        /// Unknown 0 through Deleted 4 and AllIDs 5.
        /// </summary>
        public enum DescriptionTypes : int
        {
            Unknown,
            ManuallyEntered,
            Active,
            Disabled,
            Deleted,
            IdActive = Active,
            IdDisabled = Disabled,
            IdDeleted = Deleted,
            // the events filter entry for every ID
            AllIDs,
        }

        public IDDescription() : base() { }

        /// <summary>
        /// A null user leaves the default id 0, empty label and Unknown type, and the given
        /// descriptionType is not applied.
        /// </summary>
        public IDDescription(User user, DescriptionTypes descriptionType) : this()
        {
            if (user != null)
            {
                if (user != null)
                {
                    _id = user.Uid;
                    _label = user.CardLabel;
                }
                _descriptionType = descriptionType;
            }
        }

        public override string ToString()
        {
			// Id 0 means no id and shows as empty text; otherwise the id is 16 uppercase hex
			// digits, e.g. 255 gives "00000000000000FF", or "Front (00000000000000FF)" with label
			// "Front".
			if (_id == ulong.MinValue)
            {
				return string.Empty;
			}
			else
            {
				if (_label == string.Empty)
                {
                    return _id.ToString("X16");
				}
				else
                {
					return string.Format("{0} ({1})", _label, _id.ToString("X16"));
				}
			}
		}
	}
}
