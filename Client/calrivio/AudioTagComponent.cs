/*
 * Keeps a static registry of every AudioTagComponent and finds audio objects by up to three string
 * tags, by AudioSource clip name or by asset path. Each instance joins the registry in Awake and
 * leaves it in OnDestroy, so lookups see only awakened, live components. Attach reuses or adds the
 * component and clears its tags, path and volume before the caller fills them in. FadeTo moves the
 * sibling AudioSource's volume toward a target at a constant rate through a single coroutine per
 * component.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Collections;
using LuaInterface;

namespace calrivio {
    [AddComponentMenu("Audio/Audio Tag (calrivio)")]
    public class AudioTagComponent : MonoBehaviour, IAudioTagComponent {
        public string AudioTag1 = string.Empty;
        public string AudioTag2 = string.Empty;
        public string AudioTag3 = string.Empty;

        protected string m_audioAssetPath = string.Empty;
        protected float m_audioVolume = 1.0f;
        /// <summary>
        /// Handle of the running fade, so a new FadeTo can stop it before starting another.
        /// </summary>
        private Coroutine m_fadeCoroutine = null;

        //---------------------public----------------------------
        public static AudioTagComponent Attach(GameObject obj) {
            // Reusing an existing component keeps repeated attaches from stacking several on one
            // object; the fields below are reset either way.
            AudioTagComponent comp = obj.GetComponent<AudioTagComponent>();

            if (null == comp) {
                comp = obj.AddComponent<AudioTagComponent>();
            }

            comp.m_audioAssetPath = string.Empty;
            comp.AudioTag1 = string.Empty;
            comp.AudioTag2 = string.Empty;
            comp.AudioTag3 = string.Empty;

            comp.m_audioVolume = 1.0f;

            return comp;
        }

        public string audioAssetPath {
            get { return m_audioAssetPath; }
            set { m_audioAssetPath = value; }
        }

        public float audioVolume {
            get { return m_audioVolume; }
            // Clamp01 keeps the stored value in 0..1, e.g. 1.5 is stored as 1 and -0.2 as 0.
            set { m_audioVolume = Mathf.Clamp01(value); }
        }

        public string Tag1 {
            get { return AudioTag1; }
            set { AudioTag1 = value; }
        }

        public string Tag2 {
            get { return AudioTag2; }
            set { AudioTag2 = value; }
        }

        public string Tag3 {
            get { return AudioTag3; }
            set { AudioTag3 = value; }
        }

        private void Awake() {
            _LIST.Add(this);
        }

        private void OnDestroy() {
            _LIST.Remove(this);
        }

        /// <summary>
        /// 返回所有带标签音频的副本列表
        /// </summary>
        public static List<IAudioTagComponent> AllTagedAudios {
            get {
                // A copy is returned so callers can keep iterating while components are added or
                // destroyed.
                return new List<IAudioTagComponent>(_LIST);
            }
        }

        [NoToLua]
        public static List<IAudioTagComponent> FindByTag(string audioTag) {
            // An empty tag or an empty registry gives null, whereas a search with no match gives
            // an empty list, so callers must handle both.
            if (string.IsNullOrEmpty(audioTag) || _LIST.Count == 0) {
                return null;
            }

            List<IAudioTagComponent> result = new List<IAudioTagComponent>();
            foreach (AudioTagComponent comp in _LIST) {
                // Unity's overloaded == also reports destroyed components as null, so they are
                // skipped here.
                if (null == comp) {
                    continue;
                }

                if (audioTag.Equals(comp.AudioTag1) || audioTag.Equals(comp.AudioTag2) || audioTag.Equals(comp.AudioTag3)) {
                    result.Add(comp);
                    continue;
                }

                // Fallback: the clip name counts as a tag, e.g. searching "hit" finds an untagged
                // source whose clip is named "hit".
                AudioSource src = comp.GetComponent<AudioSource>();
                if (null != src && null != src.clip && audioTag.Equals(src.clip.name)) {
                    result.Add(comp);
                    continue;
                }
            }

            return result;
        }

        public static AudioTagComponent FindByAudioPath(string audioAssetPath) {
            if (string.IsNullOrEmpty(audioAssetPath) || _LIST.Count == 0) {
                return null;
            }

            // Only the first registered match is returned; later components with the same path
            // cannot be reached through this call.
            foreach (AudioTagComponent comp in _LIST) {
                if (comp.audioAssetPath == audioAssetPath) {
                    return comp;
                }
            }

            return null;
        }

        public static void RemoveFromList(AudioTagComponent comp) {
            _LIST.Remove(comp);
        }

        /// <summary>
        /// 执行淡入淡出动画, 并指定目的音量
        /// </summary>
        /// <param name="volume">目的音量 (传入小于0, 或大于1, 时立即设置音量)</param>
        /// <param name="fadeTime">淡入/淡出时间</param>
        public bool FadeTo(float volume, float fadeTime) {
            // Stopping first keeps at most one fade coroutine per component.
            if (null != m_fadeCoroutine) {
                this.StopCoroutine(m_fadeCoroutine);
                m_fadeCoroutine = null;
            }

            // A fade shorter than 0.03 s, or on a disabled component, is refused and returns
            // false; only a running fade is stopped, so the caller's own volume write holds.
            if (fadeTime < 0.03f || !this.enabled) {
                return false;
            }

            AudioSource msc = this.GetComponent<AudioSource>();
            if (null == msc) {
                return false;
            }

            // Both out-of-range branches return true without starting a coroutine.
            if (volume < 0.0f) {
                msc.volume = volume;
                return true;
            } else if (volume > 1.0f) {
                msc.volume = volume;
                return true;
            }

            m_fadeCoroutine = this.StartCoroutine(FadeToImpl(msc, volume, fadeTime));
            return true;
        }

        IEnumerator FadeToImpl(AudioSource source, float dest_volume, float fadeTime) {
            // Constant rate in volume per second: fading 0.2 to 1.0 over 2 s gives 0.4/s, about
            // 0.0067 per frame at 60 fps.
            float speed = (dest_volume - source.volume) / fadeTime;

            // Rates under 0.01/s end the fade without touching the volume, e.g. 0.5 to 0.505 over
            // 1 s leaves it at 0.5.
            if (Mathf.Abs(speed) < 0.01f) {
                yield break;
            }

            //匀速调节
            if (speed > 0.0f) {
                while (source.volume < dest_volume) {
                    float volume = source.volume + (speed * Time.deltaTime);
                    if (volume > dest_volume) {
                        source.volume = dest_volume;
                        yield break;
                    }

                    source.volume = volume;
                    // One step per rendered frame; each step scales by Time.deltaTime, so the fade
                    // follows scaled game time.
                    yield return new WaitForEndOfFrame();
                }
            } else {
                while (source.volume > dest_volume) {
                    float volume = source.volume + (speed * Time.deltaTime);
                    if (volume < dest_volume) {
                        source.volume = dest_volume;
                        yield break;
                    }

                    source.volume = volume;
                    yield return new WaitForEndOfFrame();
                }
            }
        }

        private static List<IAudioTagComponent> _LIST = new List<IAudioTagComponent>();

        T IAudioTagComponent.GetComponent<T>() {
            return base.GetComponent<T>();
        }
    }
}
