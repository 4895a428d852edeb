/*
 * Drives the Lua-built main city through a shared City fixture. The fixture writes a city prefab
 * and a walker prefab into a TestWorld, starts GameWorld and takes the LuaManager. Each test then
 * builds a D2MainScene and feeds it touches one frame at a time, calling UpdateScene with that
 * frame's seconds. The tests check tap routing to buildings, camera panning and easing, effect
 * timing and entity walking, from both C# and Lua. A separate ClickToMove test builds its own
 * camera and ground instead of using the fixture.
 */
using System;
using cs;
using LuaInterface;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;
using Xunit;

// The main city as Lua builds it: the game's services, a city prefab (buildings Shop over Hall under "root",
// an "effect" child), walkers (a NavMeshAgent root prefab holding the hero), the city camera looking down on X/Z.
public sealed class City : IDisposable
{
    /// <summary>
    /// Every simulated frame is 1/30 s, so the frame counts below come from distance ÷ speed × 30.
    /// </summary>
    public const float Dt = 1f / 30f;
    public readonly TestWorld world = new TestWorld();
    public readonly LuaManager lua;

    /// <summary>
    /// Builds one building's JSON. It sits at local (x, 0, 1) under "root", has a box collider of
    /// the given height and a clickable entity, and holds a "redPoint" child and a "body" child
    /// whose renderer gets the given sorting order. With x 1 for Shop and 1.5 for Hall and a width
    /// of 1, the two overlap between x 1 and 1.5.
    /// </summary>
    static string Building(string name, float x, float height, int order)
    {
        return "{\"name\":\"" + name + "\",\"components\":[{\"type\":\"UnityEngine.Transform\",\"localPosition\":{\"x\":" + x
            + ",\"y\":0,\"z\":1}},{\"type\":\"UnityEngine.BoxCollider\",\"size\":{\"x\":1,\"y\":" + height + ",\"z\":1}},{\"type\":\"cs.ClickEntity\"}],"
            + "\"children\":[{\"name\":\"redPoint\"},{\"name\":\"body\",\"components\":[{\"type\":\"UnityEngine.MeshRenderer\",\"m_SortingOrder\":" + order + "}]}]}";
    }

    /// <summary>
    /// Scene assets go in before GameWorld is created, and one frame is run before the LuaManager
    /// singleton is read.
    /// </summary>
    public City()
    {
        SceneAssets.Write(world);
        world.WriteMedia("Test/City.prefab", "{\"name\":\"City\",\"children\":[{\"name\":\"root\",\"children\":["
            + Building("Shop", 1f, 1f, 12) + "," + Building("Hall", 1.5f, 3f, 11) + "]},{\"name\":\"effect\"}]}");
        world.WriteMedia("Test/Walker.prefab", "{\"name\":\"Walker\",\"components\":[{\"type\":\"UnityEngine.AI.NavMeshAgent\",\"speed\":2}]}");
        new GameObject("GameWorld").AddComponent<GameWorld>();
        world.Frames(1, Dt);
        lua = Singleton<LuaManager>.Get();
    }

    /// <summary>
    /// The camera is placed at (0, 10, 0) over a scene origin of zero; the first test asserts this
    /// position.
    /// </summary>
    public D2MainScene Scene()
    {
        D2MainScene scene = new D2MainScene();
        scene.Init("Test/City.prefab", Vector3Int.zero, new Vector3Int(0, 10, 0));
        return scene;
    }

    // One frame with the finger at a screen point; the scene is updated with the frame's seconds, as Lua does.
    public void Touch(D2MainScene scene, TouchPhase phase, Vector2 p)
    {
        // Only finger 1 is down during this frame. The engine frame runs before UpdateScene, so
        // the scene reads the touch set here.
        Input.touches = new[] { new Touch { fingerId = 1, position = p, phase = phase } };
        world.Frames(1, Dt);
        scene.UpdateScene(City.Dt);
    }

    /// <summary>
    /// A tap is a Began frame followed by an Ended frame at the same point.
    /// </summary>
    public void Tap(D2MainScene scene, Vector2 p)
    {
        Touch(scene, TouchPhase.Began, p);
        Touch(scene, TouchPhase.Ended, p);
    }

    public void Dispose() { world.Dispose(); }
}

