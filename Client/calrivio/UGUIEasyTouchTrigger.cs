/*
 * While enabled, subscribes to EasyTouch's static gesture events. Each handler filters the gesture
 * with IsMine, which checks the picked UI element, then raises the matching UnityEvent.
 * On_TouchStart records whether the left mouse button is held, along with the time and position.
 * On_TouchUp measures against those values to decide onMouseLeftTap. Disabling unsubscribes every
 * handler and clears the press flag.
 */
using UnityEngine;
using HedgehogTeam.EasyTouch;

namespace calrivio
{
    /// <summary>
    /// UGUI控件上的EasyTouch手势事件
    /// Forwards the EasyTouch gestures picked on this UI element (or a child of it) to UnityEvents.
    /// onMouseLeftTap fires for a left mouse press released within the click wait time and the
    /// click distance, both shared by all triggers.
    /// </summary>
    public class UGUIEasyTouchTrigger : MonoBehaviour
    {
        /// <summary>
        /// These are static, so SetMouseClickWaitTime and SetMouseClickPositionDinstanceOffset
        /// change the limits for every trigger at once. The wait is in seconds, and the distance is
        /// compared in the same units as gesture.position.
        /// </summary>
        private static float ms_MouseClickWaitTime = 0.3f;
        private static float ms_MouseClickPositionDistanceOffset = 10f;

        public EasyTouchEvent onTouchStart = new EasyTouchEvent();
        public EasyTouchEvent onTouchDown = new EasyTouchEvent();
        public EasyTouchEvent onTouchUp = new EasyTouchEvent();
        public EasyTouchEvent onSimpleTap = new EasyTouchEvent();
        public EasyTouchEvent onDoubleTap = new EasyTouchEvent();
        public EasyTouchEvent onLongTapStart = new EasyTouchEvent();
        public EasyTouchEvent onLongTap = new EasyTouchEvent();
        public EasyTouchEvent onLongTapEnd = new EasyTouchEvent();
        public EasyTouchEvent onPinch = new EasyTouchEvent();
        public EasyTouchEvent onPinchIn = new EasyTouchEvent();
        public EasyTouchEvent onPinchOut = new EasyTouchEvent();
        public EasyTouchEvent onPinchEnd = new EasyTouchEvent();
        public EasyTouchEvent onTwist = new EasyTouchEvent();
        public EasyTouchEvent onSwipe = new EasyTouchEvent();
        public EasyTouchEvent onMouseLeftTap = new EasyTouchEvent();

        /// <summary>
        /// Press state is kept per trigger. It is set only by a touch start on this element and
        /// cleared on any touch up or on disable.
        /// </summary>
        private bool m_MousePressed = false;
        private float m_MouseDownTime = 0f;
        private Vector2 m_MouseDownPosition;

        public static void SetMouseClickWaitTime(float waitTime)
        {
            ms_MouseClickWaitTime = waitTime;
        }

        public static void SetMouseClickPositionDinstanceOffset(float distance)
        {
            ms_MouseClickPositionDistanceOffset = distance;
        }

        /// <summary>
        /// Subscriptions are paired with OnDisable, so re-enabling does not add handlers twice and
        /// a disabled trigger stays off the static events.
        /// </summary>
        void OnEnable()
        {
            EasyTouch.On_TouchStart += On_TouchStart;
            EasyTouch.On_TouchDown += On_TouchDown;
            EasyTouch.On_TouchUp += On_TouchUp;
            EasyTouch.On_SimpleTap += On_SimpleTap;
            EasyTouch.On_DoubleTap += On_DoubleTap;
            EasyTouch.On_LongTapStart += On_LongTapStart;
            EasyTouch.On_LongTap += On_LongTap;
            EasyTouch.On_LongTapEnd += On_LongTapEnd;
            EasyTouch.On_Pinch += On_Pinch;
            EasyTouch.On_PinchIn += On_PinchIn;
            EasyTouch.On_PinchOut += On_PinchOut;
            EasyTouch.On_PinchEnd += On_PinchEnd;
            EasyTouch.On_Twist += On_Twist;
            EasyTouch.On_Swipe += On_Swipe;
        }

