/*
 * Builds one panel holding several GUI controls from JSON and checks how each wrapper connects its
 * Unity component to Lua. The slider clamps its progress, reports it, and sets its fill sprite
 * either at once or after an async load. The plain scroll view reports its position. A click
 * through a pass-through cover reaches the toggle. Typed text is reported on every change. Labels
 * write text and colours to Super Text Mesh, or else to Text and Outline.
 */
using cs;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GuiControlsTests
{
    // A slider with its fill, a plain scroll view, a toggle under a click-through cover, an input field, and labels
    // on Super Text Mesh and on UI Text.
    const string Prefab = @"{ ""name"": ""Panel"", ""components"": [ { ""type"": ""UnityEngine.RectTransform"" }, { ""type"": ""cs.GuiObject"" } ],
      ""children"": [
        { ""name"": ""Bar"", ""components"": [ { ""type"": ""UnityEngine.RectTransform"", ""sizeDelta"": { ""x"": 200, ""y"": 20 } },
            { ""type"": ""UnityEngine.UI.Slider"", ""fillRect"": { ""$ref"": ""Bar/Fill"", ""$type"": ""UnityEngine.RectTransform"" } },
            { ""type"": ""cs.GuiSlider"", ""m_nID"": 2 } ],
          ""children"": [ { ""name"": ""Fill"", ""components"": [ { ""type"": ""UnityEngine.RectTransform"" }, { ""type"": ""UnityEngine.UI.Image"" } ] } ] },
        { ""name"": ""Orig"", ""components"": [ { ""type"": ""UnityEngine.RectTransform"", ""sizeDelta"": { ""x"": 200, ""y"": 200 }, ""localPosition"": { ""x"": 0, ""y"": -400, ""z"": 0 } },
            { ""type"": ""UnityEngine.UI.ScrollRect"", ""movementType"": ""Unrestricted"", ""content"": { ""$ref"": ""Orig/Content"", ""$type"": ""UnityEngine.RectTransform"" } },
            { ""type"": ""cs.GuiScrollViewOriginal"", ""m_nID"": 4 } ],
          ""children"": [ { ""name"": ""Content"", ""components"": [ { ""type"": ""UnityEngine.RectTransform"", ""sizeDelta"": { ""x"": 400, ""y"": 400 } } ] } ] },
        { ""name"": ""Toggle"", ""components"": [ { ""type"": ""UnityEngine.RectTransform"", ""localPosition"": { ""x"": 0, ""y"": 400, ""z"": 0 } },
            { ""type"": ""UnityEngine.UI.Image"" }, { ""type"": ""UnityEngine.UI.Toggle"" }, { ""type"": ""cs.GuiToggle"", ""m_nID"": 3 } ] },
        { ""name"": ""Cover"", ""components"": [ { ""type"": ""UnityEngine.RectTransform"", ""localPosition"": { ""x"": 0, ""y"": 400, ""z"": 0 } },
            { ""type"": ""UnityEngine.UI.Image"" }, { ""type"": ""PassEvent"" } ] },
        { ""name"": ""Input"", ""components"": [ { ""type"": ""UnityEngine.RectTransform"", ""sizeDelta"": { ""x"": 200, ""y"": 40 }, ""localPosition"": { ""x"": 0, ""y"": -100, ""z"": 0 } },
            { ""type"": ""UnityEngine.UI.Image"" }, { ""type"": ""UnityEngine.UI.InputField"" }, { ""type"": ""cs.GuiInputFiled"", ""m_nID"": 9 } ] },
        { ""name"": ""Stm"", ""components"": [ { ""type"": ""UnityEngine.RectTransform"" }, { ""type"": ""SuperTextMesh"" }, { ""type"": ""cs.GuiLabel"", ""m_nID"": 10 } ] },
        { ""name"": ""Txt"", ""components"": [ { ""type"": ""UnityEngine.RectTransform"" }, { ""type"": ""UnityEngine.UI.Text"" },
            { ""type"": ""UnityEngine.UI.Outline"" }, { ""type"": ""cs.GuiLabel"", ""m_nID"": 11 } ] } ] }";

    [Fact]
    public void SliderPassesProgressAndReportsChangesAndLoadsTheFillSpriteNowOrLater()
    {
        using (GuiKit kit = new GuiKit(Prefab))
        {
            // Both images are written as media so SetFrontSprite can load them by path.
            kit.world.WriteMedia("Test/fill.png", "");
            kit.world.WriteMedia("Test/other.png", "");
            GuiSlider slider = kit.Control<GuiSlider>(2);
            slider.OnValueChange = kit.Fn("function(v) log[#log + 1] = v end");
            // Progress is clamped to the range 0 to 1: 3 is reported to Lua as 1.0 and stored as
            // 1, and the fill's right anchor moves to 1.
            slider.progress = 0.25f;
            slider.progress = 3f;
            Assert.Equal("0.25,1.0", kit.Log());
            Assert.Equal(1f, slider.progress);
            Image fill = slider.transform.Find("Fill").GetComponent<Image>();
            Assert.Equal(1f, fill.rectTransform.anchorMax.x);

            slider.SetFrontSprite("Test/fill.png");
            Assert.NotNull(fill.sprite);

            // Because an async load of other.png is already running, SetFrontSprite does not swap
            // the sprite during the call. The old sprite is still in place afterwards, and a
            // different sprite appears within two frames.
            Singleton<AssetManager>.Get().CreateObject("Test/other.png", typeof(Sprite), false, true);
            slider.SetFrontSprite("Test/other.png");
            Sprite old = fill.sprite;
            kit.Frames(2);
            Assert.NotSame(old, fill.sprite);
            Assert.NotNull(fill.sprite);
        }
    }

    [Fact]
    public void PlainScrollViewReportsItsPositionToLua()
    {
        using (GuiKit kit = new GuiKit(Prefab))
        {
            GuiScrollViewOriginal view = kit.Control<GuiScrollViewOriginal>(4);
            view.SetOnValueChanged(kit.Fn("function(x, y) log[#log + 1] = x .. ':' .. y end"));
            // The 400x400 content in a 200x200 Unrestricted view starts at a vertical position of
            // 0.5.
            Assert.Equal(0.5f, view.verticalNormalizedPosition, 3);
            // Moving the content horizontally is reported on the next frame with both axes, which
            // logs 1.0:0.5.
            view.horizontalNormalizedPosition = 1f;
            kit.Frames(1);
            Assert.Equal("1.0:0.5", kit.Log());
        }
    }

    [Fact]
    public void ClickThroughTheCoverReachesTheToggleAndLua()
    {
        using (GuiKit kit = new GuiKit(Prefab))
        {
            GuiToggle toggle = kit.Control<GuiToggle>(3);
            toggle.OnClick = kit.Fn("function(t) log[#log + 1] = 'click' got = t end");
            // The click lands 400 units above the centre, where the Cover image lies over the
            // Toggle. The toggle still turns on and calls Lua with itself, which shows that
            // PassEvent lets the click through.
            kit.Click(new Vector2(384, 683 + 400));
            Assert.True(toggle.IsOn);
            Assert.Equal("click", kit.Log());
            Assert.Same(toggle, kit.lua.DoString<object>("return got"));
            // Writing IsOn goes straight to the Unity Toggle.
            toggle.IsOn = false;
            Assert.False(toggle.GetComponent<Toggle>().isOn);
        }
    }

    [Fact]
    public void TypedTextReachesLuaAndTextReadsAndWritesTheField()
    {
        using (GuiKit kit = new GuiKit(Prefab))
        {
            GuiInputFiled input = kit.Control<GuiInputFiled>(9);
            input.onValueChanged = kit.Fn("function(s) log[#log + 1] = s end");
            // This click at 100 units below the centre hits the input field, and the typed string
            // is read on the next frame.
            kit.Click(new Vector2(384, 583));
            Input.inputString = "hi\b!";
            kit.Frames(1);
            // Each character is applied and reported in turn: h, hi, the backspace back to h, and
            // then h!.
            Assert.Equal("h,hi,h,h!", kit.Log());
            input.Text = "abc";
            Assert.Equal("abc", input.GetComponent<InputField>().text);
            // Setting Text from code also raises the callback with the new text.
            Assert.EndsWith(",abc", kit.Log());
        }
    }

    [Fact]
    public void LabelsSetTextAndColoursOnSuperTextMeshElseOnTextAndOutline()
    {
        using (GuiKit kit = new GuiKit(Prefab))
        {
            GuiLabel stm = kit.Control<GuiLabel>(10), txt = kit.Control<GuiLabel>(11);
            stm.text = "hello";
            // Colours are accepted either as a hex string or as components from 0 to 1.
            stm.SetColor("#FF0000");
            // On the Super Text Mesh label, the effect colour is set on the mesh component itself.
            stm.SetEffectColor(0, 0, 1);
            SuperTextMesh mesh = stm.GetComponent<SuperTextMesh>();
            Assert.Equal("hello", mesh.text);
            Assert.Equal(Color.red, mesh.color);
            Assert.Equal(Color.blue, mesh.effectColor);

            txt.text = "world";
            txt.SetColor(0, 1, 0);
            // On the UI Text label, the effect colour goes to the Outline, and the 80 alpha in the
            // hex string becomes 128/255.
            txt.SetEffectColor("#0000FF80");
            Assert.Equal("world", txt.GetComponent<Text>().text);
            Assert.Equal(Color.green, txt.GetComponent<Text>().color);
            Assert.Equal(new Color(0, 0, 1, 128 / 255f), txt.GetComponent<Outline>().effectColor);
        }
    }
}
