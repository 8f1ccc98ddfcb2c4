// Stand-in for the host engine's animation system (Animator, clips, override controllers, legacy Animation):
// keeps parameters, the state it was told to play and its speed; no poses are evaluated.
using System;
using System.Collections.Generic;
using System.Text;

namespace UnityEngine
{
    public enum AnimatorCullingMode { AlwaysAnimate = 0, CullUpdateTransforms = 1, CullCompletely = 2 }
    public enum AnimatorRecorderMode { Offline = 0, Playback = 1, Record = 2 }
    public enum AnimatorControllerParameterType { Float = 1, Int = 3, Bool = 4, Trigger = 9 }

    public class Motion : Object { }

    public sealed class AnimationEvent
    {
        public float time { get; set; }
        public string functionName { get; set; } = string.Empty;
        public string stringParameter { get; set; } = string.Empty;
        public float floatParameter { get; set; }
        public int intParameter { get; set; }
        public Object objectReferenceParameter { get; set; }
    }

    public class AnimationClip : Motion
    {
        private readonly List<AnimationEvent> m_Events = new List<AnimationEvent>();
        public float length { get; set; }
        public float frameRate { get; set; } = 30f;
        public bool isLooping { get { return wrapMode == WrapMode.Loop; } }
        public WrapMode wrapMode { get; set; }
        public bool legacy { get; set; }
        public bool empty { get { return length <= 0f; } }
        public AnimationEvent[] events { get { return m_Events.ToArray(); } set { m_Events.Clear(); if (value != null) m_Events.AddRange(value); } }
        public void AddEvent(AnimationEvent evt) { m_Events.Add(evt); }
        /// <summary>
        /// Empty here; Unity writes the clip's pose at the given time onto the GameObject.
        /// </summary>
        public void SampleAnimation(GameObject go, float time) { }
    }

    public class RuntimeAnimatorController : Object
    {
        private AnimationClip[] m_Clips = new AnimationClip[0];
        public virtual AnimationClip[] animationClips { get { return (AnimationClip[])m_Clips.Clone(); } set { m_Clips = value ?? new AnimationClip[0]; } }
    }

    public class AnimatorOverrideController : RuntimeAnimatorController
    {
        private readonly Dictionary<string, AnimationClip> m_Overrides = new Dictionary<string, AnimationClip>();
        private RuntimeAnimatorController m_Controller;
        public AnimatorOverrideController() { }
        public AnimatorOverrideController(RuntimeAnimatorController controller) { runtimeAnimatorController = controller; }
        public RuntimeAnimatorController runtimeAnimatorController { get { return m_Controller; } set { m_Controller = value; m_Overrides.Clear(); } }
        public int overridesCount { get { return m_Controller != null ? m_Controller.animationClips.Length : 0; } }
        public AnimationClip this[string name]
        {
            get { AnimationClip c; if (m_Overrides.TryGetValue(name, out c)) return c; return m_Controller != null ? Array.Find(m_Controller.animationClips, x => x != null && x.name == name) : null; }
            set { m_Overrides[name] = value; }
        }
        public AnimationClip this[AnimationClip clip]
        {
            get { return clip == null ? null : this[clip.name]; }
            set { if (clip != null) this[clip.name] = value; }
        }
        public override AnimationClip[] animationClips
        {
            get
            {
                if (m_Controller == null) return new AnimationClip[0];
                AnimationClip[] src = m_Controller.animationClips;
                for (int i = 0; i < src.Length; i++) { AnimationClip o; if (src[i] != null && m_Overrides.TryGetValue(src[i].name, out o) && o != null) src[i] = o; }
                return src;
            }
            set { }
        }
        public void GetOverrides(List<KeyValuePair<AnimationClip, AnimationClip>> overrides)
        {
            overrides.Clear();
            if (m_Controller == null) return;
            foreach (AnimationClip c in m_Controller.animationClips) { AnimationClip o; m_Overrides.TryGetValue(c != null ? c.name : "", out o); overrides.Add(new KeyValuePair<AnimationClip, AnimationClip>(c, o)); }
        }
        public void ApplyOverrides(IList<KeyValuePair<AnimationClip, AnimationClip>> overrides) { foreach (var kv in overrides) if (kv.Key != null) m_Overrides[kv.Key.name] = kv.Value; }
    }

