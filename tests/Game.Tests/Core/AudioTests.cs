/*
 * Drives AudioManager with audio prefabs written as media to check background-music fades and the
 * allocation of one-shot ids. The helper below advances time in 0.1 s steps, so the fade figures
 * count tenths of a second. The ids show which sounds still hold a slot: stopped or finished
 * one-shots give theirs back, and looping ones keep them.
 */
using cs;
using UnityEngine;
using Xunit;

public class AudioTests
{
    /// <summary>
    /// Writes a wav file and a prefab whose AudioSource is not set to play on awake and whose clip
    /// refers to that wav by its full Assets path.
    /// </summary>
    static void WriteAudioPrefab(TestWorld w, string name)
    {
        w.WriteMedia("Test/Audio/" + name + ".wav", "RIFF");
        w.WriteMedia("Test/Audio/" + name + ".prefab", "{\"name\":\"" + name + "\",\"components\":[{\"type\":\"UnityEngine.AudioSource\",\"playOnAwake\":false,"
            + "\"clip\":{\"$asset\":\"Assets/Media/Test/Audio/" + name + ".wav\"}}]}");
    }

    /// <summary>
    /// Each step runs one world frame of 0.1 s and then ticks the audio manager with the same 0.1
    /// s.
    /// </summary>
    static void Frames(TestWorld w, int count)
    {
        for (int i = 0; i < count; i++)
        {
            w.Frames(1, 0.1f);
            Singleton<AudioManager>.Get().Tick(0.1f);
        }
    }

    [Fact]
    public void BgmFadesInAndOutOverFramesAndOneShotsReleaseTheirIds()
    {
        using (TestWorld w = new TestWorld())
        {
            WriteAudioPrefab(w, "bgm1");
            WriteAudioPrefab(w, "bgm2");
            WriteAudioPrefab(w, "hit");
            AudioManager audio = Singleton<AudioManager>.Get();
            GameObject root = GameObject.Find("Audios");

            audio.PlayBGM("Test/Audio/bgm1.prefab");
            AudioSource first = root.transform.GetChild(0).GetComponent<AudioSource>();
            Frames(w, 2);
            Assert.True(first.isPlaying);
            // After two steps the volume is about 0.05, roughly 0.025 per step. After 40 more
            // steps (42 × 0.025 would exceed 1) the volume stays at exactly 1.
            Assert.InRange(first.volume, 0.04f, 0.06f);
            Frames(w, 40);
            Assert.Equal(1f, first.volume);

            audio.PlayBGM("Test/Audio/bgm2.prefab");
            Frames(w, 2);
            // Starting bgm2 fades the first track down by the same step instead of cutting it, so
            // it is still playing at about 0.95.
            Assert.InRange(first.volume, 0.94f, 0.96f);
            Assert.True(first.isPlaying);
            Frames(w, 42);
            // After 44 steps in all, the first source is either stopped or deactivated, and the
            // source now found under the root is playing, with its volume still partway up.
            Assert.False(first.gameObject.activeInHierarchy || first.isPlaying);
            AudioSource second = root.GetComponentInChildren<AudioSource>();
            Assert.True(second.isPlaying);
            Assert.InRange(second.volume, 0.01f, 0.5f);

            // The same track asked for again while it fades out plays once the fade is over.
            audio.StopBGM();
            audio.PlayBGM("Test/Audio/bgm2.prefab");
            Frames(w, 30);
            Assert.True(root.GetComponentInChildren<AudioSource>().isPlaying);

            int id = audio.PlayAudio("Test/Audio/hit.prefab");
            int other = audio.PlayAudio("Test/Audio/hit.prefab");
            // One-shot ids start at 1 and rise, and a missing prefab returns 0.
            Assert.Equal(new[] { 1, 2 }, new[] { id, other });
            Assert.Equal(0, audio.PlayAudio("Test/Audio/none.prefab"));
            audio.StopAudio(id);
            // Stopping id 1 frees it immediately for the next sound.
            Assert.Equal(1, audio.PlayAudio("Test/Audio/hit.prefab"));
            Frames(w, 12);
            // After 1.2 s the non-looping sounds have ended and given their ids back, so numbering
            // restarts at 1, and the looping sound (passed true) takes 2. After another 1.2 s only
            // that loop keeps its id, so the next two sounds get 1 and 3.
            Assert.Equal(1, audio.PlayAudio("Test/Audio/hit.prefab"));
            Assert.Equal(2, audio.PlayAudio("Test/Audio/hit.prefab", true));
            Frames(w, 12);
            // Only the looping sound still holds its id.
            Assert.Equal(new[] { 1, 3 }, new[] { audio.PlayAudio("Test/Audio/hit.prefab"), audio.PlayAudio("Test/Audio/hit.prefab") });
        }
    }
}
