/*
 * Drives a battle scene through its public calls. StartScene writes the test assets, gives a
 * GameWorld one frame to start, and initialises a D2Scene; Hero builds an entity graph on that
 * scene. Each test then advances time in milliseconds through UpdateScene or UpdateGraph. It
 * checks transforms, effect lifetimes, callbacks and camera motion against numbers traced from the
 * SceneAssets clips. Teardown goes through Destroy or ClearGraph, and the checks for destroyed
 * objects come after one more frame. The last test repeats the flow from Lua.
 */
using System.Collections.Generic;
using cs;
using UnityEngine;
using Xunit;

public class BattleSceneTests
{
    // The world a battle runs in: the game's services started by a GameWorld, the test assets, a battle scene.
    static D2Scene StartScene(TestWorld w)
    {
        SceneAssets.Write(w);
        new GameObject("GameWorld").AddComponent<GameWorld>();
        w.Frames(1);
        D2Scene scene = new D2Scene();
        // The camera position (0, 1, -10) given here is read back as world (0, 201, -10), and
        // entities at y 0 land at y 200, so this setup places the scene 200 above the origin in y.
        scene.Init("Test/Scene.prefab", Vector3Int.zero, new Vector3Int(0, 1, -10));
        return scene;
    }

    static D2Entity Hero(D2Scene scene)
    {
        // GUID 1 is fixed; base is the SceneAssets skin that holds the weapon attachment on the
        // hand bone.
        D2Entity e = new D2Entity(scene, 1) { prefabPath = "Test/Hero.prefab", skinName = "base" };
        e.InitGraph();
        return e;
    }

    [Fact]
    public void SceneFitsItsCameraScrollsParallaxAndRunsEffects()
    {
        using (TestWorld w = new TestWorld())
        {
            // The device model is set only while the scene initialises, so the camera fit below is
            // computed for it.
            SystemInfo.deviceModel = "iPhone10,3";
            D2Scene scene = StartScene(w);
            SystemInfo.deviceModel = "PC";
            Assert.Same(scene, D2Scene.Get());
            Camera cam = scene.sceneCamera;
            float ratio = 2436f / 1125f;
            // Both the orthographic size and the viewport's y are expected to be linear in the
            // ratio 2436/1125, with the constants given here.
            Assert.Equal(2.58605f * ratio + 1.40032f, cam.orthographicSize, 4);
            Assert.Equal(0.67998f - 0.1293f * ratio, cam.rect.y, 4);
            Assert.Equal(new Vector3(0f, 201f, -10f), cam.transform.position);

            // The far layer (speed ratio 0.5) follows half of the camera's move.
            Transform far = scene.sceneRoot.transform.Find("Scene(Clone)/far");
            // The camera moves 4 in x, so the far layer moves 4 × 0.5 = 2.
            scene.cameraController.cameraPos = new Vector3Int(4, 1, -10);
            scene.UpdateScene(33);
            Assert.Equal(2f, far.position.x, 4);

            // Each started effect gets a GUID, and the next call gets the next number; a clip the
            // skeleton lacks ("none") yields 0 instead.
            int fx = scene.PlaySpine("Test/Fx.prefab", "attack", Vector3Int.zero, Vector3Int.one, false, 0);
            int loop = scene.PlaySpine("Test/Fx.prefab", "idle", Vector3Int.zero, Vector3Int.one, true, 0);
            Assert.Equal(0, scene.PlaySpine("Test/Fx.prefab", "none", Vector3Int.zero, Vector3Int.one, false, 0));
            Assert.Equal(fx + 1, loop);
            // The attack clip lasts 0.5 s, yet after 600 ms it still counts as running and reads
            // as finished only after the next 33 ms update; the looping idle effect ends through
            // StopEffect.
            scene.UpdateScene(300);
            scene.UpdateScene(300);
            Assert.False(scene.IsEffectFinished(fx));
            scene.UpdateScene(33);
            Assert.True(scene.IsEffectFinished(fx));
            Assert.False(scene.IsEffectFinished(loop));
            GameObject loopObj = ((EffectSpine)scene.GetEffectByGUID(loop)).gameObject;
            scene.StopEffect(loop);
            Assert.True(scene.IsEffectFinished(loop));

            // After Destroy and one frame, Get returns null, the camera is destroyed and the
            // stopped loop's object is inactive.
            scene.Destroy();
            w.Frames(1);
            Assert.Null(D2Scene.Get());
            Assert.True(cam == null);
            Assert.False(loopObj.activeSelf);
        }
    }

