/*
 * Checks that DissolveController drives the material's _Threshold along its curve, forward after
 * Show and backward after Hide, and that SpriteGroup finds a sprite by the name it was added
 * under.
 */
using cs;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ComponentTests
{
    [Fact]
    public void DissolvePlaysItsCurveForwardOnShowAndBackOnHide()
    {
        using (TestWorld w = new TestWorld())
        {
            GameObject go = new GameObject("Dissolve");
            Material material = new Material(Shader.Find("UI/Dissolve"));
            go.AddComponent<Image>().material = material;
            DissolveController dissolve = go.AddComponent<DissolveController>();
            // Both keys have slope 0.5, which matches the straight line from (0,0) to (2,1). So
            // the threshold is simply elapsed seconds / 2.
            dissolve.curve = new AnimationCurve(new Keyframe(0f, 0f, 0.5f, 0.5f), new Keyframe(2f, 1f, 0.5f, 0.5f));
            // Before Show runs, the material's threshold sits at 1.
            w.Frames(1, 0.5f);
            Assert.Equal(1f, material.GetFloat("_Threshold"));

            dissolve.Show();
            Assert.Equal(0f, dissolve.threshold);
            // Two 0.5 s frames give 1 s, and the curve at 1 s is 0.5. Three more frames reach 2.5
            // s, and the threshold holds at the end value of 1.
            w.Frames(2, 0.5f);
            Assert.Equal(0.5f, dissolve.threshold, 4);
            w.Frames(3, 0.5f);
            Assert.Equal(1f, dissolve.threshold, 4);

            dissolve.Hide();
            // Hide plays backward from the end: after 0.5 s the curve is read at 1.5 s, giving
            // 0.75. Four more frames bring it down to 0.
            w.Frames(1, 0.5f);
            Assert.Equal(0.75f, dissolve.threshold, 4);
            w.Frames(4, 0.5f);
            Assert.Equal(0f, dissolve.threshold, 4);
        }
    }

    [Fact]
    public void SpriteGroupFindsTheSpritesAddedByName()
    {
        SpriteGroup group = ScriptableObject.CreateInstance<SpriteGroup>();
        Sprite icon = Sprite.Create(new Texture2D(4, 4), new Rect(0f, 0f, 4f, 4f), new Vector2(0.5f, 0.5f));
        group.AddSprite("icon", icon);
        Assert.Same(icon, group.FindSprite("icon"));
        Assert.Null(group.FindSprite("missing"));
    }
}
