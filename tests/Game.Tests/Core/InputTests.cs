/*
 * Feeds synthetic single touches to InputManager and records the events it raises. A short move
 * still ends in a click, while a 50-unit move does not. IsPointOverGUI turns true once a GUI panel
 * lies under the finger.
 */
using System.Collections.Generic;
using cs;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class InputTests
{
    /// <summary>
    /// Sets a single touch on finger 3, ticks the input manager with a 1/30 s step, and then runs
    /// one world frame.
    /// </summary>
    static void Touch(TestWorld w, TouchPhase phase, float x, float y, float dx = 0f)
    {
        Input.touches = new[] { new Touch { fingerId = 3, phase = phase, position = new Vector2(x, y), deltaPosition = new Vector2(dx, 0f) } };
        Singleton<InputManager>.Get().Tick(1f / 30f);
        w.Frames(1);
    }

    [Fact]
    public void TouchesBecomeBeginMoveDragClickAndEndEvents()
    {
        using (TestWorld w = new TestWorld())
        {
            InputManager input = Singleton<InputManager>.Get();
            List<string> got = new List<string>();
            input.OnTouchBegin.AddListener(p => got.Add("begin" + p.x));
            input.OnTouchMove.AddListener(d => got.Add("move" + d.x));
            input.OnTouchDrag.AddListener(p => got.Add("drag" + p.x));
            input.OnClick.AddListener(p => got.Add("click" + p.x));
            input.OnTouchEnd.AddListener(p => got.Add("end" + p.x));

            Touch(w, TouchPhase.Began, 100, 100);
            Touch(w, TouchPhase.Moved, 104, 100, 4);
            Touch(w, TouchPhase.Ended, 104, 100);
            // The move event carries deltaPosition.x times 0.04, so 4 gives 0.16 here and 50 gives
            // 2 below.
            Assert.Equal(new[] { "begin100", "move0.16", "drag104", "click104", "end104" }, got);

            got.Clear();
            Touch(w, TouchPhase.Began, 100, 100);
            Touch(w, TouchPhase.Moved, 150, 100, 50);
            Touch(w, TouchPhase.Ended, 150, 100);
            Assert.Equal(new[] { "begin100", "move2", "drag150", "end150" }, got);
            // After setup, multi-touch is off, and before any panel exists no touch counts as over
            // the GUI.
            Assert.False(Input.multiTouchEnabled);
            Assert.False(input.IsPointOverGUI());

            // A finger on a panel of the GUI (at the screen's centre) is over the GUI.
            new GameObject("Panel", typeof(RectTransform), typeof(Image)).transform.SetParent(Singleton<GuiManager>.Get().UIRoot.GetComponentInChildren<Canvas>().transform, false);
            Touch(w, TouchPhase.Began, 384, 683);
            Assert.True(input.IsPointOverGUI());
        }
    }
}