        void OnDisable()
        {
            EasyTouch.On_TouchStart -= On_TouchStart;
            EasyTouch.On_TouchDown -= On_TouchDown;
            EasyTouch.On_TouchUp -= On_TouchUp;
            EasyTouch.On_SimpleTap -= On_SimpleTap;
            EasyTouch.On_DoubleTap -= On_DoubleTap;
            EasyTouch.On_LongTapStart -= On_LongTapStart;
            EasyTouch.On_LongTap -= On_LongTap;
            EasyTouch.On_LongTapEnd -= On_LongTapEnd;
            EasyTouch.On_Pinch -= On_Pinch;
            EasyTouch.On_PinchIn -= On_PinchIn;
            EasyTouch.On_PinchOut -= On_PinchOut;
            EasyTouch.On_PinchEnd -= On_PinchEnd;
            EasyTouch.On_Twist -= On_Twist;
            EasyTouch.On_Swipe -= On_Swipe;
            // Clearing the flag means a press that began before disabling cannot turn into a mouse
            // tap after re-enabling.
            m_MousePressed = false;
        }

        private bool IsMine(Gesture gesture)
        {
            // A gesture with no picked UI element, such as one over empty screen, is never
            // forwarded.
            if (null == gesture || null == gesture.pickedUIElement)
            {
                return false;
            }
            // Gestures picked on a descendant element also count, so touches on child widgets
            // reach this element's events.
            return gesture.pickedUIElement == gameObject || gesture.pickedUIElement.transform.IsChildOf(transform);
        }

        private void On_TouchStart(Gesture gesture)
        {
            if (!IsMine(gesture))
            {
                return;
            }
            // The flag is true only when the left mouse button is down as the touch starts. Time
            // and position are recorded even when it is false.
            m_MousePressed = Input.GetMouseButton(0);
            m_MouseDownTime = Time.realtimeSinceStartup;
            m_MouseDownPosition = gesture.position;
            onTouchStart.Invoke(gesture);
        }

        private void On_TouchDown(Gesture gesture)
        {
            if (IsMine(gesture))
            {
                onTouchDown.Invoke(gesture);
            }
        }

        private void On_TouchUp(Gesture gesture)
        {
            // Computed before the IsMine check. With the defaults, a press at (100, 100) released
            // at (106, 108) after 0.2 s is at distance 10 and within 0.3 s, so it counts as a tap;
            // at (107, 108) it would not.
            bool mouseTap = m_MousePressed
                && Time.realtimeSinceStartup - m_MouseDownTime <= ms_MouseClickWaitTime
                && (gesture.position - m_MouseDownPosition).magnitude <= ms_MouseClickPositionDistanceOffset;
            // Cleared on every touch up, even one over another element, so one release ends the
            // pending press.
            m_MousePressed = false;
            if (!IsMine(gesture))
            {
                return;
            }
            // onTouchUp always fires before onMouseLeftTap.
            onTouchUp.Invoke(gesture);
            if (mouseTap)
            {
                onMouseLeftTap.Invoke(gesture);
            }
        }

        /// <summary>
        /// This and each handler below only forward gestures that pass IsMine, with no state of
        /// their own.
        /// </summary>
        private void On_SimpleTap(Gesture gesture)
        {
            if (IsMine(gesture))
            {
                onSimpleTap.Invoke(gesture);
            }
        }

        private void On_DoubleTap(Gesture gesture)
        {
            if (IsMine(gesture))
            {
                onDoubleTap.Invoke(gesture);
            }
        }

        private void On_LongTapStart(Gesture gesture)
        {
            if (IsMine(gesture))
            {
                onLongTapStart.Invoke(gesture);
            }
        }

        private void On_LongTap(Gesture gesture)
        {
            if (IsMine(gesture))
            {
                onLongTap.Invoke(gesture);
            }
        }

        private void On_LongTapEnd(Gesture gesture)
        {
            if (IsMine(gesture))
            {
                onLongTapEnd.Invoke(gesture);
            }
        }

        private void On_Pinch(Gesture gesture)
        {
            if (IsMine(gesture))
            {
                onPinch.Invoke(gesture);
            }
        }

        private void On_PinchIn(Gesture gesture)
        {
            if (IsMine(gesture))
            {
                onPinchIn.Invoke(gesture);
            }
        }

        private void On_PinchOut(Gesture gesture)
        {
            if (IsMine(gesture))
            {
                onPinchOut.Invoke(gesture);
            }
        }

        private void On_PinchEnd(Gesture gesture)
        {
            if (IsMine(gesture))
            {
                onPinchEnd.Invoke(gesture);
            }
        }

        private void On_Twist(Gesture gesture)
        {
            if (IsMine(gesture))
            {
                onTwist.Invoke(gesture);
            }
        }

        private void On_Swipe(Gesture gesture)
        {
            if (IsMine(gesture))
            {
                onSwipe.Invoke(gesture);
            }
        }
    }
}
