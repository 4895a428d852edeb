/*
 * Drives GuiChatScrollView over a 300-high viewport of 100-high items and checks its Lua
 * callbacks. OnVisible receives each item index as it comes into view, and OnValueChanged receives
 * the scroll position. The steps below trace how the count, ScrollTo, the expand factor and smooth
 * scrolling set the normalized position.
 */
using cs;
using UnityEngine;
using Xunit;

public class GuiChatScrollViewTests
{
    // A 400x300 chat list of 100-high messages (prefab "Msg") through a ChatSRIA adapter.
    const string Prefab = @"{ ""name"": ""Panel"", ""components"": [ { ""type"": ""UnityEngine.RectTransform"" }, { ""type"": ""cs.GuiObject"" } ],
      ""children"": [ { ""name"": ""Chat"", ""components"": [
          { ""type"": ""UnityEngine.RectTransform"", ""sizeDelta"": { ""x"": 400, ""y"": 300 } },
          { ""type"": ""UnityEngine.UI.ScrollRect"", ""horizontal"": false, ""movementType"": ""Clamped"", ""inertia"": false,
            ""content"": { ""$ref"": ""Chat/Content"", ""$type"": ""UnityEngine.RectTransform"" } },
          { ""type"": ""cs.ChatSRIA"", ""m_params"": { ""content"": { ""$ref"": ""Chat/Content"", ""$type"": ""UnityEngine.RectTransform"" },
            ""itemPrefab"": { ""$ref"": ""Chat/Content/Msg"", ""$type"": ""UnityEngine.RectTransform"" }, ""defaultItemSize"": 100 } },
          { ""type"": ""cs.GuiChatScrollView"", ""m_nID"": 8 } ],
        ""children"": [ { ""name"": ""Content"", ""components"": [
            { ""type"": ""UnityEngine.RectTransform"", ""sizeDelta"": { ""x"": 400, ""y"": 0 }, ""pivot"": { ""x"": 0.5, ""y"": 1 }, ""localPosition"": { ""x"": 0, ""y"": 150, ""z"": 0 } } ],
          ""children"": [ { ""name"": ""Msg"", ""components"": [
            { ""type"": ""UnityEngine.RectTransform"", ""sizeDelta"": { ""x"": 400, ""y"": 100 } }, { ""type"": ""cs.GuiObject"" } ] } ] } ] } ] }";

    [Fact]
    public void ItemsComeAndGoAtBothEndsAndVisibleOnesAndScrollingReachLua()
    {
        using (GuiKit kit = new GuiKit(Prefab))
        {
            GuiChatScrollView chat = kit.Control<GuiChatScrollView>(8);
            chat.OnVisible = kit.Fn("function(obj, i) log[#log + 1] = 'v' .. i end");
            chat.OnValueChanged = kit.Fn("function(pos) log[#log + 1] = string.format('p%.3f', pos.y) end");

            // After SetCount(2), adding one item gives three, and all of them fit in the 300-high
            // view, so OnVisible fires for indices 0 to 2.
            chat.SetCount(2);
            chat.AddItem(true);
            Assert.Equal("v0,v1,v2", kit.Log());
            // These two calls keep the count at 3 and add only one OnVisible call, for index 0.
            chat.AddItem(false);
            chat.RemoveItem(true);
            Assert.Equal(3, chat.itemsCount);
            Assert.Equal("v0,v1,v2,v0", kit.Log());

            kit.lua.DoString("log = {}");
            // Ten items make content 1000 high, which can scroll by 700. Scrolling to item 5 puts
            // its top at 500, a position of 1 − 500/700 ≈ 0.286. Items 5 to 7 then fill the view,
            // and item 4 has no element.
            chat.SetCount(10);
            chat.ScrollTo(5);
            Assert.NotNull(chat.GetElemenetByIndex(7));
            Assert.Null(chat.GetElemenetByIndex(4));
            kit.Frames(1);
            Assert.Equal("v0,v1,v2,v5,v6,v7,p0.286", kit.Log());

            // Expanding item 9 threefold makes it 300 high, so the content is 1200 and can scroll
            // by 900, while item 5 still starts at 500. The position therefore becomes 1 −
            // 500/900.
            chat.UpdateExpandFactor(9, 3f);
            Assert.Equal(1f - 500f / 900f, chat.verticalNormalizedPosition, 3);
            // Eight frames are enough for the 0.2 s scroll back to item 0 to reach the top (1),
            // with item 0 shown again.
            chat.SmoothScrollTo(0, 0.2f);
            kit.Frames(8);
            Assert.Equal(1f, chat.verticalNormalizedPosition, 3);
            Assert.NotNull(chat.GetElemenetByIndex(0));
        }
    }
}
