/*
 * Packs a 16-bit magic counter and a 16-bit slot index into one 32-bit value, so a slot owner such
 * as HandleManager can tell a live handle from a stale one. Init stamps a fresh magic from a
 * counter shared by all handles. Equality and hashing use only the combined 32-bit value.
 */
using System;
using System.Runtime.InteropServices;

namespace cs
{
    public class Handle
    {
        public Handle(UInt32 uHandle = 0)
        {
            // The three fields share the same four bytes, so only the last write, m_uHandle,
            // survives; a handle built with the default 0 stays null until Init.
            m_data.m_uMagic = 0;
            m_data.m_uIndex = 0;
            m_data.m_uHandle = uHandle;
        }
        public void Init(uint idx)
        {
            // The shared counter wraps from 65535 back to 1, so Init never yields magic 0 and the
            // handle is never null afterwards.
            if(++ms_uMagicIndex > 0xFFFF)
                ms_uMagicIndex = 1;

            // The ushort cast truncates any index above 65535.
            m_data.m_uIndex = (ushort)idx;
            m_data.m_uMagic = (ushort)ms_uMagicIndex;
        }

        public UInt32 GetIndex()
        {
            return m_data.m_uIndex;
        }

        public UInt32 GetMagic()
        {
            return m_data.m_uMagic;
        }

        public UInt32 GetHandle()
        {
            return m_data.m_uHandle;
        }

        public bool IsValid()
        {
            return m_data.m_uHandle != 0;
        }

        public bool IsNull()
        {
            return m_data.m_uHandle == 0;
        }

        public static explicit operator uint(Handle a_data)
        {
            return a_data.m_data.m_uHandle;
        }

        public static bool operator == (Handle a_left, Handle a_right)
        {
            if(ReferenceEquals(a_left, a_right))
                return true;
            if(ReferenceEquals(a_left, null) || ReferenceEquals(a_right, null))
                return false;
            return a_left.m_data.m_uHandle == a_right.m_data.m_uHandle;
        }

        public static bool operator != (Handle a_left, Handle a_right)
        {
            return !(a_left == a_right);
        }

        public override bool Equals(object a_obj)
        {
            if(a_obj.GetType() != typeof(Handle))
            {
                return false;
            }
            else
            {
                return this.m_data.m_uHandle == (a_obj as Handle).m_data.m_uHandle;
            }
        }

        public override int GetHashCode()
        {
            return (int)this.m_data.m_uHandle;
        }

        /// <summary>
        /// m_uMagic covers the first two bytes and m_uIndex the next two; on a little-endian
        /// machine, index 3 with magic 5 reads back as handle 0x00030005.
        /// </summary>
        [StructLayout(LayoutKind.Explicit)]
        struct Data
        {
            [FieldOffset(0)]
            internal UInt32 m_uHandle;
            [FieldOffset(0)]
            internal UInt16 m_uMagic;
            [FieldOffset(2)]
            internal UInt16 m_uIndex;
        }

        private Data m_data;

        static UInt32 ms_uMagicIndex = 0;
    }
}
