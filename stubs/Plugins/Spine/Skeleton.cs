// Stand-in for Spine's runtime skeleton (spine-csharp): bones with local and world transforms, slots, skins and bounds.
using System.Collections.Generic;

namespace Spine
{
    public class Bone
    {
        public BoneData data;
        public Bone parent;
        public float x, y, rotation, scaleX, scaleY;
        public float worldX, worldY, worldRotation, worldScaleX, worldScaleY;

        public Bone(BoneData data, Bone parent) { this.data = data; this.parent = parent; SetToSetupPose(); }
        public BoneData Data { get { return data; } }
        public Bone Parent { get { return parent; } }
        public float X { get { return x; } set { x = value; } }
        public float Y { get { return y; } set { y = value; } }
        public float Rotation { get { return rotation; } set { rotation = value; } }

        public void SetToSetupPose() { x = data.x; y = data.y; rotation = data.rotation; scaleX = data.scaleX; scaleY = data.scaleY; }

        // The parent's world transform applied to this bone's local one (parents are updated first).
        public void UpdateWorldTransform()
        {
            if (parent == null)
            {
                worldX = x; worldY = y; worldRotation = rotation; worldScaleX = scaleX; worldScaleY = scaleY;
                return;
            }
            // Unlike spine-csharp, which keeps a 2x2 world matrix with shear and inherit modes,
            // this stub keeps only position, summed rotation and multiplied scales. The parent's
            // scale stretches the local offset before it is rotated, so a parent with world scaleX
            // 2 and rotation 90 puts a child at local (1, 0) at (0, 2) from the parent.
            float r = parent.worldRotation * UnityEngine.Mathf.Deg2Rad, cos = UnityEngine.Mathf.Cos(r), sin = UnityEngine.Mathf.Sin(r);
            float lx = x * parent.worldScaleX, ly = y * parent.worldScaleY;
            worldX = parent.worldX + lx * cos - ly * sin;
            worldY = parent.worldY + lx * sin + ly * cos;
            worldRotation = parent.worldRotation + rotation;
            worldScaleX = parent.worldScaleX * scaleX;
            worldScaleY = parent.worldScaleY * scaleY;
        }
        public override string ToString() { return data.name; }
    }

    public class Slot
    {
        public SlotData data;
        public Bone bone;
        public Attachment attachment;
        public Slot(SlotData data, Bone bone) { this.data = data; this.bone = bone; }
        public SlotData Data { get { return data; } }
        public Bone Bone { get { return bone; } }
        public Attachment Attachment { get { return attachment; } set { attachment = value; } }
        public override string ToString() { return data.name; }
    }

    public class Skeleton
    {
        public SkeletonData data;
        public List<Bone> bones = new List<Bone>();
        public List<Slot> slots = new List<Slot>();
        public Skin skin;
        public float x, y, time;

        public Skeleton(SkeletonData data)
        {
            this.data = data;
            foreach (BoneData bd in data.bones) bones.Add(new Bone(bd, bd.parent != null ? FindBone(bd.parent) : null));
            foreach (SlotData sd in data.slots) slots.Add(new Slot(sd, FindBone(sd.bone)));
            SetToSetupPose();
        }

        public SkeletonData Data { get { return data; } }
        public List<Slot> Slots { get { return slots; } }
        public Skin Skin { get { return skin; } set { SetSkin(value); } }

        public Bone FindBone(string boneName)
        {
            foreach (Bone b in bones) if (b.data.name == boneName) return b;
            return null;
        }
        public int FindSlotIndex(string slotName) { return data.FindSlotIndex(slotName); }

        public void SetSkin(string skinName)
        {
            Skin s = data.FindSkin(skinName);
            if (s == null) throw new System.ArgumentException("Skin not found: " + skinName);
            SetSkin(s);
        }

        // Slots showing nothing or an attachment of the old skin take the new skin's attachment of their setup name.
        public void SetSkin(Skin newSkin)
        {
            if (newSkin != null)
            {
                // In this stub every slot whose setup attachment name is in the new skin takes
                // that attachment, whatever it shows now; spine-csharp, when a skin is already
                // set, swaps only the attachments that come from the old skin.
                for (int i = 0; i < slots.Count; i++)
                {
                    string n = slots[i].data.attachment;
                    if (n == null) continue;
                    Attachment a = newSkin.GetAttachment(i, n);
                    if (a != null) slots[i].attachment = a;
                }
            }
            skin = newSkin;
        }

        public Attachment GetAttachment(int slotIndex, string attachmentName)
        {
            if (attachmentName == null) return null;
            Attachment a = skin != null ? skin.GetAttachment(slotIndex, attachmentName) : null;
            if (a == null && data.defaultSkin != null) a = data.defaultSkin.GetAttachment(slotIndex, attachmentName);
            return a;
        }

        public void SetToSetupPose() { SetBonesToSetupPose(); SetSlotsToSetupPose(); }
        public void SetBonesToSetupPose() { foreach (Bone b in bones) b.SetToSetupPose(); }
        public void SetSlotsToSetupPose()
        {
            for (int i = 0; i < slots.Count; i++) slots[i].attachment = GetAttachment(i, slots[i].data.attachment);
        }

        /// <summary>
        /// Bones update in list order and no constraints run, where spine-csharp follows its update
        /// cache.
        /// </summary>
        public void UpdateWorldTransform() { foreach (Bone b in bones) b.UpdateWorldTransform(); }
        public void Update(float delta) { time += delta; }

        // Axis-aligned box around the attachments shown, each centred at its bone's world position plus its offset.
        public void GetBounds(out float x, out float y, out float width, out float height, ref float[] vertexBuffer)
        {
            // Unlike spine-csharp, this refreshes world transforms itself, ignores vertexBuffer
            // and attachment rotation, and gives all zeros when no attachment is shown.
            UpdateWorldTransform();
            float minX = float.MaxValue, minY = float.MaxValue, maxX = float.MinValue, maxY = float.MinValue;
            foreach (Slot s in slots)
            {
                Attachment a = s.attachment;
                if (a == null || s.bone == null) continue;
                float cx = s.bone.worldX + a.x * s.bone.worldScaleX, cy = s.bone.worldY + a.y * s.bone.worldScaleY;
                float hw = a.width * 0.5f * System.Math.Abs(s.bone.worldScaleX), hh = a.height * 0.5f * System.Math.Abs(s.bone.worldScaleY);
                minX = System.Math.Min(minX, cx - hw); maxX = System.Math.Max(maxX, cx + hw);
                minY = System.Math.Min(minY, cy - hh); maxY = System.Math.Max(maxY, cy + hh);
            }
            if (minX > maxX) { x = y = width = height = 0f; return; }
            x = minX; y = minY; width = maxX - minX; height = maxY - minY;
        }
    }
}
