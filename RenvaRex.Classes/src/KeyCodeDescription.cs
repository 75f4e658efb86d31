/*
 * Pairs an integer key code with a description for combo box display, where ToString prefers the
 * description over the number.
 */
namespace RenvaRex.Classes
{
    using System.ComponentModel;

    public class KeyCodeDescription
    {
		#region " Properties "
		/// <summary>
		/// -1 is the starting code, so a default instance with no description prints "-1".
		/// </summary>
		private int _keyCode = -1;
		public int KeyCode
        {
			get
            {
				return _keyCode;
			}
			set
            {
                _keyCode = value;
			}
		}
		private string _description = string.Empty;
		public string Description
        {
			get
            {
				return _description;
			}
			set
            {
				_description = value;
			}
		}

		public string ComboBoxString
        {
			get
            {
				return this.ToString();
			}
		}
		#endregion

		#region " Constructors "
		public KeyCodeDescription() : base() { }
		public KeyCodeDescription(int keyCode, string description) : this()
        {
			this._keyCode = keyCode;
			this._description = description;
		}
		#endregion

		#region " Overrides "
		public override string ToString()
        {
			// A null description does not equal string.Empty, so it is returned as null.
			if (_description != string.Empty)
            {
				return _description;
			}
			else
            {
				return _keyCode.ToString();
			}
		}
		#endregion
	}
}
