/*
 * A static facade over the IClient held in Instance, forwarding platform, network, entity, audio,
 * input and resource calls to it. Every call goes through _Check, which logs the calling method's
 * name when Instance is null. Some methods then return a default (null, false, Vector2.zero or "")
 * or do nothing. Others only log and still call through Instance, so they require it to be set.
 * GetMainCamera is the one member that falls back to Camera.main without logging. AudioManager
 * relies on the audio lookups here, which return null when there is no client.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using System.Reflection;
using LuaInterface;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

namespace calrivio
{
    public class ClientHelper
    {
        /// <summary>
        /// Assigned by outside code; every member here reads it.
        /// </summary>
        public static IClient Instance;

        /// <summary>
        /// Returns true when Instance is set. Otherwise it logs using stack frame 1, which is the
        /// method that called _Check, so a failed GetTimeScale logs "GetTimeScale (error)" and a
        /// property getter logs "get_physicsMoving".
        /// </summary>
        private static bool _Check()
        {
            if (Instance != null)
            {
				return true;
            }

            var stackTrace = new StackTrace();
            UnityEngine.Debug.LogErrorFormat("{0} (error) : Invalid Instance.", stackTrace.GetFrame(1).GetMethod().Name);
            return false;
        }

		public static bool physicsMoving
		{
			get
			{
				// The result of _Check is ignored here, so this getter requires Instance.
				_Check();
                return Instance.physicsMoving;
			}
		}

		public static bool enableSwimming
		{
			get
			{
				_Check();
                return Instance.enableSwimming;
			}
		}

        public static AudioListener mainAudioListener
        {
            get
            {
                _Check();
                return Instance.mainAudioListener;
            }
        }

        public static List<IAudioTagComponent> AllTagedAudios
        {
            get
            {
                // Yields null when there is no client, rather than an empty list.
                if (!_Check())
                    return null;
                
                return Instance.AllTageAudios;
            }
        }

        public static bool MoveAgentActive
        {
            get
            {
                // Reports false when there is no client.
                if (!_Check())
                    return false;

                return Instance.MoveAgentActive;
            }
        }

		public static string GetAndroidSystemParameter(string type)
		{
            _Check();
			return Instance.GetAndroidSystemParameter(type);
		}

		// 判定是否是具有Android刘海屏功能的屏幕。defautl false
		public static bool GetAndroidNotchFlag()
		{
			_Check();
			return Instance.GetAndroidNotchFlag();
		}

		// 获取Android的像素密度。
		public static float GetAndroidDensityDpi()
		{
			_Check();
			// Forwards to the interface method with its own spelling.
			return Instance.GetAndroidDesityDpi();
		}

		public static byte[] ReadCsvTable(string tableName)
		{
            _Check();
            return Instance.ReadCsvTable(tableName);
		}

		public static void NetworkSended(int len, SGameMsgHead msgHead)
		{
			_Check();
            Instance.NetworkSended(len, msgHead);
		}

		public static void NetworkRecved(int len, SGameMsgHead msgHead)
		{
			_Check();
            Instance.NetworkRecved(len, msgHead);
		}

        public static Camera GetMainCamera()
        {
            // Uses the client's camera when there is one; otherwise Unity's Camera.main, which is
            // the camera tagged MainCamera.
            if (Instance != null)
            {
                return Instance.GetMainCamera();
            }

            return Camera.main;
        }

		public static float GetTimeScale()
        {
            _Check();
            return Instance.GetTimeScale();
        }

        public static void GetIPAddress(string ip, int port, out IPAddress ipAddress)
        {
            _Check();
            // The out value comes from the client, so this call requires Instance.
            Instance.GetIPAddress(ip, port, out ipAddress);
        }

		public static void ChangeScreenBrightness(float brightness)
		{
			_Check();
			Instance.ChangeScreenBrightness(brightness);
		}

		public static void NotifyAccountState(string type, bool state)
		{
			_Check();
			Instance.NotifyAccountState(type, state);
		}

        public static Type FindType(string typeName)
        {
            _Check();
            return Instance.FindType(typeName);
        }

		public static bool singleFileDownload(string url)
		{
			_Check();
			return Instance.singleFileDownload(url);
		}

		public static bool IsExtendDownload()
		{
			_Check();
			return Instance.IsExtendDownload();
		}

		public static bool IsExtendDownloadFinished()
		{
			_Check();
			return Instance.IsExtendDownloadFinished();
		}

		public static void SetStepText(string text, float value, string progressText)
		{
			_Check();
			Instance.SetStepText(text, value, progressText);
		}

		public static void ShowConfirmWindow(string text, Action callOK, Action callFailed)
		{
			_Check();
			Instance.ShowConfirmWindow(text, callOK, callFailed);
		}

        public static IEntityViewComponent BuildEntity(IEntityViewComponent viewComp, long entityid, string[] parts)
        {
            _Check();
            return Instance.BuildEntity(viewComp, entityid, parts);
        }

        public static void ChangeGameState(int state)
        {
            _Check();
            Instance.ChangeGameState(state);
        }

        public static void CreateEffect(string assetPath, GameObjectFetchCallback callback, string userdata, bool replayable)
        {
            _Check();
            Instance.CreateEffect(assetPath, callback, userdata, replayable);
        }

        public static Type EntityPartNameToType(string partName)
        {
            _Check();
            return Instance.EntityPartNameToType(partName);
        }

        public static string EntityPartTypeToName(Type type)
        {
            _Check();
            return Instance.EntityPartTypeToName(type);
        }

        public static void PreloadExhibit(string animEventPath, string animName, int eventLayerMask, int releaseWaitTime)
        {
            _Check();
            Instance.PreloadExhibit(animEventPath, animName, eventLayerMask, releaseWaitTime);
        }

        public static Vector3 GetCameraFocusPosition()
        {
            _Check();
            return Instance.GetCameraFocusPosition();
        }

        public static ISDEntityEffectTracker FindEntityEffectTracker(long trackId)
        {
            _Check();
            return Instance.FindEntityEffectTracker(trackId);
        }

        public static bool IsCanAddEffect()
        {
            _Check();
            return Instance.IsCanAddEffect();
        }

        public static void SetTitleVisible(EntityAvatarComponent avatar, bool visible, EntityHideState hideState)
        {
            _Check();
            Instance.SetTitleVisible(avatar, visible, hideState);
        }

        public static void InitEntityVisibility(IEntityViewComponent entity)
        {
            _Check();
            Instance.InitEntityVisibility(entity);
        }

        public static void LoadMotionCurve(string path, MotionLoadCallback callback, int curveId)
        {
            // With no client the callback is never invoked, so a caller waiting on it gets no
            // reply.
            if (!_Check())
                return;

            Instance.LoadMotionCurve(path, callback, curveId);
        }

        public static void LoadAnimReplaceRecord(string path, AnimReplaceRecordLoadCallback callback, int assetId)
        {
            if (!_Check())
                return;

            Instance.LoadAnimReplaceRecord(path, callback, assetId);
        }

        public static AnimationCurve CheckHitSlashIntensityCurve(string name)
        {
			// Null when there is no client.
			if (!_Check())
				return null;

			return Instance.CheckHitSlashIntensityCurve(name);
        }

        // audio

        // if you want use Tag Audio feature, add AudioTagComponent to the root node of your audio prefab
        public static IAudioTagComponent AttachAudioTagComponent(GameObject go)
        {
			// Null when there is no client; AudioManager sets fields on the result, so tagged
			// playback requires a client.
			if (!_Check())
				return null;

			return Instance.AttachAudioTagComponent(go);
        }

        // if you want audio asset fading, add AudioFadeComponent to the root node of your audio prefab
        public static void CreateAudioFade(GameObject go, float fadeInTime, float fadeOutTime, float maxVolume)
        {
            if (!_Check())
                return;

            Instance.CreateAudioFade(go, fadeInTime, fadeOutTime, maxVolume);
        }

        public static List<IAudioTagComponent> FindAudioTagByTag(string tag)
        {
            // Null when there is no client; AudioManager checks for null and an empty count before
            // iterating.
            if (!_Check())
                return null;

            return Instance.FindAudioTagByTag(tag);
        }

        public static IAudioTagComponent FindByAudioPath(string assetPath)
        {
            // Null when there is no client, which AudioManager treats as no match.
            if (!_Check())
                return null;

            return Instance.FindByAudioPath(assetPath);
        }

        public static void RemoveAudioTagFromList(IAudioTagComponent tag)
        {
            if (!_Check())
                return;

            Instance.RemoveAudioTagFromList(tag);
        }

        public static IAudioFade AddAudioFadeComponent(GameObject go)
        {
            // Null when there is no client.
            if (!_Check())
                return null;

            return Instance.AddAudioFadeComponent(go);
        }

        // click and drag move

        // 摇杆拖动状态
        public static bool IsJoyStickDraging(int id)
        {
            // The id selects the joystick; reports false when there is no client.
            if (!_Check())
                return false;

            return Instance.IsJoyStickDraging(id);
        }
        // 获取摇杆拖动方向
        public static Vector2 GetJoyStickDirection(int id)
        {
            // Zero vector when there is no client.
            if (!_Check())
                return Vector2.zero;

            return Instance.GetJoyStickDirection(id);
        }
        // 调用摇杆，直接移动
        public static void StartMoveCommandOnce(CommandMoveBase_CSharp cmdMove)
        {
            // Does nothing when there is no client.
            if (!_Check())
                return;

            Instance.StartMoveCommandOnce(cmdMove);
        }
        // 调用摇杆，持续移动
        public static void StartMoveCommandOnceLong(CommandMoveBase_CSharp cmdMove)
        {
            if (!_Check())
                return;

            Instance.StartMoveCommandOnceLong(cmdMove);
        }

        // resources
        public static void SetImageSprite(Image img, string assetPath, UnityAction<GameObject> callback, GameObject refRoot = null)
        {
            // With no client the image is left as it was and the callback is not called.
            if (!_Check())
                return;

            Instance.SetImageSprite(img, assetPath, callback, refRoot);
        }

        public static void SetImageSpriteSync(Image img, string assetPath, UnityAction<GameObject> callback, GameObject refRoot = null)
        {
            // Same as SetImageSprite, apart from the client-side loading call used.
            if (!_Check())
                return;

            Instance.SetImageSpriteSync(img, assetPath, callback, refRoot);
        }

        public static void SetRawImageTexture(RawImage img, string assetPath, UnityAction<GameObject> callback, GameObject refRoot = null)
        {
            if (!_Check())
                return;

            Instance.SetRawImageTexture(img, assetPath, callback, refRoot);
        }

        public static void SetSpriteRender(SpriteRenderer render, string assetPath, UnityAction<GameObject> callback, GameObject refRoot = null)
        {
            if (!_Check())
                return;

            Instance.SetSpriteRender(render, assetPath, callback, refRoot);
        }

        public static string AppVersion()
        {
            // Empty string when there is no client.
            if (!_Check())
                return "";

            return Instance.AppVersion();
        }

        public static AssetRefComponent GetAssetRef(GameObject go)
        {
            // Requires Instance, because the result of _Check is ignored.
            _Check();
            return Instance.GetAssetRef(go);
        }

        public static AssetRefComponent GetOrAttachAssetRef(GameObject go)
        {
            // Requires Instance; AudioManager attaches through AssetRefComponent.GetOrAttach
            // directly rather than through this method.
            _Check();
            return Instance.GetOrAttachAssetRef(go);
        }
    }
}
