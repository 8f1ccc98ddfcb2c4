/*
 * Tracks one grid cell of decorations as indices into an AdorningLayer's adorningDataList, and
 * asks the AdorningManager singleton to load or unload each entry. A loaded flag makes repeated
 * load requests no-ops until an unload resets it. Position is a copy of the transform's position
 * taken in Start.
 */
using System.Collections.Generic;
using UnityEngine;
namespace calrivio {
    /// <summary>
    /// 摆件加载group
    /// 之所以要用组，平鉴场景摆件较多，需要规范加载时机，以节约资源
    /// </summary>
    public class AdorningGroup : MonoBehaviour {
        private bool m_isLoaded;
        /// <summary>
        /// Holds indices into the layer's adorningDataList, not adorning ids, so the layer passed
        /// to LoadAdornings and UnloadAdornings must be the one these indices were built from.
        /// </summary>
        private List<int> m_AdorningIndexList = new List<int>();
        private int m_ColIndex = -1;
        private int m_RowIndex = -1;
        /// <summary>
        /// Until Unity calls Start, position returns Vector3.zero instead of the transform's
        /// position.
        /// </summary>
        private Vector3 m_cachedPosition = Vector3.zero;


        public List<int> adorningIndexList {
            get {
                return this.m_AdorningIndexList;
            }
        }

        public int colIndex {
            get {
                return this.m_ColIndex;
            }
            set {
                this.m_ColIndex = value;
            }
        }

        public int rowIndex {
            get {
                return this.m_RowIndex;
            }
            set {
                this.m_RowIndex = value;
            }
        }

        public Vector3 position {
            get {
                return m_cachedPosition;
            }
        }

        public bool isLoaded {
            get {
                return m_isLoaded;
            }
        }

        public void AddAdorning(int adorningIndex) {
            m_AdorningIndexList.Add(adorningIndex);
        }
        void Start() {
            m_cachedPosition = transform.position;
        }
        public void LoadAdornings(AdorningLayer adorningLayer, bool enablePool, bool enableStaticBatching, int prioLevel) {
            if (m_isLoaded)
                return;
            // The flag is set before any manager call, so a second call returns early even while
            // those loads are still in progress.
            m_isLoaded = true;
            for (var i = 0; i < m_AdorningIndexList.Count; i++) {
                TMonoSingleton<AdorningManager>.Me.LoadAdorning(adorningLayer.adorningDataList[m_AdorningIndexList[i]], this,
                    enablePool, enableStaticBatching, prioLevel);
            }
        }

        /// <summary>
        /// Unloads by each entry's id whether or not isLoaded is set, then clears the flag; the
        /// layer passes destroy false when preload is on.
        /// </summary>
        public void UnloadAdornings(AdorningLayer adorningLayer, bool destroy = true) {
            for (var i = 0; i < m_AdorningIndexList.Count; i++) {
                TMonoSingleton<AdorningManager>.Me.UnloadAdorning(adorningLayer.adorningDataList[m_AdorningIndexList[i]].id, destroy);
            }
            m_isLoaded = false;
        }
    }
}
