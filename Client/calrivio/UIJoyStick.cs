/*
 * Turns pointer presses and drags on a UI element into a direction and a 0-to-1 intensity, and
 * registers each instance by JoyStickID in a static table when it is enabled, so other code can
 * poll it. OnDrag stores the finger in the holder parent's local space, and UpdateThumb clamps the
 * thumb to MaxRadius; Update can also pull the holder after the finger. Pointer up, pause or focus
 * loss, ResetDraging(false) and SetActive(false) end the press through ResetThumb.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace calrivio
{
    /// <summary>
    /// 虚拟摇杆
    /// Holder is the stick's base, Thumb the knob inside it. Other code reads a stick by its
    /// JoyStickID through the static lookups; the events carry that id.
    /// </summary>
    public class UIJoyStick : MonoBehaviour, IPointerDownHandler, IDragHandler, IPointerUpHandler
    {
        [Serializable]
        public class JoyStickEvent : UnityEvent<int> { }

        /// <summary>
        /// Shared by every instance, and OnEnable writes the entry, so when two enabled sticks
        /// share an id the later-enabled one is the one found.
        /// </summary>
        private static Dictionary<int, UIJoyStick> ms_JoySticks = new Dictionary<int, UIJoyStick>();

        /// <summary>
        /// Used as the table key in OnEnable and OnDisable; changing it while enabled leaves the
        /// registered entry under the old id.
        /// </summary>
        public int JoyStickID = 0;
        public RectTransform Holder;
        public RectTransform Thumb;
        /// <summary>
        /// Thumb travel in the holder's local units; intensity is the thumb distance over this.
        /// </summary>
        public float MaxRadius = 100f;
        /// <summary>
        /// With drag follow, a finger beyond MaxRadius pulls the holder after it, at most
        /// MaxDragFollowRadius from its rest position and DragFollowSpeedInPixel per second.
        /// </summary>
        public bool EnableDragFollow = false;
        public float MaxDragFollowRadius = 0f;
        /// <summary>
        /// The step per frame is this value times Time.deltaTime, so 1000 at 0.02 s moves the
        /// holder 20 units.
        /// </summary>
        public float DragFollowSpeedInPixel = 1000f;
        /// <summary>
        /// Area (in the holder parent's local space) where a press moves the holder under the
        /// finger. An empty rect keeps the holder where it is.
        /// </summary>
        public Rect DragHolderRange;
        /// <summary>
        /// When false, ResetThumb hides the holder after each release; SetShow never hides a holder
        /// that is this GameObject itself.
        /// </summary>
        public bool AlwaysShow = true;
        /// <summary>
        /// Alpha of the stick while it is not pressed.
        /// </summary>
        public float AlphaDefault = 1f;
        public float m_MoveSmoothing = 0f;
        [SerializeField]
        private float m_FreeIntensity = 0.2f;

        public JoyStickEvent onPointDown = new JoyStickEvent();
        public JoyStickEvent onDragBegin = new JoyStickEvent();
        public JoyStickEvent onDragEnd = new JoyStickEvent();
        public JoyStickEvent onPointUp = new JoyStickEvent();
        public JoyStickEvent onPauseOrLostFocus = new JoyStickEvent();

        /// <summary>
        /// The holder's local position at rest, captured once by KeepOrigin; its z is kept whenever
        /// the holder is moved.
        /// </summary>
        private Vector3 m_OriginPosition;
        private bool m_OriginSet = false;
        private Vector2 m_Direction = Vector2.zero;
        private float m_Intensity = 0f;
        private bool m_IsDraging = false;
        private bool m_IsPressed = false;
        private bool m_IsActive = true;
        private bool m_ShowThumb = true;
        /// <summary>
        /// Set back to true on every press; SetStatus(false) clears it while the pointer is held.
        /// </summary>
        private bool m_PointUpPlaySkill = true;
        /// <summary>
        /// The finger in the holder parent's local space, written only by OnDrag; Update keeps
        /// following it between drag events.
        /// </summary>
        private Vector2 m_FingerLocal;
        private Camera m_PressCamera;

        public Vector3 originPosition { get { return m_OriginPosition; } }
        public Vector2 direction { get { return m_Direction; } }
        public float intensity { get { return m_Intensity; } }
        public bool isDraging { get { return m_IsDraging; } }
        public bool isActive { get { return m_IsActive; } }

        #region static lookups by id

        public static UIJoyStick GetJoyStick(int id)
        {
            UIJoyStick joyStick = null;
            ms_JoySticks.TryGetValue(id, out joyStick);
            return joyStick;
        }

        public static Vector2 GetDirection(int id)
        {
            UIJoyStick joyStick = GetJoyStick(id);
            // An unknown id yields zero rather than an error, so callers can poll ids that no
            // enabled stick holds; the other lookups follow the same pattern.
            return null == joyStick ? Vector2.zero : joyStick.m_Direction;
        }

        public static float GetIntensity(int id)
        {
            UIJoyStick joyStick = GetJoyStick(id);
            return null == joyStick ? 0f : joyStick.m_Intensity;
        }

        /// <summary>
        /// The intensity change that counts as the player taking the stick over again.
        /// </summary>
        public static float GetFreeIntensity(int id)
        {
            UIJoyStick joyStick = GetJoyStick(id);
            return null == joyStick ? 0f : joyStick.m_FreeIntensity;
        }

        public static float GetMoveSmoothing(int id)
        {
            UIJoyStick joyStick = GetJoyStick(id);
            return null == joyStick ? 0f : joyStick.m_MoveSmoothing;
        }

        public static bool IsDraging(int id)
        {
            UIJoyStick joyStick = GetJoyStick(id);
            return null != joyStick && joyStick.m_IsDraging;
        }

        /// <summary>
        /// false ends a drag at once, as a pointer up would, without firing the events.
        /// </summary>
        public static void ResetDraging(int id, bool status)
        {
            UIJoyStick joyStick = GetJoyStick(id);
            if (null == joyStick)
            {
                return;
            }
            // true only sets the flag; m_IsPressed is untouched, so OnDrag still ignores input
            // unless a press is under way.
            joyStick.m_IsDraging = status;
            if (!status)
            {
                // Cleared before ResetThumb, because that method returns the holder and restores
                // alpha only when the stick is not pressed.
                joyStick.m_IsPressed = false;
                joyStick.ResetThumb();
            }
        }

        public static bool IsActive(int id)
        {
            UIJoyStick joyStick = GetJoyStick(id);
            return null != joyStick && joyStick.m_IsActive;
        }

        /// <summary>
        /// An inactive stick ignores the pointer and reports no direction.
        /// </summary>
        public static void SetActive(int id, bool status)
        {
            UIJoyStick joyStick = GetJoyStick(id);
            if (null == joyStick)
            {
                return;
            }
            joyStick.m_IsActive = status;
            if (!status)
            {
                joyStick.m_IsDraging = false;
                joyStick.m_IsPressed = false;
                joyStick.ResetThumb();
            }
        }

        public static bool IsShowThumb(int id)
        {
            UIJoyStick joyStick = GetJoyStick(id);
            return null != joyStick && joyStick.m_ShowThumb;
        }

        public static void SetShowThumb(int id, bool status)
        {
            UIJoyStick joyStick = GetJoyStick(id);
            if (null == joyStick)
            {
                return;
            }
            joyStick.m_ShowThumb = status;
            if (null != joyStick.Thumb)
            {
                // Hiding the thumb leaves direction and intensity working; UpdateThumb still moves
                // the hidden object.
                joyStick.Thumb.gameObject.SetActive(status);
            }
        }

        /// <summary>
        /// false while the pointer is over the cancel area (see SetStatus): releasing there must
        /// not cast the skill.
        /// </summary>
        public static bool IsPointUpPlaySkill(int id)
        {
            UIJoyStick joyStick = GetJoyStick(id);
            return null != joyStick && joyStick.m_PointUpPlaySkill;
        }

        public static void RsetThumb(int id)
        {
            UIJoyStick joyStick = GetJoyStick(id);
            if (null != joyStick)
            {
                joyStick.ResetThumb();
            }
        }

        #endregion

        public void SetStatus(bool status)
        {
            // Unlike the lookups, this is called on the instance; the next OnPointerDown sets the
            // flag back to true.
            m_PointUpPlaySkill = status;
        }

        void Awake()
        {
            KeepOrigin();
        }

        /// <summary>
        /// The holder's rest position is taken the first time a holder is there to read.
        /// </summary>
        private void KeepOrigin()
        {
            if (!m_OriginSet && null != Holder)
            {
                m_OriginPosition = Holder.localPosition;
                m_OriginSet = true;
            }
        }

        void OnEnable()
        {
            // The indexer replaces any stick already under this id, where Add would throw.
            ms_JoySticks[JoyStickID] = this;
            ResetThumb();
        }

        void OnDisable()
        {
            UIJoyStick joyStick;
            // Checks identity so that disabling a replaced stick does not unregister the newer one
            // under the same id.
            if (ms_JoySticks.TryGetValue(JoyStickID, out joyStick) && joyStick == this)
            {
                ms_JoySticks.Remove(JoyStickID);
            }
            // Disabling clears the flags without firing onDragEnd or onPointUp.
            m_IsDraging = false;
            m_IsPressed = false;
        }

        public void OnPointerDown(PointerEventData eventData)
        {
            if (!m_IsActive || null == Holder)
            {
                return;
            }
            KeepOrigin();
            m_IsPressed = true;
            m_PointUpPlaySkill = true;
            m_PressCamera = eventData.pressEventCamera;
            Vector2 local;
            // Example: a range at (-200,-200) of size 400x400 and a press at local (50,30) move
            // the holder there, while a press at (300,0) leaves it where it is. A zero-width or
            // zero-height range skips the test.
            if (DragHolderRange.width > 0 && DragHolderRange.height > 0 && ToParentLocal(eventData.position, out local) && DragHolderRange.Contains(local))
            {
                Holder.localPosition = new Vector3(local.x, local.y, m_OriginPosition.z);
            }
            SetShow(true);
            SetAlpha(1f);
            onPointDown.Invoke(JoyStickID);
        }

        public void OnDrag(PointerEventData eventData)
        {
            if (!m_IsActive || !m_IsPressed || null == Holder)
            {
                return;
            }
            Vector2 local;
            if (!ToParentLocal(eventData.position, out local))
            {
                return;
            }
            m_FingerLocal = local;
            // onDragBegin fires once on the first drag of a press, so a tap with no drag fires no
            // drag events.
            if (!m_IsDraging)
            {
                m_IsDraging = true;
                onDragBegin.Invoke(JoyStickID);
            }
            UpdateThumb();
        }

        public void OnPointerUp(PointerEventData eventData)
        {
            if (!m_IsPressed)
            {
                return;
            }
            m_IsPressed = false;
            // Captured before clearing so onDragEnd fires only for presses that dragged; both
            // flags are false before ResetThumb runs, so the holder returns to rest.
            bool wasDraging = m_IsDraging;
            m_IsDraging = false;
            ResetThumb();
            if (wasDraging)
            {
                onDragEnd.Invoke(JoyStickID);
            }
            onPointUp.Invoke(JoyStickID);
        }

        void Update()
        {
            if (!m_IsDraging || !EnableDragFollow || null == Holder)
            {
                return;
            }
            Vector2 holderPos = Holder.localPosition;
            Vector2 offset = m_FingerLocal - holderPos;
            // While the finger is within MaxRadius of the holder, the holder stays put.
            if (offset.magnitude <= MaxRadius)
            {
                return;
            }
            // The holder walks after the finger until the finger is back on the rim.
            Vector2 target = m_FingerLocal - offset.normalized * MaxRadius;
            // Example: with MaxRadius 100, the holder at (0,0) and the finger at (250,0), the
            // target is (150,0); at speed 1000 and 0.02 s the holder moves to (20,0).
            Vector2 next = Vector2.MoveTowards(holderPos, target, DragFollowSpeedInPixel * Time.deltaTime);
            Vector2 origin = m_OriginPosition;
            // Example: with MaxDragFollowRadius 50 and an origin of (0,0), a next position of
            // (80,0) is pulled back to (50,0).
            if (MaxDragFollowRadius > 0 && (next - origin).magnitude > MaxDragFollowRadius)
            {
                next = origin + (next - origin).normalized * MaxDragFollowRadius;
            }
            Holder.localPosition = new Vector3(next.x, next.y, m_OriginPosition.z);
            // The holder moved while the finger did not, so the thumb offset and intensity are
            // recomputed.
            UpdateThumb();
        }

        void OnApplicationPause(bool pause)
        {
            if (pause)
            {
                PauseOrLostFocus();
            }
        }

        void OnApplicationFocus(bool focus)
        {
            if (!focus)
            {
                PauseOrLostFocus();
            }
        }

        private void PauseOrLostFocus()
        {
            if (!m_IsPressed && !m_IsDraging)
            {
                return;
            }
            m_IsPressed = false;
            m_IsDraging = false;
            ResetThumb();
            onPauseOrLostFocus.Invoke(JoyStickID);
        }

        private bool ToParentLocal(Vector2 screenPos, out Vector2 local)
        {
            RectTransform parent = Holder.parent as RectTransform;
            if (null == parent)
            {
                // Without a RectTransform parent, the screen position is used as is and the call
                // always succeeds.
                local = screenPos;
                return true;
            }
            // Returns false when the point cannot be projected onto the parent's plane;
            // OnPointerDown then skips the holder move, and OnDrag drops the event.
            return RectTransformUtility.ScreenPointToLocalPointInRectangle(parent, screenPos, m_PressCamera, out local);
        }

        private void UpdateThumb()
        {
            Vector2 holderPos = Holder.localPosition;
            Vector2 offset = m_FingerLocal - holderPos;
            // A MaxRadius of 0 or less is treated as 1, which avoids dividing by zero. Example
            // with MaxRadius 100: offset (30,40) gives distance 50, intensity 0.5 and direction
            // (0.6,0.8); offset (120,160) is scaled to (60,80), with intensity 1.
            float radius = MaxRadius > 0 ? MaxRadius : 1f;
            float distance = offset.magnitude;
            if (distance > radius)
            {
                offset = offset / distance * radius;
                distance = radius;
            }
            m_Direction = distance > 0 ? offset / distance : Vector2.zero;
            m_Intensity = distance / radius;
            if (null != Thumb)
            {
                Thumb.localPosition = new Vector3(offset.x, offset.y, 0f);
            }
        }

        private void ResetThumb()
        {
            KeepOrigin();
            m_Direction = Vector2.zero;
            m_Intensity = 0f;
            if (null != Thumb)
            {
                Thumb.localPosition = Vector3.zero;
            }
            // A stick that is still pressed keeps its holder where it is; only a released stick
            // returns to rest, to AlwaysShow and to AlphaDefault.
            if (null != Holder && !m_IsPressed)
            {
                Holder.localPosition = m_OriginPosition;
                SetShow(AlwaysShow);
                SetAlpha(AlphaDefault);
            }
        }

        private void SetShow(bool show)
        {
            // A Holder on this same GameObject is never deactivated, because that would also
            // disable this script and its pointer handlers.
            if (null != Holder && Holder.gameObject != gameObject)
            {
                Holder.gameObject.SetActive(show);
            }
        }

        private void SetAlpha(float alpha)
        {
            // Alpha needs a CanvasGroup on Holder; without one, these calls change nothing.
            CanvasGroup group = null != Holder ? Holder.GetComponent<CanvasGroup>() : null;
            if (null != group)
            {
                group.alpha = alpha;
            }
        }
    }
}
