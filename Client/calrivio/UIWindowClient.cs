/*
 * Implements IUIWindow with a recycle-event check that does nothing.
 */
namespace calrivio
{
	using UnityEngine;
	using calrivio;

	public class UIWindowClient : IUIWindow
	{
		public UIWindowClient()
		{

		}
		
		public void CheckRecycleEventNotRemove(GameObject obj)
		{
		}
	}
}
