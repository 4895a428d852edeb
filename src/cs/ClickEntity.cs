/*
 * Holds a Lua click callback and calls it from _OnClick. Assigning a new callback disposes the
 * previous one, so the component owns each LuaFunction it is given.
 */
using cs;
using UnityEngine;
using LuaInterface;

namespace cs
{
    public class ClickEntity : MonoBehaviour
    {
        private LuaFunction m_onClick;

        public LuaFunction OnClick
        {
            set
            {
                if(m_onClick != null)
                {
                    m_onClick.Dispose();
                    m_onClick = null;
                }
                m_onClick = value;
            }
            get
            {
                return m_onClick;
            }
        }

        public void _OnClick()
        {
            if(OnClick != null)
            {
                OnClick.Call();
            }
        }

    }

}
