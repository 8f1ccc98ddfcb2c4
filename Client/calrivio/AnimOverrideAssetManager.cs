/*
 * Keeps one animation replacement table per asset id, filled asynchronously, and hands each table
 * to the AnimationOverride objects waiting for it. PreLoadOverrideAsset stores a null placeholder
 * under the id, so repeated calls start one load at most, and passes OnAnimReplaceRecordLoaded to
 * ClientHelper.LoadAnimReplaceRecord as the callback. On load, the table replaces the placeholder,
 * and every observer registered for that id is notified once and then dropped. Observers are
 * matched by EntityID, not by reference.
 */
using UnityEngine;
using CSharpCore;
using System.Collections.Generic;

namespace calrivio
{
    public class AnimOverrideAssetManager : TSingleton<AnimOverrideAssetManager>
    {
        protected Dictionary<int, Dictionary<int, AnimationReplaceInfo>> m_animReplaceDict = new Dictionary<int, Dictionary<int, AnimationReplaceInfo>>();
        protected Dictionary<int, List<AnimationOverride>> m_observerDict;

        public void AddObserver(int assetId, AnimationOverride ob)
        {
            if (m_observerDict == null)
            {
                m_observerDict = new Dictionary<int, List<AnimationOverride>>();
            }

            List<AnimationOverride> observers = null;
            if (!m_observerDict.TryGetValue(assetId, out observers))
            {
                observers = new List<AnimationOverride>();
                m_observerDict.Add(assetId, observers);
            }

            // A second observer with the same EntityID is ignored, and the first instance stays
            // registered.
            AnimationOverride existOb = observers.Find(item => { return item.EntityID == ob.EntityID; });
            if (existOb == null)
            {
                observers.Add(ob);
            }
        }

        public void RemoveObserver(int assetId, AnimationOverride ob)
        {
            if (m_observerDict == null) return;

            List<AnimationOverride> observers = null;
            if (m_observerDict.TryGetValue(assetId, out observers) && observers != null)
            {
                // Matching by EntityID means a different instance with the same EntityID still
                // removes the stored one.
                AnimationOverride existOb = observers.Find(item => { return item.EntityID == ob.EntityID; });
                if (existOb != null)
                {
                    observers.Remove(existOb);
                }
            }
        }

        private void OnAnimReplaceRecordLoaded(Dictionary<int, AnimationReplaceInfo> replaceList, int assetId)
        {
            m_animReplaceDict[assetId] = replaceList;

            if (m_observerDict != null)
            {
                List<AnimationOverride> observers = null;
                if (m_observerDict.TryGetValue(assetId, out observers) && observers != null)
                {
                    // Walking backwards keeps RemoveAt from shifting entries not yet visited.
                    // Observers are one-shot: the list ends empty. AddObserver does not check
                    // whether the table has already arrived, so an observer added after loading is
                    // not notified here.
                    for (int i = observers.Count - 1; i >= 0; --i)
                    {
                        observers[i].OnAnimReplaceAssetLoaded(replaceList);
                        observers.RemoveAt(i);
                    }
                }
            }
        }

        /// <summary>
        /// Returns null both for an id that was never requested and for one whose load is still
        /// pending, since the placeholder is null.
        /// </summary>
        public Dictionary<int, AnimationReplaceInfo> GetAnimReplaceRecord(int recordId)
        {
            Dictionary<int, AnimationReplaceInfo> value = null;
            if (m_animReplaceDict.TryGetValue(recordId, out value))
            {
                return value;
            }

            return null;
        }

        public void PreLoadOverrideAsset(int assetId, string assetPath)
        {
            if (string.IsNullOrEmpty(assetPath))
            {
                Debug.LogError("PreLoadOverrideAsset: invalid asset path! ");
                return;
            }

            // A key that is present, even with a null value, means the load has started or
            // finished, so nothing is requested again.
            if (m_animReplaceDict.ContainsKey(assetId))
            {
                return;
            }
            m_animReplaceDict[assetId] = null;
            ClientHelper.LoadAnimReplaceRecord(assetPath, OnAnimReplaceRecordLoaded, assetId);
        }
    };
}
