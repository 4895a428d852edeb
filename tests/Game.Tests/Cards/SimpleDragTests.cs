/*
 * Checks that a SimpleDrag component moves its panel along with a single touch. The panel sits
 * inside a 600x600 parent that is raised 100 units above the canvas centre. One finger begins at
 * the parent's centre and moves over two frames, and the panel's anchored position must then equal
 * the whole finger offset.
 */
using cs;
using UnityEngine;
using Xunit;

public class SimpleDragTests
{
    [Fact]
    public void DraggedPanelFollowsTheFingerInItsParent()
    {
        using (TestWorld w = new TestWorld())
        {
            Transform canvas = Singleton<GuiManager>.Get().UIRoot.GetComponentInChildren<Canvas>().transform;
            Vector3[] placesCanvas = Singleton<GuiManager>.Get().UICorners;
            RectTransform parent = new GameObject("Parent", typeof(RectTransform)).GetComponent<RectTransform>();
            parent.SetParent(canvas, false);
            // Raising the parent by 100 puts its centre at screen y 783 instead of the canvas
            // centre at 683, so the expected offset is measured in the parent's own space.
            parent.localPosition = new Vector3(0f, 100f, 0f);
            parent.sizeDelta = new Vector2(600f, 600f);
            RectTransform panel = new GameObject("Panel", typeof(RectTransform), typeof(UnityEngine.UI.Image)).GetComponent<RectTransform>();
            panel.SetParent(parent, false);
            SimpleDrag drag = panel.gameObject.AddComponent<SimpleDrag>();
            drag.parant = parent;
            drag.drag = panel;
            // Screen (384, 783) is the parent's centre; the finger ends 100 px right and 70 px up of it.
            foreach (Vector2 p in new[] { new Vector2(384f, 783f), new Vector2(434f, 803f), new Vector2(484f, 853f) })
            {
                // Only the first point, at x 384, is sent as Began, and the other two arrive as
                // Moved, one per frame. If the drag used only the last step (50, 50), the panel
                // would not reach the expected (100, 70).
                Input.touches = new[] { new Touch { fingerId = 1, position = p, phase = p.x == 384f ? TouchPhase.Began : TouchPhase.Moved } };
                w.Frames(1);
            }
            Assert.Equal(100f, panel.anchoredPosition.x, 3);
            Assert.Equal(70f, panel.anchoredPosition.y, 3);
        }
    }
}
