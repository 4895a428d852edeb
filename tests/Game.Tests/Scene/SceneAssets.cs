// Writes the Spine, particle and scene prefabs the scene tests load (into a TestWorld's media folder).
public static class SceneAssets
{
    // Hero: bones root > body > hand; slots body and weapon; skins default and base; clips idle (1 s),
    // attack (0.5 s, event "hit" at 0.25 s, moves the hand from x 0.5 to 1.5).
    public static void Write(TestWorld w)
    {
        // An empty material; the atlas and Hero's renderer both refer to it by its Assets/Media
        // path.
        w.WriteMedia("Test/hero.mat", "");
        w.WriteMedia("Test/Hero_Atlas.asset", "{\"$type\":\"Spine.Unity.AtlasAsset\",\"materials\":[{\"$asset\":\"Assets/Media/Test/hero.mat\"}]}");
        // Skeleton data shared by Hero and Fx; the tests trace their expected numbers from these
        // values, such as hand x 0.5 to 1.5 and hit's intValue 7.
        w.WriteMedia("Test/Hero_SkeletonData.asset", @"{""$type"":""Spine.Unity.SkeletonDataAsset"",
""atlasAssets"":[{""$asset"":""Assets/Media/Test/Hero_Atlas.asset""}],
""bones"":[{""name"":""root""},{""name"":""body"",""parent"":""root"",""y"":1},{""name"":""hand"",""parent"":""body"",""x"":0.5,""y"":0.2}],
""slots"":[{""name"":""body"",""bone"":""body"",""attachment"":""body""},{""name"":""weapon"",""bone"":""hand"",""attachment"":""wuqi""}],
""skins"":[{""name"":""default"",""attachments"":[{""slot"":""body"",""attachment"":{""name"":""body"",""width"":1,""height"":2}}]},
 {""name"":""base"",""attachments"":[{""slot"":""weapon"",""attachment"":{""name"":""wuqi"",""width"":0.5,""height"":0.25}}]}],
""events"":[{""name"":""hit"",""intValue"":7}],
""animations"":[{""name"":""idle"",""duration"":1},
 {""name"":""attack"",""duration"":0.5,""events"":[{""name"":""hit"",""time"":0.25}],
  ""bones"":[{""bone"":""hand"",""time"":0,""x"":0.5,""y"":0.2},{""bone"":""hand"",""time"":0.5,""x"":1.5,""y"":0.2}]}]}");
        // The MeshRenderer's sorting order 5 is what BattleSceneTests reads back from the entity.
        w.WriteMedia("Test/Hero.prefab", @"{""name"":""Hero"",""components"":[
{""type"":""Spine.Unity.SkeletonAnimation"",""skeletonDataAsset"":{""$asset"":""Assets/Media/Test/Hero_SkeletonData.asset""}},
{""type"":""UnityEngine.MeshRenderer"",""m_SortingOrder"":5,""m_Materials"":[{""$asset"":""Assets/Media/Test/hero.mat""}]}]}");
        // Fx reuses Hero's skeleton data, so effects can play its idle and attack clips; the tests
        // expect GUID 0 for any other clip name.
        w.WriteMedia("Test/Fx.prefab", @"{""name"":""Fx"",""components"":[
{""type"":""Spine.Unity.SkeletonAnimation"",""skeletonDataAsset"":{""$asset"":""Assets/Media/Test/Hero_SkeletonData.asset""}}]}");
        // Emits for 0.3 s with a 0.1 s lifetime, which the tests expect to end after 0.4 s.
        w.WriteMedia("Test/Par.prefab", @"{""name"":""Par"",""components"":[
{""type"":""UnityEngine.ParticleSystem"",""m_Duration"":0.3,""m_StartLifetime"":0.1},
{""type"":""cs.ParticleSystemController""},{""type"":""cs.ParticleSystemExtra""}]}");
        // FreeParallax finds the child far through the $ref and moves it at half the camera's
        // speed.
        w.WriteMedia("Test/Scene.prefab", @"{""name"":""Scene"",""components"":[
{""type"":""FreeParallax"",""Elements"":[{""GameObjects"":[{""$ref"":""far""}],""SpeedRatio"":0.5}]}],
""children"":[{""name"":""far""}]}");
    }
}
