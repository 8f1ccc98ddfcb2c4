/*
 * Two enums naming a notification's result and its status, both with a zero none value.
 */
namespace calrivio
{
	public enum eNotifyResult
	{
		NR_NONE = 0,
		NR_CANCEL,
		NR_RETRY,
	}

	public enum eNotifyStatus
	{
		NS_NONE = 0,
		NS_START,
		NS_SHOWED,
		NS_CONFIRM,
	}
}
