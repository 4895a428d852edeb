/*
 * Stores named sprites in a serializable asset list, which is searched by name and extended by
 * appending.
 */
using System.Collections.Generic;
using UnityEngine;

namespace cs
{
    [System.Serializable]
    public class SpriteDesc
    {
        public string strName;
        public Sprite sprite;
    }
    public class SpriteGroup : ScriptableObject
    {
        public List<SpriteDesc> arrSprites = new List<SpriteDesc>();

        public Sprite FindSprite(string a_strName)
        {
            for (int i = 0; i < arrSprites.Count; i++)
            {
                // Exact, case-sensitive string comparison; the first matching entry wins, and a
                // missing name yields null.
                if (arrSprites[i].strName == a_strName)
                {
                    return arrSprites[i].sprite;
                }
            }
            return null;
        }
        public void AddSprite(string a_strName, Sprite a_sprite)
        {
            SpriteDesc t_sDesc = new SpriteDesc();
            t_sDesc.strName = a_strName;
            t_sDesc.sprite = a_sprite;
            // There is no duplicate check, so a repeated name adds an entry that FindSprite never
            // reaches.
            arrSprites.Add(t_sDesc);
        }
    }
}
