/*
 * Shifts an effect in camera-relative metres only while the main camera draws it. LateUpdate saves
 * the world position and offsets it along the view direction, the camera's right and its up.
 * OnRenderObject puts it back once the main camera has rendered. EffectAnchor forwards its
 * OnEnable, LateUpdate and OnRenderObject calls to the serialized struct, and OnEnable must run
 * first to supply the transform. A flag pairs each shift with one restore, so offsets never build
 * up across frames.
 */
using UnityEngine;

namespace calrivio
{
    [System.Serializable]
    public struct EffectAnchorImpl
    {
        /// <summary>
        /// Z轴偏移。单位为: 米
        /// </summary>
        [Tooltip("小于0则靠近观察者，大于0则远离观察者。单位为: 米")]
        public float ZOffset;
        /// <summary>
        /// X轴偏移。单位为: 米
        /// </summary>
        [Tooltip("小于0则向左偏移，大于0则向右偏移。单位为: 米")]
        public float XOffset; 
        /// <summary>
        /// Y轴偏移。单位为: 米
        /// </summary>
        [Tooltip("小于0则向下偏移，大于0则向上偏移。单位为: 米")]
        public float YOffset;

        private Transform m_EffectTransform;
        private Vector3 m_OriginPosition;
        /// <summary>
        /// While set, LateUpdate skips, so the saved origin is never overwritten with an already
        /// shifted position.
        /// </summary>
        private bool m_PositionChanged;

        public void OnEnable(Transform effectTransform)
        {
            m_EffectTransform = effectTransform;
            m_OriginPosition = Vector3.zero;
            m_PositionChanged = false;
        }

        public void LateUpdate()
        {
            Camera cam = CameraController.mainCamera;
            if (cam != null && !m_PositionChanged)
            {
                m_PositionChanged = true;
                Transform camTrans = cam.transform;
                Vector3 camPos = camTrans.position;

                Vector3 compensateVector = Vector3.zero;

                // Saved before shifting so OnRenderObject can restore exactly this position.
                m_OriginPosition = m_EffectTransform.position;

                //先计算Z轴偏移
                Vector3 Z = (m_OriginPosition - camPos).normalized;
                // Z points from the camera to the effect, so ZOffset 0.5 moves the effect half a
                // metre farther away.
                if (ZOffset != 0)
                {
                    compensateVector += ZOffset * Z;
                }

                //再计算X轴偏移
                Vector3 X = Vector3.Cross(camTrans.up, Z).normalized;
                if (XOffset != 0)
                {
                    compensateVector += XOffset * X;
                }

                //最后计算Y轴偏移
                if (YOffset != 0)
                {
                    // Cross(forward, right) yields the camera-relative up.
                    Vector3 Y = Vector3.Cross(Z, X).normalized;
                    compensateVector += YOffset * Y;
                }

                m_EffectTransform.position = m_OriginPosition + compensateVector;
            }
        }

        public void OnRenderObject()
        {
            // 渲染当前相机
            Camera current = Camera.current;
            Camera cam = CameraController.mainCamera;

            //当前渲染相机是主相机，并且位置发生了变化，需要再此处将特效还原回来
            if (current == cam && m_PositionChanged)
            {
                m_PositionChanged = false;
                m_EffectTransform.position = m_OriginPosition;
            }
        }
    }

    public class EffectAnchor : MonoBehaviour
    {
        /// <summary>
        /// All offsets zero means the effect keeps its position.
        /// </summary>
        public EffectAnchorImpl m_Implement = new EffectAnchorImpl() { ZOffset = 0, XOffset = 0, YOffset = 0 };
        private void OnEnable()
        {
            m_Implement.OnEnable(transform);
        }

        private void LateUpdate()
        {
            m_Implement.LateUpdate();
        }

        private void OnRenderObject()
        {
            m_Implement.OnRenderObject();
        }
    }
}
