/*
 * Turns keyboard presses into virtual button events for the entity on the same object. Each frame
 * Update finds and caches its EntityViewComponent. Then, for each key pressed that frame, it sends
 * RequestVirtualKeyDown with the button number stored under InputVirtualKeyDRequestCode. The keys
 * map as Q to A, E to B, R to X, T to Y, Z to LB, C to RB, Space to START, F to SELECT and G to
 * HOME.
 */
using UnityEngine;


namespace calrivio
{
	/// <summary>
	/// 键盘输入客户端逻辑组件
	/// 处理本机键盘输入
	/// </summary>
	public class InputTestComponent : MonoBehaviour 
	{
		/// <summary>
		/// Name of the integer argument that carries the pressed virtual button.
		/// </summary>
		const string InputVirtualKeyDRequestCode = "InputVirtualKeyDRequestCode";
		private EntityViewComponent m_EntityView;
		
	    //抛出逻辑事件
	    private void TriggerEvent(EntityEvent evtId, IEventArgs args)
	    {
	        //发送到EntityView 此Transform 的必须挂在这个物件上
	        if (null != m_EntityView)
	        {
	            m_EntityView.TriggerEvent((int)evtId, args);
	        }
	    }

		void Update () 
		{
            // The lookup is retried each frame until the view exists, and no input is read before
            // then.
            if (null == m_EntityView)
            {
				m_EntityView = GetComponent<EntityViewComponent>();
                if (null == m_EntityView)
                {
                    return;
                }
            }
			// The checks are independent, so several keys pressed in one frame each send their own
			// event, in this order.
			if (Input.GetKeyDown(KeyCode.Q))
			{
                // Each key gets a new argument object, so one press's button value cannot
                // overwrite another's.
                var evt = new IEventArgs();
                evt.SetInteger(InputVirtualKeyDRequestCode, (int)VirtualButton.A);
                TriggerEvent(global::EntityEvent.RequestVirtualKeyDown, evt);
			}
			if (Input.GetKeyDown(KeyCode.E))
			{
                var evt = new IEventArgs();
                evt.SetInteger(InputVirtualKeyDRequestCode, (int)VirtualButton.B);
                TriggerEvent(global::EntityEvent.RequestVirtualKeyDown, evt);
			}
			if (Input.GetKeyDown(KeyCode.R))
			{
                var evt = new IEventArgs();
                evt.SetInteger(InputVirtualKeyDRequestCode, (int)VirtualButton.X);
                TriggerEvent(global::EntityEvent.RequestVirtualKeyDown, evt);
			}
			if (Input.GetKeyDown(KeyCode.T))
			{
                var evt = new IEventArgs();
                evt.SetInteger(InputVirtualKeyDRequestCode, (int)VirtualButton.Y);
                TriggerEvent(global::EntityEvent.RequestVirtualKeyDown, evt);
			}
			if (Input.GetKeyDown(KeyCode.Z))
			{
                var evt = new IEventArgs();
                evt.SetInteger(InputVirtualKeyDRequestCode, (int)VirtualButton.LB);
                TriggerEvent(global::EntityEvent.RequestVirtualKeyDown, evt);
			}
			if (Input.GetKeyDown(KeyCode.C))
			{
                var evt = new IEventArgs();
                evt.SetInteger(InputVirtualKeyDRequestCode, (int)VirtualButton.RB);
                TriggerEvent(global::EntityEvent.RequestVirtualKeyDown, evt);
			}
            if (Input.GetKeyDown(KeyCode.Space))
            {
                var evt = new IEventArgs();
                evt.SetInteger(InputVirtualKeyDRequestCode, (int)VirtualButton.START);
                TriggerEvent(global::EntityEvent.RequestVirtualKeyDown, evt);
            }
            if (Input.GetKeyDown(KeyCode.F))
            {
                var evt = new IEventArgs();
                evt.SetInteger(InputVirtualKeyDRequestCode, (int)VirtualButton.SELECT);
                TriggerEvent(global::EntityEvent.RequestVirtualKeyDown, evt);
            }
            if (Input.GetKeyDown(KeyCode.G))
            {
                var evt = new IEventArgs();
                evt.SetInteger(InputVirtualKeyDRequestCode, (int)VirtualButton.HOME);
                TriggerEvent(global::EntityEvent.RequestVirtualKeyDown, evt);
            }

		}
	}
}
