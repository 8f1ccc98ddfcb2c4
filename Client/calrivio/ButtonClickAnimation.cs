/*
 * Scales a target down to pressedScale while the pointer is held and back to its recorded rest
 * scale on release, using DOTween. Each press or release kills the opposite tween before starting
 * its own, so the two never run at once. Disabling the component or losing application focus kills
 * both tweens and snaps the target straight back to the rest scale.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Serialization;
using UnityEngine.EventSystems;
using DG.Tweening;

namespace calrivio
{
	public class ButtonClickAnimation : MonoBehaviour,IPointerDownHandler,IPointerUpHandler, IPointerClickHandler
	{
		public Transform tweenTarget;
		public Vector3 pressedScale = new Vector3 (0.8f, 0.8f,0.8f);
		public float ScaleTime = 0.3f;
		[SerializeField]
		public Vector3 m_OringinScale= Vector3.one;
		private Tweener m_MouseDownTweener = null;
		private Tweener m_MouseUpTweener =null;
		private bool mStarted = false;
		void Start () {
			if (!mStarted)
			{
				mStarted = true;
				if (tweenTarget == null)
				{
					tweenTarget = this.transform;
				}
				// The target's scale at Start becomes the rest scale, overwriting any serialized
				// m_OringinScale. mStarted also tells OnDisable whether the target has been
				// resolved yet.
				m_OringinScale = tweenTarget.localScale;
			}
		}
		public void OnPointerDown(PointerEventData eventData)
		{
			if (m_MouseUpTweener!= null) 
			{
				m_MouseUpTweener.Kill(false);
			}
			m_MouseDownTweener=tweenTarget.DOScale (pressedScale,ScaleTime);
		}

		public void OnPointerUp(PointerEventData eventData)
		{
			if (m_MouseDownTweener!=null)
			{
				m_MouseDownTweener.Kill(false);
			}
			m_MouseUpTweener=tweenTarget.DOScale (m_OringinScale,ScaleTime);
		}

		void OnDisable()
		{
			if (mStarted && tweenTarget != null)
			{
				if (m_MouseDownTweener!=null)
				{
					m_MouseDownTweener.Kill(false);
				}
				if (m_MouseUpTweener!=null)
				{
					m_MouseUpTweener.Kill (false);
				}
				tweenTarget.localScale = m_OringinScale;
			}
		}

		void OnApplicationFocus(bool hasFocus)
		{
			if (!hasFocus)
			{
				if (m_MouseDownTweener!=null)
				{
					m_MouseDownTweener.Kill(false);
				}
				if (m_MouseUpTweener!=null)
				{
					m_MouseUpTweener.Kill (false);
				}
				if (tweenTarget)
				{
					tweenTarget.localScale = m_OringinScale;
				}
			}
		}
		public void OnPointerClick(PointerEventData eventData)
		{

		}
	}
}
