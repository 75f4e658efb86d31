using JalvoNix.Reader.Data;

namespace APS400nAdministrator.Core
{
	/// <summary>
	/// The desk card reader client the main window declares (OnCardRead, _microreader); nothing in
	/// the Reader opens it. The working client is JalvoNix.Home.Communication.MicroreaderClient
	/// (008), which the Reader cannot reference while 008 does not build.
	/// </summary>
	public class MicroreaderClient
	{
		public delegate void OnCardEventHandler(object sender, CardCode data);
	}
}
