/*
 * Serializable wrapper around a BindingList of Permission; the list constructor keeps the given
 * list instance itself, not a copy.
 */
namespace RenvaRex.Classes
{
	using System.ComponentModel;
	using TF.XmlLoadSave;

	public class Permissions : XmlLoadSave
    {
		private BindingList<Permission> _data = new BindingList<Permission>();
        [XmlSerializable]
		public BindingList<Permission> Data
        {
            get
            {
				return _data;
			}
			set
            {
				_data = value;
			}
		}

		public Permissions() : base() {}

        public Permissions(BindingList<Permission> data) : this()
        {
			this._data = data;
		}
	}
}