    public struct AnimatorStateInfo
    {
        internal int m_Full, m_Short, m_Tag;
        internal float m_Normalized, m_Length, m_Speed;
        internal bool m_Loop;
        public int fullPathHash { get { return m_Full; } }
        public int nameHash { get { return m_Full; } }
        public int shortNameHash { get { return m_Short; } }
        public int tagHash { get { return m_Tag; } }
        public float normalizedTime { get { return m_Normalized; } }
        public float length { get { return m_Length; } }
        public float speed { get { return m_Speed; } }
        /// <summary>
        /// Fixed at 1 here; Unity returns the state's speed multiplier, which can come from a
        /// controller parameter.
        /// </summary>
        public float speedMultiplier { get { return 1f; } }
        public bool loop { get { return m_Loop; } }
        public bool IsName(string name) { int h = Animator.StringToHash(name); return h == m_Full || h == m_Short; }
        public bool IsTag(string tag) { return Animator.StringToHash(tag) == m_Tag; }
    }

    public sealed class AnimatorControllerParameter
    {
        public string name { get; set; } = string.Empty;
        public int nameHash { get { return Animator.StringToHash(name); } }
        public AnimatorControllerParameterType type { get; set; }
        public float defaultFloat { get; set; }
        public int defaultInt { get; set; }
        public bool defaultBool { get; set; }
    }

