/*
 * Registry of the CameraArea markers under this object, reached through the static Me set in
 * Awake; FindArea returns the markers whose sphere contains a given point.
 */
using System.Collections.Generic;
using UnityEngine;

namespace calrivio
{
	/// <summary>
	/// 播放场景中的所有占位符。 用这编辑剧情和场景的关系
	/// </summary>
    public class CameraAreaManager : MonoBehaviour
    {
        public static CameraAreaManager Me;
        private CameraArea[] m_CachedList;

        public float FOVChangeSpeed = 10f;
        public float MovingChangeSpeedScale = 0.5f;

        void Awake()
        {
            Me = this;
        }

        void OnDestroy()
        {
            m_CachedList = null;
            // Me is cleared only if no other manager has replaced it since.
            if (this == Me)
            {
                Me = null;
            }
        }

        /// <summary>
        /// 查找当前的所有影响区Area.
        /// </summary>
        public List<CameraArea> FindArea(Vector3 focusPosition)
        {
            if(null == m_CachedList)
            {
                // The cache is filled once on first use with active child markers; markers added
                // or activated later are not seen.
                m_CachedList = GetComponentsInChildren<CameraArea>();
            }
            List<CameraArea> list = new List<CameraArea>();
            if (null != m_CachedList)
            {
                foreach (var area in m_CachedList)
                {
                    if (area.PointIn(focusPosition))
                    {
                        list.Add(area);
                    }
                }
            }
            return list;
        }
    }
}
