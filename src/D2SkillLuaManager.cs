/*
 * Swaps in the skill Lua loader, whose constructor installs itself as LuaFileUtils.instance.
 */
using UnityEngine;
using cs;
using LuaInterface;

public class D2SkillLuaManager : LuaManager
{
    public D2SkillLuaManager()
        : base()
    {   
    }

    protected override void _CreateFileLoader()
    {
        new D2SkillLuaLoader();
    }
}
