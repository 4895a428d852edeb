/*
 * Checks the skill editor host. StartEditor adds D2SkillGameWorld and runs one frame, after which
 * the LuaManager singleton is a D2SkillLuaManager. StartEditorBattle starts a local D2BattleMain
 * frame loop that calls SkillEditor.OnFrame with the SkillEditor table as self. The tests run the
 * editor through the Player command line and load Lua modules from the project's media folder.
 * They also drive D2SEActor instances, whose effects are keyed by name so they can be moved
 * together.
 */
using System;
using System.IO;
using cs;
using LuaInterface;
using UnityEngine;
using Xunit;

public class SkillEditorTests
{
    // The editor scene's GameObject with D2SkillGameWorld, started by one frame.
    static LuaManager StartEditor(TestWorld w)
    {
        new GameObject("GameWorld").AddComponent<D2SkillGameWorld>();
        w.Frames(1);
        return Singleton<LuaManager>.Get();
    }

    // What the editor's scripts do through the wraps D2BattleMain lacks: a local battle driven by SkillEditor:OnFrame.
    static void StartEditorBattle(LuaManager lua)
    {
        // false selects a local battle, whose frames come from the clock.
        Singleton<D2BattleMain>.Get().StartFrame(false, lua.DoString<LuaFunction>("return SkillEditor.OnFrame"), lua.DoString<LuaTable>("return SkillEditor"));
    }

    [Fact]
    public void PlayerWithTheSkillEditorFlagRunsTheEditorAndExitsZero()
    {
        using (TestWorld w = new TestWorld())
        {
            string output;
            // RunPlayer adds --project with this world's folder; --frames limits the run to 10
            // frames.
            int code = w.RunPlayer(out output, "--skill-editor", "--frames", "10");

            Assert.Equal(0, code);
            Assert.Contains("with D2SkillGameWorld", output);
            // Nine ticks of 33 ms after the start give four 66 ms frames.
            Assert.Contains("Player: 10 frames", output);
            Assert.Contains("skill editor at frame 4", output);
            // Once the player returns, no GameWorld remains.
            Assert.Null(GameWorld.Get());
        }
    }

    [Fact]
    public void EditorLoadsScriptsFromTheProjectAndTicksItsStateEachFrame()
    {
        using (TestWorld w = new TestWorld())
        {
            // Written before the editor starts, so require finds it by its path under the media
            // folder.
            w.WriteMedia("Skill/Keys.lua", "return { slash = 'fx' }");
            LuaManager lua = StartEditor(w);
            Assert.IsType<D2SkillLuaManager>(lua);
            StartEditorBattle(lua);
            w.Frames(4);
            // Four ticks of 33 ms give two 66 ms battle frames.
            Assert.Equal(2, lua.DoString<int>("return SkillEditor.frame"));
            Assert.Equal("fx", lua.DoString<string>("return require('Skill/Keys').slash"));

            // pcall catches the failed require, and select(2, ...) picks out its error message,
            // which names the missing module.
            Assert.Contains("load lua file filed, no file Skill/None！", lua.DoString<string>("return select(2, pcall(require, 'Skill/None'))"));
        }
    }

    [Fact]
    public void LuaActorPlaysASkillMovesItsKeyedEffectAndLeavesTheListWhenCleared()
    {
        using (TestWorld w = new TestWorld())
        {
            SceneAssets.Write(w);
            // The weapon attachment moves to the default skin, which Change(false) reskins with the editor's sprite.
            string data = Path.Combine(w.folder, "Assets/Media/Test/Hero_SkeletonData.asset");
            // Swaps the skin names default and base through the temporary name x, moving the
            // weapon attachment into the default skin.
            File.WriteAllText(data, File.ReadAllText(data).Replace("\"default\"", "\"x\"").Replace("\"base\"", "\"default\"").Replace("\"x\"", "\"base\""));
            w.WriteMedia("Main/Actor/weapon/wq_jian_50.png", "");
            LuaManager lua = StartEditor(w);
            lua.DoString(@"
                scene = D2Scene.New()
                scene:Init('Test/Scene.prefab', {x = 0, y = 0, z = 0}, {x = 0, y = 1, z = -10})
                function NewActor()
                    local a = D2SEActor.New(scene, D2Scene.GenGUID())
                    a.prefabPath = 'Test/Hero.prefab'
                    a:InitGraph()
                    return a
                end
                actor, other = NewActor(), NewActor()
                actor.position = {x = 2, y = 0, z = 1}
                done = 0
                actor:PlayAnim('attack', false, 1, function() done = done + 1 end)
                fx = actor:PlaySpine('Test/Fx.prefab', 'attack', {x = 0, y = 2, z = 0}, {x = 1, y = 1, z = 1}, false, 0, 'slash')
                bad = actor:PlaySpine('Test/Fx.prefab', 'none', {x = 0, y = 0, z = 0}, {x = 1, y = 1, z = 1}, false, 0, 'broken')
                function SkillEditor:OnFrame(frame) actor:UpdateGraph(66) end");
            StartEditorBattle(lua);
            w.Frames(4);
            // Sets local position, scale and rotation on every effect played with the key slash,
            // here only fx.
            lua.DoString("D2SEActor.SetAllEffectTrans('slash', {x = 1, y = 0, z = 0}, {x = 2, y = 2, z = 2}, {x = 0, y = 0, z = 90})");
            D2SEActor actor = lua.DoString<D2SEActor>("return actor");
            Transform fx = ((EffectSpine)actor.GetEffectByGUID(lua.DoString<int>("return fx"))).gameObject.transform;
            Assert.Equal(new Vector3(1f, 0f, 0f), fx.localPosition);
            Assert.Equal(90f, fx.localEulerAngles.z, 3);
            Assert.Equal(new Vector3(2f, 200f, 1f), actor.objRoot.transform.position);
            // A clip the Fx skeleton lacks yields 0, as for D2Scene.PlaySpine.
            Assert.Equal(0, lua.DoString<int>("return bad"));

            // 20 frames in all give ten 66 ms updates, past the 0.5 s attack and Fx clips.
            w.Frames(16);
            Assert.Empty(FrameLoop.exceptions);
            Assert.Equal(1, lua.DoString<int>("return done"));
            Assert.True(actor.IsEffectFinished(lua.DoString<int>("return fx")));

            // other is cleared first, so ChangeAll gives a runtime atlas to actor while other
            // keeps null.
            lua.DoString("other:ClearGraph() D2SEActor.ChangeAll(false)");
            Assert.NotNull(actor.runtimeAtlas);
            Assert.Null(lua.DoString<D2SEActor>("return other").runtimeAtlas);
            lua.DoString("actor:ClearGraph() scene:Destroy()");
        }
    }
}
