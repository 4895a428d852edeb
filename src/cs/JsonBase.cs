/*
 * A ScriptableObject asset holding name/id pairs, loaded once through AssetManager from Setting's
 * cmdFilePath and cached in a static field. Load builds a name-to-entry dictionary on the first
 * load, GetCmdID answers lookups from that dictionary, and UnLoad releases the asset so that the
 * next Load reads it again.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LuaInterface;

namespace cs
{
    [Serializable]
    public class JsonBase : ScriptableObject
    {
        [SerializeField]
        private JsonInfo[] m_arrJsonInfos;

        private Dictionary<string, JsonInfo> m_dictJsonInfo = null;

        /// <summary>
        /// Shared by every Load call; null until the first Load and again after UnLoad, which is
        /// what makes Load go back to AssetManager.
        /// </summary>
        private static AssetObj ms_LoadedJson = null;
        
        public static JsonBase Load()
        {
            if (ms_LoadedJson != null)
            {
                return ms_LoadedJson.Obj as JsonBase;
            }

            ms_LoadedJson = Singleton<AssetManager>.Get().CreateObject(Setting.Get().cmdFilePath, typeof(JsonBase), false, false);
            JsonBase json = ms_LoadedJson.Obj as JsonBase;
            json._Optimize();

            return json;
        }

        public static void UnLoad()
        {
            if (ms_LoadedJson != null)
            {
                Singleton<AssetManager>.Get().DestroyObject(ms_LoadedJson);
                ms_LoadedJson = null;
            }
        }

        [NoToLuaAttribute]
        public void Setup(JsonInfo[] a_arrJsonInfos)
        {
            m_arrJsonInfos = a_arrJsonInfos;
        }

        public int GetCmdID(string a_strName)
        {
            JsonInfo info = null;
            m_dictJsonInfo.TryGetValue(a_strName, out info);
            if (info != null)
            {
                return info.id;
            }

            // A name not in the table and an entry whose id is 0 both give 0.
            return 0;
        }

        private void _Optimize()
        {
            if (m_dictJsonInfo == null)
            {
                m_dictJsonInfo = new Dictionary<string, JsonInfo>();
                for (int i = 0; i < m_arrJsonInfos.Length; ++i)
                {
                    // Dictionary.Add throws ArgumentException if two entries share a name.
                    m_dictJsonInfo.Add(m_arrJsonInfos[i].name, m_arrJsonInfos[i]);
                }
            }
        }
    }
}
