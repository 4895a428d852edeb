/*
 * Checks the Lua bindings for RowData: Lua creates a row, assigns whole arrays from tables, writes
 * and reads elements by index, and the result shows up as C# arrays. Also checks that Utility's
 * Android helpers return null and log an error when no Java VM exists.
 */
using System.IO;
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
            // Indices from Lua are zero-based here. Index 1 is the second element: arrIntValues
            // becomes {1, 20, 3}, and arrStringValues[1] is 'b'.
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
            // The row holds the very same IntArray object as cells' second entry, not a copy.
            Assert.Same(cells.arrIntArrayValues[1], Assert.Single(row.arrIntArrayValues));
        }
    }

    [Fact]
    public void UtilityAndroidHelpersLogAndReturnNullWithoutAJavaVM()
    {
        using (TestWorld w = new TestWorld())
        {
            Assert.Null(Utility.CreateAndroidJavaObject("java.lang.String", "x", null, 3));
            Assert.Null(Utility.CreateAndroidJavaClass("com.unity3d.player.UnityPlayer"));
            Assert.Null(Utility.GetAndroidJavaObject("com.unity3d.player.UnityPlayer", "currentActivity"));
            Logger.Clear();
            // The test reads the first log_*.txt file and expects both error lines in it once
            // Logger.Clear has run.
            string log = File.ReadAllText(Directory.GetFiles(Application.persistentDataPath, "log_*.txt")[0]);
            Assert.Contains("[error] CreateAndroidJavaObject java.lang.String error!", log);
            Assert.Contains("[error] GetAndroidJavaObject com.unity3d.player.UnityPlayer error!", log);
        }
    }
}
