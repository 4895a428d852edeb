using System;
using System.Text;
using cs;
using LuaInterface;
using UnityEngine;
using Xunit;

// The battle hand as its UI prefab holds it, under the UI root's canvas, played by touches through InputManager.
public sealed class CardHand : IDisposable
{
    /// <summary>
    /// Touch and Frames step at this fixed 1/30 s, so frame counts in the tests are times at 30
    /// frames a second.
    /// </summary>
    public const float Dt = 1f / 30f;
    public readonly TestWorld world = new TestWorld();
    public readonly LuaManager lua;
    public readonly GameObject hand;
    public readonly CardDrag[] drags = new CardDrag[4];
    public readonly Vector3[] slots = new Vector3[4];

    static string Card(int i)
    {
        return "{\"name\":\"Card" + i + "\",\"components\":[{\"type\":\"UnityEngine.RectTransform\",\"localPosition\":{\"x\":" + (100 * i - 250)
            + ",\"y\":0,\"z\":0},\"sizeDelta\":{\"x\":120,\"y\":160}},{\"type\":\"cs.GuiControl\",\"m_nID\":" + (10 + i)
            + "},{\"type\":\"UnityEngine.Canvas\",\"sortingOrder\":" + i + "}],\"children\":[{\"name\":\"Button\",\"components\":["
            + "{\"type\":\"UnityEngine.RectTransform\",\"sizeDelta\":{\"x\":120,\"y\":160}},{\"type\":\"cs.GuiButton\",\"m_nID\":" + (20 + i)
            + "},{\"type\":\"UnityEngine.BoxCollider\",\"size\":{\"x\":120,\"y\":160,\"z\":1}},"
            + "{\"type\":\"cs.CardDrag\",\"root\":{\"$ref\":\"Card" + i + "\",\"$type\":\"UnityEngine.Transform\"}}]}]}";
    }

    public CardHand(bool listen = true)
    {
        Vector3[] placesCanvas = Singleton<GuiManager>.Get().UICorners;
        Transform canvas = Singleton<GuiManager>.Get().UIRoot.GetComponentInChildren<Canvas>().transform;
        world.WriteMedia("Test/Battle/Hand.prefab", "{\"name\":\"Hand\",\"components\":[{\"type\":\"UnityEngine.RectTransform\",\"localPosition\":{\"x\":0,\"y\":-200,\"z\":0}},"
            + "{\"type\":\"cs.GuiControl\",\"m_nID\":1},{\"type\":\"cs.CardExtrusion\"}],\"children\":[" + Card(1) + "," + Card(2) + "," + Card(3) + "," + Card(4) + "]}");
        hand = Singleton<AssetManager>.Get().CreateObject("Test/Battle/Hand.prefab", typeof(GameObject), false, false).gameObject;
        // Setting the parent without keeping the world position leaves the hand at local y -200
        // under the canvas centre, which ScreenY assumes.
        hand.transform.SetParent(canvas, false);
        lua = Singleton<LuaManager>.Get();
        // GuiBattleData is this Lua table here: each sort request is recorded in calls as 'sort',
        // id, index.
        lua.DoString("calls = {} GuiBattleData = { SetBattleUICardSortingOrder = function(id, i) calls[#calls + 1] = { 'sort', id, i } end }");
        for (int i = 0; i < 4; i++)
        {
            // GetChild order is Card1 to Card4, so drags, slots, Pos and ScreenX take the 0-based
            // index: 0 is Card1.
            drags[i] = hand.transform.GetChild(i).GetComponentInChildren<CardDrag>();
            // Home slots, read before any touch; the tests compare positions against them.
            slots[i] = drags[i].root.position;
            // Without listen the cards get no Lua handlers and no touch listener, leaving the
            // touches to the component a test adds.
            if (!listen) continue;
            drags[i].OnDragBegin = Fn("begin");
            drags[i].OnDragUp = Fn("up");
            drags[i].OnDragDown = Fn("down");
            drags[i].OnDragEnd = Fn("dragend");
            drags[i].OnRelease = Fn("release");
            drags[i].OnChange = Fn("change");
            drags[i].OnReturnFinish = Fn("return");
            drags[i].AddTouchListener();
        }
        world.Frames(1, Dt);
    }

