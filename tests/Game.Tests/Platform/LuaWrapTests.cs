using System.IO;
using System.Runtime.CompilerServices;
using cs;
using LuaInterface;
using UnityEngine;
using Xunit;

public class LuaWrapTests
{
    [Fact]
    public void LuaCreatesARowAndReadsAndWritesItsTypedColumns()
    {
        using (TestWorld w = new TestWorld())
        using (LuaState lua = new LuaState())
        {
            LuaBinder.Bind(lua);
            RowData cells = new RowData { arrIntArrayValues = new[] { new IntArray(), new IntArray() } };
            RowData row = lua.DoString<LuaFunction>(@"return function(src)
                local r = cs.RowData.New()
                r.nID = 7
                r.arrIntValues = {1, 2, 3}
                r.arrIntValues[1] = 20
                r.arrFloatValues = {0.5}
                r.arrStringValues = {'a', 'b'}
                r.arrIntArrayValues = {src.arrIntArrayValues[1]}
                assert(r.nID == 7 and #r.arrIntValues == 3 and r.arrIntValues[1] == 20 and r.arrStringValues[1] == 'b')
                return r
            end").Invoke<RowData, RowData>(cells);
            Assert.Equal(new[] { 1, 20, 3 }, row.arrIntValues);
            Assert.Equal(new[] { 0.5f }, row.arrFloatValues);
            Assert.Equal(new[] { "a", "b" }, row.arrStringValues);
            Assert.Same(cells.arrIntArrayValues[1], Assert.Single(row.arrIntArrayValues));
        }
    }

    [Fact]
    public void AndroidBridgeFailsWithoutAJavaVMAndPassesArgumentsUpToTheFirstNil()
    {
        using (TestWorld w = new TestWorld())
        using (LuaState lua = new LuaState())
        {
            LuaBinder.Bind(lua);
            // A class object whose Java side is missing, as the wraps would get one on a phone.
            AndroidJavaClass cls = (AndroidJavaClass)RuntimeHelpers.GetUninitializedObject(typeof(AndroidJavaClass));
            string errors = lua.DoString<LuaFunction>(@"return function(cls)
                local r = {}
                local function try(f, ...) local ok, e = pcall(f, ...) r[#r + 1] = ok and 'ok' or tostring(e) end
                try(UnityEngine.AndroidJavaClass.New, 'com.unity3d.player.UnityPlayer')
                try(UnityEngine.AndroidJavaObject.New, 'java.lang.String', 'x')
                try(cls.CallStaticInt, cls, 'getLevel', 1, 2, nil, 4)
                try(cls.CallString, cls, 'getName')
                try(cls.SetStaticInt, cls, 'level', 3)
                return table.concat(r, '|')
            end").Invoke<AndroidJavaClass, string>(cls);
            string[] e = errors.Split('|');
            Assert.Contains("no Java VM: new com.unity3d.player.UnityPlayer with 0 argument(s)", e[0]);
            Assert.Contains("no Java VM: new java.lang.String with 1 argument(s)", e[1]);
            Assert.Contains("CallStatic<Int32> getLevel with 2 argument(s)", e[2]);
            Assert.Contains("Call<String> getName with 0 argument(s)", e[3]);
            Assert.Contains("SetStatic<Int32> level with 1 argument(s)", e[4]);

            Assert.Null(Utility.CreateAndroidJavaObject("java.lang.String", "x", null, 3));
            Assert.Null(Utility.CreateAndroidJavaClass("com.unity3d.player.UnityPlayer"));
            Assert.Null(Utility.GetAndroidJavaObject("com.unity3d.player.UnityPlayer", "currentActivity"));
            Logger.Clear();
            string log = File.ReadAllText(Directory.GetFiles(Application.persistentDataPath, "log_*.txt")[0]);
            Assert.Contains("[error] CreateAndroidJavaObject java.lang.String error!", log);
            Assert.Contains("[error] no Java VM: new java.lang.String with 1 argument(s)", log);
            Assert.Contains("[error] GetAndroidJavaObject com.unity3d.player.UnityPlayer error!", log);
        }
    }
}
