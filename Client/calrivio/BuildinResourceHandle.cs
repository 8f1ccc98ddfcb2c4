using System;

namespace calrivio
{
    using UnityEngine;
    using LuaInterface;

    /// <summary>
    /// Wraps an already loaded object; which constructor is used decides whether the Unity asset or
    /// the raw asset is returned, the other stays null.
    /// </summary>
    public class BuildinResourceHandle : IAssetHandle
    {
        public BuildinResourceHandle(string url, UnityEngine.Object asset)
        {
            m_Url = url;
            m_Asset = asset;
        }

        public BuildinResourceHandle(string url, object raw_asset)
        {
            m_Url = url;
            m_RawAsset = raw_asset;
        }

        public override string Url
        {
            get { return m_Url; }
        }

        public override UnityEngine.Object GetUnityAssetByType(Type type)
        {
            // The requested type is ignored; the same stored object is returned for every type.
            return m_Asset;
        }

        public override object GetRawAsset()
        {
            return m_RawAsset;
        }

        private string m_Url;
        private UnityEngine.Object m_Asset;
        private object m_RawAsset;
    }
}
