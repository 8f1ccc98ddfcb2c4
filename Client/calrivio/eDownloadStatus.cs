/*
 * Download states, with -1 for error and 0 for new.
 */
namespace calrivio
{
	public enum eDownloadStatus
	{
		DS_ERROR = -1,
		DS_NEW = 0,
		DS_PREPARE,
		DS_INIT,
		DS_DOWNING,
		DS_COMPLETED,
	}
}
