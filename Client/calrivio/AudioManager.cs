/*
 * Plays, pauses, resumes, stops and changes the volume of audio clips, and keeps the music and
 * sound switches in PlayerPrefs. PlayMusic loads the clip asynchronously through GResources and
 * hands the request struct to PlayMusicOnAssetLoaded as user data. A tagged request gets its own
 * GameObject with an AudioSource, an optional fade and an audio tag component from ClientHelper,
 * so the Pause, Resume, Stop and SetMusicVolume calls can later find it by asset path or tag. An
 * untagged request is played one-shot on a shared source on the main listener, or on a temporary
 * object at the origin when there is none. For one-shots, the asset path's reference count is
 * raised at play time and lowered by a delayed timer call after the clip's lifetime.
 */
using System;
using UnityEngine;

namespace calrivio
{
	/// <summary>
	/// Request for PlayMusic; it travels through the asynchronous load as user data, and hasTag
	/// picks the dedicated-object path over the shared one-shot path.
	/// </summary>
	public class PlayMusicStruct
	{
		public string	audioAssetPath	= "";
		public bool		loop			= false;
		public float	volume			= 1.0f;
		public float	fadeInTime		= 0.5f;
		public bool		followListener	= false;
		public Vector3	position		= Vector3.zero;
		public float	pitch			= 1.0f;
		public int		priority		= 128;

		public string Tag1 = "";
		public string Tag2 = "";
		public string Tag3 = "";
		/// <summary>
		/// True when Tag1 is set, or when Tag2 and Tag3 are both set; for example Tag1 "", Tag2
		/// "bgm", Tag3 "" gives false, and the clip goes to the shared one-shot path.
		/// </summary>
		public bool hasTag { get { return !string.IsNullOrEmpty(this.Tag1) || (!string.IsNullOrEmpty(this.Tag2) && !string.IsNullOrEmpty(this.Tag3)); } }
	} // class PlayMusicStruct

	/// <summary>
	/// When all is set, every tagged audio is handled and the path and Tag are ignored; otherwise a
	/// source matching the path and one matching the tag are both handled.
	/// </summary>
	public class PauseMusicStruct
	{
		public bool all = false;
		public string audioAssetPath = "";
		public string Tag = "";
		/// <summary>
		/// _PauseMusic pauses a playing source only when this flag is set and the source itself
		/// loops.
		/// </summary>
		public bool checkLoop = true;
	} // class PauseMusicStruct

	public class ResumeMusicStruct
	{
		public bool all = false;
		public string audioAssetPath = "";
		public string Tag = "";
	} // class ResumeMusicStruct

	public class StopMusicStruct
	{
		/// <summary>
		/// When set, stopped objects are destroyed: after fadeOutTime when fading, at once
		/// otherwise.
		/// </summary>
		public bool destory = false;
		public bool all = false;
		public string audioAssetPath = "";
		public string Tag = "";
		/// <summary>
		/// Any value of zero or less stops the source immediately, with no fade.
		/// </summary>
		public float fadeOutTime = -1.0f;
	} // class StopMusicStruct

	public class SetMusicVolumeStruct
	{
		public string audioAssetPath = "";
		public string Tag = "";
        public float volume = 1.0f;
		/// <summary>
		/// Passed to the tag component's FadeTo; a negative volume restores the volume recorded on
		/// the tag when the clip was played.
		/// </summary>
		public float fadeTime = 0.0f;
	} // class SetMusicVolumeStruct

	public static class AudioManager 
	{
		private const string PREF_MUSIC_ENABLED	= "MUSIC_ENABLED";
		private const string PREF_SOUND_ENABLED	= "UI_SOUND_ENABLED";
		private const string PREF_UI_SOUND_ENABLED = "UI_SOUND_ENABLED";

