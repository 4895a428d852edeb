/*
 * Checks text layout and font helpers. The tests read quad positions and colours from rich and
 * plain text meshes, with size tags and wrapping, and the preferred size. They also cover
 * AdjustText's limits on label width, FontUpdateTracker notifications, the STM colour and gradient
 * assets, and the two texts TestSTM3D creates.
 */
using cs;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using TextGenerator = cs.TextGenerator;

// Glyphs of the stand-in font: size s is s tall, ASCII s/2 wide (advance s/2).
public class TextTests
{
    /// <summary>
    /// A bare RectTransform of the given size, used as the layout box.
    /// </summary>
    static GameObject Box(float w, float h)
    {
        GameObject go = new GameObject("label", typeof(RectTransform));
        ((RectTransform)go.transform).sizeDelta = new Vector2(w, h);
        return go;
    }

    static TextGenerator Generator(string text, TextAnchor alignment = TextAnchor.UpperLeft)
    {
        // Font size 10, so ASCII glyphs are 5 wide and 10 tall.
        return new TextGenerator { textData = new TextData { font = new Font(), fontSize = 10, alignment = alignment }, text = text };
    }

    [Fact]
    public void RichTextGivesStyledQuadsBrokenIntoAlignedLines()
    {
        using (TestWorld w = new TestWorld())
        {
            w.WriteMedia("Resources/STMColors/red.asset", "{\"color\":{\"r\":1,\"g\":0,\"b\":0,\"a\":1}}");
            TextGenerator gen = Generator("<c=red>ab</c><s=20>c</s>\nd", TextAnchor.UpperRight);
            Mesh mesh = new Mesh();

            // Quad corners TL, BL, BR, TR; a, b, c on the first line (20 tall from c's size), d on the next.
            gen.GenerateRichTextMesh(Box(100, 100), mesh, 0f);
            Assert.Equal(16, mesh.vertexCount);
            Assert.Equal(new Vector3(80, 10, 0), mesh.vertices[0]);
            Assert.Equal(new Vector3(90, 20, 0), mesh.vertices[8]);
            Assert.Equal(new Vector3(100, 0, 0), mesh.vertices[10]);
            Assert.Equal(new Vector3(95, -20, 0), mesh.vertices[13]);
            Assert.Equal((Color32)Color.red, mesh.colors32[4]);
            Assert.Equal((Color32)Color.white, mesh.colors32[8]);
            Assert.Equal(new Vector2(20, 30), new Vector2(gen.GetPreferredWidth(), gen.GetPreferredHeight()));

            // 15 wide: c would overflow, so it starts the second line (20 tall), d is third.
            gen.textData.alignment = TextAnchor.UpperLeft;
            // At width 15, "ab" fills 10 and c would reach 20, so c wraps. The lines are 10, 20
            // and 10 tall, so the preferred height is 40, and the widest line is 10.
            gen.GenerateRichTextMesh(Box(15, 100), mesh, 0f);
            Assert.Equal(16, mesh.vertexCount);
            Assert.Equal(new Vector3(10, -10, 0), mesh.vertices[10]);
            Assert.Equal(new Vector3(0, -30, 0), mesh.vertices[13]);
            Assert.Equal(new Vector2(10, 40), new Vector2(gen.GetPreferredWidth(), gen.GetPreferredHeight()));
        }
    }

    [Fact]
    public void LineBreaksAreNotDrawnAndTruncatedLinesAreDropped()
    {
        using (new TestWorld())
        {
            TextGenerator gen = Generator("a\nb\nc");
            Mesh mesh = new Mesh();
            // Three glyphs give 12 vertices; the two breaks add none. Vertex 9 is the bottom-left
            // of c's quad. The widest line is 5 and three lines make 30.
            gen.GenerateTextMesh(gen.text, Box(100, 100), mesh);
            Assert.Equal(12, mesh.vertexCount);
            Assert.Equal(new Vector3(0, -20, 0), mesh.vertices[9]);
            Assert.Equal(new Vector2(5, 30), new Vector2(gen.GetPreferredWidth(), gen.GetPreferredHeight()));
            gen.GenerateTextMesh("a\nbcd", Box(100, 100), mesh);
            // "bcd" is 3 × 5 = 15 wide, the widest line.
            Assert.Equal(15f, gen.GetPreferredWidth());

            // 20 tall: the second line uses up the space left, so only the first is drawn.
            gen.GenerateRichTextMesh(Box(100, 20), mesh, 0f);
            Assert.Equal(4, mesh.vertexCount);
            // A generator whose text was never set draws nothing.
            Generator("").GenerateRichTextMesh(Box(100, 20), mesh, 0f);
            Assert.Equal(0, mesh.vertexCount);
        }
    }