    // A Lua function recording its name and arguments in the global list calls.
    public LuaFunction Fn(string name)
    {
        // Element 1 of each record is the name, so the arguments start at index 2 (see Arg).
        return lua.DoString<LuaFunction>("return function(...) calls[#calls + 1] = { '" + name + "', ... } end");
    }

    // The recorded call names, comma separated; clears the list.
    public string Calls()
    {
        string s = lua.DoString<string>("local t = {} for i, c in ipairs(calls) do t[i] = c[1] end return table.concat(t, ',')");
        lua.DoString("calls = {}");
        return s;
    }

    /// <summary>
    /// call counts records from 1 since the last Calls(); index 2 is the first argument. Lua
    /// numbers come back as double, hence 384.0 in the asserts.
    /// </summary>
    public object Arg(int call, int index) { return lua.DoString<object>("return calls[" + call + "][" + index + "]"); }

    // One frame with the finger at a screen point (InputManager ticks before the frame's Update, as GameWorld does).
    public void Touch(TouchPhase phase, float x, float y)
    {
        // One finger id throughout, so Began, Moved and Ended frames form one touch; each call
        // replaces the whole touches array.
        Input.touches = new[] { new Touch { fingerId = 1, position = new Vector2(x, y), phase = phase } };
        Frames(1);
    }

    public void Frames(int count)
    {
        for (int i = 0; i < count; i++)
        {
            Singleton<InputManager>.Get().Tick(Dt);
            world.Frames(1, Dt);
        }
    }

    public Vector3 Pos(int card) { return drags[card].root.position; }

    // Screen point of a card's slot centre.
    public static float ScreenX(int card) { return 100 * card - 150 + 384; }
    /// <summary>
    /// Screen y 483 is 683, the canvas centre, less the hand's 200. In ScreenX, card 0 (Card1,
    /// local x -150) sits at 234, and the 120-wide cards, 100 apart, overlap by 20 px.
    /// </summary>
    public const float ScreenY = 483f;

    public void Dispose() { world.Dispose(); }
}

public class CardTests
{
    [Fact]
    public void TouchPicksTopCardDragUpPlaysShortDragReturnsDragDownSwaps()
    {
        using (CardHand h = new CardHand())
        {
            // Card2 and Card3 overlap at x 384; Card3's canvas sorts on top, and only it begins.
            h.Touch(TouchPhase.Began, 384f, CardHand.ScreenY);
            // Card2 records nothing.
            Assert.Equal("begin", h.Calls());
            // 250 px up in three one-frame moves plays the card.
            h.Touch(TouchPhase.Moved, 384f, 533f);
            h.Touch(TouchPhase.Moved, 384f, 633f);
            h.Touch(TouchPhase.Moved, 384f, 733f);
            Assert.Equal(EComponetState.DOWN, h.drags[2].State);
            // Card2 stays at its slot, y 483 - 683 = -200, while Card3 passes over it.
            Assert.Equal(CardHand.ScreenY - 683f, h.Pos(1).y, 3);
            h.Touch(TouchPhase.Ended, 384f, 733f);
            // Taken at the lift, to show the card keeps rising afterwards.
            float released = h.Pos(2).y;
            // The first record is up, whose first argument is Card3's button; dragend's arguments
            // 2 to 4 are the finger's x, y and 2.
            Assert.Same(h.drags[2].GetComponent<GuiButton>(), h.Arg(1, 2));
            Assert.Equal(new object[] { 384.0, 733.0, 2.0 }, new[] { h.Arg(2, 3), h.Arg(2, 4), h.Arg(2, 5) });
            Assert.Equal("up,dragend", h.Calls());
            h.Frames(20);
            Assert.Equal("release", h.Calls());
            Assert.True(h.Pos(2).y > released + 20f);

            // A short drag of Card1 slides it back home.
            h.Touch(TouchPhase.Began, 200f, CardHand.ScreenY);
            // x 200 is on Card1 only (174 to 294); 40 px up is the short drag.
            h.Touch(TouchPhase.Moved, 200f, 523f);
            h.Touch(TouchPhase.Ended, 200f, 523f);
            h.Frames(20);
            Assert.Equal("begin,up,dragend,return", h.Calls());
            // Back within 0.1 of its slot.
            Assert.True((h.Pos(0) - h.slots[0]).sqrMagnitude < 0.01f);
            Assert.Equal(EComponetState.NONE, h.drags[0].State);

            // A collider under no canvas begins nothing.
            GameObject board = new GameObject("Board", typeof(BoxCollider));
            // World y 400 is screen y 683 + 400 = 1083. Anything recorded for the board would show
            // in the next Calls(), and nothing does.
            board.transform.position = new Vector3(0f, 400f, 0f);
            board.GetComponent<BoxCollider>().size = new Vector3(100f, 100f, 1f);
            h.Touch(TouchPhase.Began, 384f, 1083f);
            h.Touch(TouchPhase.Ended, 384f, 1083f);

            // A fast drag down of Card4 (no Lua drag-end handler) swaps it: it slides on down past -500 and reports the change.
            h.drags[3].OnDragEnd = null;
            // x 560 is on Card4 only (474 to 594), moved 200 px down in two one-frame steps.
            h.Touch(TouchPhase.Began, 560f, CardHand.ScreenY);
            h.Touch(TouchPhase.Moved, 560f, 383f);
            h.Touch(TouchPhase.Moved, 560f, 283f);
            h.Touch(TouchPhase.Ended, 560f, 283f);
            h.Frames(5);
            // There is no dragend because that handler was cleared.
            Assert.Equal("begin,down,change", h.Calls());
            Assert.True(h.Pos(3).y < -500f);
        }
    }

