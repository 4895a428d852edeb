/*
 * A singleton that plays one background track with fade-in and fade-out, plus any number of sound
 * effects. Each sound is loaded through AssetManager as a GameObject with an AudioSource and is
 * parented under a root object that _Initialize creates, so _Initialize must run before anything
 * is played. Background music uses two slots: m_currBGM is the track that is playing or fading,
 * and m_newBGM is a loaded track waiting until the current one has faded out and Tick has released
 * it. Effects are kept under integer IDs returned by PlayAudio. AudioObj wrappers are reused
 * through a pool, and Tick must be called every frame for fades and cleanup to progress.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityExtension;

namespace cs
{
    public class AudioManager : Singleton<AudioManager>, IUpdate
	{
        private GameObject m_objRoot = null;

		class AudioObj
		{
			public AssetObj    asset = null;
			public AudioSource audio = null;

			public float targetVolume = 0.0f;

			public EAudioState state = EAudioState.Invalid;
		};

		private AudioObj m_currBGM = null;
		private AudioObj m_newBGM = null;
		/// <summary>
		/// Keys come from _GetValidID and start at 1, which leaves 0 free as PlayAudio's failure
		/// value.
		/// </summary>
		private Dictionary<int, AudioObj> m_dictPlayingAudios = new Dictionary<int, AudioObj>();
		private ObjectPool<AudioObj> m_objPool = new ObjectPool<AudioObj>();

        /// <summary>
        /// Volume change per second during fades. At 0.25, a fade from 0 to a target of 1.0 takes
        /// about 4 seconds of Tick time.
        /// </summary>
        private float m_fVolumeChangeSpeed = 0.25f;

		enum EAudioState
		{
			Invalid = -1,
			FadeIn = 0,
			FadeOut,
			Playing,
			Stopped,
		};

        private bool m_bBMGEnabled = true;

		public bool BGMEnabled
		{
			get { return m_bBMGEnabled; }
			set
			{
				m_bBMGEnabled = value;
				// Turning music off fades out the current track and discards any waiting one.
				// Turning it back on does not restart anything.
				if (!m_bBMGEnabled)
				{
					StopBGM();
				}
			}
		}

		public void PlayBGM(string a_strPath, bool a_bLoop = true, float a_fVolume = 1.0f)
		{
			if (!BGMEnabled)
			{
				return;
			}

			// 播放的一样
			if (m_currBGM != null && m_currBGM.asset.path == a_strPath
				&& (m_currBGM.state == EAudioState.FadeIn || m_currBGM.state == EAudioState.Playing))
			{
				return;
			}

			// Starts the fade-out of the current track. The new track can only start once the
			// current slot is empty.
			StopBGM();

			var assetObj = AssetManager.Get().CreateObject(a_strPath, typeof(GameObject), true, false);
			// If loading did not finish, the object is destroyed at once and nothing plays.
			if (assetObj.LoadState == EAssetLoadState.Done)
			{
				var objAudio = assetObj.gameObject;
				objAudio.SetActive(true);
				objAudio.transform.SetParent(m_objRoot.transform, false);

				var audio = objAudio.GetComponent<AudioSource>();
				audio.loop = a_bLoop;
				// Starts silent so that the fade-in in Tick raises it to targetVolume.
				audio.volume = 0;

				m_newBGM = m_objPool.Get();
				m_newBGM.asset = assetObj;
				m_newBGM.audio = audio;
				m_newBGM.targetVolume = a_fVolume;
				m_newBGM.state = EAudioState.Invalid;
				// Plays at once only when no current track exists. Otherwise it waits in m_newBGM
				// until Tick releases the faded-out current track.
				_TryPlayNewBGM();
			}
			else
			{
				AssetManager.Get().DestroyObject(assetObj);
			}
		}

		public void StopBGM()
		{
			if (m_currBGM != null)
			{
				// A track that is already fading out or stopped is left alone.
				if (m_currBGM.state == EAudioState.FadeIn || m_currBGM.state == EAudioState.Playing)
				{
					m_currBGM.state = EAudioState.FadeOut;
					m_currBGM.targetVolume = 0;
				}
			}

			// The waiting track has not started yet, so its asset is destroyed immediately instead
			// of being faded.
			if (m_newBGM != null)
			{
				AssetManager.Get().DestroyObject(m_newBGM.asset);
				m_objPool.Release(m_newBGM);
				m_newBGM = null;
			}
		}

		public int PlayAudio(string a_strPath, bool a_bLoop = false, float a_fVolume = 1.0f)
		{
			var assetObj = AssetManager.Get().CreateObject(a_strPath, typeof(GameObject), true, false);
			if (assetObj.LoadState == EAssetLoadState.Done)
			{
				var objAudio = assetObj.gameObject;
				objAudio.SetActive(true);
				objAudio.transform.SetParent(m_objRoot.transform, false);
				var audio = objAudio.GetComponent<AudioSource>();
				audio.loop = a_bLoop;
				// Effects start at their given volume with no fade.
				audio.volume = a_fVolume;
				audio.Play();

				int nID = _GetValidID();
				var objAudioObj = m_objPool.Get();
				objAudioObj.asset = assetObj;
				objAudioObj.audio = audio;
				m_dictPlayingAudios.Add(nID, objAudioObj);
				return nID;
			}
			else
			{
				AssetManager.Get().DestroyObject(assetObj);
				// Returns 0 on a failed load, and 0 is never a valid ID.
				return 0;
			}
		}

		public void StopAudio(int a_nID)
		{
			// Unknown or already released IDs are ignored.
			if (m_dictPlayingAudios.ContainsKey(a_nID))
			{
				var audioObj = m_dictPlayingAudios[a_nID];
				audioObj.audio.Stop();
				AssetManager.Get().DestroyObject(audioObj.asset);
				m_dictPlayingAudios.Remove(a_nID);
				m_objPool.Release(audioObj);
			}
		}
        public void Tick( float a_fElapsed )
		{
			// 正在播放的BGM
			if (m_currBGM != null)
			{
				if (m_currBGM.state == EAudioState.FadeIn)
				{
					if (m_currBGM.audio.volume < m_currBGM.targetVolume)
					{
                        m_currBGM.audio.volume += m_fVolumeChangeSpeed * a_fElapsed;
					}

					// Clamps any overshoot. For example, with a target of 0.5, a volume of 0.49
					// and 0.1 seconds elapsed, the volume becomes 0.515 and is set back to 0.5.
					if (m_currBGM.audio.volume >= m_currBGM.targetVolume)
					{
						m_currBGM.audio.volume = m_currBGM.targetVolume;
						m_currBGM.state = EAudioState.Playing;
					}
				}
				else if (m_currBGM.state == EAudioState.FadeOut)
				{
					if (m_currBGM.audio.volume > m_currBGM.targetVolume)
					{
                        m_currBGM.audio.volume -= m_fVolumeChangeSpeed * a_fElapsed;
					}

					// At the target of 0 the source is stopped. It is released on the next Tick,
					// and then the waiting track starts.
					if (m_currBGM.audio.volume <= m_currBGM.targetVolume)
					{
						m_currBGM.audio.volume = m_currBGM.targetVolume;
						m_currBGM.audio.Stop();
						m_currBGM.state = EAudioState.Stopped;
					}
				}
				else if (m_currBGM.state == EAudioState.Stopped)
				{
					AssetManager.Get().DestroyObject(m_currBGM.asset);
					m_objPool.Release(m_currBGM);
					m_currBGM = null;

					_TryPlayNewBGM();
				}
			}

			// 正在播放的Audio
			var arrFinishedAudios = ListPool<int>.Get();
			// IDs are collected first and removed afterwards, because removing from the dictionary
			// while enumerating it would break the foreach.
			foreach (var kvp in m_dictPlayingAudios)
			{
				AudioObj audioObj = kvp.Value;
				// A looping effect keeps playing, so only StopAudio or _Clear removes it.
				if (!audioObj.audio.isPlaying)
				{
					arrFinishedAudios.Add(kvp.Key);
				}
			}
			for (int i = 0; i < arrFinishedAudios.Count; ++i)
			{
				var nID = arrFinishedAudios[i];
				var audioObj = m_dictPlayingAudios[nID];

				audioObj.audio.Stop();
				AssetManager.Get().DestroyObject(audioObj.asset);
				m_dictPlayingAudios.Remove(nID);
				m_objPool.Release(audioObj);
			}
			ListPool<int>.Release(arrFinishedAudios);
		}

		protected int _GetValidID()
		{
			// Linear search for the smallest unused ID. For example, with IDs 1 and 3 in use, it
			// returns 2.
			int nID = 1;
			while (m_dictPlayingAudios.ContainsKey(nID))
				++nID;
			return nID;
		}

		protected void _TryPlayNewBGM()
		{
			if (m_currBGM == null && m_newBGM != null)
			{
				m_currBGM = m_newBGM;
				m_currBGM.audio.Play();
				// The volume is reset to 0 after Play so the fade-in always starts from silence.
				m_currBGM.audio.volume = 0;
				m_currBGM.state = EAudioState.FadeIn;

				m_newBGM = null;
			}
		}

		/// <summary>
		/// Destroys the root object and every asset still held, then empties the pool. Sounds are
		/// not faded out first.
		/// </summary>
		protected override void _Clear()
		{
            if (m_objRoot != null)
            {
                UnityEngine.Object.Destroy(m_objRoot);
                m_objRoot = null;
            }

			foreach (var kvp in m_dictPlayingAudios)
			{
                AudioObj audioObj = kvp.Value;
                AssetManager.Get().DestroyObject(audioObj.asset);
			}
			m_dictPlayingAudios.Clear();

			if (m_currBGM != null)
			{
				AssetManager.Get().DestroyObject(m_currBGM.asset);
				m_currBGM = null;
			}
			if (m_newBGM != null)
			{
				AssetManager.Get().DestroyObject(m_newBGM.asset);
				m_newBGM = null;
			}
			m_objPool.Clear();
		}
        protected override void _Initialize()
        {
            if (m_objRoot == null)
            {
                m_objRoot = new UnityEngine.GameObject("Audios");
            }
        }
    };

}
