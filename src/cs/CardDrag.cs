/*
 * Drives one battle card through a drag gesture and reports each phase to Lua callbacks. Touch
 * events from the shared InputManager reach every registered card, and _OnTouchBegin lets only the
 * card whose hit has the highest Canvas sorting order begin. The first vertical movement in
 * _OnTouchDrag picks a drag kept below its start (CHANGE) or a free one (DOWN) through
 * ChangeCardToDown. While dragging, Update eases root toward the pointer; on release, _OnTouchEnd
 * judges the swipe and ChangeCardToUp launches a SLIDE ending in OnChange or OnRelease, otherwise
 * the card goes to RETURN and eases back. m_state holds the motion phase and m_cardStatus the
 * swipe outcome across all these calls.
 */
using LuaInterface;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace cs
{
    /// <summary>
    /// Start reads the RectTransform and GuiButton from this object; root is the transform that
    /// actually moves and whose sibling index is changed.
    /// </summary>
    public class CardDrag : MonoBehaviour
    {
        //0代表弹回 1 代表换牌 2代表放牌
        public enum ECardStatus
        {
            BOUND = 0,
            CHANGE = 1,
            RELEASE = 2,
            /// <summary>
            /// Used for m_cardStatus when the card may only be swapped, and returned by
            /// JudgeCardState when no swipe qualifies.
            /// </summary>
            INVALID = 3
        }

        private Vector3 m_distance = Vector3.zero;              //一帧中走了多少

        /// <summary>
        /// Screen position recorded in _OnTouchBegin; with m_endDragPos, set in _OnTouchEnd, it
        /// decides the swipe outcome.
        /// </summary>
        private Vector2 m_beinDragPos = Vector2.zero;
        private Vector2 m_endDragPos = Vector2.zero;
        public Transform root;                                  //卡牌的根节点
        public bool isExtrusion = true;                         //move模块挤压效果是否结束

        /// <summary>
        /// While false, _OnTouchBegin ignores touches and Update does not follow the pointer; a
        /// moved drag end clears it, and InitStat or a finished return sets it again.
        /// </summary>
        public bool isClick = true;

        int CONST = -40;                                        //移动卡牌向上的重力

        /// <summary>
        /// Slide acceleration; ChangeCardToUp overwrites y for each swipe, and x never moves the
        /// card because the slide zeroes the x step.
        /// </summary>
        private Vector3 constA = new Vector3(-10, -10, 0);      //匀减速的常量-10f

        private Vector3 currSpeed = Vector3.zero;               //移动牌的时的速度

        /// <summary>
        /// Latched by the first vertical movement after a begin; at touch end it separates a click
        /// from a drag.
        /// </summary>
        private bool m_isMove;
        /// <summary>
        /// True only between a begin accepted through DragBeginHandle and the next touch end.
        /// </summary>
        private bool m_isBegin;

        /// <summary>
        /// In radians, from 0 to π/2 because both deltas are absolute; the 0.5 threshold rejects
        /// swipes flatter than about 28.6 degrees.
        /// </summary>
        private float m_angle;

        /// <summary>
        /// Squared swipe length; the 15000 threshold means a swipe longer than about 122.5 screen
        /// pixels.
        /// </summary>
        private float m_powXY;

        /// <summary>
        /// Horizontal clamp bounds for _InScreen, computed once in Start, so later changes to
        /// UICorners are not picked up.
        /// </summary>
        private float m_left;

        private float m_right;

        /// <summary>
        /// Static, so every card shares one 10-slot buffer; hits beyond the tenth are dropped.
        /// </summary>
        private static RaycastHit[] ms_rayResults = null;

        private PointerEventData m_pointerEventData;
        private List<RaycastResult> m_listRaycastResult;
        /// <summary>
        /// Begin minus current touch position, so a positive y means the finger moved down the
        /// screen.
        /// </summary>
        private Vector3 m_startPos;
        private Vector3 m_leftPos;
        private Vector3 m_rightPos;
        private Vector3 m_veticalPos;
        private ECardStatus m_cardStatus;
        /// <summary>
        /// Passed as the argument to every Lua callback.
        /// </summary>
        private GuiButton m_guiButton;
        private EComponetState m_state;
        /// <summary>
        /// Draw order saved by OnFloatUp and restored when the card goes back.
        /// </summary>
        private int m_curSiblingIndex;

        private Vector3 m_oldPos;
        /// <summary>
        /// World position of root when the drag starts; the RETURN target and the upper limit of a
        /// CHANGE drag.
        /// </summary>
        private Vector3 m_beginPos;

        /// <summary>
        /// Shared by the follow and return phases and never reset, so a return starts with the
        /// velocity left over from the drag.
        /// </summary>
        private Vector3 m_vec3MoveVelocity = Vector3.zero;

        /// <summary>
        /// Fetched only in ChangeCardToDown; the follow code in Update reads it, so it needs that
        /// method to have run first.
        /// </summary>
        private Camera m_camera;

        private LuaFunction m_onRelease;

        private LuaFunction m_onReturnFinish;

        private LuaFunction m_onChange;

        private LuaFunction m_onSelectTarget;

        private LuaFunction m_onDragBegin;

        private LuaFunction m_onDrag;

        private LuaFunction m_onDragEnd;

        private LuaFunction m_onDragUp;

        private LuaFunction m_onDragDown;

        private LuaFunction m_onClick;

        /// <summary>
        /// Setting this from outside switches which phase Update runs next.
        /// </summary>
        public EComponetState State { get { return m_state; } set { m_state = value; } }

        public ECardStatus CardState
        {
            get { return m_cardStatus; }
        }

        // 松手脚本
        public LuaFunction OnRelease
        {
            get { return m_onRelease; }
            // Disposes the previously held function before storing the new one, so each slot keeps
            // one Lua reference; assigning null only releases the old one. The other callback
            // properties follow the same pattern.
            set
            {
                if (this.m_onRelease != null)
                {
                    this.m_onRelease.Dispose();
                    this.m_onRelease = null;
                }
                this.m_onRelease = value;
            }
        }

        //换牌脚本
        public LuaFunction OnChange
        {
            get { return m_onChange; }
            set
            {
                if (this.m_onChange != null)
                {
                    this.m_onChange.Dispose();
                    this.m_onChange = null;
                }
                this.m_onChange = value;
            }
        }

        //回归初始位置脚本（设置index）
        public LuaFunction OnReturnFinish
        {
            get { return m_onReturnFinish; }
            set
            {
                if (this.m_onReturnFinish != null)
                {
                    this.m_onReturnFinish.Dispose();
                    this.m_onReturnFinish = null;
                }
                this.m_onReturnFinish = value;
            }
        }

        //选取目标
        public LuaFunction OnSelectTarget
        {
            get { return m_onSelectTarget; }
            set
            {
                if (this.m_onSelectTarget != null)
                {
                    this.m_onSelectTarget.Dispose();
                    this.m_onSelectTarget = null;
                }
                this.m_onSelectTarget = value;
            }
        }

        //拖拽脚本
        public LuaFunction OnDragBegin
        {
            get { return m_onDragBegin; }
            set
            {
                if (this.m_onDragBegin != null)
                {
                    this.m_onDragBegin.Dispose();
                    this.m_onDragBegin = null;
                }
                this.m_onDragBegin = value;
            }
        }

        //拖拽结束脚本
        public LuaFunction OnDragEnd
        {
            get { return m_onDragEnd; }
            set
            {
                if (this.m_onDragEnd != null)
                {
                    this.m_onDragEnd.Dispose();
                    this.m_onDragEnd = null;
                }
                this.m_onDragEnd = value;
            }
        }

        //拖拽脚本
        public LuaFunction OnDrag
        {
            get { return m_onDrag; }
            set
            {
                if (this.m_onDrag != null)
                {
                    this.m_onDrag.Dispose();
                    this.m_onDrag = null;
                }
                this.m_onDrag = value;
            }
        }

        public LuaFunction OnDragUp
        {
            get { return m_onDragUp; }
            set
            {
                if (this.m_onDragUp != null)
                {
                    this.m_onDragUp.Dispose();
                    this.m_onDragUp = null;
                }
                this.m_onDragUp = value;
            }
        }

        public LuaFunction OnDragDown
        {
            get { return m_onDragDown; }
            set
            {
                if (this.m_onDragDown != null)
                {
                    this.m_onDragDown.Dispose();
                    this.m_onDragDown = null;
                }
                this.m_onDragDown = value;
            }
        }

        public LuaFunction OnTouchClick
        {
            get { return m_onClick; }
            set
            {
                if (this.m_onClick != null)
                {
                    this.m_onClick.Dispose();
                    this.m_onClick = null;
                }
                this.m_onClick = value;
            }
        }

        #region mono回调

        /// <summary>
        /// Resets both state fields; a null root is only logged, and later calls that touch root
        /// will fail.
        /// </summary>
        public void Start()
        {
            m_state = EComponetState.NONE;
            m_cardStatus = ECardStatus.INVALID;
            m_isMove = false;
            m_isBegin = false;
            m_guiButton = this.GetComponent<GuiButton>();
            if (root == null)
            {
                Logger.Error("DragComponent root is null");
            }
            Rect rect = this.GetComponent<RectTransform>().rect;
            m_leftPos = new Vector3(rect.width / 2, -50, 0);
            m_rightPos = new Vector3(rect.width / 2, 50, 0);
            m_veticalPos = new Vector3(0, rect.height / 2, 0);
            m_pointerEventData = new PointerEventData(GuiManager.Get().InputHandler);
            m_listRaycastResult = new List<RaycastResult>();
            // Both bounds depend on GuiManager.UICorners being ready at Start.
            m_left = _Left();
            m_right = _Right();
        }

        /// <summary>
        /// Every card registers on the same global events, so each instance sees every touch and
        /// filters it itself.
        /// </summary>
        public void AddTouchListener()
        {
            m_state = EComponetState.NONE;
            InputManager.Get().OnTouchBegin.AddListener(_OnTouchBegin);
            InputManager.Get().OnTouchDrag.AddListener(_OnTouchDrag);
            InputManager.Get().OnTouchEnd.AddListener(_OnTouchEnd);
        }

        public void RemoveTouchListener()
        {
            InputManager.Get().OnTouchBegin.RemoveListener(_OnTouchBegin);
            InputManager.Get().OnTouchDrag.RemoveListener(_OnTouchDrag);
            InputManager.Get().OnTouchEnd.RemoveListener(_OnTouchEnd);
        }
        #endregion

        /// <summary> 卡牌变化到拖拽状态 </summary>
        public void ChangeCardToDown(bool b_change = false)
        {
            // Refuses to start a drag while root's GuiControl is playing and the parent control's
            // userDataInt is non-zero; m_state then stays NONE, so Update never follows the
            // pointer.
            GuiControl siblingGuiControl = root.GetComponentInParent<GuiControl>();
            GuiControl parentGuiControl = root.parent.GetComponentInParent<GuiControl>();
            if (siblingGuiControl.IsPlaying() && parentGuiControl.userDataInt != 0)
            {
                return;
            }
            // _OnTouchDrag passes true for a downward finger move (CHANGE, card kept below its
            // start) and false for an upward one (DOWN, free follow).
            m_camera = GuiManager.Get().UIRoot.GetComponentInChildren<Camera>();
            m_state = EComponetState.DOWN;
            if (b_change)
            {
                //拖卡状态
                m_state = EComponetState.CHANGE;
            }

            //移动模块的初始状态
            m_oldPos = Vector3.zero;

            // Captured before OnFloatUp and before any movement, so RETURN goes back to the exact
            // pre-drag spot.
            m_beginPos = root.position;

            //上移初始位置
            OnFloatUp();

            //设置状态位绑定状态
            m_cardStatus = ECardStatus.BOUND;

            //挤压结束
            isExtrusion = false;
        }

        /// <summary> 卡牌置为无效 </summary>
        public void SetCardInvalid()
        {
            //设置状态位无效状态
            m_cardStatus = ECardStatus.INVALID;
        }

        /// <summary> 获取卡牌的状态 </summary>
        /// <returns> 卡牌的状态 换牌/放牌/无效 </returns>
        public ECardStatus JudgeCardState()
        {
            // These values are cached in m_angle and m_powXY. ChangeCardToUp reuses them without
            // recomputing, so this method must run first in a drag end.
            float x = Mathf.Abs(m_beinDragPos.x - m_endDragPos.x);
            // Example: begin (100,400), end (130,200) gives x=30, y=200, angle≈1.42 and
            // powXY=40900, and since begin.y > end.y the result is CHANGE; begin (100,200), end
            // (100,350) gives powXY=22500 and RELEASE; a 100-pixel swipe gives 10000 and INVALID.
            float y = Mathf.Abs(m_beinDragPos.y - m_endDragPos.y);
            m_angle = Mathf.Atan2(y, x);
            m_powXY = x * x + y * y;
            if (m_cardStatus != ECardStatus.INVALID)
            {
                if (m_beinDragPos.y > m_endDragPos.y && m_angle > 0.5f && m_powXY > 15000)
                {
                    return ECardStatus.CHANGE;
                }
                else if (m_beinDragPos.y < m_endDragPos.y && m_angle > 0.5f && m_powXY > 15000)
                {
                    return ECardStatus.RELEASE;
                }
            }
            else
            {
                // A card marked INVALID can only come back as CHANGE; an upward swipe yields
                // INVALID.
                if (m_beinDragPos.y > m_endDragPos.y && m_angle > 0.5f && m_powXY > 15000)
                {
                    return ECardStatus.CHANGE;
                }
            }

            return ECardStatus.INVALID;
        }

        /// <summary> 卡牌变化到获取t弹起来的状态 </summary>
        public void ChangeCardToUp()
        {
            // Repeats the JudgeCardState tests on the cached values; when neither passes,
            // m_cardStatus stays BOUND or INVALID and Update turns the SLIDE into RETURN.
            m_state = EComponetState.SLIDE;
            if (m_cardStatus != ECardStatus.INVALID)
            {
                //设置状态位绑定状态
                m_cardStatus = ECardStatus.BOUND;

                if (m_beinDragPos.y > m_endDragPos.y && m_angle > 0.5f && m_powXY > 15000)
                {
                    m_cardStatus = ECardStatus.CHANGE;
                    // Swap: the card keeps at least 5 units/s downward and speeds up by 2*|v| per
                    // second until a frame moves it 80 units or less or it passes y = -500.
                    currSpeed.y = Mathf.Min(currSpeed.y, -5f);
                    constA.y = -2 * Mathf.Abs(currSpeed.y);
                }
                if (m_beinDragPos.y < m_endDragPos.y && m_angle > 0.5f && m_powXY > 15000)
                {
                    m_cardStatus = ECardStatus.RELEASE;
                    // Upward launch speed is clamped to [200,450]; e.g. 100 becomes 200, so
                    // constA.y is -400 and the slide slows down each frame.
                    currSpeed.y = Mathf.Max(currSpeed.y, 200);
                    currSpeed.y = Mathf.Min(currSpeed.y, 450);
                    constA.y = -2 * Mathf.Abs(currSpeed.y);
                }
            }
            else
            {
                // An invalid card slides only for a downward swipe, keeping INVALID otherwise so
                // that it returns.
                if (m_beinDragPos.y > m_endDragPos.y && m_angle > 0.5f && m_powXY > 15000)
                {
                    m_cardStatus = ECardStatus.CHANGE;
                    currSpeed.y = Mathf.Min(currSpeed.y, -5f);
                    constA.y = -2 * Mathf.Abs(currSpeed.y);
                }
            }
        }

        /// <summary> 从滑动回初始状态 </summary>
        public void OnFinish()
        {
            // Puts back the draw order saved by OnFloatUp; Update then eases the card to
            // m_beginPos.
            m_state = EComponetState.RETURN;

            this.root.SetSiblingIndex(m_curSiblingIndex);
        }

        /// <summary> 尝试回初始状态 </summary>
        public void CardTryMoveToBegin(bool isRelease = false)
        {
            // Acts only during a drag or slide unless isRelease forces it; the card stays INVALID
            // until the next accepted begin resets it to BOUND.
            if (m_state == EComponetState.SLIDE
                || m_state == EComponetState.DOWN
                || m_state == EComponetState.CHANGE
                || isRelease)
            {
                OnFinish();
                SetCardInvalid();
            }
        }

        /// <summary> 设置渲染的节点 </summary>
        public void OnFloatUp()
        {
            // Moving root to the last sibling draws it above the other cards while dragged.
            m_curSiblingIndex = this.root.GetSiblingIndex();
            this.root.SetAsLastSibling();
        }

        public void SetCurSiblingToLast(int index)
        {
            m_curSiblingIndex = index;
            this.root.SetSiblingIndex(index);
            var guiControl = this.root.GetComponent<GuiControl>();
            if (guiControl)
            {
                // Passes the control ID and index to a Lua chunk so the Lua side updates its
                // sorting order; skipped when root has no GuiControl.
                var refString = string.Format("GuiBattleData.SetBattleUICardSortingOrder({0},{1})", guiControl.ID, index);
                Singleton<LuaManager>.Get().DoString(refString);
            }
        }

        public void DragBeginHandle()
        {
            // Clears any INVALID mark from the previous gesture and arms m_isBegin for
            // _OnTouchDrag and _OnTouchEnd.
            m_state = EComponetState.NONE;
            m_cardStatus = ECardStatus.BOUND;
            m_isBegin = true;
            m_isMove = false;
        }

        #region 事件回调
        public void _OnTouchBegin(Vector2 a_pos)
        {
            // A card already dragging, sliding or returning, or with isClick off, ignores new
            // touches.
            if (m_state != EComponetState.NONE || !isClick)
            {
                return;
            }
            m_pointerEventData.pressPosition = a_pos;
            m_pointerEventData.position = a_pos;
            m_listRaycastResult.Clear();
            if (ms_rayResults == null)
            {
                // Allocated lazily on the first touch of any card.
                ms_rayResults = new RaycastHit[10];
            }
            Camera uicamera = GuiManager.Get().uiCamera;
            Ray ray = uicamera.ScreenPointToRay(a_pos);
            // Uses physics colliders seen from the UI camera, not the EventSystem raycast.
            int countHit = Physics.RaycastNonAlloc(ray, ms_rayResults);
            if (countHit <= 0)
            {
                return;
            }
            // Recorded by every idle card whose ray hits anything, but only the card that begins
            // later reads it.
            m_beinDragPos = a_pos;

            // Without an OnDragBegin callback no card ever begins, so drags and clicks are both
            // disabled.
            if (this.OnDragBegin != null)
            {
                // Starting at -1 lets sorting order 0 win; hits whose Canvas has a negative
                // sortingOrder are never chosen, and ties keep the earlier hit.
                int nMaxSortingorder = -1;
                Transform beginButton = null;
                for (int i = 0; i < countHit; ++i)
                {
                    Transform beginTransform = ms_rayResults[i].transform;
                    Canvas canvas = Utility.FindComponentOwner<Canvas>(beginTransform);
                    if (canvas != null && canvas.sortingOrder > nMaxSortingorder)
                    {
                        nMaxSortingorder = canvas.sortingOrder;
                        beginButton = beginTransform;
                    }
                }
                // If no hit had a Canvas, beginButton stays null and nothing begins.
                GuiButton guibutton = beginButton != null ? beginButton.GetComponent<GuiButton>() : null;
                // Every card listens to the same input events; only the card that was hit handles
                // the begin, so OnDragBegin fires once per touch.
                if (guibutton != null && guibutton.GetComponent<CardDrag>() == this)
                {
                    // The Lua callback runs before DragBeginHandle, and isClick is checked again
                    // after it.
                    OnDragBegin.Call<GuiButton>(guibutton);
                    CardDrag cardDrag = guibutton.GetComponent<CardDrag>();
                    if (cardDrag != null)
                    {
                        if (cardDrag.isClick)
                        {
                            cardDrag.DragBeginHandle();
                        }
                    }
                }
            }
        }
        public void _OnTouchEnd(Vector2 a_pos)
        {
            // Only the card that began this touch handles the end.
            if (!m_isBegin)
            {
                return;
            }
            m_isBegin = false;
            // No vertical movement latched, including purely horizontal drags, so the touch counts
            // as a click.
            if (!m_isMove)
            {
                if (OnTouchClick != null)
                {
                    OnTouchClick.Call<GuiButton>(m_guiButton);
                }
            }
            else
            {
                // Blocks new touches on this card until the slide or return finishes or InitStat
                // runs.
                isClick = false;
                m_endDragPos = a_pos;
                ECardStatus judged = JudgeCardState();
                if (this.OnDragEnd != null)
                {
                    this.OnDragEnd.Call<GuiButton, float, float, int>(m_guiButton, a_pos.x, a_pos.y, (int)judged);
                }

                // INVALID here can only come from SetCardInvalid, directly or through
                // CardTryMoveToBegin, after the begin; such a card is reset to BOUND and does not
                // slide.
                if (m_cardStatus != ECardStatus.INVALID)
                {
                    this.root.SetSiblingIndex(m_curSiblingIndex);
                    ChangeCardToUp();
                }
                else
                {
                    m_cardStatus = ECardStatus.BOUND;
                }
            }
            m_isMove = false;

            // Still NONE after a drag means no slide or return started, e.g. ChangeCardToDown
            // refused; this re-enables touches that would otherwise stay off.
            if (m_state == EComponetState.NONE && m_cardStatus == ECardStatus.BOUND && !isClick)
            {
                InitStat();
            }

            // A click that leaves extrusion disabled turns it back on.
            if (m_state == EComponetState.NONE && m_cardStatus == ECardStatus.BOUND && isClick && !isExtrusion)
            {
                InitCard();
            }
        }

        public void _OnTouchDrag(Vector2 a_touchPos)
        {
            if (m_isBegin)
            {
                m_startPos = m_beinDragPos - a_touchPos;

                //下移
                if (m_startPos.y > 0 && m_isMove == false)
                {
                    // Direction is decided once per touch; later movement only feeds OnDrag and
                    // Update.
                    m_isMove = true;
                    //设置卡牌放置阴影
                    if (this.OnDragDown != null)
                    {
                        this.OnDragDown.Call<GuiButton>(m_guiButton);
                    }
                    ChangeCardToDown(true);
                }
                //如果上移
                if (m_startPos.y < 0 && m_isMove == false)
                {
                    m_isMove = true;
                    if (this.OnDragUp != null)
                    {
                        this.OnDragUp.Call<GuiButton>(m_guiButton);
                    }
                    // Skipped when SetCardInvalid ran since the begin, for example from the
                    // OnDragUp callback, so the card is not lifted.
                    if (m_cardStatus != ECardStatus.INVALID)
                    {
                        ChangeCardToDown(false);
                    }
                }
                // Fires on every drag event after a begin, before and after the direction latches.
                if (this.OnDrag != null)
                {
                    this.OnDrag.Call<GuiButton, float, float>(m_guiButton, a_touchPos.x, a_touchPos.y);
                }
            }
        }
        #endregion

        public void LateUpdate()
        {
            // Runs after Update has moved the card, so the clamp applies to this frame's position.
            if (m_state == EComponetState.CHANGE || m_state == EComponetState.DOWN)
            {
                _InScreen();
            }
        }

        public void Update()
        {
            if (isClick)
            {
                if (m_isBegin)
                {
                    if (m_isMove)
                    {
                        if (m_cardStatus != ECardStatus.INVALID)
                        {
                            if (m_state == EComponetState.CHANGE || m_state == EComponetState.DOWN)
                            {
                                Vector3 posEnd = Vector3.zero;
                                // Follows Input.mousePosition, not the positions passed to the
                                // touch handlers.
                                Vector3 outpoint = m_camera.ScreenToWorldPoint(Input.mousePosition);
                                Vector3 endVec3 = new Vector3(outpoint.x, outpoint.y, 0);

                                // Within 0.01 world units the card snaps to the pointer instead of
                                // easing.
                                if ((endVec3 - root.position).sqrMagnitude > 0.0001f)
                                {
                                    //向量SmoothDamp iTween平滑插值 速度越大越靠近目标 0.04f时间 
                                    posEnd = Vector3.SmoothDamp(root.position, endVec3, ref m_vec3MoveVelocity, 0.04f, 5000);
                                }
                                else
                                {
                                    posEnd = endVec3;
                                }

                                // A CHANGE drag ignores frames that would put the card at or above
                                // its starting height.
                                if (m_state == EComponetState.CHANGE)
                                {
                                    if (posEnd.y < m_beginPos.y)
                                    {
                                        root.position = posEnd;
                                    }
                                }
                                if (m_state == EComponetState.DOWN)
                                {
                                    root.position = posEnd;
                                }
                                // Both drags record their velocity. ChangeCardToUp later uses it
                                // as the launch speed for the slide.
                                currSpeed = m_vec3MoveVelocity;
                            }
                        }
                    }
                }
            }

            if (m_state == EComponetState.SLIDE)
            {
                // No qualifying swipe, so the slide becomes a return.
                if (m_cardStatus == ECardStatus.BOUND || m_cardStatus == ECardStatus.INVALID)
                {
                    m_state = EComponetState.RETURN;
                }
                else
                {
                    // Time.deltaTime是执行一次Update的时间，
                    // 由应用程序根据物体当前的运动速度和外力的大小，得到一个位置的偏移量，在这一帧物体将会移动到 transform.position + distance.
                    m_distance = currSpeed * Time.deltaTime + constA * Time.deltaTime * Time.deltaTime;

                    // The slide moves only along y.
                    m_distance.x = 0;

                    float absY = Mathf.Abs(m_distance.y);//向上偏移值

                    float posY = this.root.position.y;


                    // Groups as (RELEASE and step over 5) or (CHANGE and step over 80 and y at
                    // least -500). Example: a release at 450 with deltaTime 0.02 steps 9 -
                    // 900×0.0004 = 8.64 and loses 18 speed per frame until a step drops to 5 or
                    // less.
                    if (absY > 5 && m_cardStatus == ECardStatus.RELEASE ||
                        absY > 80 && m_cardStatus == ECardStatus.CHANGE && posY >= -500)
                    {
                        // 每帧速度都增加等值的变化量
                        currSpeed = currSpeed + constA * Time.deltaTime;
                        root.position += m_distance;
                        if (m_cardStatus == ECardStatus.RELEASE)
                        {
                            _InScreen();
                        }
                    }
                    else
                    {
                        // The card stays where the slide stopped with isClick still false; nothing
                        // here returns it, so the Lua callbacks or CardTryMoveToBegin must move it
                        // on.
                        m_state = EComponetState.NONE;

                        if (m_cardStatus == ECardStatus.CHANGE)
                        {
                            if (this.OnChange != null)
                            {
                                this.OnChange.Call<GuiButton>(m_guiButton);
                            }
                        }
                        else
                        {
                            if (this.OnRelease != null)
                            {
                                this.OnRelease.Call<GuiButton>(m_guiButton);
                            }
                        }
                    }
                }
            }
            //归位阶段
            if (m_state == EComponetState.RETURN)
            {
                // Same 0.01 snap distance and 0.04 s smoothing as the follow phase.
                if ((m_beginPos - root.position).sqrMagnitude > 0.0001f)
                {
                    //向量SmoothDamp iTween平滑插值 速度越大越靠近目标 0.04f时间 
                    root.position = Vector3.SmoothDamp(root.position, m_beginPos, ref m_vec3MoveVelocity, 0.04f, 5000);
                }
                else
                {
                    //靠近目标了，那么初始化
                    this.m_curSiblingIndex = this.root.GetSiblingIndex();
                    // Records the current index as the one OnFloatUp-style restores will use.
                    this.root.SetSiblingIndex(m_curSiblingIndex);
                    // Snapping removes the remaining SmoothDamp drift.
                    root.position = m_beginPos;
                    m_state = EComponetState.NONE;

                    // 默认可挤压
                    isExtrusion = true;
                    //重新设置点击状态
                    isClick = true;

                    // Fires once per return, after touches are enabled again.
                    if (this.OnReturnFinish != null)
                    {
                        this.OnReturnFinish.Call<GuiButton>(m_guiButton);
                    }
                }
            }
        }

        /// <summary> 初始状态 </summary>
        public void InitStat()
        {
            // Lets the card accept touches again without moving it.
            m_state = EComponetState.NONE;
            isClick = true;
        }

        /// <summary> 初始化状态，卡牌归位，允许挤压 </summary>
        public void InitCard()
        {
            InitStat();
            //运行挤压
            isExtrusion = true;
        }

        //控制屏幕显示区域
        private void _InScreen()
        {

            // Clamps only while the pointer is over GUI; otherwise the card may leave the bounds.
            if (!InputManager.Get().IsPointOverGUI())
            {
                return;
            }

            float y = this.root.position.y;
            float x = this.root.position.x;
            if (this.root.position.x <= m_left)
            {
                x = m_left;
            }
            if (this.root.position.x >= m_right)
            {
                x = m_right;
            }
            // Caps y at 65 and forces z to 0; during a release slide, a card held at the cap keeps
            // slowing until its step falls to 5.
            if (this.root.position.y >= 65)
            {
                y = 65;
            }
            this.root.position = new Vector3(x, y, 0);
        }

        private PhoneData _GetPhoneData()
        {
            // Looks up adaptation data by the device model string.
            string deviceModel = SystemInfo.deviceModel;
            return GuiAdaptData.Get().GetPhoneDataByName(deviceModel);
        }

        private float _Left()
        {
            // Example: UICorners[2].x = 20 gives -10 - 10.7 = -20.7; _Right with UICorners[0].x =
            // -20 gives 20.7.
            return (float)(-0.5 * GuiManager.Get().UICorners[2].x - 10.7);
        }

        private float _Right()
        {
            return (float)(-0.5 * GuiManager.Get().UICorners[0].x + 10.7);
        }
    }
}
