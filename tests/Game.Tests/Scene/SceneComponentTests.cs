/*
 * Exercises standalone scene components on bare GameObjects in a TestWorld, driven by w.Frames.
 * Timeline event clips are relayed into an EventTable, and SceneSort assigns sorting orders by
 * height. AnimEventProcessor forwards SendMessage events, and FreeParallaxDemo turns arrow keys
 * into parallax speed. No GameWorld or scene is started, so each test builds only what it needs.
 */
using System.Collections.Generic;
using TimelineExtension;
using UnityEngine;
using UnityEngine.Playables;
using UnityEngine.Timeline;
using Xunit;

public class SceneComponentTests
{
    [Fact]
    public void EventTrackClipsRaiseTheirEventsAtTheirTimes()
    {
        using (TestWorld w = new TestWorld())
        {
            GameObject go = new GameObject("Timeline");
            EventTable table = go.AddComponent<EventTable>();
            List<string> fired = new List<string>();
            // Each listener stamps the time it fired, so the expected strings check both which
            // events ran and when.
            table.GetEvent("a", true).AddListener(() => fired.Add("a@" + Time.time.ToString("0.0")));
            table.GetEvent("b", true).AddListener(() => fired.Add("b@" + Time.time.ToString("0.0")));
            TimelineAsset timeline = ScriptableObject.CreateInstance<TimelineAsset>();
            EventTrack track = timeline.CreateTrack<EventTrack>(null, "events");
            // Clip a starts at 0.5 s, b and the unnamed clip at 1.5 s, each lasting 0.5 s.
            foreach (string name in new[] { "a", "b", "" })
            {
                TimelineClip clip = track.CreateClip<EventClip>();
                ((EventClip)clip.asset).eventName = name;
                clip.start = name == "a" ? 0.5 : 1.5;
                clip.duration = 0.5;
            }
            PlayableDirector director = go.AddComponent<PlayableDirector>();
            director.Play(timeline);
            // 25 frames of 0.1 s run the timeline to 2.5 s, past every clip.
            w.Frames(25, 0.1f);
            Assert.Equal(new[] { "a@0.5", "b@1.5" }, fired);
            // A clip with an empty event name is shown as <<Empty>>; the others show their event
            // names.
            Assert.Equal(new[] { "a", "b", "<<Empty>>" }, new List<TimelineClip>(track.GetClips()).ConvertAll(c => c.displayName));
        }
    }

    [Fact]
    public void SceneSortOrdersChildrenByDepthIncludingLaterOnes()
    {
        using (TestWorld w = new TestWorld())
        {
            GameObject root = new GameObject("root");
            root.AddComponent<SceneSort>();
            // high stands at y 2 and low at y 0; the higher child gets the lower order, numbering
            // from 10.
            MeshRenderer high = Child(root, "high", 2f).AddComponent<MeshRenderer>();
            SpriteRenderer low = Child(root, "low", 0f).AddComponent<SpriteRenderer>();
            w.Frames(1);
            Assert.Equal(10, high.sortingOrder);
            Assert.Equal(11, low.sortingOrder);
            // A child added after the first sort, at y 1, is placed between them on the next
            // frame, pushing low to 12.
            MeshRenderer later = Child(root, "later", 1f).AddComponent<MeshRenderer>();
            w.Frames(1);
            Assert.Equal(new[] { 10, 11, 12 }, new[] { high.sortingOrder, later.sortingOrder, low.sortingOrder });
        }
    }

    static GameObject Child(GameObject parent, string name, float y)
    {
        GameObject go = new GameObject(name);
        go.transform.SetParent(parent.transform, false);
        go.transform.localPosition = new Vector3(0f, y, 0f);
        return go;
    }

    [Fact]
    public void AnimationEventsAreRelayedAndArrowKeysSetTheParallaxSpeed()
    {
        using (TestWorld w = new TestWorld())
        {
            GameObject go = new GameObject("actor");
            AnimEventProcessor relay = go.AddComponent<AnimEventProcessor>();
            string got = null;
            relay.onEvent = s => got = s;
            // SendMessage reaches the component's OnEvent, which hands the string to onEvent.
            go.SendMessage("OnEvent", "footstep");
            Assert.Equal("footstep", got);

            FreeParallaxDemo demo = go.AddComponent<FreeParallaxDemo>();
            demo.parallax = go.AddComponent<FreeParallax>();
            demo.cloud = new GameObject("cloud");
            demo.cloud.AddComponent<Rigidbody2D>();
            // Left arrow sets parallax speed 15 and the cloud's x velocity 0.1; right arrow gives
            // -15; with no key the speed is 0.
            Input.SetKey(KeyCode.LeftArrow, true);
            w.Frames(1);
            Assert.Equal(15f, demo.parallax.Speed);
            Assert.Equal(0.1f, demo.cloud.GetComponent<Rigidbody2D>().velocity.x);
            Input.SetKey(KeyCode.LeftArrow, false);
            Input.SetKey(KeyCode.RightArrow, true);
            w.Frames(1);
            Assert.Equal(-15f, demo.parallax.Speed);
            Input.SetKey(KeyCode.RightArrow, false);
            w.Frames(1);
            Assert.Equal(0f, demo.parallax.Speed);
        }
    }
}