public class CityTests
{
    [Fact]
    public void CityPansWithinItsRangeTapsReachTheTopBuildingAndEffectsRunInSeconds()
    {
        using (City c = new City())
        {
            D2MainScene scene = c.Scene();
            Camera cam = scene.sceneCamera;
            Assert.Equal(new Vector3(0f, 10f, 0f), cam.transform.position);
            c.lua.DoString("taps = ''");
            scene.FindBuildingByName("Shop").OnClick = c.lua.DoString<LuaFunction>("return function() taps = taps .. 'shop' end");
            scene.FindBuildingByName("Hall").OnClick = c.lua.DoString<LuaFunction>("return function() taps = taps .. 'hall' end");
            // Callbacks and scrolling are switched on, and the camera is limited to x −2..2 and z
            // −1..1, which the drag below runs into.
            scene.cameraController.isNeedCallback = true;
            scene.cameraController.isScroll = true;
            scene.cameraController.SetCameraMoveRange(-2f, 2f, -1f, 1f);

            // Shop and the taller Hall overlap at x 1.25: Shop draws on top and takes the tap; Hall alone at 1.75.
            Vector2 both = cam.WorldToScreenPoint(new Vector3(1.25f, 0f, 1f));
            // Three taps: the overlap, Hall alone, and (−1, −1) where no building stands. That
            // gives "shop" then "hall"; the empty tap adds nothing.
            c.Tap(scene, both);
            c.Tap(scene, cam.WorldToScreenPoint(new Vector3(1.75f, 0f, 1f)));
            c.Tap(scene, cam.WorldToScreenPoint(new Vector3(-1f, 0f, -1f)));
            Assert.Equal("shophall", c.lua.DoString<string>("return taps"));

            // A panel of the GUI over the buildings keeps the tap.
            GameObject panel = new GameObject("Panel", typeof(RectTransform), typeof(Image));
            // The panel fills the 768×1366 canvas, so the same overlap tap reaches no building and
            // the taps stay "shophall".
            panel.transform.SetParent(Singleton<GuiManager>.Get().UIRoot.GetComponentInChildren<Canvas>().transform, false);
            ((RectTransform)panel.transform).sizeDelta = new Vector2(768f, 1366f);
            c.Tap(scene, both);
            Assert.Equal("shophall", c.lua.DoString<string>("return taps"));
            panel.SetActive(false);

            // The scene follows the finger: a drag to the left moves the camera right, clamped at x 2.
            Vector2 from = new Vector2(600f, 683f);
            c.Touch(scene, TouchPhase.Began, from);
            // A drag of 136.6 pixels to the left brings the camera to about x 1, which is one unit
            // per 136.6 pixels here. The stationary frames let it settle before the check.
            c.Touch(scene, TouchPhase.Moved, from - new Vector2(136.6f, 0f));
            for (int i = 0; i < 20; i++) c.Touch(scene, TouchPhase.Stationary, from - new Vector2(136.6f, 0f));
            Assert.InRange(cam.transform.position.x, 0.98f, 1.02f);
            // In all, the finger moves 600 pixels left and 400 up, which would carry x past 4 and
            // z to about −2.9. Both are clamped to the range edges, giving (2, 10, −1). A drag is
            // not a tap, so taps still reads "shophall".
            c.Touch(scene, TouchPhase.Moved, from - new Vector2(600f, -400f));
            c.Touch(scene, TouchPhase.Ended, from - new Vector2(600f, -400f));
            for (int i = 0; i < 20; i++) c.Touch(scene, TouchPhase.Stationary, Vector2.zero);
            Assert.True((cam.transform.position - new Vector3(2f, 10f, -1f)).magnitude < 0.02f);
            Assert.Equal("shophall", c.lua.DoString<string>("return taps"));

            // A target set while the camera still eases toward the last one is where it stops.
            scene.cameraController.SetCameraTargetPos(new Vector3(0f, 10f, 0f));
            c.Touch(scene, TouchPhase.Stationary, Vector2.zero);
            // The first target is replaced after one frame, and the camera ends at the second, x
            // −1.
            scene.cameraController.SetCameraTargetPos(new Vector3(-1f, 10f, 0f));
            for (int i = 0; i < 20; i++) c.Touch(scene, TouchPhase.Stationary, Vector2.zero);
            Assert.True((cam.transform.position - new Vector3(-1f, 10f, 0f)).magnitude < 0.02f);

            // Lua gives UpdateScene seconds: a 0.5 s effect ends after 0.5 s.
            int fx = scene.PlaySpine("Test/Fx.prefab", "attack", Vector3Int.zero, Vector3Int.one, false, 0);
            // Two 0.3 s steps pass 0.5 s, yet the effect is not reported finished until the next
            // UpdateScene.
            scene.UpdateScene(0.3f);
            scene.UpdateScene(0.3f);
            Assert.False(scene.IsEffectFinished(fx));
            scene.UpdateScene(City.Dt);
            Assert.True(scene.IsEffectFinished(fx));

            scene.Destroy();
            // After Destroy, one more frame lets the camera be destroyed; Unity's == then compares
            // a destroyed object equal to null.
            c.world.Frames(1, City.Dt);
            Assert.True(cam == null);
        }
    }

