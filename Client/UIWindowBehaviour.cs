using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using LuaInterface;
using calrivio;

/// <summary>
/// 界面窗口组件
/// Binds a UI prefab to its Lua window object: the named controls set up in the prefab are handed
/// to Lua by FillLuaControlList, the lifecycle is reported through the four UnityEvents, and
/// sprites the window shows are cached per asset path.
/// </summary>
public class UIWindowBehaviour : IRecyclableComponent
{
    [Serializable]
    public class TextElement
    {
        public string Name;
        public Text Control;
    }

    [Serializable]
    public class ButtonElement
    {
        public string Name;
        public Button Control;
    }

    [Serializable]
    public class ObjectElement
    {
        public string Name;
        public UnityEngine.Object Control;
    }

    [NoToLua]
    public TextElement[] Labels;
    [NoToLua]
    public ButtonElement[] Buttons;
    [NoToLua]
    public ObjectElement[] Objects;

    private UnityEvent m_OnEnable = new UnityEvent();
    private UnityEvent m_OnDisable = new UnityEvent();
    private UnityEvent m_OnRecycle = new UnityEvent();
    private UnityEvent m_OnDestroy = new UnityEvent();
    private LuaTable m_LuaObject;
    private bool m_RequestOverrideSorting = false;
    private Dictionary<string, UnityEngine.Object> m_CachedAssets = new Dictionary<string, UnityEngine.Object>();

    public UnityEvent onEnable { get { return m_OnEnable; } }
    public UnityEvent onDisable { get { return m_OnDisable; } }
    public UnityEvent onRecycle { get { return m_OnRecycle; } }
    public UnityEvent onDestroy { get { return m_OnDestroy; } }
    public LuaTable LuaObject { get { return m_LuaObject; } }

    /// <summary>
    /// Returns the window component of go (added when missing) bound to the Lua object.
    /// </summary>
    public static UIWindowBehaviour Get(GameObject go, LuaTable luaObject)
    {
        if (null == go)
        {
            return null;
        }
        UIWindowBehaviour window = go.GetComponent<UIWindowBehaviour>();
        if (null == window)
        {
            window = go.AddComponent<UIWindowBehaviour>();
        }
        if (window.m_LuaObject != luaObject)
        {
            window.RemoveLuaObject();
        }
        window.m_LuaObject = luaObject;
        return window;
    }

    /// <summary>
    /// Calls func(name, control) for every label, button and object of the window.
    /// </summary>
    public void FillLuaControlList(LuaFunction func)
    {
        if (null == func)
        {
            return;
        }
        if (null != Labels)
        {
            for (int i = 0; i < Labels.Length; ++i)
            {
                func.Call<string, UnityEngine.Object>(Labels[i].Name, Labels[i].Control);
            }
        }
        if (null != Buttons)
        {
            for (int i = 0; i < Buttons.Length; ++i)
            {
                func.Call<string, UnityEngine.Object>(Buttons[i].Name, Buttons[i].Control);
            }
        }
        if (null != Objects)
        {
            for (int i = 0; i < Objects.Length; ++i)
            {
                func.Call<string, UnityEngine.Object>(Objects[i].Name, Objects[i].Control);
            }
        }
    }

    public void RemoveLuaObject()
    {
        if (null != m_LuaObject)
        {
            m_LuaObject.Dispose();
            m_LuaObject = null;
        }
    }

    public void RemoveAllEvents()
    {
        m_OnEnable.RemoveAllListeners();
        m_OnDisable.RemoveAllListeners();
        m_OnRecycle.RemoveAllListeners();
        m_OnDestroy.RemoveAllListeners();
    }

    public virtual void ManualRecycle()
    {
        Recycle();
    }

    /// <summary>
    /// A canvas takes overrideSorting only while it is active, so the switch is made on the next
    /// enable (at once when the window is already enabled).
    /// </summary>
    public void RequestSetCanvasOverrideSortingOnEnable()
    {
        m_RequestOverrideSorting = true;
        if (isActiveAndEnabled)
        {
            ApplyOverrideSorting();
        }
    }

    private void ApplyOverrideSorting()
    {
        Canvas canvas = GetComponent<Canvas>();
        if (null != canvas)
        {
            canvas.overrideSorting = true;
            m_RequestOverrideSorting = false;
        }
    }

    public UnityEngine.Object GetCachedAsset(string path)
    {
        UnityEngine.Object asset = null;
        if (!string.IsNullOrEmpty(path) && m_CachedAssets.TryGetValue(path, out asset) && null == asset)
        {
            m_CachedAssets.Remove(path);
        }
        return asset;
    }

    public void AddCachedAsset(string path, UnityEngine.Object asset)
    {
        if (string.IsNullOrEmpty(path) || null == asset)
        {
            return;
        }
        m_CachedAssets[path] = asset;
    }

    /// <summary>
    /// Sets the sprite at path on image from the cache, else loads it; the loaded asset is held
    /// by owner (the image's own object when null) and cached here. callback runs once the sprite
    /// is on the image.
    /// </summary>
    public void SetCachedImageSprite(Image image, string path, Action callback, GameObject owner)
    {
        if (null == image || string.IsNullOrEmpty(path))
        {
            return;
        }
        Sprite cached = GetCachedAsset(path) as Sprite;
        if (null != cached)
        {
            image.sprite = cached;
            if (null != callback)
            {
                callback();
            }
            return;
        }
        GameObject holder = null != owner ? owner : image.gameObject;
        GResources.LoadAsync(path, typeof(Sprite), (string assetPath, IAssetHandle asset, object userData) =>
        {
            if (null == this || null == image || null == asset)
            {
                return;
            }
            Sprite sprite = asset.GetUnityAsset<Sprite>();
            if (null == sprite)
            {
                return;
            }
            AssetRefComponent.GetOrAttach(holder).AssignSubAsset(image, typeof(Sprite), asset, AssetRefComponent.PropertyName_UI_Image_sprite);
            image.sprite = sprite;
            AddCachedAsset(assetPath, sprite);
            if (null != callback)
            {
                callback();
            }
        }, null, 0);
    }

    protected virtual void OnEnable()
    {
        if (m_RequestOverrideSorting)
        {
            ApplyOverrideSorting();
        }
        m_OnEnable.Invoke();
    }

    protected virtual void OnDisable()
    {
        m_OnDisable.Invoke();
    }

    protected override void OnRecycle()
    {
        base.OnRecycle();
        m_OnRecycle.Invoke();
    }

    protected virtual void OnDestroy()
    {
        m_OnDestroy.Invoke();
        RemoveAllEvents();
        RemoveLuaObject();
        m_CachedAssets.Clear();
    }
}
