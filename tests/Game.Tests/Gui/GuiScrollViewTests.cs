/*
 * Builds a GuiScrollView from one JSON prefab through GuiKit, once as a plain list and once as a
 * carousel, and checks which elements exist, what the Lua listeners receive and where the content
 * ends up. Both tests fill the CAROUSEL placeholder before building the kit, so they share the
 * same 400x300 viewport and 100-high items.
 */
using cs;
using Scripts.UI;
using UnityEngine;
using Xunit;

public class GuiScrollViewTests
{
    // A 400x300 vertical list of 100-high items (element template "Item"), its content pinned at the top.
    const string Prefab = @"{ ""name"": ""Panel"", ""components"": [ { ""type"": ""UnityEngine.RectTransform"" }, { ""type"": ""cs.GuiObject"" } ],
      ""children"": [ { ""name"": ""Scroll"", ""components"": [
          { ""type"": ""UnityEngine.RectTransform"", ""sizeDelta"": { ""x"": 400, ""y"": 300 } },
          { ""type"": ""UnityEngine.UI.ScrollRect"", ""horizontal"": false, ""movementType"": ""Clamped"", ""inertia"": false,
            ""content"": { ""$ref"": ""Scroll/Content"", ""$type"": ""UnityEngine.RectTransform"" } },
          { ""type"": ""Scripts.UI.ComUIListScript"", ""m_isCarousel"": CAROUSEL },
          { ""type"": ""cs.GuiScrollView"", ""m_nID"": 1, ""userDataInt"": 7 } ],
        ""children"": [ { ""name"": ""Content"", ""components"": [
            { ""type"": ""UnityEngine.RectTransform"", ""sizeDelta"": { ""x"": 400, ""y"": 0 }, ""pivot"": { ""x"": 0.5, ""y"": 1 }, ""localPosition"": { ""x"": 0, ""y"": 150, ""z"": 0 } } ],
          ""children"": [ { ""name"": ""Item"", ""components"": [
            { ""type"": ""UnityEngine.RectTransform"", ""sizeDelta"": { ""x"": 400, ""y"": 100 } },
            { ""type"": ""cs.GuiObject"" }, { ""type"": ""UnityEngine.UI.Image"" } ] } ] } ] } ] }";

    /// <summary>
    /// A screen point that the click assertion below expects to fall on the element at index 1.
    /// </summary>
    static readonly Vector2 Center = new Vector2(384, 683);

    [Fact]
    public void ListShowsVisibleElementsAndReportsSelectionDragsScrollsAndRects()
    {
        using (GuiKit kit = new GuiKit(Prefab.Replace("CAROUSEL", "false")))
        {
            GuiScrollView list = kit.Control<GuiScrollView>(1);
            list.AddListener(kit.Fn("function(obj, i, data) log[#log + 1] = 'v' .. i .. ':' .. data end"));
            list.AddSelectListener(kit.Fn("function(i) log[#log + 1] = 's' .. i end"));
            list.SetItemBeginDragCallback(kit.Fn("function(i) log[#log + 1] = 'b' .. i end"));
            list.SetItemEndDragCallback(kit.Fn("function(i) log[#log + 1] = 'e' .. i end"));
            list.SetOnValueChanged(kit.Fn("function() moved = (moved or 0) + 1 end"));

            // Ten 100-high items make content 1000 high, and the 300-high viewport shows items 0
            // to 2. So the listener runs three times, each time with userDataInt 7 as its data.
            list.SetCount(10);
            Assert.Equal("v0:7,v1:7,v2:7", kit.Log());
            Assert.Equal(new Vector2(400, 1000), list.contentSize);
            Assert.NotNull(list.GetElemenetByIndex(2));
            Assert.Null(list.GetElemenetByIndex(3));
            // Rects are measured down from the content top, so item i spans -100*i to -100*(i+1).
            // For item 3 that is -300 to -400.
            stRect rc = list.GetElementRect(3);
            Assert.Equal(-300, rc.m_top);
            Assert.Equal(-400, rc.m_bottom);

            kit.Click(Center);
            Assert.Equal(1, list.GetSelectedIndex());
            kit.lua.DoString("log = {}");
            // The scroll range is 1000 - 300 = 700, and the assertion expects the drag to move the
            // content 250. That gives a normalized position of 1 - 250/700, about 0.643. Begin and
            // end drag both report index 1, the pressed element.
            kit.Drag(Center, Center + new Vector2(0, 260), 26);
            Assert.Equal("b1,v3:7,v4:7,v5:7,e1", kit.Log());
            Assert.True(kit.lua.DoString<int>("return moved") > 0);
            Assert.Equal(1f - 250f / 700f, list.verticalNormalizedPosition, 3);

            kit.lua.DoString("log = {}");
            // Item 7 cannot reach the top because the content is clamped: items 7 to 9 fill the
            // viewport at normalized 0. Item 1 no longer has an element.
            list.SetScrollPosition(7);
            Assert.Equal("v7,v8,v9", kit.Log().Replace(":7", ""));
            Assert.Equal(0f, list.verticalNormalizedPosition, 3);
            Assert.Null(list.GetElemenetByIndex(1));
        }
    }

    [Fact]
    public void CarouselCentresTheNearestElementAndReportsItAndPagesTurnTheParent()
    {
        using (GuiKit kit = new GuiKit(Prefab.Replace("CAROUSEL", "true")))
        {
            GuiScrollView list = kit.Control<GuiScrollView>(1);
            list.onCarousel = kit.Fn("function(i) log[#log + 1] = 'c' .. i end");
            list.SetCount(10);
            kit.Frames(1);
            // Element i is centred when the content top's y equals 100*i + 50. From 150, adding
            // 180 gives 330, and the nearest centre is item 3 at 350 rather than item 2 at 250.
            // The snap then settles there and reports c3.
            list.scollRect.content.localPosition += new Vector3(0, 180, 0);
            kit.Frames(10);
            Assert.EndsWith("c3", kit.Log());
            Assert.Equal(350f, list.scollRect.content.localPosition.y, 1);

            // The clone becomes a second scroll view that pages its parent over ten pages.
            // ToNextPage(4) sets the parent to page 5, which is 1 - 5/9. The carousel then centres
            // item 5 and reports c5.
            GuiScrollView inner = Object.Instantiate(list.gameObject, list.transform.parent).GetComponent<GuiScrollView>();
            inner.Initialize(kit.panel);
            inner.SetParentScrollView(list, 0, 10);
            inner.ToNextPage(4);
            Assert.Equal(1f - 5f / 9f, list.verticalNormalizedPosition, 3);
            kit.Frames(10);
            Assert.EndsWith("c3,c5", kit.Log());
        }
    }
}
