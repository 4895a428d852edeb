using System.Collections.Generic;
using UnityEngine;
using LuaInterface;
using ScrollViewAdapter;

namespace cs
{
    /// <summary>
    /// The views of one visible chat message.
    /// </summary>
    public class ChatMessageViewsHolder : ViewsHolder
    {
        public GuiObject Obj;
    }

    /// <summary>
    /// The chat list: messages added or removed at either end, each as high as the default size
    /// times its expand factor. Each message that comes into view is set up as a node of the
    /// owner's scene and handed to OnVisible with its index.
    /// </summary>
    public class ChatSRIA : SRIA<AdapterParams, ChatMessageViewsHolder>
    {
        private List<float> m_listExpandFactors = new List<float>();

        //由GuiChatScrollView持有并释放
        public LuaFunction OnVisible;

        public void SetCount(int a_nCount)
        {
            m_listExpandFactors.Clear();
            for (int i = 0; i < a_nCount; ++i)
            {
                m_listExpandFactors.Add(1.0f);
            }
            SetItemsCount(a_nCount);
        }

        public void AddItem(bool a_bAtEnd)
        {
            int index = a_bAtEnd ? GetItemsCount() : 0;
            m_listExpandFactors.Insert(index, 1.0f);
            Insert(index, 1);
        }

        public void RemoveItem(bool a_bFromEnd)
        {
            if (GetItemsCount() == 0)
            {
                return;
            }
            int index = a_bFromEnd ? GetItemsCount() - 1 : 0;
            m_listExpandFactors.RemoveAt(index);
            Remove(index, 1);
        }

        public void RemoveAllItems()
        {
            SetCount(0);
        }

        /// <summary>
        /// Also destroys the views kept for reuse.
        /// </summary>
        public void ClearAllData()
        {
            RemoveAllItems();
            DestroyRecycled();
        }

        public void UpdateExpandFactor(int a_index, float a_fFactor)
        {
            m_listExpandFactors[a_index] = a_fFactor;
            SetItemSize(a_index, Params.defaultItemSize * a_fFactor);
        }

        /// <summary>
        /// The visible message takes the height its view was given (after Lua filled it).
        /// </summary>
        public void SetItemExpanded(int a_index)
        {
            ChatMessageViewsHolder vh = GetItemViewsHolderIfVisible(a_index);
            if (vh != null)
            {
                UpdateExpandFactor(a_index, vh.root.sizeDelta.y / Params.defaultItemSize);
            }
        }

        public void UpdateItem(int a_index)
        {
            ChatMessageViewsHolder vh = GetItemViewsHolderIfVisible(a_index);
            if (vh != null)
            {
                ShowItem(vh);
            }
        }

        public void Tick(float a_fElapsed)
        {
            UpdateItems(a_fElapsed);
        }

        protected override ChatMessageViewsHolder CreateViews(int a_index)
        {
            GameObject obj = Instantiate(Params.itemPrefab.gameObject, Params.content, false);
            ChatMessageViewsHolder vh = new ChatMessageViewsHolder();
            vh.root = obj.GetComponent<RectTransform>();
            vh.Obj = obj.GetComponent<GuiObject>();
            return vh;
        }

        protected override void ShowItem(ChatMessageViewsHolder a_vh)
        {
            GuiControl control = GetComponent<GuiControl>();
            if (control != null && control.Owner != null)
            {
                a_vh.Obj.Initialize(control.Owner.OwnerScene, string.Empty, EGuiObjectType.Node, false);
            }
            if (OnVisible != null)
            {
                OnVisible.Call(a_vh.Obj, a_vh.itemIndex);
            }
        }
    }
}
