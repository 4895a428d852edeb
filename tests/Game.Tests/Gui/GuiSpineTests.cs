/*
 * Loads a Spine skeleton into a GUI control and exercises it. Assigning spinePath builds the
 * SkeletonGraphic child, which then plays a clip and follows later scale changes. A weapon
 * attachment is swapped for one built from a texture and then restored. Clear followed by another
 * load builds the graphic again.
 */
using cs;
using Spine;
using Spine.Unity;
using UnityEngine;
using Xunit;

public class GuiSpineTests
{
    /// <summary>
    /// A GUI panel holding one GuiSpine control with id 12, which kit.Control looks up.
    /// </summary>
    const string Prefab = @"{ ""name"": ""Panel"", ""components"": [ { ""type"": ""UnityEngine.RectTransform"" }, { ""type"": ""cs.GuiObject"" } ],
      ""children"": [ { ""name"": ""Spine"", ""components"": [ { ""type"": ""UnityEngine.RectTransform"" }, { ""type"": ""cs.GuiSpine"", ""m_nID"": 12 } ] } ] }";

    // A UI skeleton: slots body and weapon; skins default (body) and base (weapon "wuqi"); clip idle.
    static void WriteSkeleton(TestWorld w)
    {
        // Empty material and texture files are enough for the atlas and the attachment swap to
        // reference them.
        w.WriteMedia("Test/ui.mat", "");
        w.WriteMedia("Test/sword.png", "");
        w.WriteMedia("Test/UI_Atlas.asset", @"{""$type"":""Spine.Unity.AtlasAsset"",""materials"":[{""$asset"":""Assets/Media/Test/ui.mat""}]}");
        w.WriteMedia("Test/UI_SkeletonData.asset", @"{""$type"":""Spine.Unity.SkeletonDataAsset"",""atlasAssets"":[{""$asset"":""Assets/Media/Test/UI_Atlas.asset""}],
""bones"":[{""name"":""root""}],""slots"":[{""name"":""body"",""bone"":""root"",""attachment"":""body""},{""name"":""weapon"",""bone"":""root"",""attachment"":""wuqi""}],
""skins"":[{""name"":""default"",""attachments"":[{""slot"":""body"",""attachment"":{""name"":""body"",""width"":1,""height"":2}}]},
 {""name"":""base"",""attachments"":[{""slot"":""weapon"",""attachment"":{""name"":""wuqi"",""width"":0.5,""height"":0.25}}]}],
""animations"":[{""name"":""idle"",""duration"":1}]}");
        w.WriteMedia("Test/UISpine.prefab", @"{""name"":""UISpine"",""components"":[{""type"":""UnityEngine.RectTransform""},
{""type"":""Spine.Unity.SkeletonGraphic"",""skeletonDataAsset"":{""$asset"":""Assets/Media/Test/UI_SkeletonData.asset""}}]}");
    }

    [Fact]
    public void SkeletonLoadsIntoTheUiPlaysAndSwapsAnAttachmentAndReloadsAfterClear()
    {
        using (GuiKit kit = new GuiKit(Prefab))
        {
            WriteSkeleton(kit.world);
            GuiSpine spine = kit.Control<GuiSpine>(12);
            spine.scale = 3f;
            // Assigning the path loads the prefab at once: the graphic exists on the next line,
            // and skin "base" is already applied.
            spine.spinePath = "Test/UISpine.prefab";
            SkeletonGraphic graphic = spine.GetComponentInChildren<SkeletonGraphic>();
            Assert.Equal("base", graphic.Skeleton.Skin.Name);

            spine.PlayAnim("idle", false);
            Assert.Equal("idle", graphic.AnimationState.GetCurrent(0).Animation.Name);
            // Changing scale after loading sets the graphic's local scale on x and y and keeps z
            // at 1.
            spine.scale = 2f;
            Assert.Equal(new Vector3(2, 2, 1), graphic.transform.localScale);

            int weapon = graphic.Skeleton.FindSlotIndex("weapon");
            // The swapped "wuqi" attachment gets width 4 and the "Repacked skin" texture, and the
            // graphic draws with the spine's runtime atlas.
            spine.ChangeAttachment("base", "weapon", "wuqi", "Test/sword.png");
            Attachment swapped = graphic.Skeleton.Skin.GetAttachment(weapon, "wuqi");
            Assert.Equal(4f, swapped.width);
            Assert.Equal("Repacked skin", swapped.texture);
            Assert.Same(spine.runtimeAtlas, graphic.OverrideTexture);
            // Removing the swap brings back the skin's own attachment, 0.5 wide.
            spine.RemoveAttachment("weapon", "wuqi");
            Assert.Equal(0.5f, graphic.Skeleton.Skin.GetAttachment(weapon, "wuqi").width);

            spine.Clear();
            // A frame runs after Clear and again after the reload before the graphic is looked up.
            kit.Frames(1);
            spine.spinePath = "Test/UISpine.prefab";
            kit.Frames(1);
            Assert.NotNull(spine.GetComponentInChildren<SkeletonGraphic>());
        }
    }
}