    /// <summary>
    /// Sets the target, then steps frames and entity updates until the Lua callback count rises. It
    /// returns the frame on which the count rose, or −1 if that doesn't happen within 199 frames.
    /// </summary>
    static int WalkFrames(D2MainCityEntity npc, float x, float z, LuaFunction cb, Func<int> calls)
    {
        npc.SetNextPos(x, 0f, z, cb);
        int before = calls();
        for (int n = 1; n < 200; n++)
        {
            FrameLoop.RunFrame(City.Dt);
            npc.UpdateGraph(33);
            // On the first frame, the entity's x scale is −1 when the target lies left of where it
            // stands and 1 otherwise.
            if (n == 1) Assert.Equal(x < npc.objRoot.transform.position.x ? -1 : 1, npc.entityScale.x);
            if (calls() > before) return n;
        }
        return -1;
    }

    [Fact]
    public void EntityWalksToItsNextPosFacingTheWayAndCallsBackOnceAtItsSpeed()
    {
        using (City c = new City())
        {
            D2MainScene scene = c.Scene();
            // A root that does not load leaves no hero behind.
            new D2MainCityEntity(scene, 2) { prefabPath = "Test/Hero.prefab", rootPath = "Test/Missing.prefab" }.InitGraph();
            c.world.Frames(1, City.Dt);
            Assert.Null(GameObject.Find("Hero(Clone)"));
            D2MainCityEntity npc = new D2MainCityEntity(scene, 1) { prefabPath = "Test/Hero.prefab", rootPath = "Test/Walker.prefab", skinName = "base" };
            npc.InitGraph();
            Assert.True(npc.IsGraphInited());
            // The walker root is parented under the scene's effect root; with
            // isParticipateInSceneSort left unset, its order is 100.
            Assert.Same(scene.effectRoot.transform, npc.objRoot.transform.parent);
            Assert.Equal(100, npc.sortingOrder);

            c.lua.DoString("arrived = 0");
            Func<int> calls = () => (int)c.lua.DoString<double>("return arrived");
            LuaFunction cb = c.lua.DoString<LuaFunction>("return function() arrived = arrived + 1 end");
            // 2.236 units at 2 per second, 15 frames a unit.
            int slow = WalkFrames(npc, -2f, 1f, cb, calls);
            Assert.InRange(slow, 32, 34);
            Assert.True((npc.objRoot.transform.position - new Vector3(-2f, 0f, 1f)).magnitude < 0.05f);
            // Five more frames after arrival leave the count at 1, so the callback fires once per
            // SetNextPos.
            for (int i = 0; i < 5; i++) { FrameLoop.RunFrame(City.Dt); npc.UpdateGraph(33); }
            Assert.Equal(1, calls());

            npc.SetEntitySpeed(4f);
            // Back to the origin at speed 4: 2.236 ÷ 4 = 0.559 s, about 16.8 frames. The entity
            // ends exactly on the target.
            int fast = WalkFrames(npc, 0f, 0f, c.lua.DoString<LuaFunction>("return function() arrived = arrived + 1 end"), calls);
            Assert.InRange(fast, 16, 17);
            Assert.Equal(Vector3.zero, npc.objRoot.transform.position);
            npc.ClearGraph();
        }
    }