    [Fact]
    public void EntityMovesPlaysWithCompletionCarriesAttachmentsAndClears()
    {
        using (TestWorld w = new TestWorld())
        {
            D2Scene scene = StartScene(w);
            D2Entity e = Hero(scene);
            Assert.True(e.IsGraphInited());
            // 5 is the m_SortingOrder of the MeshRenderer in Hero.prefab.
            Assert.Equal(5, e.sortingOrder);
            e.position = new Vector3Int(3, 0, 0);
            e.scale = new Vector3Int(2, 2, 1);
            e.entityScale = new Vector3Int(-1, 1, 1);
            // A zero-length update applies the transform: position goes to objRoot with +200 in y,
            // scale to objRoot's local scale, and entityScale to the Hero(Clone) child, mirroring
            // it in x.
            e.UpdateGraph(0);
            Assert.Equal(new Vector3(3f, 200f, 0f), e.objRoot.transform.position);
            Assert.Equal(new Vector3(2f, 2f, 1f), e.objRoot.transform.localScale);
            Assert.Equal(-1f, e.objRoot.transform.Find("Hero(Clone)").localScale.x);
            // The expected bone position is the hand's setup x 0.5 and y 0.2 times 100, unaffected
            // by the scale and mirroring set above.
            Assert.Equal(new Vector3Int(50, 20, 0), e.GetBonePos("hand"));

            // A second request with the same arguments returns the same attachment; a bone the
            // skeleton lacks gives null.
            D2EntityAttachment hand = e.GetAttachment("hand", (int)EffectAttachType.Translate);
            Assert.Same(hand, e.GetAttachment("hand", (int)EffectAttachType.Translate));
            Assert.Null(e.GetAttachment("tail", 1));
            Assert.Equal(0.5f, hand.objRoot.transform.localPosition.x, 4);
            // The hand's parent bone stands 1 above the root.
            Assert.Equal(1.2f, hand.objRoot.transform.localPosition.y, 4);

            int done = 0;
            List<string> events = new List<string>();
            e.onSpineEvent = (entry, ev) => events.Add(ev.Data.Name + ev.Int);
            // Attack moves the hand from x 0.5 to 1.5 over 0.5 s and raises hit, whose intValue is
            // 7, at 0.25 s, so the handler records "hit7".
            e.PlayAnim("attack", false, 1f, () => done++);
            e.UpdateGraph(250);
            // Marking the owner transform dirty and running a zero-length update refreshes the
            // attachment: at 250 ms the hand is halfway, 0.5 + (1.5 − 0.5) × 0.5 = 1.
            hand.ownerTransDirty = true;
            e.UpdateGraph(0);
            Assert.Equal(1f, hand.objRoot.transform.localPosition.x, 4);
            Assert.Equal(new[] { "hit7" }, events);
            Assert.Equal(0, done);
            // 250 + 300 = 550 ms passes the 0.5 s end, so the completion callback has run once.
            e.UpdateGraph(300);
            Assert.Equal(1, done);
            // A fresh PlayAnim restarts the clip, and one 600 ms update completes it and runs its
            // own callback.
            e.PlayAnim("attack", false, 1f, () => done++);
            e.UpdateGraph(600);
            Assert.Equal(2, done);

            GameObject root = e.objRoot;
            e.ClearGraph();
            w.Frames(1);
            Assert.False(e.IsGraphInited());
            Assert.True(root == null && hand.objRoot == null);
        }
    }

    [Fact]
    public void EffectsOnAnEntityEndWhenDoneOrAfterTheirLife()
    {
        using (TestWorld w = new TestWorld())
        {
            D2Scene scene = StartScene(w);
            D2Entity e = Hero(scene);
            // The last argument gives the looping particles a 600 ms life.
            int spine = e.PlaySpine("Test/Fx.prefab", "attack", new Vector3Int(0, 2, 0), Vector3Int.one, false, 0);
            int par = e.PlayPar("Test/Par.prefab", Vector3Int.zero, Vector3Int.one, false, 0);
            int looping = e.PlayPar("Test/Par.prefab", Vector3Int.zero, Vector3Int.one, true, 600);
            Assert.Same(e.objRoot.transform, ((EffectPar)e.GetEffectByGUID(par)).gameObject.transform.parent);
            // Updated in the frame they were played in, as a Lua frame callback does.
            List<int> ended = new List<int>();
            // Each effect is recorded the first time it reads as finished, so the list keeps the
            // order they ended in over 800 ms.
            for (int t = 100; t <= 800; t += 100)
            {
                e.UpdateGraph(100);
                foreach (int g in new[] { spine, par, looping })
                {
                    if (e.IsEffectFinished(g) && !ended.Contains(g)) ended.Add(g);
                }
                if (t == 100) Assert.Empty(ended);
            }
            // The one-shot particles live 0.3 s of emission plus 0.1 s, the Spine clip 0.5 s, the loop 0.6 s plus 0.1 s.
            Assert.Equal(new[] { par, spine, looping }, ended);
        }
    }

