// Stand-in for the scroll-view adapter plug-in under ChatSRIA: items of their own heights, views only for visible ones.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace ScrollViewAdapter
{
    public abstract class ViewsHolder
    {
        public int itemIndex = -1;
        public RectTransform root;

    }

    [Serializable]
    public class AdapterParams
    {
        public RectTransform content;
        public RectTransform viewport;
        public RectTransform itemPrefab;
        public float defaultItemSize = 100f;
        public float spacing;
    }

    public abstract class SRIA<TParams, TViews> : MonoBehaviour
        where TParams : AdapterParams where TViews : ViewsHolder
    {
        [SerializeField] protected TParams m_params;

        protected ScrollRect m_scrollRect;
        readonly List<float> m_sizes = new List<float>();
        readonly List<TViews> m_visible = new List<TViews>();
        readonly Stack<TViews> m_recycled = new Stack<TViews>();
        Func<float, bool> m_onProgress;
        float m_scrollFrom, m_scrollTo, m_duration, m_elapsed = -1f;

        public TParams Params { get { return m_params; } }
        RectTransform View { get { return m_params.viewport != null ? m_params.viewport : (RectTransform)m_scrollRect.transform; } }

        public virtual void Init()
        {
            m_scrollRect = GetComponent<ScrollRect>();
            if (m_params.content == null) m_params.content = m_scrollRect.content;
            if (m_params.itemPrefab != null) m_params.itemPrefab.gameObject.SetActive(false);
        }

        public int GetItemsCount() { return m_sizes.Count; }

        public TViews GetItemViewsHolderIfVisible(int itemIndex)
        {
            return m_visible.Find(vh => vh.itemIndex == itemIndex);
        }

        protected abstract TViews CreateViews(int itemIndex);
        protected abstract void ShowItem(TViews vh);

        public virtual void SetItemsCount(int count)
        {
            RecycleAll();
            m_sizes.Clear();
            for (int i = 0; i < count; i++) m_sizes.Add(m_params.defaultItemSize);
            Refresh();
        }

        public virtual void Insert(int index, int count)
        {
            for (int i = 0; i < count; i++) m_sizes.Insert(index, m_params.defaultItemSize);
            Shift(index, count);
        }

        public virtual void Remove(int index, int count)
        {
            m_sizes.RemoveRange(index, count);
            for (int i = m_visible.Count - 1; i >= 0; i--)
            {
                if (m_visible[i].itemIndex >= index && m_visible[i].itemIndex < index + count) Recycle(i);
            }
            Shift(index, -count);
        }

        // Changes one item's size; the items after it move.
        public virtual void SetItemSize(int itemIndex, float requestedSize)
        {
            m_sizes[itemIndex] = requestedSize;
            Refresh();
        }


        // The item's point at normalizedPositionOfItemPivotToUse (0 top, 1 bottom) comes to the viewport's point at
        // normalizedOffsetFromViewportStart, as far as the content allows.
        public virtual void ScrollTo(int itemIndex, float normalizedOffsetFromViewportStart = 0f, float normalizedPositionOfItemPivotToUse = 0f)
        {
            m_elapsed = -1f;
            SetScroll(ScrollFor(itemIndex, normalizedOffsetFromViewportStart, normalizedPositionOfItemPivotToUse));
        }

        // The same over 'duration' seconds of Tick; onProgress gets 0..1 and stops the move by answering false.
        public virtual bool SmoothScrollTo(int itemIndex, float duration, float normalizedOffsetFromViewportStart = 0f, float normalizedPositionOfItemPivotToUse = 0f, Func<float, bool> onProgress = null, bool overrideCurrentScrollingAnimation = false)
        {
            if (m_elapsed >= 0f && !overrideCurrentScrollingAnimation) return false;
            m_scrollFrom = Scroll;
            m_scrollTo = ScrollFor(itemIndex, normalizedOffsetFromViewportStart, normalizedPositionOfItemPivotToUse);
            m_duration = duration;
            m_elapsed = 0f;
            m_onProgress = onProgress;
            return true;
        }

        // Runs the smooth scroll and brings the views in line with what the viewport shows.
        protected void UpdateItems(float elapsed)
        {
            if (m_elapsed >= 0f)
            {
                m_elapsed += elapsed;
                float t = m_duration > 0f ? Mathf.Clamp01(m_elapsed / m_duration) : 1f;
                SetScroll(Mathf.Lerp(m_scrollFrom, m_scrollTo, t));
                if (t >= 1f || (m_onProgress != null && !m_onProgress(t))) m_elapsed = -1f;
            }
            UpdateVisible();
        }

        float ItemStart(int index)
        {
            float y = 0f;
            for (int i = 0; i < index; i++) y += m_sizes[i] + m_params.spacing;
            return y;
        }

        float ScrollFor(int itemIndex, float viewportOffset, float itemPivot)
        {
            float s = ItemStart(itemIndex) + itemPivot * m_sizes[itemIndex] - viewportOffset * View.rect.height;
            return Mathf.Clamp(s, 0f, Mathf.Max(0f, m_params.content.rect.height - View.rect.height));
        }

        // How far the content's top is above the viewport's top.
        float Scroll
        {
            get
            {
                RectTransform c = m_params.content;
                return View.InverseTransformPoint(c.TransformPoint(new Vector3(0f, c.rect.yMax, 0f))).y - View.rect.yMax;
            }
        }

        void SetScroll(float value)
        {
            m_scrollRect.StopMovement();
            m_params.content.localPosition += new Vector3(0f, value - Scroll, 0f);
            UpdateVisible();
        }

        void Shift(int index, int count)
        {
            foreach (TViews vh in m_visible)
            {
                if (vh.itemIndex < index) continue;
                vh.itemIndex += count;
            }
            Refresh();
        }

        void Refresh()
        {
            float h = ItemStart(m_sizes.Count) - (m_sizes.Count > 0 ? m_params.spacing : 0f);
            m_params.content.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, h);
            foreach (TViews vh in m_visible) Place(vh);
            UpdateVisible();
        }

        void UpdateVisible()
        {
            float top = Scroll, bottom = top + View.rect.height;
            for (int i = m_visible.Count - 1; i >= 0; i--)
            {
                int index = m_visible[i].itemIndex;
                float start = ItemStart(index);
                if (index >= m_sizes.Count || start >= bottom || start + m_sizes[index] <= top) Recycle(i);
            }
            float y = 0f;
            for (int i = 0; i < m_sizes.Count && y < bottom; i++)
            {
                if (y + m_sizes[i] > top && GetItemViewsHolderIfVisible(i) == null)
                {
                    TViews vh = m_recycled.Count > 0 ? m_recycled.Pop() : CreateViews(i);
                    vh.itemIndex = i;
                    vh.root.gameObject.SetActive(true);
                    m_visible.Add(vh);
                    Place(vh);
                    ShowItem(vh);
                }
                y += m_sizes[i] + m_params.spacing;
            }
        }

        void Place(TViews vh)
        {
            RectTransform c = m_params.content;
            vh.root.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, m_sizes[vh.itemIndex]);
            float top = c.rect.yMax - ItemStart(vh.itemIndex);
            vh.root.localPosition = new Vector3(vh.root.localPosition.x, top - (1f - vh.root.pivot.y) * m_sizes[vh.itemIndex], 0f);
        }

        void Recycle(int visibleIndex)
        {
            TViews vh = m_visible[visibleIndex];
            m_visible.RemoveAt(visibleIndex);
            vh.itemIndex = -1;
            vh.root.gameObject.SetActive(false);
            m_recycled.Push(vh);
        }

        protected void RecycleAll()
        {
            for (int i = m_visible.Count - 1; i >= 0; i--) Recycle(i);
        }

        // Destroys the recycled views (they are made again when needed).
        protected void DestroyRecycled()
        {
            while (m_recycled.Count > 0) Destroy(m_recycled.Pop().root.gameObject);
        }
    }
}
