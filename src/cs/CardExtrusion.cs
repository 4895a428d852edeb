/*
 * Animates a row of cards that react to one another: holding a card pushes its neighbours
 * sideways, and a card flagged for removal leaves the row and later rejoins at its end with a
 * chained bump. Each Update scans m_listSlot; a flagged card moves to m_listIdle and starts a 0.5
 * s timer, which a held card pauses while it drives StepExtrusion. When the timer ends, StepAdd
 * re-appends idle cards, renumbers the row and marks each card ADD so StepCollision passes pushes
 * leftward through nextObj. StepMove eases each card toward targetPosition. Start builds the lists
 * from scene objects Card1 to Card4.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LuaInterface;

namespace cs
{
    public enum EStep
    {
        NONE,
        ADD,
        ADD_FINISH
    }

    /// <summary>
    /// Per-card animation state shared by every step of CardExtrusion; positions are world
    /// positions of cardGroup's transform.
    /// </summary>
    public class CardObject
    {
        public GuiControl cardGroup;
        public CardDrag dragComponent;
        public Vector3 velocity;
        public Vector3 targetPosition;
        public Vector3 slotPosition;
        /// <summary>
        /// Current index of the card in m_listSlot, set in Start and rewritten by StepAdd; also the
        /// id matched against nearIDs and the factor that lengthens the SmoothDamp time in
        /// StepMove.
        /// </summary>
        public int diff = 0;
        /// <summary>
        /// Diffs of the cards this card pushes while held; entries set to -1 never match, since
        /// every diff is an index of zero or more.
        /// </summary>
        public List<int> nearIDs;
        /// <summary>
        /// Seconds spent in the ADD step after a push; StepAdd sets it to -10000 so the 0.1 s
        /// expiry in Update comes only after StepCollision resets it to 0.
        /// </summary>
        public float boundtime = 0;
        public EStep eStep;
		/// <summary>
		/// The card one index earlier in m_listSlot during an ADD step, which receives the push
		/// when this card reaches it; cleared when the ADD step expires.
		/// </summary>
		public CardObject nextObj;
		/// <summary>
		/// Marks a card allowed to trigger a push in StepCollision.
		/// </summary>
		public bool bCollision = false;
    }

    /// <summary>
    /// 卡牌挤压动画效果
    /// </summary>
    public class CardExtrusion : MonoBehaviour
    {
        /// <summary>
        /// Vertical distance from its slot within which a held card still pushes its neighbours;
        /// dragging further lets them return.
        /// </summary>
        public float Bound = 30;
        /// <summary>
        /// Base horizontal shift used by CalculateOffset.
        /// </summary>
        public float MoveOffset = 6;
        public Vector3 AddCardPos = new Vector3( 500 , -6 , 0 );
        float m_time = 0;

        List<int> m_listStill;

        /// <summary>
        /// Slot positions recorded in Start; the i-th entry is reassigned to whichever card sits at
        /// index i in m_listSlot.
        /// </summary>
        List<Vector3> m_listSlotPos;

        /// <summary>
        /// Cards currently in the row, in slot order.
        /// </summary>
        List<CardObject> m_listSlot;

        /// <summary>
        /// Cards removed from the row and waiting for StepAdd to append them back.
        /// </summary>
        List<CardObject> m_listIdle;

        enum ETimerState
        {
            START,
            STOP,
        }
        ETimerState m_eTimerState;
        /// <summary>
        /// Index in m_listSlot of the held card, or -1 when none is held.
        /// </summary>
        int m_downIndex;
        GuiControl m_group;

        private LuaFunction _OnAddCard = null;
        public LuaFunction OnAddCard
        {
            set
            {
                // Disposes the previously held Lua function before storing the new one, so each
                // assignment releases the earlier reference.
                if (null != _OnAddCard)
                {
                    _OnAddCard.Dispose();
                    _OnAddCard = null;
                }

                _OnAddCard = value;
            }
            get
            {
                return _OnAddCard;
            }
        }

        /// <summary>
        /// Restores each card's draw order, enables extrusion movement and sends it back to the
        /// slot position matching its current index.
        /// </summary>
        public void InitCardsPostion()
        {
            if (null != m_listSlot && m_listSlot.Count > 0)
            {
                for (int i = 0;i < m_listSlot.Count;i++)
                {
                    if (null != m_listSlot[i])
                    {
                        CardDrag drag = m_listSlot[i].dragComponent;
                        drag.SetCurSiblingToLast(i);
                        drag.isExtrusion = true;

                        m_listSlot[i].slotPosition = m_listSlotPos[i];
                        m_listSlot[i].targetPosition = m_listSlot[i].slotPosition;
                    }
                }
            }
        }

        /// <summary>
        /// Ends every card's ADD step at once, so Update stops running StepCollision pushes for
        /// them.
        /// </summary>
        public void AddCardFinishHandle()
        {
            for (int i = 0; i < m_listSlot.Count; i++)
            {
                m_listSlot[i].eStep = EStep.NONE;
            }
        }

        public void Awake()
        {
            m_downIndex = -1;
            m_eTimerState = ETimerState.STOP;
            // This object's GuiControl carries userDataInt, which StepAdd also resets to 0.
            m_group = GetComponent<GuiControl>();
            m_group.userDataInt = 0;
        }

        // Use this for initialization
        public void Start()
        {
            int[] nearIDs = { 0,1,2,3};

            m_listStill = new List<int>();

            m_listSlotPos = new List<Vector3>();

            m_listSlot = new List<CardObject>();

            m_listIdle = new List<CardObject>();

            //构建数据结构
            for (int i = 1; i < 5; ++i)
            {
                CardObject tempCard = new CardObject();
                string cardName = "Card" + i;
                // GameObject.Find returns null for a missing or inactive object, so each of Card1
                // to Card4 must be active in the scene or GetComponent throws.
                tempCard.cardGroup = GameObject.Find(cardName).GetComponent<GuiControl>();
                tempCard.dragComponent = tempCard.cardGroup.GetComponentInChildren<CardDrag>();

                //记录该卡牌的初始坐标
                tempCard.velocity = Vector3.zero;
                tempCard.slotPosition = tempCard.cardGroup.transform.position;
                tempCard.targetPosition = tempCard.slotPosition;

                // Initial diff is the zero-based index: Card1 gets 0, Card4 gets 3.
                tempCard.diff = (i - 1);

                tempCard.nearIDs = new List<int>();
                tempCard.nearIDs.AddRange(nearIDs);
                tempCard.eStep = EStep.NONE;
                tempCard.nextObj = null;

                m_listSlotPos.Add(tempCard.slotPosition);
                m_listSlot.Add(tempCard);
            }
        }

        /// <summary>
        /// Cuts the link between cards on opposite sides of a removed card: cards after it forget
        /// every diff up to it, cards before it every diff from it on. With a_card.diff 1, a card
        /// with diff 3 goes from {0,1,2,3} to {-1,-1,2,3} and a card with diff 0 to {0,-1,-1,-1}.
        /// </summary>
        public void ChangeNearIDs( CardObject a_card )
        {
            for (int i = 0; i < m_listSlot.Count; ++i)
            {
                CardObject card = m_listSlot[i];
                if( card.diff != a_card.diff )
                {
                    for (int j = 0; j < card.nearIDs.Count; ++j)
                    {
                        if( card.diff > a_card.diff )
                        {
                            if (card.nearIDs[j] <= a_card.diff)
                            {
                                card.nearIDs[j] = -1;
                            }
                        }
                        else
                        {
                            if (card.nearIDs[j] >= a_card.diff)
                            {
                                card.nearIDs[j] = -1;
                            }
                        }
                    }
                }
            }
        }

        public void GetCollision()
        {
            for (int i = 0; i < m_listSlot.Count; ++i)
            {

            }
        }

        /// <summary>
        /// Logs the timer state and the given drag's state and root name to the common channel; a
        /// null drag logs nothing.
        /// </summary>
        public void TestLog(CardDrag a_drag)
        {
            if( null != a_drag )
            {
                Logger.LogEx("common", "m_eTimerState:{0} m_time:{1} drag.State:{2} name:{3}", 
                m_eTimerState , m_time , a_drag.State , a_drag.root.name );
            }
        }

        // Update is called once per frame
        public void Update()
        {
            bool bSwitch = true;

            if( bSwitch )
            {
                for (int i = 0; i < m_listSlot.Count; i++)
                {
                    GuiControl control = m_listSlot[i].cardGroup;
                    CardDrag drag = m_listSlot[i].dragComponent;
                    
                    //压牌的逻辑
                    if (control.userDataString.Length > 0)
                    {
                        control.userDataString = string.Empty;
                        // Each removal restarts the 0.5 s countdown from zero, so StepAdd waits
                        // for the last removal.
                        m_eTimerState = ETimerState.START;
                        m_time = 0;
                        m_listIdle.Add(m_listSlot[i]);
                        ChangeNearIDs(m_listSlot[i]);
                        // ChangeNearIDs runs while the card is still listed, where its own diff
                        // makes it skip it; the break then avoids shifted indices and lets at most
                        // one card leave per frame.
                        m_listSlot.RemoveAt(i);
                        break;
                    }

                    if( m_listSlot[i].eStep != EStep.ADD )
                    { 
                        // Only the first held card found is handled; holding stops the timer
                        // without clearing m_time, so the countdown can resume after release.
                        if ( drag.State == EComponetState.DOWN || drag.State == EComponetState.RETURN || drag.State == EComponetState.CHANGE)
                        {
                            //如果手指按下卡牌, 关闭计时器,执行挤压效果
                            m_eTimerState = ETimerState.STOP;
                            m_downIndex = i;
                            StepExtrusion();
                            break;
                        }

                        // Cards that are neither held nor in an ADD step head back to their slots.
                        m_downIndex = -1;
                        m_listSlot[i].targetPosition = m_listSlot[i].slotPosition;

                        //只要计时器未达到目标值,都会执行
                        if (m_time > 0f)
                        {
                            // A countdown paused by a hold (m_time above 0 while stopped) restarts
                            // here after release.
                            m_eTimerState = ETimerState.START;
                            break;
                        }
                    }
                }

                // Runs even while a card is held; it only advances in the START state.
                StepTimer();

                for (int i = 0; i < m_listSlot.Count; ++i)
				{
					//检测是否碰撞自己是否有下一个节点			
					if( m_listSlot[i].eStep == EStep.ADD )
					{
					   //是否碰撞所需
						StepCollision( m_listSlot[i] );

						//更新节点是否结束等待
						m_listSlot[i].boundtime += Time.deltaTime;
						// After its push the card stays displaced for 0.1 s, then leaves ADD and
						// is pulled back to its slot by the first loop on later frames.
						if (m_listSlot[i].boundtime >= 0.1f)
						{
							m_listSlot[i].boundtime = 0;
							m_listSlot[i].eStep = EStep.NONE;
							m_listSlot[i].nextObj = null;
						}
					}
                }

                // Only cards with isExtrusion set are moved here; InitCardsPostion and StepAdd set
                // it.
                for (int i = 0; i < m_listSlot.Count; ++i)
                {
                    if (m_listSlot[i].dragComponent.isExtrusion)
                        StepMove(m_listSlot[i]);
                }
            }
        }


        //执行挤压动画
        void StepExtrusion()
        {
            // Relies on Update having set m_downIndex to a valid index in the same frame.
            CardObject card = m_listSlot[m_downIndex];

            // Only the vertical drag is measured: within Bound of its slot the held card pushes
            // its neighbours, beyond it they return to their slots.
            if ( Math.Abs((card.cardGroup.transform.position - card.slotPosition).y) < Bound)
            {
                if (card.dragComponent.State == EComponetState.DOWN || card.dragComponent.State == EComponetState.RETURN || card.dragComponent.State == EComponetState.CHANGE)
                {

                    for (int i = 0; i < m_listSlot.Count; i++)
                    {
                        if (i != m_downIndex)
                        {
                            for (int j = 0; j < card.nearIDs.Count; j++)
                            {
                                if (m_listSlot[i].diff == card.nearIDs[j])
                                {
                                    //赋值目标位置
                                    m_listSlot[i].targetPosition = m_listSlot[i].slotPosition;
                                    // Neighbours shift by CalculateOffset of their index distance
                                    // from the held card: with MoveOffset 6 the next card after it
                                    // moves +5.5, two away +4, three away +1.5, and cards before
                                    // it by the negatives.
                                    m_listSlot[i].targetPosition.x += CalculateOffset(i - m_downIndex);
                                    break;
                                }
                            }
                        }
                    }
                }

                else
                {
                    for (int i = 0; i < m_listSlot.Count; i++)
                    {
                        if (i != m_downIndex)
                        {
                            for (int j = 0; j < card.nearIDs.Count; j++)
                            {
                                if (m_listSlot[i].diff == card.nearIDs[j])
                                {
                                    //执行原始位置(挤压回去)
                                    m_listSlot[i].targetPosition = m_listSlot[i].slotPosition;
                                    break;
                                }
                            }
                        }
                    }
                }
            }

            else
            {
                for (int i = 0; i < m_listSlot.Count; i++)
                {
                    if (i != m_downIndex)
                    {
                        for (int j = 0; j < card.nearIDs.Count; j++)
                        {
                            if (m_listSlot[i].diff == card.nearIDs[j])
                            {
                                //赋值目标位置
                                m_listSlot[i].targetPosition = m_listSlot[i].slotPosition;
                                break;
                            }
                        }
                    }
                }
            }
        }

        void StepAdd()
        {
            m_listStill.Clear();
            int[] nearIDs = { 0, 1, 2, 3 };
            //检测间隙所需
            int diff = 0;
            // Finds the first index whose diff no longer equals its position, where a card was
            // removed; with no gap it ends at Count. For diffs 0,2,3 it yields 1.
            for (int i = 0; i < m_listSlot.Count; i++ )
            {
                if( m_listSlot[i].diff != i )
                {
                    diff = i;
                    break;
                }
                else
                {
                    diff++;
                }
            }

            // Idle cards are appended at the end, and the Lua OnAddCard callback receives each
            // one's GuiControl.
            for (int i = 0; i < m_listIdle.Count; i++ )
            {
                m_listSlot.Add(m_listIdle[i] );
                m_listIdle[i].dragComponent.isExtrusion = true;
                if (OnAddCard != null)
                {
                    OnAddCard.Call(m_listIdle[i].cardGroup);
                }
            }

            for ( int i = 0; i < m_listSlot.Count; i++ )
            {

                m_listSlot[i].dragComponent.SetCurSiblingToLast(i);

                // Slots are reassigned by new index, so each card heads for the slot of the index
                // it now holds.
                m_listSlot[i].slotPosition = m_listSlotPos[i];
                m_listSlot[i].targetPosition = m_listSlot[i].slotPosition;

                m_listSlot[i].bCollision = false;
                m_listSlot[i].diff = i;
                // Cards from the gap onward start with a push armed and aim short of their slot:
                // with four cards and gap 1, indices 1, 2 and 3 aim 1.5, 4 and 5.5 below their
                // slot x.
                if ( m_listSlot[i].diff >= diff )
                {
					m_listSlot[i].bCollision = true;
                    m_listSlot[i].targetPosition.x -= CalculateOffset( m_listSlot.Count - m_listSlot[i].diff );
                }
                m_listSlot[i].nearIDs.Clear();
                m_listSlot[i].nearIDs.AddRange(nearIDs);
                // Far below zero so the 0.1 s expiry in Update cannot fire before StepCollision
                // has set it to 0.
                m_listSlot[i].boundtime = -10000;

                m_listSlot[i].eStep = EStep.ADD;
                if (i > 0)
                {
                    // Links each card to the one before it, forming the chain StepCollision pushes
                    // along; index 0 has none.
                    m_listSlot[i].nextObj = m_listSlot[i - 1];
                }
            }

            m_listIdle.Clear();

            m_group.userDataInt = 0;
        }

        /// <summary>
        /// Returns sign(a) × (MoveOffset − a²/2): with MoveOffset 6, ±1 gives ±5.5, ±2 gives ±4, ±3
        /// gives ±1.5 and ±4 gives ∓2; zero counts as positive.
        /// </summary>
        float CalculateOffset( int a_offset )
        {
            int sign = a_offset < 0 ? -1 : 1;
            float offset = MoveOffset - 0.5f * a_offset * a_offset;
            return sign * offset;
        }

        void StepTimer()
        {
            if (m_eTimerState == ETimerState.START)
            {
                m_time += Time.deltaTime;
                // After 0.5 s spent in START the idle cards are added back.
                if ( m_time >= 0.5f )
                {
                    m_time = 0;
                    m_eTimerState = ETimerState.STOP;
                    StepAdd();
                }
            }
        }

        void StepMove( CardObject card )
        {
            Vector3 curPos = card.cardGroup.transform.position;

            // Within 0.01 units (squared 0.0001) the card snaps onto its target to end the easing.
            if ((card.targetPosition - curPos).sqrMagnitude > 0.0001)
            {
                // Smoothing time grows with diff, from 0.04 s for diff 0 to 0.16 s for diff 3,
                // capped at speed 600, so later cards lag behind earlier ones.
                card.cardGroup.transform.position = Vector3.SmoothDamp(curPos, card.targetPosition, ref card.velocity, (card.diff + 1) * 0.04f, 600.0f);
            }
            else
                card.cardGroup.transform.position = card.targetPosition;
        }

        void StepCollision( CardObject card )
        {
			if (card.nextObj != null)
			{
				//当前卡牌的x 位置
				Vector3 curPos = card.cardGroup.transform.position;

				//下一张卡牌的x 位置
				Vector3 nextPos = card.nextObj.cardGroup.transform.position;

				//x 坐标当前差值
				float curoffset = curPos.x - nextPos.x;

				//x 坐标规定差值
				float offset = card.slotPosition.x - card.nextObj.slotPosition.x;

				// Triggers when this card has come as close to the previous card as their slots
				// are apart, measured on x only.
				if (Mathf.Abs(curoffset) <= Mathf.Abs(offset) && card.bCollision && card.eStep == EStep.ADD )
				{
					// boundtime at or below zero means this card has not pushed yet; setting it to
					// 0 starts the 0.1 s expiry and blocks repeat pushes once Time.deltaTime is
					// added.
					if( card.boundtime <= 0f)
					{
						//碰撞
						card.boundtime = 0;

						//同时只有一个对象碰撞
						if( card.nextObj.boundtime <= 0f && !card.nextObj.bCollision )
						{
							// The previous card is armed only if it has not started or been armed,
							// so on the next frame it can push its own predecessor in turn.
							card.nextObj.bCollision = true;
							card.nextObj.boundtime = 0;
						}

						//偏移坐标
						card.nextObj.targetPosition = card.nextObj.slotPosition;
						// The previous card is pushed back by the offset for this card's diff, not
						// its own; for diff 3 of four cards that is 5.5.
						card.nextObj.targetPosition.x -= CalculateOffset(m_listSlot.Count - card.diff);
					}
				}
			}
			else
			{
				// With no previous card the card pushes only itself, once, by the offset for its
				// own diff.
				if( card.bCollision && card.eStep == EStep.ADD && card.boundtime <= 0f )
				{
					card.boundtime = 0;
					card.targetPosition.x -= CalculateOffset( m_listSlot.Count - card.diff );
				}
			}

        }
    }
}
