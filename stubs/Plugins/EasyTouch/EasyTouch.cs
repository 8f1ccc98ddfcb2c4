// Stand-in for EasyTouch (HedgehogTeam.EasyTouch): gesture, finger and option types; no input device here, so gestures arrive only when a test raises one.
using UnityEngine;

namespace HedgehogTeam.EasyTouch
{
    public class EasyTouch : MonoBehaviour
    {
        public enum GestureType { Tap, Drag, Swipe, None, LongTap, Pinch, Twist, Cancel, Acquisition }
        public enum SwipeDirection { None, Left, Right, Up, Down, UpLeft, UpRight, DownLeft, DownRight, Other, All }
        public enum DoubleTapDetection { BySystem, ByTime }
        public enum GesturePriority { Tap, Slips }
        public enum TwoFingerPickMethod { Finger, Average }
        public delegate void GestureHandler(Gesture gesture);

        public static event GestureHandler On_TouchStart, On_TouchDown, On_TouchUp, On_SimpleTap, On_DoubleTap, On_LongTapStart, On_LongTap, On_LongTapEnd, On_Pinch, On_PinchIn, On_PinchOut, On_PinchEnd, On_Twist, On_Swipe;

        /// <summary>Raises the gesture event of the given type (the way a test feeds a gesture in).</summary>
        public static void RaiseEvent(EvtType evnt, Gesture gesture)
        {
            GestureHandler h = null;
            // Event types with no matching event in this stub, such as drags, swipe start and end,
            // the two-finger types and cancel, fall through the switch and raise nothing. The real
            // EasyTouch raises events for these gestures.
            switch (evnt)
            {
                case EvtType.On_TouchStart: h = On_TouchStart; break;
                case EvtType.On_TouchDown: h = On_TouchDown; break;
                case EvtType.On_TouchUp: h = On_TouchUp; break;
                case EvtType.On_SimpleTap: h = On_SimpleTap; break;
                case EvtType.On_DoubleTap: h = On_DoubleTap; break;
                case EvtType.On_LongTapStart: h = On_LongTapStart; break;
                case EvtType.On_LongTap: h = On_LongTap; break;
                case EvtType.On_LongTapEnd: h = On_LongTapEnd; break;
                case EvtType.On_Pinch: h = On_Pinch; break;
                case EvtType.On_PinchIn: h = On_PinchIn; break;
                case EvtType.On_PinchOut: h = On_PinchOut; break;
                case EvtType.On_PinchEnd: h = On_PinchEnd; break;
                case EvtType.On_Twist: h = On_Twist; break;
                case EvtType.On_Swipe: h = On_Swipe; break;
            }
            if (h != null) h(gesture);
        }

        public enum EvtType { None, On_TouchStart, On_TouchDown, On_TouchUp, On_SimpleTap, On_DoubleTap, On_LongTapStart, On_LongTap, On_LongTapEnd, On_DragStart, On_Drag, On_DragEnd, On_SwipeStart, On_Swipe, On_SwipeEnd, On_TouchStart2Fingers, On_TouchDown2Fingers, On_TouchUp2Fingers, On_SimpleTap2Fingers, On_DoubleTap2Fingers, On_LongTapStart2Fingers, On_LongTap2Fingers, On_LongTapEnd2Fingers, On_Twist, On_TwistEnd, On_Pinch, On_PinchIn, On_PinchOut, On_PinchEnd, On_DragStart2Fingers, On_Drag2Fingers, On_DragEnd2Fingers, On_SwipeStart2Fingers, On_Swipe2Fingers, On_SwipeEnd2Fingers, On_EasyTouchIsReady, On_Cancel, On_Cancel2Fingers, On_OverUIElement, On_UIElementTouchUp }
    }

    public class BaseFinger
    {
        public Vector2 position;
        public GameObject pickedUIElement;
    }

    public class Finger : BaseFinger
    {
        public float startTimeAction;
        public Vector2 oldPosition;
        public int tapCount;
        public TouchPhase phase;
        public EasyTouch.GestureType gesture;
        public EasyTouch.SwipeDirection oldSwipeType;
    }

    public class Gesture : BaseFinger
    {
        public Vector2 swipeVector;
        public float deltaPinch;
    }

    public class ECamera
    {
        public Camera camera;
        public bool guiCamera;

        public ECamera(Camera cam, bool gui)
        {
            camera = cam;
            guiCamera = gui;
        }
    }

    public class TwoFingerGesture
    {
        public EasyTouch.GestureType currentGesture = EasyTouch.GestureType.None, oldGesture = EasyTouch.GestureType.None;
        public int finger0, finger1;
        public float startTimeAction, timeSinceStartAction;
        public Vector2 startPosition, position, deltaPosition, oldStartPosition;
        public float startDistance, fingerDistance, oldFingerDistance;
        public bool lockPinch, lockTwist;
        public float lastPinch, lastTwistAngle;
        public GameObject pickedObject, oldPickedObject;
        public Camera pickedCamera;
        public bool isGuiCamera, isOverGui;
        public GameObject pickedUIElement;
        public bool dragStart, swipeStart, inSingleDoubleTaps;
        public float tapCurentTime;

        public void ClearPickedObjectData()
        {
            pickedObject = null;
            oldPickedObject = null;
            pickedCamera = null;
            isGuiCamera = false;
        }

        public void ClearPickedUIData()
        {
            isOverGui = false;
            pickedUIElement = null;
        }
    }
}
