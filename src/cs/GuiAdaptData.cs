using System;
using System.Collections.Generic;
using UnityEngine;

namespace cs
{
    /// <summary>
    /// Screen size of one device model; width is the short side and height the long side.
    /// </summary>
    [Serializable]
    public class PhoneData
    {
        public string name;
        public int width;
        public int height;
    }

    /// <summary>
    /// Per device model screen data, read from the GuiAdaptData asset on first use.
    /// </summary>
    public class GuiAdaptData : ScriptableObject
    {
        [SerializeField]
        private List<PhoneData> m_listPhoneDatas = new List<PhoneData>();

        private static string ms_strMediaPath = "Main/CustomAsset/GuiAdaptData.asset";
        private static AssetObj ms_asset = null;

        /// <summary>
        /// Null while the asset cannot be loaded.
        /// </summary>
        public static GuiAdaptData Get()
        {
            if (ms_asset == null || ms_asset.Obj == null)
            {
                ms_asset = Singleton<AssetManager>.Get().CreateObject(ms_strMediaPath, typeof(GuiAdaptData), false, false);
            }
            return ms_asset.Obj as GuiAdaptData;
        }

        /// <summary>
        /// Null for a model that is not listed.
        /// </summary>
        public PhoneData GetPhoneDataByName(string a_strName)
        {
            for (int i = 0; i < m_listPhoneDatas.Count; i++)
            {
                if (m_listPhoneDatas[i].name == a_strName)
                {
                    return m_listPhoneDatas[i];
                }
            }
            return null;
        }
    }
}
