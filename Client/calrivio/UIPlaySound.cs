/*
 * Plays a UI sound when the chosen Trigger happens on this object: pointer events, selection, or
 * enabling and disabling. Pointer and select events play only while the component is enabled and
 * any Selectable on the object is interactable; OnEnable and OnDisable skip that check. Play
 * applies a cooldown and the global sound switch, and prefers audioClip over audioAssetPath.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

namespace calrivio
{
    [AddComponentMenu("UI/Play Sound (calrivio)")]
    public class UIPlaySound : MonoBehaviour, IPointerClickHandler, IPointerEnterHandler, IPointerExitHandler, IPointerDownHandler, IPointerUpHandler, ISelectHandler
    {
        public enum Trigger
        {
            OnClick,
            OnMouseOver,
            OnMouseOut,
            OnPress,
            OnRelease,
            OnSelect,
            OnEnable,
            OnDisable,
        }

        public AudioClip audioClip;
        public string audioAssetPath;
        [Range(0f, 1f)] public float volume = 1f;
        [Range(0f, 2f)] public float pitch = 1f;
        public Trigger trigger = Trigger.OnClick;
        /// <summary>
        /// Minimum seconds of real time between plays; 0 lets every trigger play.
        /// </summary>
        public float coldTime = 0f;
        private float lastPlayTime = 0f;

        bool canPlay
        {
            get
            {
                if (!this.enabled) return false;
                Selectable sel = this.GetComponent<Selectable>();
                return sel == null || sel.interactable;
            }
        }

        void OnEnable()
        {
            if (trigger == Trigger.OnEnable) Play();
        }

        void OnDisable()
        {
            if (trigger == Trigger.OnDisable) Play();
        }

        public void OnPointerEnter(PointerEventData eventData)
        {
            if (canPlay && trigger == Trigger.OnMouseOver) Play();
        }

        public void OnPointerExit(PointerEventData eventData)
        {
            if (canPlay && trigger == Trigger.OnMouseOut) Play();
        }
        
        public void OnPointerDown(PointerEventData eventData)
        {
            if (canPlay && trigger == Trigger.OnPress) Play();
        }

        public void OnPointerUp(PointerEventData eventData)
        {
            if (canPlay && trigger == Trigger.OnRelease) Play();
        }

        public void OnPointerClick(PointerEventData eventData)
        {
            if (canPlay && trigger == Trigger.OnClick) Play();
        }

        public void OnSelect(BaseEventData eventData)
        {
            if (canPlay && trigger == Trigger.OnSelect) Play();
        }

        public void Play()
        {
            // Uses unscaled real time, so timeScale does not affect the cooldown. Example:
            // coldTime 0.5 after a play at 10.0 blocks calls until 10.5.
            if(Time.realtimeSinceStartup < this.lastPlayTime+this.coldTime)
            {
                return;
            }

            if (!AudioManager.soundEnabled)
            {
                return;
            }

            // Without a clip the sound is played by asset path through PlayMusic; pitch is passed
            // only on the clip branch.
            if(null == audioClip)
            {
                if (string.IsNullOrEmpty(audioAssetPath))
                {
                    return;
                }

                var param = new PlayMusicStruct();
                param.audioAssetPath = audioAssetPath;
                param.volume = volume;
                param.followListener = true;
                AudioManager.PlayMusic(param);
            }
            else
            {
                AudioManager.PlaySharedMusic(audioClip, volume, string.Empty, pitch, 128);
            }
            // The cooldown restarts only when a sound was requested; calls that returned early
            // leave it unchanged.
            this.lastPlayTime = Time.realtimeSinceStartup;
        }
    }

}
