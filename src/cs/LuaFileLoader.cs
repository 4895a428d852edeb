using System;
using LuaInterface;

namespace cs
{
    /// <summary>
    /// Feeds Lua source to ToLua from packaged TextAssets.
    /// </summary>
    public class LuaFileLoader : LuaFileUtils
    {
        public LuaFileLoader()
        {
            // Registers this object as the shared LuaFileUtils instance, so ToLua's file lookups
            // come here.
            instance = this;
        }
        
        public override byte[] ReadFile(string fileName)
        {
            byte[] ret = null;
            // A null or empty name returns null without touching assets.
            if (!string.IsNullOrEmpty(fileName))
            {
                // Names are mapped to packaged asset names. Example: "foo" and "foo.lua" both
                // become "foo.lua.bytes".
                if (!fileName.EndsWith(".lua"))
                    fileName += ".lua";
                if (!fileName.EndsWith(".bytes"))
                    fileName += ".bytes";
                
                AssetObj obj = Singleton<AssetManager>.Get().CreateObject(fileName, typeof(UnityEngine.TextAsset), false, false);
                UnityEngine.TextAsset luaFile = obj.Obj as UnityEngine.TextAsset;
                // The bytes are read before the asset object is released on the next line; a
                // missing file gives null, so ToLua reports it through FindFileError.
                ret = luaFile != null ? luaFile.bytes : null;
                Singleton<AssetManager>.Get().DestroyObject(obj);
            }
            return ret;
        }
        
        public override string FindFileError(string fileName)
        {
            return string.Format("load lua file filed, no file {0}！", fileName);
        }
    }
}
