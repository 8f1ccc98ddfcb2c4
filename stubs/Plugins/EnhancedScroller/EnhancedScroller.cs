// Stand-in for EnhancedScroller (EnhancedUI.EnhancedScroller): the recycling list scroller core, written from the project's calls.
using System;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using DG.Tweening.Core;

namespace EnhancedUI.EnhancedScroller
{
    public delegate void CellViewVisibilityChangedDelegate(EnhancedScrollerCellView cellView);
    public delegate void ScrollerScrolledDelegate(EnhancedScroller scroller, Vector2 val, float scrollPosition);
    public delegate void ScrollerSnappedDelegate(EnhancedScroller scroller, int cellIndex, int dataIndex);
    public delegate void ScrollerScrollingChangedDelegate(EnhancedScroller scroller, bool scrolling);
    public delegate void ScrollerTweeningChangedDelegate(EnhancedScroller scroller, bool tweening);

    public interface IEnhancedScrollerDelegate
    {
        int GetNumberOfCells(EnhancedScroller scroller);
        float GetCellViewSize(EnhancedScroller scroller, int dataIndex);
        EnhancedScrollerCellView GetCellView(EnhancedScroller scroller, int dataIndex, int cellIndex);
    }

    /// <summary>Growable array that keeps its storage when cleared.</summary>
    public class SmallList<T>
    {
        public T[] data = new T[4];
        public int Count;

        public T this[int i] { get { return data[i]; } set { data[i] = value; } }

        public void Add(T item)
        {
            if (Count == data.Length) Array.Resize(ref data, data.Length * 2);
            data[Count++] = item;
        }

        public void RemoveAt(int index)
        {
            Array.Copy(data, index + 1, data, index, Count - index - 1);
            data[--Count] = default(T);
        }

        public bool Remove(T item)
        {
            int i = Array.IndexOf(data, item, 0, Count);
            if (i < 0) return false;
            RemoveAt(i);
            return true;
        }

        public void Clear()
        {
            Array.Clear(data, 0, Count);
            Count = 0;
        }
    }

    /// <summary>
    /// Asks its delegate for the cell count, sizes and views, keeps views only for the cells inside the
    /// visible range and recycles the rest, and raises the visibility, scrolled, snapped and tweening events.
    /// </summary>
    public class EnhancedScroller : MonoBehaviour
    {
        public enum ScrollDirectionEnum { Vertical, Horizontal }
        public enum CellViewPositionEnum { Before, After }
        public enum TweenType { immediate, linear, spring, easeInQuad, easeOutQuad, easeInOutQuad, easeInCubic, easeOutCubic, easeInOutCubic, easeInQuart, easeOutQuart, easeInOutQuart, easeInQuint, easeOutQuint, easeInOutQuint, easeInSine, easeOutSine, easeInOutSine, easeInExpo, easeOutExpo, easeInOutExpo, easeInCirc, easeOutCirc, easeInOutCirc, easeInBounce, easeOutBounce, easeInOutBounce, easeInBack, easeOutBack, easeInOutBack, easeInElastic, easeOutElastic, easeInOutElastic }

        public ScrollDirectionEnum scrollDirection;
        public float spacing;
        public float lookAheadBefore, lookAheadAfter;
        /// <summary>
        /// Nothing in this stub reads snapping, so a snap happens only when Snap is called.
        /// EnhancedScroller snaps on its own when snapping is on and the scroll velocity drops
        /// below its threshold.
        /// </summary>
        public bool snapping;
        public float snapWatchOffset, snapJumpToOffset, snapCellCenterOffset;
        public bool snapUseCellSpacing = true;
        public TweenType snapTweenType;
        public float snapTweenTime;
        public Transform container;

        public CellViewVisibilityChangedDelegate cellViewVisibilityChanged;
        public ScrollerScrolledDelegate scrollerScrolled;
        public ScrollerSnappedDelegate scrollerSnapped;
        /// <summary>
        /// scrollerScrollingChanged is never raised in this stub. EnhancedScroller raises it when
        /// the user starts and stops scrolling.
        /// </summary>
        public ScrollerScrollingChangedDelegate scrollerScrollingChanged;
        public ScrollerTweeningChangedDelegate scrollerTweeningChanged;

        IEnhancedScrollerDelegate m_Delegate;
        readonly SmallList<float> m_CellSizes = new SmallList<float>();
        readonly SmallList<float> m_Offsets = new SmallList<float>();
        readonly SmallList<EnhancedScrollerCellView> m_Active = new SmallList<EnhancedScrollerCellView>();
        readonly SmallList<EnhancedScrollerCellView> m_Recycled = new SmallList<EnhancedScrollerCellView>();
        float m_ScrollPosition, m_ContentSize;
        bool m_Reloaded;
        Tween m_Tween;