    public abstract class StateMachineBehaviour : ScriptableObject
    {
        public virtual void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
        public virtual void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
        public virtual void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
        public virtual void OnStateMove(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
        public virtual void OnStateIK(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
        public virtual void OnStateMachineEnter(Animator animator, int stateMachinePathHash) { }
        public virtual void OnStateMachineExit(Animator animator, int stateMachinePathHash) { }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class SharedBetweenAnimatorsAttribute : Attribute { }

    public class Animator : Behaviour
    {
        private static readonly uint[] s_Crc = MakeCrc();
        private readonly Dictionary<int, AnimatorControllerParameter> m_Params = new Dictionary<int, AnimatorControllerParameter>();
        private readonly Dictionary<int, object> m_Values = new Dictionary<int, object>();
        private readonly Dictionary<int, AnimatorStateInfo> m_Current = new Dictionary<int, AnimatorStateInfo>();
        private readonly HashSet<int> m_KnownStates = new HashSet<int>();

        private static uint[] MakeCrc()
        {
            uint[] t = new uint[256];
            for (uint i = 0; i < 256; i++) { uint c = i; for (int k = 0; k < 8; k++) c = (c & 1) != 0 ? 0xEDB88320u ^ (c >> 1) : c >> 1; t[i] = c; }
            return t;
        }
        // CRC-32 of the UTF-8 name: a stable id for state and parameter names.
        public static int StringToHash(string name)
        {
            uint c = 0xFFFFFFFFu;
            foreach (byte b in Encoding.UTF8.GetBytes(name ?? string.Empty)) c = s_Crc[(c ^ b) & 0xFF] ^ (c >> 8);
            return (int)(c ^ 0xFFFFFFFFu);
        }

        public RuntimeAnimatorController runtimeAnimatorController { get; set; }
        public float speed { get; set; } = 1f;
        public bool applyRootMotion { get; set; }
        public AnimatorCullingMode cullingMode { get; set; }
        public bool logWarnings { get; set; } = true;
        public AnimatorRecorderMode recorderMode { get; private set; }
        public float recorderStartTime { get; set; }
        /// <summary>
        /// Unity reports the controller's own layer count. Here any controller counts as exactly
        /// one layer, and GetLayerWeight gives 1 only for layer 0.
        /// </summary>
        public int layerCount { get { return runtimeAnimatorController != null ? 1 : 0; } }
        public AnimatorControllerParameter[] parameters { get { return new List<AnimatorControllerParameter>(m_Params.Values).ToArray(); } }

        private void SetParam(int id, string name, AnimatorControllerParameterType type, object v)
        {
            // Unity changes only parameters the controller defines and logs a warning for an
            // unknown name or id. This stub registers any name or id the first time it is set, so
            // a misspelt name is stored silently and appears in parameters.
            if (!m_Params.ContainsKey(id)) m_Params[id] = new AnimatorControllerParameter { name = name ?? id.ToString(), type = type };
            m_Values[id] = v;
        }
        private T GetParam<T>(int id) { object v; return m_Values.TryGetValue(id, out v) && v is T t ? t : default(T); }
        public void SetBool(string name, bool value) { SetParam(StringToHash(name), name, AnimatorControllerParameterType.Bool, value); }
        public void SetBool(int id, bool value) { SetParam(id, null, AnimatorControllerParameterType.Bool, value); }
        public bool GetBool(string name) { return GetParam<bool>(StringToHash(name)); }
        public bool GetBool(int id) { return GetParam<bool>(id); }
        public void SetFloat(string name, float value) { SetParam(StringToHash(name), name, AnimatorControllerParameterType.Float, value); }
        public void SetFloat(int id, float value) { SetParam(id, null, AnimatorControllerParameterType.Float, value); }
        public float GetFloat(string name) { return GetParam<float>(StringToHash(name)); }
        public float GetFloat(int id) { return GetParam<float>(id); }
        public void SetInteger(string name, int value) { SetParam(StringToHash(name), name, AnimatorControllerParameterType.Int, value); }
        public void SetInteger(int id, int value) { SetParam(id, null, AnimatorControllerParameterType.Int, value); }
        public int GetInteger(string name) { return GetParam<int>(StringToHash(name)); }
        public int GetInteger(int id) { return GetParam<int>(id); }

        public float GetLayerWeight(int layerIndex) { return layerIndex == 0 ? 1f : 0f; }

        private AnimationClip FindClip(int shortHash)
        {
            if (runtimeAnimatorController == null) return null;
            foreach (AnimationClip c in runtimeAnimatorController.animationClips) if (c != null && StringToHash(c.name) == shortHash) return c;
            return null;
        }
        private void Enter(int fullHash, int shortHash, int layer, float normalizedTime)
        {
            if (layer < 0) layer = 0;
            AnimationClip clip = FindClip(shortHash);
            m_KnownStates.Add(shortHash); m_KnownStates.Add(fullHash);
            m_Current[layer] = new AnimatorStateInfo
            {
                m_Full = fullHash, m_Short = shortHash, m_Normalized = float.IsNegativeInfinity(normalizedTime) || float.IsNaN(normalizedTime) ? 0f : normalizedTime,
                m_Length = clip != null ? clip.length : 0f, m_Loop = clip != null && clip.isLooping, m_Speed = 1f,
            };
        }
        private void EnterByName(string stateName, int layer, float normalizedTime)
        {
            string s = stateName ?? string.Empty;
            int dot = s.LastIndexOf('.');
            int shortHash = StringToHash(dot >= 0 ? s.Substring(dot + 1) : s);
            Enter(dot >= 0 ? StringToHash(s) : StringToHash("Base Layer." + s), shortHash, layer, normalizedTime);
        }
        public void Play(string stateName, int layer = -1, float normalizedTime = float.NegativeInfinity) { EnterByName(stateName, layer, normalizedTime); }
        public void Play(int stateNameHash, int layer = -1, float normalizedTime = float.NegativeInfinity) { Enter(stateNameHash, stateNameHash, layer, normalizedTime); }
        /// <summary>
        /// The transition duration is ignored and the state is entered at once.
        /// GetNextAnimatorStateInfo always returns default here, so it never shows the target state
        /// as Unity does during a blend.
        /// </summary>
        public void CrossFade(string stateName, float normalizedTransitionDuration, int layer = -1, float normalizedTimeOffset = float.NegativeInfinity) { EnterByName(stateName, layer, normalizedTimeOffset); }
        public void CrossFade(int stateHashName, float normalizedTransitionDuration, int layer = -1, float normalizedTimeOffset = float.NegativeInfinity) { Enter(stateHashName, stateHashName, layer, normalizedTimeOffset); }
        /// <summary>
        /// Unity checks the controller's states on the given layer. Here layerIndex is ignored, and
        /// an id counts as present once it has been played or matches a clip name, or whenever the
        /// controller has no clips at all.
        /// </summary>
        public bool HasState(int layerIndex, int stateID) { return runtimeAnimatorController != null && (m_KnownStates.Contains(stateID) || FindClip(stateID) != null || runtimeAnimatorController.animationClips.Length == 0); }
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) { AnimatorStateInfo s; m_Current.TryGetValue(layerIndex, out s); return s; }
        public AnimatorStateInfo GetNextAnimatorStateInfo(int layerIndex) { return default(AnimatorStateInfo); }
        // Advances the played states' normalized time by deltaTime * speed over their clip length.
        public void Update(float deltaTime)
        {
            foreach (int layer in new List<int>(m_Current.Keys))
            {
                AnimatorStateInfo s = m_Current[layer];
                if (s.m_Length > 0f) s.m_Normalized += deltaTime * speed / s.m_Length;
                m_Current[layer] = s;
            }
        }
        public void StartPlayback() { recorderMode = AnimatorRecorderMode.Playback; }
        public void StopPlayback() { recorderMode = AnimatorRecorderMode.Offline; }
        /// <summary>
        /// frameCount is ignored; Unity records at most that many frames.
        /// </summary>
        public void StartRecording(int frameCount) { recorderMode = AnimatorRecorderMode.Record; recorderStartTime = 0f; }
        public void StopRecording() { recorderMode = AnimatorRecorderMode.Offline; }
    }

    public class TrackedReference { }

    public sealed class AnimationState : TrackedReference
    {
        public AnimationClip clip { get; internal set; }
        public string name { get; internal set; }
        public float time { get; set; }
        public float speed { get; set; } = 1f;
        public float normalizedTime { get { return clip != null && clip.length > 0f ? time / clip.length : 0f; } set { time = clip != null ? value * clip.length : 0f; } }
        public float length { get { return clip != null ? clip.length : 0f; } }
        public WrapMode wrapMode { get; set; }
        public float weight { get; set; }
        public bool enabled { get; set; }
    }

    public class Animation : Behaviour, System.Collections.IEnumerable
    {
        private readonly Dictionary<string, AnimationState> m_States = new Dictionary<string, AnimationState>();
        private AnimationState m_Playing;
        public AnimationClip clip { get; set; }
        public WrapMode wrapMode { get; set; }
        public bool isPlaying { get { return m_Playing != null; } }
        public AnimationState this[string name] { get { AnimationState s; return m_States.TryGetValue(name, out s) ? s : null; } }
        public void AddClip(AnimationClip c, string newName) { if (c != null) m_States[newName] = new AnimationState { clip = c, name = newName }; }
        public AnimationClip GetClip(string name) { AnimationState s = this[name]; if (s != null) return s.clip; return clip != null && clip.name == name ? clip : null; }
        public bool Play() { return clip != null && Play(clip.name); }
        public bool Play(string animation)
        {
            AnimationState s = this[animation];
            if (s == null && clip != null && clip.name == animation) { AddClip(clip, animation); s = this[animation]; }
            if (s == null) return false;
            s.time = 0f; s.enabled = true; m_Playing = s;
            return true;
        }
        public void CrossFade(string animation) { Play(animation); }
        /// <summary>
        /// fadeLength is ignored and the clip starts at once with no blend, unlike Unity's fade
        /// over that many seconds.
        /// </summary>
        public void CrossFade(string animation, float fadeLength) { Play(animation); }
        public bool IsPlaying(string name) { return m_Playing != null && m_Playing.name == name; }
        public void Stop() { if (m_Playing != null) m_Playing.enabled = false; m_Playing = null; }
        public void Stop(string name) { if (IsPlaying(name)) Stop(); }
        public System.Collections.IEnumerator GetEnumerator() { return m_States.Values.GetEnumerator(); }
    }
}
