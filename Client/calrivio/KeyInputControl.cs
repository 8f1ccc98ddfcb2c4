/*
 * Polls each registered key code every frame and raises OnKeyDown or OnKeyUp with that code. Keys
 * that went down are tracked in m_PressedKeys, so a pause or a loss of focus can report the ones
 * still held. RegionKeyCode must be called for a key before it is polled. Unregistering a key also
 * forgets whether it was held.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

namespace calrivio
{
    /// <summary>
    /// 键盘输入监听
    /// Only key codes registered with RegionKeyCode are polled; the events carry the key code.
    /// </summary>
    public class KeyInputControl : MonoBehaviour
    {
        [Serializable]
        public class KeyCodeEvent : UnityEvent<int> { }

        public KeyCodeEvent OnKeyDown = new KeyCodeEvent();
        public KeyCodeEvent OnKeyUp = new KeyCodeEvent();
        /// <summary>
        /// Fired once for every key still held when the application pauses or loses focus, since
        /// its key-up will never arrive.
        /// </summary>
        public KeyCodeEvent onPauseOrLostFocus = new KeyCodeEvent();

        /// <summary>
        /// m_KeyCodes is the poll set, kept free of duplicates by RegionKeyCode. m_PressedKeys
        /// holds the registered keys currently seen as down.
        /// </summary>
        private List<int> m_KeyCodes = new List<int>();
        private List<int> m_PressedKeys = new List<int>();

        public Vector3 mousePosition
        {
            get { return Input.mousePosition; }
        }

        public void RegionKeyCode(int keyCode)
        {
            if (!m_KeyCodes.Contains(keyCode))
            {
                m_KeyCodes.Add(keyCode);
            }
        }

        public void UnRegionKeyCode(int keyCode)
        {
            m_KeyCodes.Remove(keyCode);
            // Dropping the key here as well keeps ReleasePressedKeys from reporting a key that is
            // no longer registered.
            m_PressedKeys.Remove(keyCode);
        }

        public void ClearKeyCodes()
        {
            m_KeyCodes.Clear();
            m_PressedKeys.Clear();
        }

        void Update()
        {
            // Iterates a copy so listeners may register or unregister keys.
            int[] keyCodes = m_KeyCodes.ToArray();
            for (int i = 0; i < keyCodes.Length; ++i)
            {
                int keyCode = keyCodes[i];
                if (Input.GetKeyDown((KeyCode)keyCode))
                {
                    if (!m_PressedKeys.Contains(keyCode))
                    {
                        m_PressedKeys.Add(keyCode);
                    }
                    OnKeyDown.Invoke(keyCode);
                }
                // Both checks run in the same pass, so a press and a release in one frame fire
                // down then up. Up also fires for a key held since before it was registered.
                if (Input.GetKeyUp((KeyCode)keyCode))
                {
                    m_PressedKeys.Remove(keyCode);
                    OnKeyUp.Invoke(keyCode);
                }
            }
        }

        void OnApplicationPause(bool pause)
        {
            if (pause)
            {
                ReleasePressedKeys();
            }
        }

        void OnApplicationFocus(bool focus)
        {
            if (!focus)
            {
                ReleasePressedKeys();
            }
        }

        private void ReleasePressedKeys()
        {
            int[] pressed = m_PressedKeys.ToArray();
            // The list is cleared before listeners run, so when both pause and focus loss occur,
            // each key is reported only once.
            m_PressedKeys.Clear();
            for (int i = 0; i < pressed.Length; ++i)
            {
                onPauseOrLostFocus.Invoke(pressed[i]);
            }
        }
    }
}
