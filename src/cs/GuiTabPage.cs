/*
 * Tab-page control that shows a number of elements built from active or inactive template prefabs
 * and tracks which logical indices are selected. Setup recycles the current elements and creates
 * one per index, asking the Lua visible-callback to draw each. Each selection method updates
 * m_arrSelectIdxs and collects the indices that changed into two scratch lists. _OnSelectChanged
 * then re-runs the visible-callback for each changed element and reports both lists to the Lua
 * select-changed callback. Element objects and their instantiated UIs are pooled separately:
 * elements on a stack, and UIs in a list keyed by template index and active flag. The
 * visible-callback must be set before Setup, Refresh or any selection change, because those paths
 * call it without checking for null.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using LuaInterface;


namespace cs
{
    /// <summary>
    /// 页签控件（页签布局内的页面结构）
    /// </summary>
    [RequireComponent(typeof(RectTransform))]
    public class GuiTabPage : GuiControl
    {
        /// <summary>
        /// 方向类型
        /// </summary>
        public enum ELayout
        {
            Horizontal,     //水平
            Vertical,       //垂直
        };
        //-------------------------------------------------------------------
        [SerializeField]
        ELayout m_eLayoutType;  //1维度数组的布局类型（水平、垂直）          

        //（以下模板列表内的GameObject，都要挂载GuiObject组件，否则在运行时找不到对象）
        [SerializeField]
        GameObject m_objElementRoot;                    //渲染实体UI的游戏容器
        [SerializeField]
        List<GameObject> m_listObjActiveTemplates;      //激活状态按钮模板列表
        [SerializeField]
        List<GameObject> m_listObjDeactiveTemplates;    //非激活状态按钮模板列表

        /// <summary>
        /// Selection calls in single-select mode leave exactly one entry here. Setup may add
        /// several from its argument in either mode, and SelectIndex reads only the first.
        /// </summary>
        List<int> m_arrSelectIdxs = new List<int>();    //选择状态发生变化的逻辑索引序列（模板实体的逻辑索引，0至最大值-1）
        /// <summary>
        /// Scratch list reused for every change, so no list is allocated per click. Its contents
        /// are overwritten by the next selection change.
        /// </summary>
        List<int> m_arrTempUnselectIdxs = new List<int>(10);    //本次变为非选中状态的索引
        /// <summary>
        /// Companion scratch list for newly selected indices. UnSelectElements and UnselectAll
        /// leave it empty.
        /// </summary>
        List<int> m_arrTempSelectIdxs = new List<int>(10);      //本次变为选中状态的索引
        bool m_bMultiSelect = false;        //是否多选

        /// <summary>
        /// The control owns both Lua functions it holds. Replacing or clearing either one disposes
        /// the previous function.
        /// </summary>
        LuaFunction m_elementVisibleCallback;       //模板对象显示回调（由lua调用的的回调方法:string OnElementVisible(GuiTabPage.Element a_element)）
        LuaFunction m_elementSelectChangedCallback; //模板对象选择状态的改变（由lua调用的回调方法:void OnElementSelectChanged(int[] arrUnSelectIndexs, int[] arrSelectIndexs)）
        //-------------------------------------------------------------------
        public override bool Initialize(GuiObject a_object)
        {
            if (base.Initialize(a_object))
            {
                return true;
            }
            return false;
        }
        public override void Clear()
        {
            // Both Lua callbacks are disposed through their setters before the base class clears,
            // so their Lua references are released along with the control.
            SetElementVisibleCallback(null);
            SetElementSelectChangedCallback(null);
            base.Clear();
        }

        /// <summary>
        /// 布局方向
        /// </summary>
        public ELayout LayoutType
        {
            get { return m_eLayoutType; }
            set { m_eLayoutType = value; }
        }
        /// <summary>
        /// 选中的索引
        /// </summary>
        public int SelectIndex
        {
            get
            {
                // Returns the first recorded index, or -1 when nothing is selected. For example, a
                // selection of [3, 5] yields 3.
                if(m_arrSelectIdxs != null && m_arrSelectIdxs.Count > 0)
                {
                    return m_arrSelectIdxs[0];
                }
                else
                {
                    return -1;
                }
            }
        }
        /// <summary>
        /// 选中的索引
        /// </summary>
        public List<int> SelectIndexs
        {
            // Returns the live list, not a copy. Callers that modify it bypass the redraws and the
            // select-changed callback.
            get { return m_arrSelectIdxs; }
        }
        //-------------------------Lua方法包装------------------------------
        /// <summary>
        /// 设置“元素可见状态”改变的回调方法
        /// </summary>
        /// <param name="a_func"></param>
        public void SetElementVisibleCallback(LuaFunction a_func)
        {
            // Disposes the held function before storing the new one. Passing null simply releases
            // the current callback.
            if (m_elementVisibleCallback != null)
            {
                m_elementVisibleCallback.Dispose();
                m_elementVisibleCallback = null;
            }
            m_elementVisibleCallback = a_func;
        }
        /// <summary>
        /// 设置“元素被选中状态”改变的回调方法
        /// </summary>
        /// <param name="a_func"></param>
        public void SetElementSelectChangedCallback(LuaFunction a_func)
        {
            // Same ownership rule as the visible-callback setter.
            if (m_elementSelectChangedCallback != null)
            {
                m_elementSelectChangedCallback.Dispose();
                m_elementSelectChangedCallback = null;
            }
            m_elementSelectChangedCallback = a_func;
        }
        //-------------------------Lua方法包装------------------------------



        //------------------------供代码调用的方法--------------------------
        /// <summary>
        /// 重置激活状态按钮和非激活状态按钮为默认状态
        /// <para>（此方法调用完毕，都将处于选择状态）</para>
        /// </summary>
        /// <param name="a_arrSelectIdxs">选中的元素索引</param>
        public void Setup(int a_nElementCount, int[] a_arrSelectIdxs)
        {
            //选中索引
            List<int> arrSelectIdxs = ListPool<int>.Get();
            // A null array means no element starts selected. The pooled list copies the argument
            // so that membership can be tested with Contains.
            if (a_arrSelectIdxs != null)
            {
                arrSelectIdxs.AddRange(a_arrSelectIdxs);
            }
            // Recycling clears m_arrSelectIdxs and pushes every current element onto the unused
            // stack. The loop below therefore reuses them in reverse order. With three old
            // elements, new index 0 gets the element that had index 2.
            _RecycleElements();
            for (int i = 0; i < a_nElementCount; i++)
            {
                // _CreateElement records i as selected when it appears in the argument and fires
                // the visible callback. Argument indices outside 0..a_nElementCount-1 create
                // nothing and are not recorded.
                _CreateElement(i, arrSelectIdxs != null && arrSelectIdxs.Contains(i));
            }
            // Elements left over from a larger Setup give their UI back to the pool.
            foreach (Element elem in m_listUnusedElements)
            {
                // These Element objects stay on the stack for later Setup calls. Only their UIs go
                // back to m_listUnusedElementUIs, hidden.
                elem.ReleaseUI();
            }
            // The list is emptied before it is handed back to ListPool.
            arrSelectIdxs.Clear();
            ListPool<int>.Release(arrSelectIdxs);
        }



        /// <summary>
        /// 重新刷新按钮
        /// </summary>
        public void Refresh()
        {
            //刷新正在使用中的对象
            for (int i = 0; i < m_listUsingElements.Count; i++)
            {
                // Runs the Lua visible-callback once for every element in use, passing each
                // Element with its current LogicIndex and IsSelect. The callback must already be
                // set.
                m_elementVisibleCallback.BeginPCall();
                m_elementVisibleCallback.Push(m_listUsingElements[i]);
                m_elementVisibleCallback.PCall();
                m_elementVisibleCallback.EndPCall();
            }
        }
        /// <summary>
        /// 模板对象进入选中状态（单选和多选均可用）
        /// </summary>
        /// <param name="a_nSelectIdx">模板的逻辑索引</param>
        public void SelectElement(int a_nSelectIdx)
        {
            if (m_arrSelectIdxs == null)
            {
                return;
            }
            if (m_bMultiSelect)
            {
                //-------------------多选处理-------------------
                m_arrTempUnselectIdxs.Clear();
                m_arrTempSelectIdxs.Clear();
                // An already-selected index produces no change. _OnSelectChanged then gets two
                // empty lists, and only the Lua select-changed callback runs.
                if (!m_arrSelectIdxs.Contains(a_nSelectIdx))
                {
                    m_arrSelectIdxs.Add(a_nSelectIdx);
                    //产生的变化
                    m_arrTempSelectIdxs.Add(a_nSelectIdx);
                }
                //刷新选中状态改变的元素
                _OnSelectChanged(m_arrTempUnselectIdxs, m_arrTempSelectIdxs);
                //-------------------------------------------------
            }
            else
            {
                //-------------------单选处理-------------------
                if (m_arrSelectIdxs.Count == 1 && m_arrSelectIdxs[0] == a_nSelectIdx)
                {
                    // Reselecting the only selected index is a no-op, so no redraw or callback
                    // fires.
                    return;
                }
                // Everything previously selected becomes the unselected set. For example, with [2]
                // selected, selecting 4 gives unselect [2], select [4], and m_arrSelectIdxs = [4].
                m_arrTempUnselectIdxs.Clear();
                m_arrTempUnselectIdxs.AddRange(m_arrSelectIdxs);
                m_arrSelectIdxs.Clear();
                // There is no range check. An index with no matching element is still recorded as
                // selected, and _RefreshElement finds nothing to redraw.
                m_arrSelectIdxs.Add(a_nSelectIdx);
                //产生了改变
                m_arrTempSelectIdxs.Clear();
                m_arrTempSelectIdxs.AddRange(m_arrSelectIdxs);
                //刷新选中状态改变的元素
                _OnSelectChanged(m_arrTempUnselectIdxs, m_arrTempSelectIdxs);
                //-------------------------------------------------
            }
        }
        /// <summary>
        /// 将多个索引转为选中状态（多选模式生效）
        /// </summary>
        /// <param name="a_arrSelectIdxs">可变多个参数</param>
        public void SelectElements(int[] a_arrSelectIdxs)
        {
            //检查
            if (a_arrSelectIdxs == null || a_arrSelectIdxs.Length <= 0)
            {
                return;
            }
            if (m_arrSelectIdxs == null)
            {
                return;
            }
            if (m_bMultiSelect)
            {
                //-------------------多选处理-------------------
                m_arrTempUnselectIdxs.Clear();
                m_arrTempSelectIdxs.Clear();
                // Duplicates in the argument are added once, because the second occurrence is
                // already in m_arrSelectIdxs. For example, with [1] selected, argument [1,3,3]
                // reports select [3] and leaves the selection as [1,3].
                for (int i = 0; i < a_arrSelectIdxs.Length; i++)
                {
                    int selectIdx = a_arrSelectIdxs[i];
                    //如果没有选中，那就设为选中状态
                    if (!m_arrSelectIdxs.Contains(selectIdx))
                    {
                        m_arrSelectIdxs.Add(selectIdx);

                        //产生了改变
                        m_arrTempSelectIdxs.Add(selectIdx);
                    }
                }
                //刷新选中状态改变的元素
                _OnSelectChanged(m_arrTempUnselectIdxs, m_arrTempSelectIdxs);
                //-------------------------------------------------
            }
            else
            {
                //-------------------单选处理-------------------
                if (m_arrSelectIdxs.Count == 1 && m_arrSelectIdxs[0] == a_arrSelectIdxs[0])
                {
                    return;
                }
                // Single-select mode uses only the first array entry and ignores the rest. The
                // early return above covers the case where that entry is already the sole
                // selection.
                m_arrTempUnselectIdxs.Clear();
                m_arrTempUnselectIdxs.AddRange(m_arrSelectIdxs);
                m_arrSelectIdxs.Clear();
                m_arrSelectIdxs.Add(a_arrSelectIdxs[0]);
                //产生了改变
                m_arrTempSelectIdxs.Clear();
                m_arrTempSelectIdxs.AddRange(m_arrSelectIdxs);
                //刷新选中状态改变的元素
                _OnSelectChanged(m_arrTempUnselectIdxs, m_arrTempSelectIdxs);
                //-------------------------------------------------
            }
        }
        /// <summary>
        /// 清除原有选中的状态，然后重新设置选中状态
        /// </summary>
        /// <param name="a_arrSelectIdxs"></param>
        public void ReSelectElements(int[] a_arrSelectIdxs)
        {
            //检查
            if (a_arrSelectIdxs == null || a_arrSelectIdxs.Length <= 0)
            {
                return;
            }
            if (m_arrSelectIdxs == null)
            {
                return;
            }
            if (m_bMultiSelect)
            {
                //-------------------多选处理-------------------
                m_arrTempUnselectIdxs.Clear();
                // Multi-select replaces the whole selection without comparing old and new. Every
                // old index is reported as unselected and every new one as selected, even indices
                // in both. For example, old [1,2] and new [2,3] give unselect [1,2] and select
                // [2,3]. Index 2 is redrawn twice and ends up selected because the select loop
                // runs second.
                m_arrTempUnselectIdxs.AddRange(m_arrSelectIdxs);
                m_arrSelectIdxs.Clear();
                // The argument is copied as given, so duplicates in it stay in m_arrSelectIdxs.
                m_arrSelectIdxs.AddRange(a_arrSelectIdxs);
                //产生了改变
                m_arrTempSelectIdxs.Clear();
                m_arrTempSelectIdxs.AddRange(m_arrSelectIdxs);
                //刷新选中状态改变的元素
                _OnSelectChanged(m_arrTempUnselectIdxs, m_arrTempSelectIdxs);
                //-------------------------------------------------
            }
            else
            {
                //-------------------单选处理-------------------
                m_arrTempUnselectIdxs.Clear();
                // Unlike SelectElement, there is no early exit when the index is already selected,
                // so redraws and the Lua callback run anyway.
                m_arrTempUnselectIdxs.AddRange(m_arrSelectIdxs);
                m_arrSelectIdxs.Clear();
                m_arrSelectIdxs.Add(a_arrSelectIdxs[0]);
                //产生了改变
                m_arrTempSelectIdxs.Clear();
                m_arrTempSelectIdxs.AddRange(m_arrSelectIdxs);
                //刷新选中状态改变的元素
                _OnSelectChanged(m_arrTempUnselectIdxs, m_arrTempSelectIdxs);
                //-------------------------------------------------
            }
        }
        /// <summary>
        /// 根据控件下标获取控件对象
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public GuiObject GetElemenetByIndex(int index)
        {
            // The index is a position in m_listUsingElements. Setup fills that list in logical
            // order, so after Setup it matches LogicIndex. The result is null when out of range or
            // when the element has no UI yet.
            if(index >= 0 && index < m_listUsingElements.Count)
            {
                return m_listUsingElements[index].Obj;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 将模板对象退出选中状态（多选生效）
        /// </summary>
        /// <param name="a_arrSelectIdxs">要退出选中状态的索引数组</param>
        public void UnSelectElements(int[] a_arrSelectIdxs)
        {
            //检查
            if (a_arrSelectIdxs == null || a_arrSelectIdxs.Length <= 0)
            {
                return;
            }
            if (m_arrSelectIdxs == null)
            {
                return;
            }
            // This method works the same in both modes and only reports removals, so the select
            // list stays empty.
            m_arrTempUnselectIdxs.Clear();
            m_arrTempSelectIdxs.Clear();
            for (int i = 0; i < a_arrSelectIdxs.Length; i++)
            {
                //如果有，都设置为非选中状态
                int unSelectIdx = a_arrSelectIdxs[i];
                // List.Remove deletes the first occurrence and reports whether it found one.
                // Indices that are not selected are skipped and never reported.
                if (m_arrSelectIdxs.Remove(unSelectIdx))
                {
                    //产生了改变
                    m_arrTempUnselectIdxs.Add(unSelectIdx);
                }
            }
            //刷新选中状态改变的元素
            _OnSelectChanged(m_arrTempUnselectIdxs, m_arrTempSelectIdxs);
        }
        /// <summary>
        /// 清空所有选中状态（单选和多选均可用）
        /// </summary>
        public void UnselectAll()
        {
            if (m_arrSelectIdxs == null)
            {
                return;
            }
            // Every selected index is reported as unselected. With nothing selected, the Lua
            // callback still runs with two empty lists.
            m_arrTempUnselectIdxs.Clear();
            m_arrTempUnselectIdxs.AddRange(m_arrSelectIdxs);
            //产生了改变
            m_arrTempSelectIdxs.Clear();
            m_arrSelectIdxs.Clear();
            //刷新选中状态改变的元素
            _OnSelectChanged(m_arrTempUnselectIdxs, m_arrTempSelectIdxs);
        }
        /// <summary>
        /// 刷新选中状态改变的元素
        /// </summary>
        /// <param name="a_arrUnselectIdx"></param>
        /// <param name="a_arrSelectIdx"></param>
        private void _OnSelectChanged(List<int> a_arrUnselectIdx, List<int> a_arrSelectIdx)
        {
            //进入非选择状态
            for (int i = 0; i < a_arrUnselectIdx.Count; i++)
            {
                // Unselect redraws run before select redraws, so an index that appears in both
                // lists ends in the selected state.
                _RefreshElement(a_arrUnselectIdx[i], false);
            }
            //进入选择状态
            for (int i = 0; i < a_arrSelectIdx.Count; i++)
            {
                _RefreshElement(a_arrSelectIdx[i], true);
            }
            // Lua receives the scratch lists themselves, which are rewritten by the next selection
            // change.
            if (m_elementSelectChangedCallback != null)
            {
                m_elementSelectChangedCallback.BeginPCall();
                m_elementSelectChangedCallback.Push(a_arrUnselectIdx);
                m_elementSelectChangedCallback.Push(a_arrSelectIdx);
                m_elementSelectChangedCallback.PCall();
                m_elementSelectChangedCallback.EndPCall();
            }
        }
        //-----------------------元素（模板）-----------------------
        /// <summary>
        /// 一个页面存在一个元素
        /// <para>一个元素movie在SWF中，可以拥有多个背景画布，能够显示2种呈现状态（激活&非激活），它们有不同的渲染实体GuiObject</para>
        /// </summary>
        public class Element
        {
            //挂钩的owner
            GuiTabPage m_owner;
            //当前实体UI对象
            ElementUI m_elementUI = null;
            //选中状态下，使用的GuiButton对象
            GuiButton m_btn = null;
            //逻辑索引
            int m_nLogicIndex = -1;
            //是否被选中
            bool m_bSelected = false;
            //----------------------------------------
            public Element(GuiTabPage a_owner)
            {
                // The element keeps a back reference to its page. The page supplies its UI from
                // the pool and receives its button clicks as SelectElement calls.
                m_owner = a_owner;
            }
            /// <summary>
            /// 刷新模板，然后注册选择事件
            /// </summary>
            /// <param name="a_bActiveTemplate">是否是激活实体索引</param>
            /// <param name="a_nTemplateIdx">模板数组中的索引</param>
            /// <param name="a_nSelectGuiButtonID">选中状态下，用于响应输入的GuiButton控件ID</param>
            public void Initialize(bool a_bActiveTemplate, int a_nTemplateIdx, int a_nSelectGuiButtonID = -1)
            {
                // The UI is assigned first because _SetSelectButton looks the button up on the
                // newly assigned Obj. Reversing the order would attach to the old UI or to none.
                _InitElementUI(a_nTemplateIdx, a_bActiveTemplate);
                _SetSelectButton(a_nSelectGuiButtonID);
            }
            /// <summary>
            /// 取出控件在2维数组字段中的索引
            /// </summary>
            public int LogicIndex
            {
                // -1 while the element sits in the unused stack. Setup assigns 0..count-1.
                get { return m_nLogicIndex; }
                set { m_nLogicIndex = value; }
            }
            /// <summary>
            /// 是否被选中标志
            /// </summary>
            public bool IsSelect
            {
                get { return m_bSelected; }
                set { m_bSelected = value; }
            }
            /// <summary>
            /// 获取GuiObject对象（将来动态加载后，需要调用初始化该对象）
            /// </summary>
            public GuiObject Obj
            {
                get
                {
                    if (m_elementUI != null)
                    {
                        // Null until Initialize assigns a UI, and again after ReleaseUI.
                        return m_elementUI.Obj;
                    }
                    return null;
                }
            }
            //---------------
            private void _InitElementUI(int a_nTemplateIdx, bool a_bActiveTemplate)
            {
                //如果当前正在使用的UI，和要保持的UI一致的话，就无须刷新，只按逻辑索引排好位置
                if (m_elementUI != null)
                {
                    // The same template and active state means the instantiated UI can be kept.
                    // Only its sibling position is refreshed, so hierarchy order follows
                    // LogicIndex.
                    if (m_elementUI.TemplateIdx == a_nTemplateIdx && m_elementUI.IsTemplateActive == a_bActiveTemplate)
                    {
                        m_elementUI.Obj.transform.SetSiblingIndex(m_nLogicIndex);
                        return;
                    }
                    //回收到区中
                    //因为管理者可能已经被释放，所以要判断是否会null
                    if (m_owner != null)
                    {
                        // When switching template or state, the old UI goes back to the owner's
                        // pool, hidden, before a matching one is fetched.
                        m_owner._ReleaseElementUI(m_elementUI);
                    }
                }

                //因为管理者可能已经被释放，所以要判断是否会null
                if (m_owner != null)
                {
                    //获取当前物体
                    m_elementUI = m_owner._CreateElementUI(a_nTemplateIdx, a_bActiveTemplate);
                    // The sibling index equals LogicIndex. For example, logical index 2 becomes
                    // the third child under the element root.
                    m_elementUI.Obj.transform.SetSiblingIndex(m_nLogicIndex);
                }
            }
            private void _SetSelectButton(int a_nGuiButtonID)
            {
                // Any previous button is always detached first, so a reused element listens to at
                // most one button.
                _ClearSelectButton();
                //检查控件索引
                if (a_nGuiButtonID <= 0)
                {
                    // IDs of zero or below leave the element without a click listener.
                    return;
                }
                //防止控件为空
                if (Obj != null)
                {
                    //检查控件ID
                    GuiControl ctrl = Obj.GetControl(a_nGuiButtonID);
                    if (ctrl != null)
                    {
                        //转换为按钮控件，然后才挂载事件
                        GuiButton btn = ctrl.ToButton();
                        // A control that cannot be converted to a button is ignored, and the
                        // element gets no listener.
                        if (btn != null)
                        {
                            m_btn = btn;
                            // A click forwards to SelectElement with the element's LogicIndex as
                            // read at click time, so it stays correct after Setup renumbers
                            // elements.
                            m_btn.AddListener(this._OnElementButtonClicked);
                        }
                    }
                }
            }
            public void ReleaseUI()
            {
                // The listener is removed before the UI returns to the pool, so a pooled UI's
                // button no longer routes clicks to this element.
                _ClearSelectButton();
                if (m_elementUI != null && m_owner != null)
                {
                    m_owner._ReleaseElementUI(m_elementUI);
                }
                m_elementUI = null;
            }
            private void _ClearSelectButton()
            {
                if (m_btn != null)
                {
                    m_btn.RemoveListener(_OnElementButtonClicked);
                    m_btn = null;
                }
            }
            /// <summary>
            /// 模板对象的按钮被点击
            /// </summary>
            private void _OnElementButtonClicked()
            {
                if (m_owner != null)
                {
                    m_owner.SelectElement(m_nLogicIndex);
                }
            }
        };
        //-----------------------UI实体----------------------------
        protected class ElementUI
        {
            //是否激活状态
            bool m_bActiveTemplate;
            //模板索引
            int m_nTemplateIdx = -1;
            //gui对象
            GuiObject m_guiObject;
            //----------------------------------------
            public ElementUI(int a_nTemplateIdx, bool a_bActiveTemplate, GuiObject a_obj)
            {
                // Pairs an instantiated GuiObject with the template index and active flag it came
                // from. Those two values are the key used to find a reusable UI in the pool.
                m_nTemplateIdx = a_nTemplateIdx;
                m_bActiveTemplate = a_bActiveTemplate;
                m_guiObject = a_obj;
            }
            //模板索引
            public int TemplateIdx
            {
                get { return m_nTemplateIdx; }
            }
            //是否是激活模板
            public bool IsTemplateActive
            {
                get { return m_bActiveTemplate; }
            }
            //Gui对象
            public GuiObject Obj
            {
                get { return m_guiObject; }
            }
        };
        /// <summary>
        /// Elements currently shown, in creation order. Selection redraws search this list by
        /// LogicIndex.
        /// </summary>
        List<Element> m_listUsingElements = new List<Element>();                //当前正在使用的对象
        /// <summary>
        /// Recycled elements awaiting reuse by _CreateElement. Those popped for reuse keep their
        /// old UI and button until Element.Initialize or ReleaseUI changes them.
        /// </summary>
        Stack<Element> m_listUnusedElements = new Stack<Element>();             //当前回收利用的对象
        /// <summary>
        /// Hidden UIs awaiting reuse, matched in _CreateElementUI by template index and active
        /// flag.
        /// </summary>
        List<ElementUI> m_listUnusedElementUIs = new List<ElementUI>();         //当前回收利用的UI对象
        //-------------------------------------------------------------------------------------
        private Element _CreateElement(int a_nIndex, bool a_bSelect)
        {
            Element elem = null;
            if (m_listUnusedElements.Count > 0)
            {
                // Pop takes the most recently recycled element first.
                elem = m_listUnusedElements.Pop();
            }
            else
            {
                elem = new Element(this);
            }
            elem.LogicIndex = a_nIndex;
            elem.IsSelect = a_bSelect;

            //添加到当前使用列表中
            m_listUsingElements.Add(elem);
            //选中
            if (a_bSelect && !m_arrSelectIdxs.Contains(a_nIndex))
            {
                // The Contains check keeps an index from being recorded twice when it repeats in
                // Setup's argument.
                m_arrSelectIdxs.Add(a_nIndex);
            }
            //显示回调
            m_elementVisibleCallback.BeginPCall();
            // The callback receives the element after its LogicIndex, IsSelect and list membership
            // are set, so Lua sees its final state. This call requires the visible-callback to be
            // set.
            m_elementVisibleCallback.Push(elem);
            m_elementVisibleCallback.PCall();
            m_elementVisibleCallback.EndPCall();
            return elem;
        }
        private void _RecycleElements()
        {
            for (int i = 0; i < m_listUsingElements.Count; i++)
            {
                Element elem = m_listUsingElements[i];
                // -1 marks the element as unplaced. Elements on the stack are no longer in
                // m_listUsingElements, so selection redraws cannot reach them.
                elem.LogicIndex = -1;
                elem.IsSelect = false;
                m_listUnusedElements.Push(elem);
            }
            //清空选中的索引序列
            m_arrSelectIdxs.Clear();
            //清空当前使用的对象
            m_listUsingElements.Clear();
        }
        /// <summary>
        /// 一定会输入新的索引，而且新的索引一定在之前已经初始化过
        /// </summary>
        private void _RefreshElement(int a_nIndex, bool a_bSelect)
        {
            // Linear search by LogicIndex that stops at the first match. An unknown index changes
            // nothing and fires no visible callback.
            for (int i = 0; i < m_listUsingElements.Count; i++)
            {
                if (m_listUsingElements[i].LogicIndex == a_nIndex)
                {
                    Element elem = m_listUsingElements[i];
                    // IsSelect is updated before the callback so that Lua reads the new state.
                    elem.IsSelect = a_bSelect;
                    //刷新操作
                    {
                        m_elementVisibleCallback.BeginPCall();
                        m_elementVisibleCallback.Push(elem);
                        m_elementVisibleCallback.PCall();
                        m_elementVisibleCallback.EndPCall();
                    }
                    break;
                }
            }
        }
        //-------------------------------------------------------------------------------------
        /// <summary>
        /// 创建一个可见实体
        /// </summary>
        /// <param name="a_nTemplateIdx">在按钮模板中的索引</param>
        /// <param name="a_bActiveTemplate">是否是激活模板</param>
        /// <returns></returns>
        protected ElementUI _CreateElementUI(int a_nTemplateIdx, bool a_bActiveTemplate)
        {
            ElementUI elementUI = null;

            //从未使用的对象中寻找相同的模板索引
            for (int i = 0; i < m_listUnusedElementUIs.Count; i++)
            {
                elementUI = m_listUnusedElementUIs[i];
                // A pooled UI matches only when both template index and active flag agree. The
                // first match in list order is taken.
                if (elementUI.TemplateIdx == a_nTemplateIdx && elementUI.IsTemplateActive == a_bActiveTemplate)
                {
                    //从未使用的对象中，移除，然后添加为当前基础的模板
                    m_listUnusedElementUIs.RemoveAt(i);
                    // Pooled UIs are hidden, so a reused one is shown again before being handed
                    // out, just like a newly built one.
                    elementUI.Obj.Show(false);
                    return elementUI;
                }
            }

            //没有的话，那就是第一次创建，创建并返回
            if (a_bActiveTemplate)
            {
                // A null template list or an out-of-range index logs an error and returns null
                // instead of instantiating.
                if (m_listObjActiveTemplates != null && a_nTemplateIdx >= 0 && a_nTemplateIdx < m_listObjActiveTemplates.Count)
                {
                    //创建资源UI模型
                    GameObject template = Instantiate(m_listObjActiveTemplates[a_nTemplateIdx]);
                    //检查是否是GuiObject组件
                    GuiObject guiObject = template.GetComponent<GuiObject>();
                    // Each template must carry a GuiObject component. Otherwise the new instance
                    // is not wrapped, and an error is logged.
                    if (guiObject == null)
                    {
                        Logger.Error("页签控件：激活状态模板列表中，第{0}个模板错误，找不到GuiObject组件", a_nTemplateIdx);
                        return null;
                    }
                    // The instance is initialized against the owner's scene before being parented.
                    // SetParent with false keeps the prefab's local layout rather than its world
                    // position.
                    guiObject.Initialize(Owner.OwnerScene, string.Empty, EGuiObjectType.Node);
                    //强制转换游戏容器
                    guiObject.transform.SetParent(m_objElementRoot.transform, false);
                    //将对象记录起来
                    elementUI = new ElementUI(a_nTemplateIdx, a_bActiveTemplate, guiObject);
                    //执行显示
                    elementUI.Obj.Show(false);
                    return elementUI;
                }
                else
                {
                    Logger.Error("页签控件：激活状态模板列表为空！！或者索引{0}超出范围", a_nTemplateIdx);
                    return null;
                }
            }
            else
            {
                // Mirrors the active branch, using the inactive template list.
                if (m_listObjDeactiveTemplates != null && a_nTemplateIdx >= 0 && a_nTemplateIdx < m_listObjDeactiveTemplates.Count)
                {
                    //创建资源UI模型
                    GameObject template = Instantiate(m_listObjDeactiveTemplates[a_nTemplateIdx]);
                    //检查是否是GuiObject组件
                    GuiObject guiObject = template.GetComponent<GuiObject>();
                    if (guiObject == null)
                    {
                        Logger.Error("页签控件：非激活状态模板列表中，第{0}个模板错误，找不到GuiObject组件", a_nTemplateIdx);
                        return null;
                    }
                    guiObject.Initialize(Owner.OwnerScene, string.Empty, EGuiObjectType.Node);
                    //强制转换游戏容器
                    guiObject.transform.SetParent(m_objElementRoot.transform, false);
                    //将对象记录起来
                    elementUI = new ElementUI(a_nTemplateIdx, a_bActiveTemplate, guiObject);
                    //执行显示
                    elementUI.Obj.Show(false);
                    return elementUI;
                }
                else
                {
                    Logger.Error("页签控件：非激活状态模板列表为空！！或者索引{0}超出范围", a_nTemplateIdx);
                    return null;
                }
            }
        }
        /// <summary>
        /// 释放一个可见实体
        /// </summary>
        /// <param name="a_elementUI"></param>
        protected void _ReleaseElementUI(ElementUI a_elementUI)
        {
            // The UI is hidden and kept rather than destroyed, for reuse by a later
            // _CreateElementUI with the same template key.
            a_elementUI.Obj.Hide(false);
            m_listUnusedElementUIs.Add(a_elementUI);
        }
        //-------------------------------------------------------------------
    };
}