    [Fact]
    public void HeldCardPushesNeighboursAsidePlayedCardRefillsWithBumpWave()
    {
        using (CardHand h = new CardHand())
        {
            CardExtrusion extrusion = h.hand.GetComponent<CardExtrusion>();
            extrusion.OnAddCard = h.Fn("add");
            // x 340 is on Card2 only (274 to 394; Card3 starts at 374). Moving 10 px up holds it
            // without playing it.
            h.Touch(TouchPhase.Began, 340f, CardHand.ScreenY);
            h.Touch(TouchPhase.Moved, 340f, 493f);
            h.Frames(30);
            // Held, Card2 pushes Card1 5.5 left, Card3 5.5 right and Card4 4 right.
            Assert.Equal(-5.5f, h.Pos(0).x - h.slots[0].x, 2);
            Assert.Equal(5.5f, h.Pos(2).x - h.slots[2].x, 2);
            Assert.Equal(4f, h.Pos(3).x - h.slots[3].x, 2);
            h.Touch(TouchPhase.Ended, 340f, 493f);
            h.Frames(30);
            for (int i = 0; i < 4; i++) Assert.True((h.Pos(i) - h.slots[i]).sqrMagnitude < 0.01f);

            // Card2 is played; its card control is marked played as the Lua play handler does, and half a second later the hand refills.
            h.Touch(TouchPhase.Began, 340f, CardHand.ScreenY);
            // 200 px up plays Card2.
            h.Touch(TouchPhase.Moved, 340f, 683f);
            h.Touch(TouchPhase.Ended, 340f, 683f);
            h.Frames(20);
            GuiControl played = h.drags[1].root.GetComponent<GuiControl>();
            played.userDataString = "played";
            // Drops the records of the play, so only the refill is counted.
            h.Calls();
            // Nothing for 33 frames, then the add and four sorts within 4 more.
            h.Frames(13);
            Assert.Equal("", h.Calls());
            h.Frames(4);
            Assert.Same(played, h.Arg(1, 2));
            // Ids are 10 + card number: Card1 (11) sorts at 0 and Card3 (13) at 1, with Card2
            // going to the end.
            Assert.Equal(new object[] { 11.0, 0.0, 13.0, 1.0 }, new[] { h.Arg(2, 2), h.Arg(2, 3), h.Arg(3, 2), h.Arg(3, 3) });
            Assert.Equal("add,sort,sort,sort,sort", h.Calls());
            float leftmost = 0f;
            // Card1 must swing more than 0.5 left of its slot before settling: the bump wave.
            for (int f = 0; f < 60; f++)
            {
                h.Frames(1);
                leftmost = Mathf.Min(leftmost, h.Pos(0).x - h.slots[0].x);
            }
            Assert.True(leftmost < -0.5f);
            // Slot i ends holding card order[i], so the played Card2 takes the last slot.
            int[] order = { 0, 2, 3, 1 };
            for (int i = 0; i < 4; i++) Assert.True((h.Pos(order[i]) - h.slots[i]).sqrMagnitude < 0.01f);
            Assert.Equal(0, h.hand.GetComponent<GuiControl>().userDataInt);
        }
    }