    [Fact]
    public void ClickToMoveSendsItsAgentToTheClickedGroundUnlessShiftIsHeld()
    {
        using (TestWorld w = new TestWorld())
        {
            // An orthographic camera looks straight down from y 10, so a screen point maps onto
            // the ground's X/Z.
            GameObject eye = new GameObject("Camera", typeof(Camera)) { tag = "MainCamera" };
            eye.transform.position = new Vector3(0f, 10f, 0f);
            eye.transform.rotation = Quaternion.Euler(90f, 0f, 0f);
            eye.GetComponent<Camera>().orthographic = true;
            GameObject ground = new GameObject("Ground", typeof(BoxCollider));
            // The ground box is 0.2 tall, so its top face, where the click ray hits, is at y 0.1.
            ground.GetComponent<BoxCollider>().size = new Vector3(20f, 0.2f, 20f);
            ClickToMove mover = new GameObject("Walker").AddComponent<ClickToMove>();
            NavMeshAgent agent = mover.GetComponent<NavMeshAgent>();
            w.Frames(1);

            // The mouse goes down for one frame over (2, 0, 1). Sixty frames later the agent
            // stands at the hit point (2, 0.1, 1), and its rotation is still the 90° pitch.
            Input.mousePosition = eye.GetComponent<Camera>().WorldToScreenPoint(new Vector3(2f, 0f, 1f));
            Input.SetMouseButton(0, true);
            w.Frames(1);
            Input.SetMouseButton(0, false);
            w.Frames(60);
            Assert.True((mover.transform.position - new Vector3(2f, 0.1f, 1f)).magnitude < 0.01f);
            Assert.Equal(Quaternion.Euler(90f, 0f, 0f), mover.transform.rotation);

            // While LeftShift is held, a click over (−3, 0, 0) leaves the agent's destination at
            // the earlier point.
            Input.SetKey(KeyCode.LeftShift, true);
            Input.mousePosition = eye.GetComponent<Camera>().WorldToScreenPoint(new Vector3(-3f, 0f, 0f));
            Input.SetMouseButton(0, true);
            w.Frames(30);
            Assert.True((agent.destination - new Vector3(2f, 0.1f, 1f)).magnitude < 0.01f);
        }
    }

    [Fact]
    public void LuaBuildsTheCityAndWalksAnEntityWithAnArrivalCallback()
    {
        using (City c = new City())
        {
            // The whole city is built from Lua at speed 3. The first arrival callback counts 1 and
            // sends the entity back to the origin, and that second callback adds 10.
            c.lua.DoString(@"
                city = D2MainScene.New()
                city:Init('Test/City.prefab', {x = 0, y = 0, z = 0}, {x = 0, y = 10, z = 0})
                npc = D2MainCityEntity.New(city, 3)
                npc.prefabPath = 'Test/Hero.prefab'
                npc.rootPath = 'Test/Walker.prefab'
                npc.isParticipateInSceneSort = true
                npc:InitGraph()
                npc:SetEntitySpeed(3)
                arrived = 0
                npc:SetNextPos(1.5, 0, 0, function()
                    arrived = arrived + 1
                    npc:SetNextPos(0, 0, 0, function() arrived = arrived + 10 end)
                end)
                function tick() npc:UpdateGraph(33) city:UpdateScene(0.033) end");
            // Each leg is 1.5 units at 3 per second, 15 frames, so 40 frames cover both legs.
            for (int i = 0; i < 40; i++)
            {
                c.world.Frames(1, City.Dt);
                c.lua.DoString("tick()");
            }
            // A total of 11 means each callback ran exactly once.
            Assert.Equal(11.0, c.lua.DoString<double>("return arrived"));
            // With isParticipateInSceneSort set, the sorting order is 5 rather than the 100 seen
            // without it.
            Assert.Equal(5.0, c.lua.DoString<double>("return npc.sortingOrder"));
            // The hero lies under "Hero" in the scene root and is back at the origin after the
            // return leg.
            Transform root = c.lua.DoString<GameObject>("return city.sceneRoot").transform.Find("Hero");
            Assert.Equal(Vector3.zero, root.position);
            c.lua.DoString("npc:ClearGraph() city:Destroy()");
        }
    }
}