		/// <summary>
		/// Null means PlayerPrefs has not been read yet; the first get reads the key with a default
		/// of 1, so music starts enabled.
		/// </summary>
		private static bool?	_musicEnabled = null;
		public static bool musicEnabled 
		{
			get
			{
				if(!_musicEnabled.HasValue)
				{
					_musicEnabled = (0 == PlayerPrefs.GetInt(PREF_MUSIC_ENABLED, 1)) ? false : true;
				}

                return _musicEnabled.Value;
			}
			set
			{
				// Comparing a bool with a bool? is false while the cache is null, so the first
				// assignment is always written to PlayerPrefs.
				if(value == _musicEnabled)
                    return;

				_musicEnabled = value;
				PlayerPrefs.SetInt(PREF_MUSIC_ENABLED, value ? 1 : 0);
			}
		} // property musicEnabled

		private static bool?	_soundEnabled = null;
		public static bool soundEnabled 
		{
			get
			{
				if (!_soundEnabled.HasValue) 
				{
					// Cached the same way as musicEnabled, but stored under the UI sound key.
					_soundEnabled = (0 == PlayerPrefs.GetInt(PREF_UI_SOUND_ENABLED, 1)) ? false : true;
				}

                return _soundEnabled.Value;
			}
			set
			{
				if(value == _soundEnabled)
                    return;

				_soundEnabled = value;
				PlayerPrefs.SetInt(PREF_UI_SOUND_ENABLED, value ? 1 : 0);
			}
		} // property soundEnabled

		/// <summary>
		/// Prefers the client's main listener and falls back to a scene search; returns null unless
		/// the listener found is enabled.
		/// </summary>
		public static AudioListener FindAudioListener()
		{
			var listener = ClientHelper.mainAudioListener;
			if (null == listener || !listener.enabled)
			{
				listener = GameObject.FindObjectOfType<AudioListener>();
			}
			if (null == listener || !listener.enabled)
			{
				return null;
			}

			return listener;
		}

		/// <summary>
		/// Uses only the client's main listener, with no scene search, and lazily adds one
		/// AudioSource to it with priority 0, which Unity treats as the highest.
		/// </summary>
		public static AudioSource GetSharedAudioSource()
		{
			var listener = ClientHelper.mainAudioListener;
			if (null == listener || !listener.enabled) 
			{
				return null;
			}

			var sharedSource = listener.GetComponent<AudioSource>();
			if (null == sharedSource) 
			{
				sharedSource = listener.gameObject.AddComponent<AudioSource>();
				
				sharedSource.playOnAwake = false;
				sharedSource.volume	= 1.0f;
				sharedSource.loop = false;
				sharedSource.priority = 0;
			}

			return sharedSource;
		}

		// 播放一次临时的音效，不可以播放循环音效
		public static AudioSource PlayClipAtPoint(AudioClip clip, Vector3 position, float volume, string refAssetPath)
		{
			// A throwaway object at the given position carries the clip, so each call gets a
			// separate source.
			GameObject gameObject	= new GameObject("One shot audio");
			gameObject.transform.position = position;
			AudioSource audioSource	= (AudioSource)gameObject.AddComponent(typeof(AudioSource));
			audioSource.clip		= clip;
			audioSource.volume		= volume;
			audioSource.Play();
			// Lifetime is clip length times the current timeScale: a 2 s clip at timeScale 0.5 is
			// destroyed after 1 s. At timeScale 0 the clip length itself is used.
			float lifetime = Time.timeScale > 0.0f ? clip.length * Time.timeScale : clip.length;
			UnityEngine.Object.Destroy(gameObject, lifetime);

			// AddReferenceCount now is paired with DecReferenceCount after the same lifetime
			// through the timer, for as long as the one-shot object exists.
			if(!string.IsNullOrEmpty(refAssetPath))
			{
				GResources.AddReferenceCount(refAssetPath);

				System.Action releaseRef = () => {
					GResources.DecReferenceCount(refAssetPath);
				};
				calrivioGTimer.DelayCall(releaseRef, lifetime);
			}

			return audioSource;
		}