    [Fact]
    public void DragCardSendsTouchBeginDragAndEndToLua()
    {
        using (CardHand h = new CardHand(false))
        {
            // Added on the hand, with the cards not listening (CardHand(false)).
            DragCard drag = h.hand.AddComponent<DragCard>();
            drag.OnTouchBegin = h.Fn("begin");
            drag.OnTouchDrag = h.Fn("drag");
            drag.OnTouchEnd = h.Fn("end");
            drag.AddTouchListener();
            // A touch off the hand records only end.
            h.Touch(TouchPhase.Began, 700f, 1300f);
            h.Touch(TouchPhase.Ended, 700f, 1300f);
            h.Touch(TouchPhase.Began, 384f, CardHand.ScreenY);
            h.Touch(TouchPhase.Moved, 384f, 600f);
            // The end point differs from the last move and is reported as the end's arguments,
            // with no drag call for it.
            h.Touch(TouchPhase.Ended, 390f, 610f);
            // begin's button is Card3's, the top card at 384.
            Assert.Same(h.drags[2].GetComponent<GuiButton>(), h.Arg(2, 2));
            Assert.Equal(new object[] { 384.0, 483.0, 384.0, 600.0, 390.0, 610.0 }, new[] { h.Arg(2, 3), h.Arg(2, 4), h.Arg(3, 2), h.Arg(3, 3), h.Arg(4, 2), h.Arg(4, 3) });
            Assert.Equal("end,begin,drag,end", h.Calls());
        }
    }

    [Fact]
    public void CurveDrawsArrowAndDotsFromTheDragStartToTheFinger()
    {
        using (CardHand h = new CardHand(false))
        {
            GuiCardCurve curve = new GameObject("Curve").AddComponent<GuiCardCurve>();
            curve.arrow = new GameObject("Arrow").transform;
            curve.points = new[] { new GameObject("P1").transform, new GameObject("P2").transform, new GameObject("P3").transform };
            h.Frames(1);
            curve.Show();
            // Screen (384, 483) is world (0, -200), the start the marks are measured from.
            h.Touch(TouchPhase.Began, 384f, 483f);
            h.Touch(TouchPhase.Moved, 384f, 483f);
            h.Touch(TouchPhase.Moved, 384f, 503f);
            // Length 20: the arrow at 19.5 along the curve, the dots at 12.5 and 5.5, the third dot hidden.
            Transform[] marks = { curve.arrow, curve.points[0], curve.points[1] };
            // The marks are 7 apart, going back from the arrow.
            float[] at = { 19.5f, 12.5f, 5.5f };
            for (int i = 0; i < 3; i++)
            {
                Assert.True(marks[i].gameObject.activeSelf);
                Assert.Equal(0f, marks[i].position.x, 3);
                Assert.Equal(-200f + at[i], marks[i].position.y, 3);
                // Each mark points up along the straight drag.
                Assert.True(marks[i].up.y > 0.8f && Mathf.Abs(marks[i].up.x) < 0.01f);
            }
            Assert.False(curve.points[2].gameObject.activeSelf);
            // The dot farther from the arrow is smaller than the nearer marks.
            Assert.True(curve.points[1].localScale.x < curve.points[0].localScale.x && curve.points[1].localScale.x < curve.arrow.localScale.x);
            curve.Hide();
            // After Hide, a move brings no mark back.
            h.Touch(TouchPhase.Moved, 384f, 603f);
            Assert.False(curve.arrow.gameObject.activeSelf || curve.points[0].gameObject.activeSelf);
        }
    }
}
