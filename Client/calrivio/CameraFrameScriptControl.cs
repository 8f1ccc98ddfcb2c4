/*
 * A camera frame whose updates are handed to a Lua function that receives the camera transform and
 * deltaTime. Its focus comes from the client, and the audio listener is reset to its parent's
 * origin.
 */
using System;
using UnityEngine;
using LuaInterface;

namespace calrivio
{
    // 摄像机不进行更新，由脚本函数控制
    public class CameraFrameScriptControl : CameraFrame
    {
        /// <summary>
        /// While null, UpdateCamera does nothing and the camera stays where it is.
        /// </summary>
        public LuaFunction ControlFunction;
        public CameraMode Mode { get { return CameraMode.ScriptControl; } }

        public Vector3 FocusPosition { get { return ClientHelper.GetCameraFocusPosition(); } }

        public void UpdateCamera(Transform camera, float deltaTime = 0.0f)
        {
            if (null != this.ControlFunction)
            {
                try
                {
                    // An exception from the script is logged and swallowed, so the caller's update
                    // continues.
                    this.ControlFunction.Call<Transform, float>(camera, deltaTime);
                }
                catch (Exception exc)
                {
                    Debug.LogException(exc);
                }
            }
        }

        public void UpdateAudioListener(Transform audioListener)
        {
            // free audioListener
            audioListener.transform.localPosition = Vector3.zero;
            audioListener.transform.localRotation = Quaternion.identity;
        }
    } // class CameraFrameScriptControl

}