    [Fact]
    public void CameraFollowsItsTargetAndShakesAlongTheCurves()
    {
        using (TestWorld w = new TestWorld())
        {
            w.WriteMedia("Test/Shake.prefab", @"{""name"":""Shake"",""components"":[{""type"":""cs.ShakeCameraData"",
""posXCurve"":{""m_keys"":[{""time"":0,""value"":0},{""time"":0.1,""value"":0.5},{""time"":0.2,""value"":0}]},
""posYCurve"":{""m_keys"":[{""time"":0,""value"":0},{""time"":0.3,""value"":0.3}]}}]}");
            D2Scene scene = StartScene(w);
            D2Entity e = Hero(scene);
            e.position = new Vector3Int(4, 0, 0);
            e.UpdateGraph(0);
            Transform cam = scene.sceneCamera.transform;
            // After 50 ms the camera has moved only part of the way; after 31 updates (1550 ms) it
            // rests at x 3.
            scene.cameraController.FollowTarget(e, 1000);
            scene.UpdateScene(50);
            Assert.InRange(cam.localPosition.x, 0.01f, 0.5f);
            for (int i = 0; i < 30; i++) scene.UpdateScene(50);
            Assert.Equal(3f, cam.localPosition.x, 3);

            scene.cameraController.StopFollowTarget();
            // Following is stopped first, so the camera rests at (3, 1, -10) and only the shake
            // curves move it.
            scene.cameraController.PlayShakeCamera("Test/Shake.prefab", 1);
            scene.UpdateScene(100);
            // At 0.1 s the x curve is at its key 0.5, giving 3.5; y matches 0.3 × (3t² − 2t³) at t
            // = 0.1 / 0.3 = 1/3, which is 0.3 × 7/27.
            Assert.Equal(3.5f, cam.localPosition.x, 3);
            Assert.Equal(1f + 0.3f * 7f / 27f, cam.localPosition.y, 3);
            // By 0.5 s both curves have passed their last keys and the camera is back at rest.
            for (int i = 0; i < 4; i++) scene.UpdateScene(100);
            Assert.Equal(new Vector3(3f, 1f, -10f), cam.localPosition);
        }
    }

    [Fact]
    public void LuaCreatesASceneAndAnEntityMovesItAndGetsTheAnimationEnd()
    {
        using (TestWorld w = new TestWorld())
        {
            SceneAssets.Write(w);
            new GameObject("GameWorld").AddComponent<GameWorld>();
            w.Frames(1);
            LuaManager lua = Singleton<LuaManager>.Get();
            // The same flow through Lua: x, y, z tables are passed for vectors, the callbacks are
            // Lua functions, and two 300 ms updates finish the 0.5 s attack.
            lua.DoString(@"
                scene = D2Scene.New()
                scene:Init('Test/Scene.prefab', {x = 0, y = 0, z = 0}, {x = 0, y = 1, z = -10})
                hero = D2Entity.New(scene, D2Scene.GenGUID())
                hero.prefabPath = 'Test/Hero.prefab'
                hero:InitGraph()
                hero.position = {x = 2, y = 0, z = 1}
                done, hits = 0, 0
                hero.onSpineEvent = function(entry, ev) hits = hits + 1 end
                hero:PlayAnim('attack', false, 1, function() done = done + 1 end)
                hero:UpdateGraph(300)
                hero:UpdateGraph(300)
                pos = hero.position
                bone = hero:GetBonePos('hand')");
            Assert.Equal(1.0, lua.DoString<double>("return done"));
            Assert.Equal(1.0, lua.DoString<double>("return hits"));
            // Position reads back as x 2 plus z 1; the hand reports 1.5 × 100 = 150 at the clip's
            // end.
            Assert.Equal(3.0, lua.DoString<double>("return pos.x + pos.z"));
            Assert.Equal(150.0, lua.DoString<double>("return bone.x"));
            Assert.Equal(new Vector3(2f, 200f, 1f), D2Scene.Get().sceneRoot.transform.Find("Hero(Clone)Root").position);
            // Destroying from Lua clears D2Scene.Get at once, with no frame in between.
            lua.DoString("hero:ClearGraph() scene:Destroy()");
            Assert.Null(D2Scene.Get());
        }
    }
}
