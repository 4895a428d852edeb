/*
 * Tests a tab strip that builds one element per tab from an active or an inactive template and
 * reports changes to Lua. Setup creates or reuses elements under Root and passes each to the
 * visible callback. Selecting, whether by call or by the select button, shows the affected
 * elements again and calls the change callback. ShowSeen stands in for the Lua side by
 * initialising every element the callback has collected.
 */
using cs;
using UnityEngine;
using Xunit;

public class GuiTabPageTests
{
    // A tab strip whose active and inactive templates each hold a select button (control 5).
    const string Prefab = @"{ ""name"": ""Panel"", ""components"": [ { ""type"": ""UnityEngine.RectTransform"" }, { ""type"": ""cs.GuiObject"" } ],
      ""children"": [ { ""name"": ""Tabs"", ""components"": [ { ""type"": ""UnityEngine.RectTransform"" },
          { ""type"": ""cs.GuiTabPage"", ""m_nID"": 6, ""m_objElementRoot"": { ""$ref"": ""Tabs/Root"" },
            ""m_listObjActiveTemplates"": [ { ""$ref"": ""Tabs/Templates/On"" } ], ""m_listObjDeactiveTemplates"": [ { ""$ref"": ""Tabs/Templates/Off"" } ] } ],
        ""children"": [ { ""name"": ""Root"", ""components"": [ { ""type"": ""UnityEngine.RectTransform"" } ] },
          { ""name"": ""Templates"", ""active"": false, ""children"": [ TEMPLATE_On, TEMPLATE_Off ] } ] } ] }";
    const string Template = @"{ ""name"": ""NAME"", ""components"": [ { ""type"": ""UnityEngine.RectTransform"" }, { ""type"": ""cs.GuiObject"" } ],
      ""children"": [ { ""name"": ""Btn"", ""components"": [ { ""type"": ""UnityEngine.RectTransform"" }, { ""type"": ""UnityEngine.UI.Image"" }, { ""type"": ""cs.GuiButton"", ""m_nID"": 5 } ] } ] }";

    // What the Lua visible callback does with each element it is shown: its template follows its state.
    static int ShowSeen(GuiKit kit, int from)
    {
        int n = kit.lua.DoString<int>("return #seen");
        for (int i = from + 1; i <= n; i++)
        {
            GuiTabPage.Element e = (GuiTabPage.Element)kit.lua.DoString<object>("return seen[" + i + "]");
            e.Initialize(e.IsSelect, 0, 5);
        }
        return n;
    }

    [Fact]
    public void SetupSelectionAndTheSelectButtonRefreshElementsAndReportChanges()
    {
        string prefab = Prefab.Replace("TEMPLATE_On", Template.Replace("NAME", "On")).Replace("TEMPLATE_Off", Template.Replace("NAME", "Off"));
        using (GuiKit kit = new GuiKit(prefab))
        {
            GuiTabPage tabs = kit.Control<GuiTabPage>(6);
            Transform root = tabs.transform.Find("Root");
            kit.lua.DoString("seen = {} changes = 0");
            tabs.SetElementVisibleCallback(kit.Fn("function(e) seen[#seen + 1] = e end"));
            tabs.SetElementSelectChangedCallback(kit.Fn("function(un, sel) changes = changes + 1 end"));

            // Three tabs with tab 0 selected: three elements are shown, and tab 0 is built from
            // the On template.
            tabs.Setup(3, new[] { 0 });
            int seen = ShowSeen(kit, 0);
            Assert.Equal(3, seen);
            Assert.Equal(0, tabs.SelectIndex);
            Assert.Equal(3, root.childCount);
            Assert.Equal("On(Clone)", tabs.GetElemenetByIndex(0).name);

            // Selecting 1 shows two more elements, the old and the new selection, for 5 in all. It
            // reports one change and swaps templates between tabs 0 and 1.
            tabs.SelectElement(1);
            Assert.Equal(5, ShowSeen(kit, seen));
            Assert.Equal(1, kit.lua.DoString<int>("return changes"));
            Assert.Equal("Off(Clone)", tabs.GetElemenetByIndex(0).name);
            Assert.Equal("On(Clone)", tabs.GetElemenetByIndex(1).name);

            // A click at the centre of the 768×1366 screen lands on a select button, and that
            // selects tab 2 and counts a second change.
            kit.Click(new Vector2(384, 683));
            Assert.Equal(2, tabs.SelectIndex);
            Assert.Equal(2, kit.lua.DoString<int>("return changes"));

            kit.lua.DoString("seen = {}");
            // Setup runs again on the existing elements, and their sibling order still matches
            // their index.
            tabs.Setup(3, new[] { 1 });
            ShowSeen(kit, 0);
            for (int i = 0; i < 3; i++) Assert.Equal(i, tabs.GetElemenetByIndex(i).transform.GetSiblingIndex());

            kit.lua.DoString("seen = {}");
            // One tab with no selection leaves SelectIndex at −1 and exactly one child active
            // under Root.
            tabs.Setup(1, null);
            ShowSeen(kit, 0);
            Assert.Equal(-1, tabs.SelectIndex);
            int shown = 0;
            foreach (Transform t in root) if (t.gameObject.activeSelf) shown++;
            Assert.Equal(1, shown);
        }
    }
}
