namespace JalvoNix.Reader.Interfaces
{
	/// <summary>
	/// Tells whether an object of the reader data changed since its changed flag was last cleared.
	/// </summary>
	public interface IChangedInfo
	{
		/// <summary>
		/// true while the object holds changes not yet saved
		/// </summary>
		bool Changed();
		/// <summary>
		/// sets or clears the changed flag
		/// </summary>
		void SetChanged(bool status);
	}
}
