/*
 * Carries a caller-supplied data object into a user lookup, and returns the found User through the
 * User property. User stays null until it is set.
 */
namespace JalvoNix.Reader.Data
{
	/// <summary>
	/// this class mitigates User object and additional data
	/// it is delegate for FindUserEvent class
	/// </summary>
	public class FindUserEventArgs
	{
		private User _user = null;

		public User User
		{
			get {return _user;}
			set {_user = value;}
		}

		private object _data;

		public object Data
		{
			get {return _data;}
			set {_data = value;}
		}

		public FindUserEventArgs(object data)
		{
			_data = data;
		}

	}
}
