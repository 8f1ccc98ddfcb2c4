/*
 * Pushes grass outward from the transform's position within a circular sector of Radius centred on
 * the forward direction, or on the backward direction when Reverse is set.
 */
using UnityEngine;

namespace calrivio
{
    public class SectorGrassCollider : GrassCollider
    {
        public bool Reverse = false;
        public float Radius = 2f;
        public float HalfAngle = Mathf.PI * 0.5f; // Radian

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

            if (Reverse)
                m_Forward = -1.0f * m_Forward;
        }

        public override bool CalculateForce(GrassBehaviour grass, out float amplitude, out float intercept, out Vector2 dir)
        {
            amplitude = 0;
            intercept = 0;
            dir = Vector2.zero;

            // Simple Prune
            if (Mathf.Abs(grass.Bottom_worldSpace.x - m_Center.x) > Radius || Mathf.Abs(grass.Bottom_worldSpace.z - m_Center.z) > Radius)
                return false;

            // After a square prune of side 2·Radius, grass is kept only if the collider centre
            // lies within Height of its vertical span.
            float height = m_Center.y - grass.Bottom_worldSpace.y;
            if (height < -Height || height > grass.Height_worldSpace + Height)
                return false;

            Vector2 p = new Vector2(m_Center.x, m_Center.z);
            Vector2 v = new Vector2(grass.Bottom_worldSpace.x - p.x, grass.Bottom_worldSpace.z - p.y);

            float dist = v.magnitude;
            if (dist > Radius)
                return false;

            // Effect
            dir = v.normalized;
            // Keeps grass within HalfAngle of the sector axis: with the default π/2 the cosine
            // bound is 0, so the whole half-disc in front passes.
            float cosAngle = Vector2.Dot(dir, m_Forward);
            if (cosAngle < Mathf.Cos(HalfAngle))
                return false;

            // Normalised distance: at half the radius, amplitude is 0.36·MaxOffset and intercept
            // 0.25·MaxOffset before gains, so near grass leans more and far grass swings more.
            dist /= Radius;

            amplitude = Mathf.Lerp(grass.MaxOffset * 0.22f, grass.MaxOffset * 0.5f, dist) * AmplitudeGain;
            intercept = Mathf.Lerp(grass.MaxOffset * 0.5f, 0f, dist) * InterceptGain;

            return true;
        }
    }
}
