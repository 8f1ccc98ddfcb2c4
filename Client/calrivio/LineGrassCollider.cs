/*
 * Pushes grass sideways out of a rectangle in the XZ plane along the transform's forward
 * direction, reaching Back behind the position, Forward ahead of it and HalfWidth to each side.
 */
using UnityEngine;

namespace calrivio
{
    public class LineGrassCollider : GrassCollider
    {
        public float Forward = 0.5f;
        public float Back = 0.5f;
        public float HalfWidth = 2f;

        Vector3 m_Center = Vector2.zero;
        Vector2 m_Forward = Vector2.up;

        public override void EarlyUpdate()
        {
            base.EarlyUpdate();

            Transform trans = transform;

            m_Center = trans.position;

            Vector3 forward = trans.forward;
            m_Forward = new Vector2(forward.x, forward.z);
            m_Forward.Normalize();
        }

        public override bool CalculateForce(GrassBehaviour grass, out float amplitude, out float intercept, out Vector2 dir)
        {
            amplitude = 0;
            intercept = 0;
            dir = Vector2.zero;

            // Simple Prune
            if (Mathf.Abs(grass.Bottom_worldSpace.x - m_Center.x) > 30 || Mathf.Abs(grass.Bottom_worldSpace.z - m_Center.z) > 30)
                return false;

            // Grass more than 30 units away on X or Z was already skipped; this keeps grass whose
            // vertical span, widened by Height, contains the collider centre.
            float height = m_Center.y - grass.Bottom_worldSpace.y;
            if (height < -Height || height > grass.Height_worldSpace + Height)
                return false;

            Vector2 p = new Vector2(m_Center.x, m_Center.z);
            Vector2 v = new Vector2(grass.Bottom_worldSpace.x, grass.Bottom_worldSpace.z);

            Vector2 bottomPoint = p - m_Forward * Back;

            // Distance of the grass along the axis from the rear end, accepted from 0 to Forward +
            // Back.
            float distOnForward = Vector2.Dot(v - bottomPoint, m_Forward);
            if (distOnForward < 0 || distOnForward > (Forward + Back))
                return false;

            Vector2 projectPoint = bottomPoint + distOnForward * m_Forward;
            Vector2 proj2grass = v - projectPoint;
            float dist = proj2grass.magnitude;
            if (dist > HalfWidth)
                return false;

            // Effect
            dir = proj2grass.normalized;
            // The push points away from the axis, and grass exactly on it gets a zero direction.
            // distOnForward is reused as lateral distance over HalfWidth: with HalfWidth 2 and
            // dist 1 it is 0.5, giving amplitude 0.425·MaxOffset and intercept 0.175·MaxOffset
            // before gains.
            distOnForward = dist / HalfWidth;

            amplitude = Mathf.Lerp(grass.MaxOffset * 0.35f, grass.MaxOffset * 0.5f, distOnForward) * AmplitudeGain;
            intercept = Mathf.Lerp(grass.MaxOffset * 0.35f, 0, distOnForward) * InterceptGain;

            return true;
        }
    }
}
