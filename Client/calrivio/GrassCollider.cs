/*
 * Base class for shapes that push grass: every enabled instance sits in a static list that
 * GrassBehaviour's workers scan under a reader lock, while enabling and disabling take the writer
 * lock. Subclasses compute the push for one grass in CalculateForce.
 */
using System.Collections.Generic;
using System.Threading;
using UnityEngine;

namespace calrivio
{
    public abstract class GrassCollider : MonoBehaviour
    {
        public static                   List<GrassCollider>     s_Instances         = new List<GrassCollider>();
        public static                   ReaderWriterLock        s_GrassColliderLock = new ReaderWriterLock();

        public bool                     IsConstant          = false;

        /// <summary>
        /// Snapshot of isActiveAndEnabled taken on the main thread, so workers read a cached flag
        /// instead of the component.
        /// </summary>
        private bool                    m_ActiveAndEnabled  = false;

        public bool                     IsActiveAndEnabled { get { return m_ActiveAndEnabled; } }

        public abstract bool CalculateForce(GrassBehaviour grass, out float amplitude, out float intercept, out Vector2 dir);

        void OnEnable()
        {
            s_GrassColliderLock.AcquireWriterLock(-1);

            {
              if(!s_Instances.Contains(this))
                s_Instances.Add(this);
            }

            s_GrassColliderLock.ReleaseWriterLock();
        }

        void OnDisable()
        {
            s_GrassColliderLock.AcquireWriterLock(-1);

            {
                s_Instances.Remove(this);
            }

            s_GrassColliderLock.ReleaseWriterLock();
      }

      /// <summary>
      /// Called by GrassBehaviour.Update on the main thread before jobs are queued; overrides call
      /// the base to refresh the flag.
      /// </summary>
      public virtual void EarlyUpdate()
      {
          m_ActiveAndEnabled = isActiveAndEnabled;
      }

        /// <summary>
        /// Vertical margin: subclasses accept grass when the collider centre lies at most Height
        /// below its bottom or above its top.
        /// </summary>
        public float Height = 1f;
        public float AmplitudeGain = 1f;
        public float InterceptGain = 1f;
    }
}
