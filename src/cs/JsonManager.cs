/*
 * Singleton whose initialize and clear hooks are empty; it holds only a private object field.
 */
using Logic;
using LuaInterface;
using UnityEngine;
using UnityEngine.UI;

namespace cs
{
    public class JsonManager : Singleton<JsonManager>
    {

        object m_cmd;

        protected override void _Initialize()
        {


        }

        protected override void _Clear()
        {
        }

    }
}
