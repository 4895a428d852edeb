/*
 * Builds a bound panel from a JSON prefab, finds its binder components, and calls Mask members
 * from Lua after the wraps are bound. It then casts event rays. A point 20 units above the centre
 * hits the child image and its masked parent. A point 120 units above hits nothing, even though
 * the 300x300 child covers it, because the 100x100 mask clips it.
 */
using System.Collections.Generic;
using cs;
using LuaInterface;
using UnityEngine;
using UnityEngine.EventSystems;
using EventSystem = UnityEngine.EventSystems.EventSystem;
using UnityEngine.UI;
using Xunit;

public class GuiBindTests
{
    // A bound panel whose 100x100 masked area holds a 300x300 image.
    const string Prefab = @"{ ""name"": ""Panel"", ""components"": [ { ""type"": ""UnityEngine.RectTransform"" }, { ""type"": ""cs.GuiObject"" }, { ""type"": ""cs.ComGuiBinderBase"" } ],
      ""children"": [ { ""name"": ""Masked"", ""components"": [ { ""type"": ""UnityEngine.RectTransform"" }, { ""type"": ""UnityEngine.UI.Image"" },
          { ""type"": ""UnityEngine.UI.Mask"" }, { ""type"": ""cs.ComCtrlBind"" } ],
        ""children"": [ { ""name"": ""Inside"", ""components"": [ { ""type"": ""UnityEngine.RectTransform"", ""sizeDelta"": { ""x"": 300, ""y"": 300 } },
          { ""type"": ""UnityEngine.UI.Image"" } ] } ] } ] }";

    [Fact]
    public void BindersAreFoundAndLuaReachesTheMaskThatClipsHits()
    {
        using (GuiKit kit = new GuiKit(Prefab))
        {
            Assert.NotNull(kit.panel.GetComponent<ComGuiBinderBase>());
            ComCtrlBind bind = Assert.Single(kit.panel.GetComponentsInChildren<ComCtrlBind>());
            Mask mask = bind.GetComponent<Mask>();

            // Binding must happen before the Lua function can call Mask members such as
            // MaskEnabled and IsRaycastLocationValid.
            LuaBinder.Bind(kit.lua);
            // The mask graphic is hidden first, so the result also shows that the mask stays
            // enabled with its graphic set. The points are Lua tables: (384, 683) is the centre,
            // inside the mask, and (384, 800) is 117 units up, outside its 50-unit half-height.
            string r = kit.Fn(@"function(m, cam)
                m.showMaskGraphic = false
                return tostring(m:MaskEnabled()) .. ',' .. tostring(m.showMaskGraphic) .. ',' .. tostring(m.graphic ~= nil) .. ','
                    .. tostring(m:IsRaycastLocationValid({ x = 384, y = 683 }, cam)) .. ',' .. tostring(m:IsRaycastLocationValid({ x = 384, y = 800 }, cam))
            end").Invoke<Mask, Camera, string>(mask, Singleton<GuiManager>.Get().uiCamera);
            Assert.Equal("true,false,true,true,false", r);

            List<RaycastResult> hits = new List<RaycastResult>();
            PointerEventData data = new PointerEventData(EventSystem.current);
            // A point 120 units up lies outside the mask's 50-unit half-height but inside Inside's
            // 150-unit half-height, so the empty list shows that the mask clips the child.
            data.position = new Vector2(384, 683 + 120);
            EventSystem.current.RaycastAll(data, hits);
            Assert.Empty(hits);
            data.position = new Vector2(384, 683 + 20);
            EventSystem.current.RaycastAll(data, hits);
            // The results are sorted topmost first, so the child Inside comes before its parent
            // Masked.
            Assert.Equal(new[] { "Inside", "Masked" }, hits.ConvertAll(h => h.gameObject.name));
        }
    }
}