		/// <summary>
		/// Falls back to PlayClipAtPoint at the origin when there is no enabled main listener.
		/// </summary>
		public static AudioSource PlaySharedMusic(AudioClip clip, float volume, string refAssetPath, float pitch = 1.0f, int priority = 128)
		{
			var audioSource = GetSharedAudioSource();
			if (null == audioSource) 
			{
				// Camera may not on scene ? play inplace
				return PlayClipAtPoint(clip, Vector3.zero, volume, refAssetPath);
			}

			// The pitch and priority stay on the shared source, so they also apply to later
			// one-shots on it until another call changes them.
			audioSource.priority = priority;
			audioSource.pitch = pitch;
			// PlayOneShot lets overlapping clips mix on one source; these get no tag component, so
			// the tag-based calls cannot reach them.
			audioSource.PlayOneShot (clip, volume);
			if(!string.IsNullOrEmpty(refAssetPath))
			{
				GResources.AddReferenceCount(refAssetPath);

				System.Action releaseRef = () => {
					GResources.DecReferenceCount(refAssetPath);
				};
				// Same lifetime rule as PlayClipAtPoint: a 4 s clip at timeScale 2 releases after
				// 8 s.
				calrivioGTimer.DelayCall(releaseRef, Time.timeScale > 0.0f ? clip.length * Time.timeScale : clip.length);
			}

			return audioSource;
		}

		private static void PlayMusicOnAssetLoaded(string path, IAssetHandle asset, object ud)
		{
			// ud is the PlayMusicStruct passed by PlayMusic; a missing clip or struct ends the
			// callback silently.
			var playInfo		= ud as PlayMusicStruct;
			var clip			= asset.GetUnityAsset<AudioClip>();
			if (null == clip || playInfo == null)
			{
				return;
			}

			AudioListener listener = null;
			if(playInfo.followListener)
			{
				// Checked again because the listener may have gone away between the request and
				// the end of the load.
				listener = AudioManager.FindAudioListener();
				if(null == listener)
					return;
			}

			if(playInfo.hasTag)
			{
				var playVolume	= playInfo.volume;
				var go			= new GameObject(clip.name);
				if(playInfo.followListener)
				{
					// attach to listener
					go.transform.SetParent(listener.transform, false);
					// Parented with a zero local position, so the sound moves with the listener.
					go.transform.localPosition = Vector3.zero;
				}
				else
				{
					// set world position
					go.transform.localPosition = playInfo.position;
				}

				var source			= go.AddComponent<AudioSource>();
				source.playOnAwake	= false;
				source.clip			= clip;
				source.volume		= playVolume;
				source.loop			= playInfo.loop;
				source.pitch		= playInfo.pitch;
				source.priority		= playInfo.priority;

				if (playInfo.fadeInTime > 0)
				{	
					// The fade rises from 0 to playVolume, and the source starts at 0 so it is
					// silent until the fade raises it.
					ClientHelper.CreateAudioFade(go, playInfo.fadeInTime, 0.0f, playVolume);
					source.volume = 0.0f;
				}

				var tag 			= ClientHelper.AttachAudioTagComponent(go);
				tag.audioAssetPath	= playInfo.audioAssetPath;
				// The recorded path lets FindByAudioPath locate this source, and audioVolume is
				// what a negative SetMusicVolume restores.
				tag.audioVolume		= playVolume;
				tag.Tag1			= playInfo.Tag1;
				tag.Tag2			= playInfo.Tag2;
				tag.Tag3			= playInfo.Tag3;

				// Started and then paused when music is off, so a later ResumeMusic can UnPause
				// it; the object is created either way.
				source.Play();
				if (!musicEnabled) {
					source.Pause();
				}

				// Binds the loaded asset to the source's clip on this object through
				// AssetRefComponent.
				var assetRefComp = calrivio.AssetRefComponent.GetOrAttach(go);
				assetRefComp.AssignSubAsset(source, typeof(AudioClip), asset, "AudioSource.clip");
			}
			else
			{
				var playVolume = playInfo.volume;
				// The loaded asset's Url, not the request path, is what gets its reference count
				// raised.
				PlaySharedMusic (clip, playVolume, asset.Url, playInfo.pitch, playInfo.priority);
			}
		}

