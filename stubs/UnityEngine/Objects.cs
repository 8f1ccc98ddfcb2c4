// Stand-in for UnityEngine (the host engine): Object, GameObject, Component, Behaviour, MonoBehaviour, ScriptableObject, written from the project's calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    [Flags]
    public enum HideFlags
    {
        None = 0,
        HideInHierarchy = 1,
        HideInInspector = 2,
        DontSaveInEditor = 4,
        NotEditable = 8,
        DontSaveInBuild = 16,
        DontUnloadUnusedAsset = 32,
        DontSave = 52,
        HideAndDontSave = 61,
    }

    public enum SendMessageOptions
    {
        RequireReceiver = 0,
        DontRequireReceiver = 1,
    }

    public class Object
    {
        private static int s_NextInstanceID = 0;
        private int m_InstanceID;
        private string m_Name;
        internal bool m_Destroyed;
        internal bool m_DontDestroyOnLoad;

        public Object()
        {
            m_InstanceID = System.Threading.Interlocked.Add(ref s_NextInstanceID, -2);
            m_Name = "";
        }

        public string name
        {
            get { Component c = this as Component; if (c != null) return c.gameObject != null ? c.gameObject.name : ""; return m_Name; }
            set { Component c = this as Component; if (c != null) { if (c.gameObject != null) c.gameObject.name = value; return; } m_Name = value ?? ""; }
        }

        public HideFlags hideFlags { get; set; }

        public int GetInstanceID() { return m_InstanceID; }

        internal static bool IsAlive(Object o) { return !ReferenceEquals(o, null) && !o.m_Destroyed; }

        public override int GetHashCode() { return m_InstanceID; }
        public override bool Equals(object other)
        {
            Object o = other as Object;
            if (o == null && other != null && !(other is Object)) return false;
            return this == o;
        }
        public override string ToString() { return name + " (" + GetType().FullName + ")"; }

        public static bool operator ==(Object x, Object y)
        {
            bool xn = !IsAlive(x), yn = !IsAlive(y);
            if (xn && yn) return true;
            if (xn || yn) return false;
            return ReferenceEquals(x, y);
        }

        public static bool operator !=(Object x, Object y) { return !(x == y); }
        public static implicit operator bool(Object exists) { return IsAlive(exists); }

        public static void Destroy(Object obj) { Destroy(obj, 0f); }
        public static void Destroy(Object obj, float t) { if (IsAlive(obj)) EngineLoop.ScheduleDestroy(obj, t); }
        public static void DestroyImmediate(Object obj) { DestroyImmediate(obj, false); }
        /// <summary>
        /// allowDestroyingAssets is ignored, so this stub destroys an asset object just as it
        /// destroys a scene object. Unity refuses to destroy assets unless that argument is true.
        /// </summary>
        public static void DestroyImmediate(Object obj, bool allowDestroyingAssets) { if (IsAlive(obj)) DestroyNow(obj); }
        public static void DestroyObject(Object obj) { Destroy(obj); }
        public static void DestroyObject(Object obj, float t) { Destroy(obj, t); }

        internal static void DestroyNow(Object obj)
        {
            if (!IsAlive(obj)) return;
            GameObject go = obj as GameObject;
            if (go != null) { go.DestroyGameObject(); return; }
            Component c = obj as Component;
            if (c != null)
            {
                if (c is Transform && c.gameObject != null && IsAlive(c.gameObject)) { Debug.LogError("Destroying the transform component is not permitted. Destroy the GameObject instead."); return; }
                if (c.gameObject != null) c.gameObject.RemoveComponentInternal(c);
                else c.m_Destroyed = true;
                return;
            }
            ScriptableObject so = obj as ScriptableObject;
            if (so != null) { so.DestroyScriptable(); return; }
            obj.m_Destroyed = true;
            obj.OnDestroyedAsset();
        }

        internal virtual void OnDestroyedAsset() { }

        public static void DontDestroyOnLoad(Object target)
        {
            if (!IsAlive(target)) return;
            GameObject go = target as GameObject;
            if (go == null && target is Component) go = ((Component)target).gameObject;
            if (go == null) { target.m_DontDestroyOnLoad = true; return; }
            // For an object that has a parent, this stub moves the whole hierarchy's root into the
            // DontDestroyOnLoad scene. Unity only honours DontDestroyOnLoad for root GameObjects,
            // or components on them, and leaves a child where it is.
            go.transform.root.gameObject.MoveToDontDestroy();
        }

        public static T Instantiate<T>(T original) where T : Object { return (T)Instantiate((Object)original); }
        public static T Instantiate<T>(T original, Transform parent) where T : Object { return (T)Instantiate((Object)original, parent, false); }
        public static T Instantiate<T>(T original, Transform parent, bool worldPositionStays) where T : Object { return (T)Instantiate((Object)original, parent, worldPositionStays); }
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object { return (T)Instantiate((Object)original, position, rotation); }
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object { return (T)Instantiate((Object)original, position, rotation, parent); }

        public static Object Instantiate(Object original) { return CloneObject(original, null, false, false, Vector3.zero, Quaternion.identity); }
        public static Object Instantiate(Object original, Transform parent) { return Instantiate(original, parent, false); }
        public static Object Instantiate(Object original, Transform parent, bool instantiateInWorldSpace) { return CloneObject(original, parent, instantiateInWorldSpace, false, Vector3.zero, Quaternion.identity); }
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return CloneObject(original, null, true, true, position, rotation); }
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation, Transform parent) { return CloneObject(original, parent, true, true, position, rotation); }

        private static Object CloneObject(Object original, Transform parent, bool worldStays, bool setPose, Vector3 position, Quaternion rotation)
        {
            if (!IsAlive(original)) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject srcGo = original as GameObject;
            Component srcComp = original as Component;
            if (srcComp != null) srcGo = srcComp.gameObject;
            if (srcGo != null)
            {
                Dictionary<Object, Object> map = new Dictionary<Object, Object>();
                GameObject clone = GameObject.CloneTree(srcGo, map);
                clone.name = srcGo.name + "(Clone)";
                Transform t = clone.transform;
                if (!setPose && (parent == null || worldStays)) { position = srcGo.transform.position; rotation = srcGo.transform.rotation; setPose = true; }
                if (parent != null) t.SetParentInternal(parent, false);
                else t.AttachAsRoot(SceneManager.GetActiveScene());
                if (setPose) { t.position = position; t.rotation = rotation; }
                GameObject.CopyComponentFields(map);
                clone.ActivateTree();
                return srcComp != null ? map[srcComp] : clone;
            }
            // Non-GameObject objects are copied with MemberwiseClone, so arrays, lists and other
            // reference-type fields stay shared between the original and the copy. Unity's
            // Instantiate copies serialized fields into new containers for the clone.
            Object copy = (Object)original.MemberwiseClone();
            copy.m_InstanceID = System.Threading.Interlocked.Add(ref s_NextInstanceID, -2);
            copy.m_Name = original.m_Name + "(Clone)";
            copy.m_Destroyed = false;
            copy.OnCloned(original);
            return copy;
        }

        internal virtual void OnCloned(Object original) { }

        public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }
        public static Object FindObjectOfType(Type type)
        {
            foreach (Object o in EngineLoop.EnumerateSceneObjects(type, false)) return o;
            return null;
        }
        public static T[] FindObjectsOfType<T>() where T : Object
        {
            List<T> r = new List<T>();
            foreach (Object o in EngineLoop.EnumerateSceneObjects(typeof(T), false)) r.Add((T)o);
            return r.ToArray();
        }
        public static Object[] FindObjectsOfType(Type type)
        {
            List<Object> r = new List<Object>();
            foreach (Object o in EngineLoop.EnumerateSceneObjects(type, false)) r.Add(o);
            return r.ToArray();
        }
    }

    public class Component : Object
    {
        [ThreadStatic] internal static GameObject s_Constructing;
        internal GameObject m_GameObject;

        public Component() { m_GameObject = s_Constructing; }

        public GameObject gameObject { get { return m_GameObject; } }
        public Transform transform { get { return m_GameObject != null ? m_GameObject.transform : this as Transform; } }
        public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
        public bool CompareTag(string tag) { return gameObject.CompareTag(tag); }

        public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
        public Component GetComponent(string type) { return gameObject.GetComponent(type); }
        public Component GetComponentInChildren(Type t) { return gameObject.GetComponentInChildren(t); }
        public Component GetComponentInChildren(Type t, bool includeInactive) { return gameObject.GetComponentInChildren(t, includeInactive); }
        public T GetComponentInChildren<T>() { return gameObject.GetComponentInChildren<T>(); }
        public T GetComponentInChildren<T>(bool includeInactive) { return gameObject.GetComponentInChildren<T>(includeInactive); }
        public Component GetComponentInParent(Type t) { return gameObject.GetComponentInParent(t); }
        public T GetComponentInParent<T>() { return gameObject.GetComponentInParent<T>(); }
        public Component[] GetComponents(Type type) { return gameObject.GetComponents(type); }
        public void GetComponents(Type type, List<Component> results) { gameObject.GetComponents(type, results); }
        public T[] GetComponents<T>() { return gameObject.GetComponents<T>(); }
        public void GetComponents<T>(List<T> results) { gameObject.GetComponents<T>(results); }
        public Component[] GetComponentsInChildren(Type t) { return gameObject.GetComponentsInChildren(t); }
        public Component[] GetComponentsInChildren(Type t, bool includeInactive) { return gameObject.GetComponentsInChildren(t, includeInactive); }
        public T[] GetComponentsInChildren<T>() { return gameObject.GetComponentsInChildren<T>(); }
        public T[] GetComponentsInChildren<T>(bool includeInactive) { return gameObject.GetComponentsInChildren<T>(includeInactive); }
        public void GetComponentsInChildren<T>(List<T> results) { gameObject.GetComponentsInChildren<T>(false, results); }
        public void GetComponentsInChildren<T>(bool includeInactive, List<T> result) { gameObject.GetComponentsInChildren<T>(includeInactive, result); }
        public Component[] GetComponentsInParent(Type t) { return gameObject.GetComponentsInParent(t); }
        public Component[] GetComponentsInParent(Type t, bool includeInactive) { return gameObject.GetComponentsInParent(t, includeInactive); }
        public T[] GetComponentsInParent<T>() { return gameObject.GetComponentsInParent<T>(); }
        public T[] GetComponentsInParent<T>(bool includeInactive) { return gameObject.GetComponentsInParent<T>(includeInactive); }
        public void GetComponentsInParent<T>(bool includeInactive, List<T> results) { gameObject.GetComponentsInParent<T>(includeInactive, results); }

        public void SendMessage(string methodName) { gameObject.SendMessage(methodName); }
        public void SendMessage(string methodName, object value) { gameObject.SendMessage(methodName, value); }
        public void SendMessage(string methodName, SendMessageOptions options) { gameObject.SendMessage(methodName, options); }
        public void SendMessage(string methodName, object value, SendMessageOptions options) { gameObject.SendMessage(methodName, value, options); }
        public void SendMessageUpwards(string methodName) { gameObject.SendMessageUpwards(methodName); }
        public void SendMessageUpwards(string methodName, object value) { gameObject.SendMessageUpwards(methodName, value); }
        public void SendMessageUpwards(string methodName, object value, SendMessageOptions options) { gameObject.SendMessageUpwards(methodName, value, options); }
        public void BroadcastMessage(string methodName) { gameObject.BroadcastMessage(methodName); }
        public void BroadcastMessage(string methodName, object parameter) { gameObject.BroadcastMessage(methodName, parameter); }
        public void BroadcastMessage(string methodName, object parameter, SendMessageOptions options) { gameObject.BroadcastMessage(methodName, parameter, options); }

        internal virtual void OnAddedToGameObject() { }
        internal virtual void OnClonedFrom(Component original) { }
        internal virtual void OnRemovedFromGameObject() { }
    }

    public class Behaviour : Component
    {
        internal bool m_Enabled = true;

        public bool enabled
        {
            get { return m_Enabled; }
            set
            {
                if (m_Enabled == value) return;
                m_Enabled = value;
                MonoBehaviour mb = this as MonoBehaviour;
                if (mb != null && gameObject != null && gameObject.activeInHierarchy && mb.m_Awoken)
                {
                    if (value) mb.DoEnable();
                    else mb.DoDisable();
                }
            }
        }

        public bool isActiveAndEnabled { get { return m_Enabled && gameObject != null && gameObject.activeInHierarchy; } }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool m_Awoken;
        internal bool m_Started;
        internal bool m_OnEnableCalled;
        internal int m_Order;

        public bool useGUILayout { get; set; }
        public bool runInEditMode { get; set; }

        public static void print(object message) { Debug.Log(message); }

        internal void DoEnable()
        {
            if (m_OnEnableCalled) return;
            m_OnEnableCalled = true;
            Messages.Invoke(this, "OnEnable");
            if (!m_Started) EngineLoop.QueueStart(this);
        }

        internal void DoDisable()
        {
            if (!m_OnEnableCalled) return;
            m_OnEnableCalled = false;
            Messages.Invoke(this, "OnDisable");
        }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (routine == null) throw new NullReferenceException("routine is null");
            if (gameObject == null || !gameObject.activeInHierarchy || m_Destroyed)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + name + "' is inactive!");
                return null;
            }
            return EngineLoop.StartCoroutine(this, routine, null);
        }

        public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }

        public Coroutine StartCoroutine(string methodName, object value)
        {
            MethodInfo m = Messages.Find(GetType(), methodName);
            if (m == null) { Debug.LogError("Coroutine '" + methodName + "' couldn't be started!"); return null; }
            object r = m.Invoke(this, m.GetParameters().Length == 0 ? null : new object[] { value });
            IEnumerator e = r as IEnumerator;
            if (e == null) return null;
            // When the object is inactive, this stub has already invoked the named method and then
            // returns null without logging anything. Unity neither runs the method nor starts the
            // coroutine on an inactive object, and it logs an error.
            if (gameObject == null || !gameObject.activeInHierarchy) return null;
            return EngineLoop.StartCoroutine(this, e, methodName);
        }

        public Coroutine StartCoroutine_Auto(IEnumerator routine) { return StartCoroutine(routine); }

        public void StopCoroutine(IEnumerator routine) { EngineLoop.StopCoroutine(this, routine); }
        public void StopCoroutine(Coroutine routine) { EngineLoop.StopCoroutine(this, routine); }
        public void StopCoroutine(string methodName) { EngineLoop.StopCoroutine(this, methodName); }
        public void StopAllCoroutines() { EngineLoop.StopAllCoroutines(this); }

        public void Invoke(string methodName, float time) { EngineLoop.AddInvoke(this, methodName, time, -1f); }
        public void InvokeRepeating(string methodName, float time, float repeatRate) { EngineLoop.AddInvoke(this, methodName, time, repeatRate); }
        public void CancelInvoke() { EngineLoop.CancelInvoke(this, null); }
        public void CancelInvoke(string methodName) { EngineLoop.CancelInvoke(this, methodName); }
        public bool IsInvoking() { return EngineLoop.IsInvoking(this, null); }
        public bool IsInvoking(string methodName) { return EngineLoop.IsInvoking(this, methodName); }
    }

    public class ScriptableObject : Object
    {
        public ScriptableObject()
        {
        }

        public static ScriptableObject CreateInstance(string className)
        {
            Type t = null;
            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
            {
                // This stub takes the first type in any loaded assembly whose short or full name
                // matches, even when it is not a ScriptableObject. Such a match makes the cast in
                // CreateInstance(Type) throw InvalidCastException, whereas Unity reports that no
                // script of that name exists and returns null.
                foreach (Type x in SafeTypes(a)) if (x.Name == className || x.FullName == className) { t = x; break; }
                if (t != null) break;
            }
            return t == null ? null : CreateInstance(t);
        }

        private static Type[] SafeTypes(Assembly a)
        {
            try { return a.GetTypes(); }
            catch (ReflectionTypeLoadException e) { return Array.FindAll(e.Types, x => x != null); }
        }

        public static ScriptableObject CreateInstance(Type type)
        {
            ScriptableObject so = (ScriptableObject)Activator.CreateInstance(type, true);
            EngineLoop.RegisterScriptable(so);
            Messages.Invoke(so, "Awake");
            Messages.Invoke(so, "OnEnable");
            return so;
        }

        public static T CreateInstance<T>() where T : ScriptableObject { return (T)CreateInstance(typeof(T)); }

        internal override void OnCloned(Object original) { EngineLoop.RegisterScriptable(this); }

        internal void DestroyScriptable()
        {
            Messages.Invoke(this, "OnDisable");
            Messages.Invoke(this, "OnDestroy");
            EngineLoop.UnregisterScriptable(this);
            m_Destroyed = true;
        }

        public void SetDirty() { }
    }

    public class GameObject : Object
    {
        internal List<Component> m_Components = new List<Component>();
        internal Transform m_Transform;
        private bool m_ActiveSelf = true;
        internal bool m_IsAsset;
        private string m_Tag = "Untagged";
        private int m_Layer;
        internal Scene m_Scene;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : this(name, null) { }

        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            CreateTransform(typeof(Transform));
            m_Transform.AttachAsRoot(SceneManager.GetActiveScene());
            if (components != null) foreach (Type t in components) AddComponent(t);
        }

        private GameObject(string name, bool bare)
        {
            this.name = name;
        }

        // A prefab asset (Resources): in no scene and never active in the hierarchy (its scripts don't wake or run);
        // Instantiate copies it into the scene as it copies any object.
        internal static GameObject CreateAsset(string name, IEnumerable<string> componentTypes)
        {
            GameObject go = new GameObject(name, true);
            go.m_IsAsset = true;
            go.CreateTransform(typeof(Transform));
            foreach (string t in componentTypes)
                if (go.AddComponent(t) == null) Debug.LogWarning("The referenced script (" + t + ") on prefab " + name + " is missing!");
            return go;
        }

        private void CreateTransform(Type type)
        {
            Component.s_Constructing = this;
            try { m_Transform = (Transform)Activator.CreateInstance(type, true); }
            finally { Component.s_Constructing = null; }
            m_Transform.m_GameObject = this;
            m_Components.Insert(0, m_Transform);
        }

        public Transform transform { get { return m_Transform; } }
        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return m_ActiveSelf; } }
        public bool active { get { return activeInHierarchy; } set { SetActive(value); } }
        public bool isStatic { get; set; }
        /// <summary>
        /// This stub accepts any integer as the layer. Unity only allows layers in the range 0 to
        /// 31 and reports an error for other values.
        /// </summary>
        public int layer { get { return m_Layer; } set { m_Layer = value; } }
        /// <summary>
        /// This stub accepts any tag string and turns null into "Untagged". Unity rejects a tag
        /// that is not defined in the project.
        /// </summary>
        public string tag { get { return m_Tag; } set { m_Tag = value ?? "Untagged"; } }
        public bool CompareTag(string tag) { return m_Tag == tag; }
        public Scene scene { get { return m_Transform != null ? m_Transform.root.gameObject.m_Scene : m_Scene; } }

        public bool activeInHierarchy
        {
            get
            {
                if (m_Destroyed || m_Transform == null) return false;
                for (Transform t = m_Transform; t != null; t = t.m_Parent)
                    if (!t.gameObject.m_ActiveSelf || t.gameObject.m_IsAsset) return false;
                return true;
            }
        }

        public void SetActive(bool value)
        {
            if (m_Destroyed || m_ActiveSelf == value) return;
            bool before = activeInHierarchy;
            m_ActiveSelf = value;
            bool after = activeInHierarchy;
            if (before != after) ActivationChanged(after);
        }

        internal void ActivationChanged(bool nowActive)
        {
            List<GameObject> tree = new List<GameObject>();
            CollectActiveTree(this, tree, true);
            if (nowActive)
            {
                foreach (GameObject g in tree)
                    foreach (MonoBehaviour mb in g.SnapshotBehaviours())
                    {
                        if (!mb.m_Awoken && IsAlive(mb) && g.activeInHierarchy) AwakeBehaviour(mb);
                        if (IsAlive(mb) && mb.m_Enabled && g.activeInHierarchy) mb.DoEnable();
                    }
            }
            else
            {
                foreach (GameObject g in tree)
                    foreach (MonoBehaviour mb in g.SnapshotBehaviours())
                    {
                        EngineLoop.StopAllCoroutines(mb);
                        if (mb.m_Awoken && mb.m_Enabled) mb.DoDisable();
                    }
            }
        }

        // Collects go and the descendants whose own activeSelf is true (the part whose activeInHierarchy follows go).
        private static void CollectActiveTree(GameObject go, List<GameObject> list, bool isRoot)
        {
            if (!isRoot && !go.m_ActiveSelf) return;
            list.Add(go);
            foreach (Transform c in go.m_Transform.m_Children.ToArray()) CollectActiveTree(c.gameObject, list, false);
        }

        internal List<MonoBehaviour> SnapshotBehaviours()
        {
            List<MonoBehaviour> r = new List<MonoBehaviour>();
            foreach (Component c in m_Components) { MonoBehaviour mb = c as MonoBehaviour; if (mb != null) r.Add(mb); }
            return r;
        }

        private static void AwakeBehaviour(MonoBehaviour mb)
        {
            mb.m_Awoken = true;
            Messages.Invoke(mb, "Awake");
        }

        public Component AddComponent(Type componentType) { return AddComponentInternal(componentType, true); }
        public T AddComponent<T>() where T : Component { return (T)AddComponentInternal(typeof(T), true); }
        public Component AddComponent(string className)
        {
            Type t = Messages.FindType(className);
            return t == null ? null : AddComponent(t);
        }

        internal Component AddComponentInternal(Type type, bool runLifecycle)
        {
            if (type == null || !typeof(Component).IsAssignableFrom(type) || type.IsAbstract)
            {
                Debug.LogError("AddComponent asking for invalid type");
                return null;
            }
            if (m_Destroyed) return null;
            if (typeof(Transform).IsAssignableFrom(type))
            {
                if (type == typeof(RectTransform) && !(m_Transform is RectTransform))
                {
                    Transform old = m_Transform;
                    m_Components.Remove(old);
                    CreateTransform(type);
                    m_Transform.TakeOver(old);
                    return m_Transform;
                }
                return type.IsInstanceOfType(m_Transform) ? m_Transform : null;
            }
            if (type.IsDefined(typeof(DisallowMultipleComponent), true) && GetComponent(type) != null) return null;
            foreach (RequireComponent rc in type.GetCustomAttributes(typeof(RequireComponent), true))
            {
                foreach (Type req in new Type[] { rc.m_Type0, rc.m_Type1, rc.m_Type2 })
                    if (req != null && GetComponent(req) == null) AddComponentInternal(req, runLifecycle);
            }
            Component c;
            Component.s_Constructing = this;
            try { c = (Component)Activator.CreateInstance(type, true); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e); return null; }
            finally { Component.s_Constructing = null; }
            c.m_GameObject = this;
            m_Components.Add(c);
            EmptySerializedArrays(c);
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb != null && !m_IsAsset) EngineLoop.RegisterBehaviour(mb);
            c.OnAddedToGameObject();
            if (runLifecycle && mb != null && activeInHierarchy)
            {
                AwakeBehaviour(mb);
                if (IsAlive(mb) && mb.m_Enabled && activeInHierarchy) mb.DoEnable();
            }
            return c;
        }

        internal void RemoveComponentInternal(Component c)
        {
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb != null)
            {
                EngineLoop.StopAllCoroutines(mb);
                EngineLoop.CancelInvoke(mb, null);
                if (mb.m_Awoken && mb.m_Enabled && activeInHierarchy) mb.DoDisable();
                if (mb.m_Awoken) Messages.Invoke(mb, "OnDestroy");
                EngineLoop.UnregisterBehaviour(mb);
            }
            c.OnRemovedFromGameObject();
            m_Components.Remove(c);
            c.m_Destroyed = true;
        }

        internal void DestroyGameObject()
        {
            if (m_Destroyed) return;
            foreach (Transform child in m_Transform.m_Children.ToArray()) child.gameObject.DestroyGameObject();
            bool wasActive = activeInHierarchy;
            List<Component> comps = new List<Component>(m_Components);
            foreach (Component c in comps)
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb == null) continue;
                EngineLoop.StopAllCoroutines(mb);
                EngineLoop.CancelInvoke(mb, null);
                if (wasActive && mb.m_Awoken && mb.m_Enabled) mb.DoDisable();
            }
            foreach (Component c in comps)
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb != null && mb.m_Awoken) Messages.Invoke(mb, "OnDestroy");
            }
            foreach (Component c in comps)
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb != null) EngineLoop.UnregisterBehaviour(mb);
                c.OnRemovedFromGameObject();
                c.m_Destroyed = true;
            }
            m_Transform.DetachFromParentForDestroy();
            m_Destroyed = true;
        }

        internal void MoveToDontDestroy()
        {
            if (m_Transform.m_Parent != null || m_IsAsset) return;
            m_Transform.AttachAsRoot(SceneManager.DontDestroyOnLoadScene);
        }

        public Component GetComponent(Type type)
        {
            foreach (Component c in m_Components) if (type.IsInstanceOfType(c)) return c;
            return null;
        }

        public T GetComponent<T>()
        {
            foreach (Component c in m_Components) if (c is T) return (T)(object)c;
            return default(T);
        }

        public Component GetComponent(string type)
        {
            foreach (Component c in m_Components) if (c.GetType().Name == type || c.GetType().FullName == type) return c;
            return null;
        }

        public bool TryGetComponent<T>(out T component) { component = GetComponent<T>(); return component != null; }

        public Component[] GetComponents(Type type) { List<Component> r = new List<Component>(); GetComponents(type, r); return r.ToArray(); }
        public void GetComponents(Type type, List<Component> results) { results.Clear(); foreach (Component c in m_Components) if (type.IsInstanceOfType(c)) results.Add(c); }
        public T[] GetComponents<T>() { List<T> r = new List<T>(); GetComponents<T>(r); return r.ToArray(); }
        public void GetComponents<T>(List<T> results) { results.Clear(); foreach (Component c in m_Components) if (c is T) results.Add((T)(object)c); }

        private void WalkChildren(bool includeInactive, Action<GameObject> visit)
        {
            if (!includeInactive && !activeInHierarchy) return;
            visit(this);
            foreach (Transform c in m_Transform.m_Children.ToArray())
            {
                if (!includeInactive && !c.gameObject.m_ActiveSelf) continue;
                c.gameObject.WalkChildren(includeInactive, visit);
            }
        }

        public Component GetComponentInChildren(Type type) { return GetComponentInChildren(type, false); }
        public Component GetComponentInChildren(Type type, bool includeInactive)
        {
            Component[] all = GetComponentsInChildren(type, includeInactive);
            return all.Length > 0 ? all[0] : null;
        }
        public T GetComponentInChildren<T>() { return GetComponentInChildren<T>(false); }
        public T GetComponentInChildren<T>(bool includeInactive)
        {
            T[] all = GetComponentsInChildren<T>(includeInactive);
            return all.Length > 0 ? all[0] : default(T);
        }

        public Component[] GetComponentsInChildren(Type type) { return GetComponentsInChildren(type, false); }
        public Component[] GetComponentsInChildren(Type type, bool includeInactive)
        {
            List<Component> r = new List<Component>();
            WalkChildren(includeInactive, g => { foreach (Component c in g.m_Components) if (type.IsInstanceOfType(c)) r.Add(c); });
            return r.ToArray();
        }
        public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }
        public T[] GetComponentsInChildren<T>(bool includeInactive) { List<T> r = new List<T>(); GetComponentsInChildren<T>(includeInactive, r); return r.ToArray(); }
        public void GetComponentsInChildren<T>(List<T> results) { GetComponentsInChildren<T>(false, results); }
        public void GetComponentsInChildren<T>(bool includeInactive, List<T> results)
        {
            results.Clear();
            WalkChildren(includeInactive, g => { foreach (Component c in g.m_Components) if (c is T) results.Add((T)(object)c); });
        }

        public Component GetComponentInParent(Type type)
        {
            for (Transform t = m_Transform; t != null; t = t.m_Parent)
            {
                if (!t.gameObject.activeInHierarchy) continue;
                Component c = t.gameObject.GetComponent(type);
                if (c != null) return c;
            }
            return null;
        }
        public T GetComponentInParent<T>()
        {
            for (Transform t = m_Transform; t != null; t = t.m_Parent)
            {
                if (!t.gameObject.activeInHierarchy) continue;
                T c = t.gameObject.GetComponent<T>();
                if (c != null) return c;
            }
            return default(T);
        }
        public Component[] GetComponentsInParent(Type type) { return GetComponentsInParent(type, false); }
        public Component[] GetComponentsInParent(Type type, bool includeInactive)
        {
            List<Component> r = new List<Component>();
            for (Transform t = m_Transform; t != null; t = t.m_Parent)
            {
                if (!includeInactive && !t.gameObject.activeInHierarchy) continue;
                foreach (Component c in t.gameObject.m_Components) if (type.IsInstanceOfType(c)) r.Add(c);
            }
            return r.ToArray();
        }
        public T[] GetComponentsInParent<T>() { return GetComponentsInParent<T>(false); }
        public T[] GetComponentsInParent<T>(bool includeInactive) { List<T> r = new List<T>(); GetComponentsInParent<T>(includeInactive, r); return r.ToArray(); }
        public void GetComponentsInParent<T>(bool includeInactive, List<T> results)
        {
            results.Clear();
            for (Transform t = m_Transform; t != null; t = t.m_Parent)
            {
                if (!includeInactive && !t.gameObject.activeInHierarchy) continue;
                foreach (Component c in t.gameObject.m_Components) if (c is T) results.Add((T)(object)c);
            }
        }

        public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, object value) { SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }
        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            if (!Messages.Send(this, methodName, value) && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }
        public void SendMessageUpwards(string methodName) { SendMessageUpwards(methodName, null, SendMessageOptions.RequireReceiver); }
        public void SendMessageUpwards(string methodName, object value) { SendMessageUpwards(methodName, value, SendMessageOptions.RequireReceiver); }
        public void SendMessageUpwards(string methodName, SendMessageOptions options) { SendMessageUpwards(methodName, null, options); }
        public void SendMessageUpwards(string methodName, object value, SendMessageOptions options)
        {
            bool any = false;
            for (Transform t = m_Transform; t != null; t = t.m_Parent) any |= Messages.Send(t.gameObject, methodName, value);
            if (!any && options == SendMessageOptions.RequireReceiver) Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }
        public void BroadcastMessage(string methodName) { BroadcastMessage(methodName, null, SendMessageOptions.RequireReceiver); }
        public void BroadcastMessage(string methodName, object parameter) { BroadcastMessage(methodName, parameter, SendMessageOptions.RequireReceiver); }
        public void BroadcastMessage(string methodName, SendMessageOptions options) { BroadcastMessage(methodName, null, options); }
        public void BroadcastMessage(string methodName, object parameter, SendMessageOptions options)
        {
            bool any = false;
            WalkChildren(false, g => any |= Messages.Send(g, methodName, parameter));
            if (!any && options == SendMessageOptions.RequireReceiver) Debug.LogError("BroadcastMessage " + methodName + " has no receiver!");
        }

        public static GameObject Find(string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            string path = name.TrimStart('/');
            int slash = path.IndexOf('/');
            string first = slash < 0 ? path : path.Substring(0, slash);
            foreach (GameObject root in SceneManager.AllRoots())
            {
                if (!root.activeInHierarchy) continue;
                if (slash < 0)
                {
                    GameObject found = FindActiveByName(root, first, name.StartsWith("/"));
                    if (found != null) return found;
                }
                else if (root.name == first)
                {
                    Transform t = root.transform.Find(path.Substring(slash + 1));
                    if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
                }
            }
            return null;
        }

        private static GameObject FindActiveByName(GameObject go, string name, bool rootOnly)
        {
            if (!go.m_ActiveSelf) return null;
            if (go.name == name) return go;
            if (rootOnly) return null;
            foreach (Transform c in go.m_Transform.m_Children)
            {
                GameObject r = FindActiveByName(c.gameObject, name, false);
                if (r != null) return r;
            }
            return null;
        }

        public static GameObject FindWithTag(string tag) { return FindGameObjectWithTag(tag); }
        public static GameObject FindGameObjectWithTag(string tag)
        {
            GameObject[] all = FindGameObjectsWithTag(tag);
            return all.Length > 0 ? all[0] : null;
        }
        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            List<GameObject> r = new List<GameObject>();
            foreach (GameObject root in SceneManager.AllRoots()) root.WalkChildren(false, g => { if (g.m_Tag == tag) r.Add(g); });
            return r.ToArray();
        }

        // Instantiate: builds the copy of the tree with its components (not yet awake), recording original -> copy.
        internal static GameObject CloneTree(GameObject src, Dictionary<Object, Object> map)
        {
            GameObject go = new GameObject(src.name, true);
            go.m_ActiveSelf = src.m_ActiveSelf;
            go.m_Layer = src.m_Layer;
            go.m_Tag = src.m_Tag;
            go.isStatic = src.isStatic;
            go.hideFlags = src.hideFlags;
            go.CreateTransform(src.m_Transform.GetType());
            go.m_Transform.CopyLocalFrom(src.m_Transform);
            map[src] = go;
            map[src.m_Transform] = go.m_Transform;
            foreach (Component c in src.m_Components)
            {
                if (c is Transform) continue;
                Component copy;
                Component.s_Constructing = go;
                try { copy = (Component)Activator.CreateInstance(c.GetType(), true); }
                finally { Component.s_Constructing = null; }
                copy.m_GameObject = go;
                go.m_Components.Add(copy);
                map[c] = copy;
            }
            foreach (Transform child in src.m_Transform.m_Children)
            {
                GameObject cc = CloneTree(child.gameObject, map);
                cc.m_Transform.m_Parent = go.m_Transform;
                go.m_Transform.m_Children.Add(cc.m_Transform);
            }
            return go;
        }

        internal static void CopyComponentFields(Dictionary<Object, Object> map)
        {
            foreach (KeyValuePair<Object, Object> kv in map)
            {
                Component src = kv.Key as Component;
                if (src == null || src is Transform) continue;
                Component dst = (Component)kv.Value;
                for (Type t = src.GetType(); t != null && t != typeof(Component) && t != typeof(Behaviour) && t != typeof(MonoBehaviour); t = t.BaseType)
                {
                    // Engine components (this assembly) copy all their state; scripts copy the fields Unity would serialize.
                    bool engine = t.Assembly == typeof(Component).Assembly;
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (f.IsInitOnly || f.IsLiteral || f.IsNotSerialized) continue;
                        if (typeof(Delegate).IsAssignableFrom(f.FieldType) || typeof(Events.UnityEventBase).IsAssignableFrom(f.FieldType) && engine) continue;
                        if (!engine && ((!f.IsPublic && !f.IsDefined(typeof(SerializeField), true)) || !IsSerializable(f.FieldType, 0))) continue;
                        f.SetValue(dst, CopyValue(f.GetValue(src), map));
                    }
                }
                Behaviour sb = src as Behaviour;
                if (sb != null) ((Behaviour)dst).m_Enabled = sb.m_Enabled;
                dst.OnClonedFrom(src);
            }
            foreach (KeyValuePair<Object, Object> kv in map)
            {
                Component dst = kv.Value as Component;
                if (dst == null) continue;
                MonoBehaviour mb = dst as MonoBehaviour;
                if (mb != null) EngineLoop.RegisterBehaviour(mb);
                dst.OnAddedToGameObject();
            }
        }

        // As the engine gives a script added at run time: its serialized array and List<> fields start empty, not null.
        private static void EmptySerializedArrays(Component c)
        {
            for (Type t = c.GetType(); t != null && t.Assembly != typeof(Component).Assembly; t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsInitOnly || f.IsNotSerialized || (!f.IsPublic && !f.IsDefined(typeof(SerializeField), true)) || f.GetValue(c) != null) continue;
                    bool list = f.FieldType.IsGenericType && f.FieldType.GetGenericTypeDefinition() == typeof(List<>);
                    if ((f.FieldType.IsArray || list) && IsSerializable(f.FieldType, 0))
                        f.SetValue(c, list ? Activator.CreateInstance(f.FieldType) : Array.CreateInstance(f.FieldType.GetElementType(), 0));
                }
        }

        private static bool IsSerializable(Type t, int depth)
        {
            if (t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(decimal) || typeof(Object).IsAssignableFrom(t)) return true;
            if (depth > 2) return false;
            if (t.IsArray) return t.GetArrayRank() == 1 && IsSerializable(t.GetElementType(), depth + 1);
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return IsSerializable(t.GetGenericArguments()[0], depth + 1);
            if (t.IsGenericType || t.IsInterface || t.IsAbstract || typeof(Delegate).IsAssignableFrom(t)) return false;
            if (t.IsValueType && t.Assembly == typeof(Object).Assembly) return true;
            return t.IsSerializable;
        }

        // Shallow copy; references into the cloned tree point at their copies, arrays and lists are new containers.
        private static object CopyValue(object v, Dictionary<Object, Object> map)
        {
            Object uo = v as Object;
            Object mapped;
            if (uo != null) return map.TryGetValue(uo, out mapped) ? mapped : v;
            Array arr = v as Array;
            if (arr != null)
            {
                Array a = (Array)arr.Clone();
                if (typeof(Object).IsAssignableFrom(arr.GetType().GetElementType()))
                    for (int i = 0; i < a.Length; i++) a.SetValue(CopyValue(a.GetValue(i), map), i);
                return a;
            }
            IList list = v as IList;
            if (list != null && v.GetType().IsGenericType && v.GetType().GetGenericTypeDefinition() == typeof(List<>))
            {
                IList l = (IList)Activator.CreateInstance(v.GetType());
                foreach (object o in list) l.Add(CopyValue(o, map));
                return l;
            }
            // A serializable class instance held in a script field, or in a list or array of such
            // instances, is returned as is. A cloned script therefore shares that instance with
            // the original, whereas Unity's Instantiate gives the copy its own deserialized
            // instance.
            return v;
        }

        internal void ActivateTree()
        {
            if (activeInHierarchy) ActivationChanged(true);
        }
    }
}
