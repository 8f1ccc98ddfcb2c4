/*
 * A scene marker that holds camera settings (focus distance, yaw, pitch, field of view) for a
 * sphere of radius AffectDistance around its position. Area-driven camera frames reach these
 * markers through CameraAreaManager and blend the settings of every marker whose sphere holds the
 * focus point.
 */
using UnityEngine;

namespace calrivio
{
    /// <summary>
    /// 占位三维可视化数据，设置视角参数。
    /// </summary>
    public class CameraArea : MonoBehaviour
    {
        /// <summary>
        /// 编辑器下预览遍历。
        /// </summary>
        [System.NonSerialized]
        public GameObject editorPreview = null;

        /// <summary>
        /// 影响的半径
        /// </summary>
        public float AffectDistance = 10f;

        /// <summary>
        /// 摄像机的参考对象离相机的距离。
        /// </summary>
        [Range(1f, 40f)]
        public float FocusDistance = 12.8f;

        /// <summary>
        /// 摄像机水平观察角度。
        /// </summary>
        [Range(-180f, 180f)]
        public float YawAngle = 145f;

        /// <summary>
        /// 摄像机垂直观察角度。
        /// </summary>
        [Range(-90f, 90f)]
        public float PitchAngle = 38f;

        /// <summary>
        /// 摄像机的视角。
        /// </summary>
        [Range(10,90)]
        public float fieldOfView = 45f;

        /// <summary>
        /// 判断点是否在当前可视化框里面。
        /// </summary>
        public bool PointIn(Vector3 point)
        {
            // The comparison is strict, so a point exactly AffectDistance away counts as outside.
            return (Vector3.Distance(this.transform.position, point) < AffectDistance);
        }

        /// <summary>
        /// 调试 暂时放在中间，可能希望测试算的方式
        /// </summary>
        [ContextMenu("Set Camera Frame")]
        void DebugSetCameraFrame()
        {
            // Builds a throwaway frame from this marker and applies it to the main camera once, to
            // preview the settings from the component's context menu.
            CameraFramePassiveLookAt frame = new CameraFramePassiveLookAt();
            frame.TargetLookAtPosition = transform.position;
            frame.TargetFocusDistance = FocusDistance;
            frame.TargetYawAngle = YawAngle;
            frame.TargetPitchAngle = PitchAngle;
            frame.UpdateCamera(UnityEngine.Camera.main.transform);
            UnityEngine.Camera.main.fieldOfView = fieldOfView;
        }
    }
}
