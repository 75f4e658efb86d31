/*
 * Names the states a communication line can be in, from created to closed.
 */
namespace GARMENIX.SDK
{
	public enum CommunicationLineStatuses
	{
		Created,
		Opening,
		Running,
		Closing,
		Closed,
	}
}
