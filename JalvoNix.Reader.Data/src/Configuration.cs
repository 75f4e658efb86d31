/*
 * Declares an empty type with no fields, properties or behaviour.
 */
namespace JalvoNix.Reader.Data
{
	using JalvoNix.Reader.Interfaces;
	using System.Security;

	/// <summary>
	/// Configuration connains information of one or more Connection objects.
	/// </summary>
	public class Configuration
	{
		public Configuration()
		{
		}
	}
}
