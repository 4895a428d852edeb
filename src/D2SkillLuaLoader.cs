/*
 * Loads Lua source for the skill editor straight from disk; constructing the loader installs it as
 * the global LuaFileUtils instance.
 */
using UnityEngine;
using System.IO;

using LuaInterface;
using cs;

public class D2SkillLuaLoader : LuaFileUtils 
{
    public D2SkillLuaLoader()
    {
        LuaFileUtils.instance = this;
    }

    public override byte[] ReadFile(string fileName)
    {
        byte[] data = null;
        if (!string.IsNullOrEmpty(fileName))
        {
            // Bare module names get the extension, e.g. "a/b" becomes "a/b.lua".
            if (!fileName.EndsWith(".lua"))
            {
                fileName += ".lua";
            }

            string fullName;
            if (fileName.StartsWith("Assets/"))
            {
                // Drops the 7-character "Assets/" prefix and joins the rest to
                // Application.dataPath, which already ends in the Assets folder.
                fullName = string.Format("{0}/{1}", Application.dataPath, fileName.Substring(7));
            }
            else
            {
                fullName = Utility.MediaPathToFullPath(fileName);
            }
 
            if (File.Exists(fullName))
            {
                data = File.ReadAllBytes(fullName);
            }
            else
            {
                // For a missing file the error is logged and null is returned.
                cs.Logger.Error("lua文件 {0} 不存在！", fullName);
            }
        }

        return data;
    }

    public override string FindFileError(string fileName)
    {
        return string.Format("load lua file filed, no file {0}！", fileName);
    }
}