		public static void PlayMusic(PlayMusicStruct playMusic)
		{
			if (playMusic == null)
				return;

			if (string.IsNullOrEmpty(playMusic.audioAssetPath))
				return;

			if(playMusic.followListener)
			{
				// attach to mainCamera's AudioListener, just check available
				var listener = AudioManager.FindAudioListener();
				if(null == listener)
					return;
			}

			// A disabled sound switch blocks only untagged requests; tagged ones are loaded and
			// are then governed by musicEnabled.
			if(!soundEnabled && !playMusic.hasTag)
				return;
			
			// playMusic rides along as user data and comes back as ud in the callback.
			GResources.LoadAsync(playMusic.audioAssetPath, typeof(AudioClip), new AssetLoadCallbck(PlayMusicOnAssetLoaded), playMusic);
		}

		private static void _StopMusic(StopMusicStruct stopMusic, IAudioTagComponent compTag)
		{
			// Entries without an AudioSource on the tag's object are skipped.
			var source = compTag.GetComponent<AudioSource>();
			if(null == source)
				return;

			if(stopMusic.fadeOutTime > 0.0f)
			{
				var af = source.GetComponent<IAudioFade>();
				if (af == null)
				{
					// Adds a fade component when the object has none, so a fade-out works on
					// sources played without a fade-in.
					af = ClientHelper.AddAudioFadeComponent(source.gameObject);
				}
				af.fadeOutTime = stopMusic.fadeOutTime;
				af.FadeOut();

				if(stopMusic.destory)
				{
					GameObject.Destroy(source.gameObject, stopMusic.fadeOutTime);
				}
			}
			else
			{
				source.Stop();
				if(stopMusic.destory)
				{
					GResources.DestroyGameObject(source.gameObject);
				}
			}
		}

		public static void StopMusic(StopMusicStruct stopMusic)
		{
			if (stopMusic == null)
				return;

			if(stopMusic.all)
			{
				var tracks = ClientHelper.AllTagedAudios;
				foreach(var track in tracks)
				{
					_StopMusic(stopMusic, track);
				}
				return;
			}
			
			if(string.IsNullOrEmpty(stopMusic.Tag) && string.IsNullOrEmpty(stopMusic.audioAssetPath))
				return;

			// check audio path
			if(!string.IsNullOrEmpty(stopMusic.audioAssetPath))
			{
				var compTag = ClientHelper.FindByAudioPath(stopMusic.audioAssetPath);
				if (compTag != null)
				{
					_StopMusic(stopMusic, compTag);

					if(stopMusic.destory)
					{
						// Only the path branch removes the tag entry when destroying.
						ClientHelper.RemoveAudioTagFromList(compTag);
					}
				}
			}

			// check tags
			var tags = ClientHelper.FindAudioTagByTag(stopMusic.Tag);
			if (null != tags && tags.Count > 0)
			{
				foreach (var comp in tags)
				{
					_StopMusic(stopMusic, comp);
				} // foreach
			}
		}

		private static void _PauseMusic(PauseMusicStruct pauseMusic, IAudioTagComponent compTag)
		{
			var source = compTag.GetComponent<AudioSource>();
			if(source && source.isPlaying)
			{
				if (pauseMusic.checkLoop && source.loop ) {
					source.Pause();
				}
			}
		}

