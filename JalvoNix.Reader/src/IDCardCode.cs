namespace APS400nAdministrator.Core
{
	/// <summary>
	/// The ID card code the main window keeps (MainWindow._idCode); nothing reads it.
	/// </summary>
	public class IDCardCode
	{
	}
}
