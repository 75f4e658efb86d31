/*
 * Names the states of a medium: closed, opened, or waiting to disconnect or connect.
 */
namespace GARMENIX.SDK
{
	public enum MediaStatuses
	{
		Closed,
		Opened,
		WaitingForDisconnecting,
		WaitingForConnecting,
	}
}