		public static void PauseMusic(PauseMusicStruct pauseMusic)
		{
			if (pauseMusic == null)
				return;

			if(pauseMusic.all)
			{
				var tracks = ClientHelper.AllTagedAudios;
				foreach(var track in tracks)
				{
					_PauseMusic(pauseMusic, track);
				}
				return;
			}
			
			if(string.IsNullOrEmpty(pauseMusic.Tag) && string.IsNullOrEmpty(pauseMusic.audioAssetPath))
				return;

			// check audio path
			if(!string.IsNullOrEmpty(pauseMusic.audioAssetPath))
			{
				var compTag = ClientHelper.FindByAudioPath(pauseMusic.audioAssetPath);
				if (compTag != null)
				{
					_PauseMusic(pauseMusic, compTag);
				}
			}

			// check tags
			var tags = ClientHelper.FindAudioTagByTag(pauseMusic.Tag);
			if (null != tags && tags.Count > 0)
			{
				foreach (var comp in tags)
				{
					_PauseMusic(pauseMusic, comp);
				} // foreach
			}
		}

		private static void _ResumeMusic(ResumeMusicStruct resumeMusic, IAudioTagComponent compTag)
		{
			var source = compTag.GetComponent<AudioSource>();
			if(source && !source.isPlaying)
			{
				source.UnPause();
			}
		}

		public static void ResumeMusic(ResumeMusicStruct resumeMusic)
		{
			if (resumeMusic == null)
				return;

			if(resumeMusic.all)
			{
				var tracks = ClientHelper.AllTagedAudios;
				foreach(var track in tracks)
				{
					_ResumeMusic(resumeMusic, track);
				}
				return;
			}
			
			if(string.IsNullOrEmpty(resumeMusic.Tag) && string.IsNullOrEmpty(resumeMusic.audioAssetPath))
				return;

			// check audio path
			if(!string.IsNullOrEmpty(resumeMusic.audioAssetPath))
			{
				var compTag = ClientHelper.FindByAudioPath(resumeMusic.audioAssetPath);
				if (compTag != null)
				{
					_ResumeMusic(resumeMusic, compTag);
				}
			}

			// check tags
			var tags = ClientHelper.FindAudioTagByTag(resumeMusic.Tag);
			if (null != tags && tags.Count > 0)
			{
				foreach (var comp in tags)
				{
					_ResumeMusic(resumeMusic, comp);
				} // foreach
			}
		}

		private static void _SetMusicVolume(SetMusicVolumeStruct setMusicVolume, IAudioTagComponent compTag)
		{
			var source = compTag.GetComponent<AudioSource>();
			if(source)
			{
				// A negative volume restores the tag's recorded volume: -1 with audioVolume 0.6
				// gives 0.6.
				var dstVolume = setMusicVolume.volume;
				if(dstVolume < 0.0)
				{
					dstVolume = compTag.audioVolume;
				}
				// When FadeTo reports that it took the change, the volume is not set directly.
				if(compTag.FadeTo(dstVolume, setMusicVolume.fadeTime))
				{
					return;
				}
				source.volume = dstVolume;
			}
		}

		public static void SetMusicVolume(SetMusicVolumeStruct setMusicVolume)
		{
			// Unlike the other controls there is no "all" option; a path or a tag is required.
			if (setMusicVolume == null || (string.IsNullOrEmpty(setMusicVolume.Tag) && string.IsNullOrEmpty(setMusicVolume.audioAssetPath)))
				return;

			// check audio path
			if(!string.IsNullOrEmpty(setMusicVolume.audioAssetPath))
			{
				var compTag = ClientHelper.FindByAudioPath(setMusicVolume.audioAssetPath);
				if (compTag != null)
				{
					_SetMusicVolume(setMusicVolume, compTag);
				}
			}

			// check tags
			var tags = ClientHelper.FindAudioTagByTag(setMusicVolume.Tag);
			if (null != tags && tags.Count > 0)
			{
				foreach (var comp in tags)
				{
					_SetMusicVolume(setMusicVolume, comp);
				} // foreach
			}
		}
	} // class AudioManager
}