        public IEnhancedScrollerDelegate Delegate
        {
            get { return m_Delegate; }
            set { m_Delegate = value; m_Reloaded = false; }
        }

        public int NumberOfCells { get { return m_Delegate != null ? m_Delegate.GetNumberOfCells(this) : 0; } }
        public bool IsTweening { get { return m_Tween != null; } }
        public int StartCellViewIndex { get; private set; }
        public int EndCellViewIndex { get; private set; }
        /// <summary>
        /// This stub has no looping, so a data index always equals its cell view index. In
        /// EnhancedScroller with looping on, cell view indices run past the data and wrap back onto
        /// it.
        /// </summary>
        public int StartDataIndex { get { return StartCellViewIndex; } }
        public int EndDataIndex { get { return EndCellViewIndex; } }

        /// <summary>Size of the visible area along the scroll direction; without a laid-out rect every cell counts as visible.</summary>
        public float ScrollRectSize
        {
            get
            {
                RectTransform rt = transform as RectTransform;
                float size = rt == null ? 0f : (scrollDirection == ScrollDirectionEnum.Vertical ? rt.rect.height : rt.rect.width);
                return size > 0f ? size : m_ContentSize;
            }
        }

        public float ScrollSize { get { return Math.Max(0f, m_ContentSize - ScrollRectSize); } }

        public float ScrollPosition
        {
            get { return m_ScrollPosition; }
            set
            {
                float v = Mathf.Clamp(value, 0f, ScrollSize);
                if (v == m_ScrollPosition && m_Reloaded) return;
                m_ScrollPosition = v;
                RefreshVisible(false);
                float norm = ScrollSize > 0f ? v / ScrollSize : 0f;
                if (scrollerScrolled != null) scrollerScrolled(this, scrollDirection == ScrollDirectionEnum.Vertical ? new Vector2(0f, 1f - norm) : new Vector2(norm, 0f), v);
            }
        }

        void LateUpdate()
        {
            if (!m_Reloaded && m_Delegate != null) ReloadData();
        }

        public void ReloadData(float scrollPositionFactor = 0f)
        {
            m_Reloaded = true;
            RecycleAll();
            m_CellSizes.Clear();
            m_Offsets.Clear();
            m_ContentSize = 0f;
            int n = NumberOfCells;
            for (int i = 0; i < n; i++)
            {
                float size = m_Delegate.GetCellViewSize(this, i);
                m_Offsets.Add(m_ContentSize);
                m_CellSizes.Add(size);
                m_ContentSize += size + (i < n - 1 ? spacing : 0f);
            }
            m_ScrollPosition = Mathf.Clamp(scrollPositionFactor * ScrollSize, 0f, ScrollSize);
            RefreshVisible(true);
        }

        public void RefreshActiveCellViews()
        {
            for (int i = 0; i < m_Active.Count; i++) m_Active[i].RefreshCellView();
        }

        public EnhancedScrollerCellView GetCellView(EnhancedScrollerCellView cellPrefab, int cellIndex)
        {
            EnhancedScrollerCellView view = null;
            for (int i = 0; i < m_Recycled.Count; i++)
            {
                if (m_Recycled[i].cellIdentifier == cellPrefab.cellIdentifier)
                {
                    view = m_Recycled[i];
                    m_Recycled.RemoveAt(i);
                    break;
                }
            }
            if (view == null)
            {
                GameObject go = (GameObject)Instantiate(cellPrefab.gameObject);
                go.transform.SetParent(container != null ? container : transform, false);
                view = go.GetComponent<EnhancedScrollerCellView>();
                view.cellIdentifier = cellPrefab.cellIdentifier;
            }
            view.gameObject.SetActive(true);
            view.cellIndex = cellIndex;
            return view;
        }

        public EnhancedScrollerCellView GetCellViewAtDataIndex(int dataIndex)
        {
            for (int i = 0; i < m_Active.Count; i++)
            {
                if (m_Active[i].dataIndex == dataIndex) return m_Active[i];
            }
            return null;
        }

        public int GetCellViewIndexAtPosition(float position)
        {
            for (int i = m_Offsets.Count - 1; i >= 0; i--)
            {
                if (m_Offsets[i] <= position) return i;
            }
            return 0;
        }

        public float GetScrollPositionForDataIndex(int dataIndex, CellViewPositionEnum insertPosition)
        {
            if (dataIndex < 0 || dataIndex >= m_Offsets.Count) return 0f;
            return m_Offsets[dataIndex] + (insertPosition == CellViewPositionEnum.After ? m_CellSizes[dataIndex] : 0f);
        }

