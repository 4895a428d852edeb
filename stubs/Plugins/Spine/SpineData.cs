// Stand-in for Spine's runtime data (spine-csharp): skeleton data, bones, slots, skins, attachments, animations and events.
using System;
using System.Collections.Generic;

namespace Spine
{
    [Serializable]
    public class BoneData
    {
        public string name;
        public string parent;
        public float x, y, rotation, scaleX = 1f, scaleY = 1f;
        public string Name { get { return name; } }
    }

    [Serializable]
    public class SlotData
    {
        public string name;
        public string bone;
        public string attachment;
        public string Name { get { return name; } }
    }

    // A rectangular image piece; region is its place in the atlas texture (pixels), width/height its size in the skeleton.
    [Serializable]
    public class Attachment
    {
        public string name;
        public float x, y, width, height;
        public string texture;
        public UnityEngine.Rect region;

        public Attachment() { }
        public Attachment(string name) { this.name = name; }
        public string Name { get { return name; } }
        public virtual Attachment Copy()
        {
            return new Attachment { name = name, x = x, y = y, width = width, height = height, texture = texture, region = region };
        }
        public override string ToString() { return name; }
    }

    [Serializable]
    public class SkinEntryData
    {
        public string slot;
        public string key;
        public Attachment attachment;
    }

    [Serializable]
    public class SkinData
    {
        public string name;
        public List<SkinEntryData> attachments = new List<SkinEntryData>();
    }

    public class Skin
    {
        internal readonly Dictionary<KeyValuePair<int, string>, Attachment> m_attachments = new Dictionary<KeyValuePair<int, string>, Attachment>();

        public Skin(string name) { if (name == null) throw new ArgumentNullException("name"); this.name = name; }
        public string name;
        public string Name { get { return name; } }
        public IEnumerable<KeyValuePair<KeyValuePair<int, string>, Attachment>> Attachments { get { return m_attachments; } }

        public void AddAttachment(int slotIndex, string name, Attachment attachment)
        {
            if (attachment == null) throw new ArgumentNullException("attachment");
            m_attachments[new KeyValuePair<int, string>(slotIndex, name)] = attachment;
        }
        public Attachment GetAttachment(int slotIndex, string name)
        {
            Attachment a;
            m_attachments.TryGetValue(new KeyValuePair<int, string>(slotIndex, name), out a);
            return a;
        }
        public void RemoveAttachment(int slotIndex, string name) { m_attachments.Remove(new KeyValuePair<int, string>(slotIndex, name)); }
        public override string ToString() { return name; }
    }

    [Serializable]
    public class EventData
    {
        public string name;
        public int intValue;
        public float floatValue;
        public string stringValue;
        public string Name { get { return name; } }
        public int Int { get { return intValue; } }
        public float Float { get { return floatValue; } }
        public string String { get { return stringValue; } }
    }

    // A key of one bone at a time; values between keys are linear.
    [Serializable]
    public class BoneKey
    {
        public string bone;
        public float time;
        public float x, y, rotation, scaleX = 1f, scaleY = 1f;
    }

    [Serializable]
    public class EventKey
    {
        public string name;
        public float time;
    }

    [Serializable]
    public class Animation
    {
        public string name;
        public float duration;
        public List<BoneKey> bones = new List<BoneKey>();
        public List<EventKey> events = new List<EventKey>();

        public string Name { get { return name; } }
        public float Duration { get { return duration; } }

        // Poses the skeleton's bones at time (looped into the clip when loop), blended by alpha over their current values.
        public void Apply(Skeleton skeleton, float time, bool loop, float alpha)
        {
            if (loop && duration > 0f) time %= duration;
            Dictionary<string, List<BoneKey>> byBone = new Dictionary<string, List<BoneKey>>();
            foreach (BoneKey k in bones)
            {
                if (!byBone.TryGetValue(k.bone, out List<BoneKey> l)) byBone[k.bone] = l = new List<BoneKey>();
                l.Add(k);
            }
            // Only bone keys are applied here, with straight-line blending and no curves, and
            // events are never raised; spine-csharp also applies curves and its other timelines
            // and fires events.
            foreach (KeyValuePair<string, List<BoneKey>> p in byBone)
            {
                Bone b = skeleton.FindBone(p.Key);
                if (b == null) continue;
                List<BoneKey> keys = p.Value;
                keys.Sort((u, v) => u.time.CompareTo(v.time));
                int i = 0;
                while (i < keys.Count - 1 && keys[i + 1].time <= time) i++;
                BoneKey a = keys[i], c = i + 1 < keys.Count ? keys[i + 1] : keys[i];
                float t = c.time > a.time ? UnityEngine.Mathf.Clamp01((time - a.time) / (c.time - a.time)) : 0f;
                b.x = Mix(b.x, Lerp(a.x, c.x, t), alpha);
                b.y = Mix(b.y, Lerp(a.y, c.y, t), alpha);
                // Rotation is lerped as raw degrees, so keys at 350 and 10 give 180 at t = 0.5;
                // spine-csharp takes the shorter way round, through 0.
                b.rotation = Mix(b.rotation, Lerp(a.rotation, c.rotation, t), alpha);
                b.scaleX = Mix(b.scaleX, Lerp(a.scaleX, c.scaleX, t), alpha);
                b.scaleY = Mix(b.scaleY, Lerp(a.scaleY, c.scaleY, t), alpha);
            }
        }

        static float Lerp(float a, float b, float t) { return a + (b - a) * t; }
        static float Mix(float from, float to, float alpha) { return from + (to - from) * alpha; }
    }

    public class SkeletonData
    {
        public string name;
        public List<BoneData> bones = new List<BoneData>();
        public List<SlotData> slots = new List<SlotData>();
        public List<Skin> skins = new List<Skin>();
        public Skin defaultSkin;
        public List<EventData> events = new List<EventData>();
        public List<Animation> animations = new List<Animation>();

        public string Name { get { return name; } }
        public Skin DefaultSkin { get { return defaultSkin; } }

        public Animation FindAnimation(string animationName)
        {
            foreach (Animation a in animations) if (a.name == animationName) return a;
            return null;
        }
        public Skin FindSkin(string skinName)
        {
            foreach (Skin s in skins) if (s.name == skinName) return s;
            return null;
        }
        public EventData FindEvent(string eventName)
        {
            foreach (EventData e in events) if (e.name == eventName) return e;
            return null;
        }
        public int FindSlotIndex(string slotName)
        {
            for (int i = 0; i < slots.Count; i++) if (slots[i].name == slotName) return i;
            return -1;
        }
    }

    public class Event
    {
        public Event(float time, EventData data) { Time = time; Data = data; Int = data.intValue; Float = data.floatValue; String = data.stringValue; }
        public EventData Data { get; private set; }
        public float Time { get; private set; }
        public int Int;
        public float Float;
        public string String;
        public override string ToString() { return Data.name; }
    }
}
