/*
 * Tracks animation clips by path. AddLoadInfo adds an entry in the loading state, OnAnimClipLoaded
 * fills it when the clip arrives, and the entry records which user ids hold a reference.
 * GetAnimationClip adds one resource reference per new user, and UnloadAnimationClip takes that
 * reference back, dropping the entry when no users remain. CheckAnimation unloads and removes an
 * entry that no user holds.
 */
using System.Collections.Generic;
using UnityEngine;

namespace calrivio
{
    public class AnimClipLoadInfo
    {
        public AnimationClip animClip;
        public AssetLoadState loadState;
        public HashSet<long> userList;
    }

    public class AnimationLoadManager : TSingleton<AnimationLoadManager>
    {
        private Dictionary<string, AnimClipLoadInfo> m_animClipLoadDict = null;
        public Dictionary<string, AnimClipLoadInfo> AnimClipLoadDict { get { return m_animClipLoadDict; } }

        public AnimationLoadManager()
        {
            m_animClipLoadDict = new Dictionary<string, AnimClipLoadInfo>();
        }

        public void AddLoadInfo(string animClipPath)
        {
            AnimClipLoadInfo animClipLoadInfo = new AnimClipLoadInfo();

            animClipLoadInfo.animClip = null;
            animClipLoadInfo.userList = new HashSet<long>();
            animClipLoadInfo.loadState = AssetLoadState.loading;

            // Replaces any existing entry for the path and discards its user set.
            m_animClipLoadDict[animClipPath] = animClipLoadInfo;
        }

        public void OnAnimClipLoaded(string animClipPath, AnimationClip animClip)
        {
            // A clip whose path was never added is ignored.
            if (m_animClipLoadDict.ContainsKey(animClipPath))
            {
                m_animClipLoadDict[animClipPath].loadState = AssetLoadState.loaded;
                m_animClipLoadDict[animClipPath].animClip = animClip;
            }
        }

        /// <summary>
        /// Returns true only when an entry exists with no users, after the resource is unloaded and
        /// the entry removed; a missing or in-use entry gives false.
        /// </summary>
        public bool CheckAnimation(string animClipPath)
        {
            if (null != m_animClipLoadDict && m_animClipLoadDict.ContainsKey(animClipPath))
            {
                AnimClipLoadInfo animClipLoadInfo = m_animClipLoadDict[animClipPath];
                if (null == animClipLoadInfo.userList || animClipLoadInfo.userList.Count <= 0)
                {
                    GResources.Unload(animClipPath);
                    m_animClipLoadDict.Remove(animClipPath);

                    return true;
                }
            }
            return false;
        }

        public AnimationClip GetAnimationClip(string animClipPath, long userId)
        {
            if (null != m_animClipLoadDict && m_animClipLoadDict.ContainsKey(animClipPath))
            {
                // The HashSet makes the reference count rise once per user, so user 7 asking twice
                // adds one reference; the clip returned is null while it is still loading.
                if (false == m_animClipLoadDict[animClipPath].userList.Contains(userId))
                {
                    GResources.AddReferenceCount(animClipPath);
                    m_animClipLoadDict[animClipPath].userList.Add(userId);
                }
                return m_animClipLoadDict[animClipPath].animClip;
            }
            return null;
        }

        public void UnloadAnimationClip(string aniClipPath, long userId)
        {
            if (!m_animClipLoadDict.ContainsKey(aniClipPath))
            {
                return ;
            }

            AnimClipLoadInfo animClipLoardInfo = m_animClipLoadDict[aniClipPath];
            if (null != animClipLoardInfo.userList && animClipLoardInfo.userList.Contains(userId))
            {
                GResources.DecReferenceCount(aniClipPath);
                animClipLoardInfo.userList.Remove(userId);
            }

            // Once the set is empty, the entry is removed without calling GResources.Unload,
            // unlike in CheckAnimation. With users {7, 9}, unloading 7 keeps the entry, and then
            // unloading 9 removes it.
            if (null == animClipLoardInfo.userList || animClipLoardInfo.userList.Count <= 0)
            {
                m_animClipLoadDict.Remove(aniClipPath);
            }
        }
    }
}