        public void JumpToDataIndex(int dataIndex, float scrollerOffset = 0f, float cellOffset = 0f, bool useSpacing = true, TweenType tweenType = TweenType.immediate, float tweenTime = 0f, Action jumpComplete = null)
        {
            if (dataIndex < 0 || dataIndex >= m_Offsets.Count) return;
            float target = m_Offsets[dataIndex] + m_CellSizes[dataIndex] * cellOffset - ScrollRectSize * scrollerOffset - (useSpacing && dataIndex > 0 ? spacing * cellOffset : 0f);
            TweenPosition(tweenType, tweenTime, target, jumpComplete);
        }

        /// <summary>Moves the cell under the watch offset to the jump-to offset and raises the snapped event.</summary>
        public void Snap()
        {
            if (m_Offsets.Count == 0) return;
            int index = GetCellViewIndexAtPosition(m_ScrollPosition + ScrollRectSize * snapWatchOffset);
            JumpToDataIndex(index, snapJumpToOffset, snapCellCenterOffset, snapUseCellSpacing, snapTweenType, snapTweenTime, () =>
            {
                if (scrollerSnapped != null) scrollerSnapped(this, index, index);
            });
        }

        void TweenPosition(TweenType tweenType, float time, float to, Action complete)
        {
            if (m_Tween != null) m_Tween.Kill();
            m_Tween = null;
            if (tweenType == TweenType.immediate || time <= 0f)
            {
                ScrollPosition = to;
                if (complete != null) complete();
                return;
            }
            if (scrollerTweeningChanged != null) scrollerTweeningChanged(this, true);
            // In this stub, tweens run through DOTween. The ease is found by dropping the "ease"
            // prefix from the TweenType name, so easeInOutQuad gives InOutQuad, and spring maps to
            // OutElastic. EnhancedScroller instead runs its own easing functions in a coroutine.
            Ease ease;
            string name = tweenType.ToString();
            if (tweenType == TweenType.spring) ease = Ease.OutElastic;
            else if (!Enum.TryParse(name.StartsWith("ease") ? name.Substring(4) : name, true, out ease)) ease = Ease.Linear;
            m_Tween = DOTween.To(() => ScrollPosition, v => ScrollPosition = v, to, time).SetEase(ease).OnComplete(() =>
            {
                m_Tween = null;
                if (scrollerTweeningChanged != null) scrollerTweeningChanged(this, false);
                if (complete != null) complete();
            });
        }

        void RecycleAll()
        {
            while (m_Active.Count > 0) Recycle(m_Active.Count - 1);
        }

        void Recycle(int i)
        {
            EnhancedScrollerCellView view = m_Active[i];
            m_Active.RemoveAt(i);
            view.RecycleCellView();
            view.active = false;
            if (cellViewVisibilityChanged != null) cellViewVisibilityChanged(view);
            view.gameObject.SetActive(false);
            m_Recycled.Add(view);
        }

        void RefreshVisible(bool force)
        {
            int n = m_Offsets.Count;
            float from = m_ScrollPosition - lookAheadBefore, to = m_ScrollPosition + ScrollRectSize + lookAheadAfter;
            int start = n, end = -1;
            for (int i = 0; i < n; i++)
            {
                if (m_Offsets[i] + m_CellSizes[i] >= from && m_Offsets[i] <= to)
                {
                    start = Math.Min(start, i);
                    end = i;
                }
            }
            if (!force && start == StartCellViewIndex && end == EndCellViewIndex && m_Active.Count > 0) return;
            for (int i = m_Active.Count - 1; i >= 0; i--)
            {
                int d = m_Active[i].dataIndex;
                if (d < start || d > end) Recycle(i);
            }
            for (int d = start; d <= end; d++)
            {
                if (GetCellViewAtDataIndex(d) != null) continue;
                EnhancedScrollerCellView view = m_Delegate.GetCellView(this, d, d);
                if (view == null) continue;
                view.dataIndex = d;
                view.cellIndex = d;
                float offset = m_Offsets[d];
                view.transform.localPosition = scrollDirection == ScrollDirectionEnum.Vertical ? new Vector3(0f, -offset, 0f) : new Vector3(offset, 0f, 0f);
                view.active = true;
                m_Active.Add(view);
                view.RefreshCellView();
                if (cellViewVisibilityChanged != null) cellViewVisibilityChanged(view);
            }
            StartCellViewIndex = Math.Max(0, start == n ? 0 : start);
            EndCellViewIndex = end;
        }
    }
}

namespace EnhancedUI.EnhancedScroller.Extension
{
    /// <summary>List view whose cells may differ in size (bound for Lua; sizes come from the base list view).</summary>
    public class EnhanceDynamicSizeListView : EnhancedListView
    {
    }
}