    [Fact]
    public void AdjustTextSizesTheLabelWithinItsLimits()
    {
        using (TestWorld w = new TestWorld())
        {
            GameObject go = Box(50, 20);
            Text text = go.AddComponent<Text>();
            text.fontSize = 10;
            ContentSizeFitter fitter = go.AddComponent<ContentSizeFitter>();
            AdjustText adjust = go.AddComponent<AdjustText>();
            adjust.MinWidth = 20;
            adjust.MaxWidth = 100;
            RectTransform rt = (RectTransform)go.transform;

            // "abcdef" is 6 × 5 = 30 wide, inside the 20..100 limits, so the width becomes 30.
            text.text = "abcdef";
            w.Frames(1);
            Assert.Equal(new Vector2(30, 20), rt.rect.size);

            // 150 wide unwrapped: the width stays, the text wraps into 5 lines of 10.
            text.text = new string('a', 30);
            w.Frames(1);
            Assert.Equal(new Vector2(30, 50), rt.rect.size);

            // After the label has been sized, both fit modes are left Unconstrained, so shorter
            // text does not shrink it from 30 × 50.
            text.text = "ab";
            w.Frames(1);
            Assert.Equal(ContentSizeFitter.FitMode.Unconstrained, fitter.horizontalFit);
            Assert.Equal(ContentSizeFitter.FitMode.Unconstrained, fitter.verticalFit);
            Assert.Equal(new Vector2(30, 50), rt.rect.size);
        }
    }

    /// <summary>
    /// Counts font texture rebuild notifications.
    /// </summary>
    class Handler : IFontUpdateHandler
    {
        public int count;
        public void FontTextureChanged() { count++; }
    }

    /// <summary>
    /// Builds `count` consecutive characters starting at code `from`.
    /// </summary>
    static string Chars(int from, int count)
    {
        char[] c = new char[count];
        for (int i = 0; i < count; i++) c[i] = (char)(from + i);
        return new string(c);
    }

    [Fact]
    public void FontUpdateTrackerTellsHandlersOfTheirFontUntilRemoved()
    {
        Font font = new Font();
        Font other = new Font();
        Handler h = new Handler();
        FontUpdateTracker.TrackText(font, h);
        // The atlas holds 256 glyphs at first: more rebuild it.
        font.RequestCharactersInTexture(Chars(0x4E00, 300), 10);
        // Only the tracked font's rebuild reaches the handler, so the count is 1 after both
        // requests.
        other.RequestCharactersInTexture(Chars(0x4E00, 300), 10);
        Assert.Equal(1, h.count);
        FontUpdateTracker.UntrackText(font, h);
        // Once untracked, a further rebuild of the same font leaves the count at 1.
        font.RequestCharactersInTexture(Chars(0x5000, 800), 10);
        Assert.Equal(1, h.count);
    }

    [Fact]
    public void StmDataAssetsLoadAndTestStm3DCreatesItsTwoTexts()
    {
        using (TestWorld w = new TestWorld())
        {
            AssetManager assets = Singleton<AssetManager>.Get();
            w.WriteMedia("Test/STM/red.asset", "{\"color\":{\"r\":1,\"g\":0,\"b\":0,\"a\":1}}");
            w.WriteMedia("Test/STM/fire.asset", "{\"gradient\":{\"colorKeys\":[{\"color\":{\"r\":1,\"g\":0,\"b\":0,\"a\":1},\"time\":0},"
                + "{\"color\":{\"r\":1,\"g\":1,\"b\":0,\"a\":1},\"time\":1}]},\"scrollSpeed\":2}");
            Assert.Equal(Color.red, ((STMColorData)assets.CreateObject("Test/STM/red.asset", typeof(STMColorData), false, false).Obj).color);
            STMGradientData fire = (STMGradientData)assets.CreateObject("Test/STM/fire.asset", typeof(STMGradientData), false, false).Obj;
            // Halfway between red and yellow is (1, 0.5, 0). gradientSpread is absent from the
            // JSON and reads 0.1.
            Assert.Equal(new Color(1f, 0.5f, 0f, 1f), fire.gradient.Evaluate(0.5f));
            Assert.Equal(0.1f, fire.gradientSpread);

            // After one frame, TestSTM3D has made "New Game Object" with two SuperTextMesh
            // children at the origin, whose quad tags carry names 30 and 31.
            new GameObject("host").AddComponent<TestSTM3D>();
            w.Frames(1);
            Transform root = GameObject.Find("New Game Object").transform;
            Assert.Equal(2, root.childCount);
            for (int i = 0; i < 2; i++)
            {
                SuperTextMesh stm = root.GetChild(i).GetComponent<SuperTextMesh>();
                Assert.Equal("<q=pugong,name=" + (30 + i) + ">", stm.text);
                Assert.Equal("pugong", stm.info[0].quadData.name);
                Assert.Equal(Vector3.zero, root.GetChild(i).localPosition);
            }
        }
    }
}
