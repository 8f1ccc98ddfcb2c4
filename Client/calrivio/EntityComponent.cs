/*
 * Abstract base for per-entity components. It holds the owning view component and an enabled flag
 * with change hooks, and offers empty virtual lifecycle, recycle, update and debug-dump hooks for
 * subclasses to override.
 */
using System.Text;

namespace calrivio
{
    public class AnimatorStateSpeedScale
    {
        public EntityBodyPart bodyPart;
        public int shortNameHash;
        public string animStateName = "";
        public float speedScale = 1f;
    }

    public abstract class EntityComponent
    {
        private IEntityViewComponent m_Owner;

        public abstract string EntityComponentType
        {
            get;
        }

        public abstract void OnPreInit();
        public abstract void OnInit();
        public abstract void OnShutDown();

        /// <summary>
        /// This type has no == overload, so this is a plain null reference check that lets a
        /// component be tested as if (component).
        /// </summary>
        public static implicit operator bool(EntityComponent exists)
        {
            return !(null == exists);
        }

        private bool m_Enabled = true;
        public bool enabled
        {
            get { return m_Enabled; }
            // The hooks fire only on a real change, so setting the same value twice calls nothing.
            set
            {
                if (m_Enabled == value)
                {
                    return;
                }

                m_Enabled = value;

                if (m_Enabled)
                {
                    OnEnable();
                }
                else
                {
                    OnDisable();
                }
            }
        }
        public IEntityViewComponent Owner
        {
            get { return m_Owner; }
            // Copies the owner's enabled state straight into the field, so neither OnEnable nor
            // OnDisable is called here.
            set
            {
                m_Owner = value;
                if (Owner != null)
                {
                    m_Enabled = m_Owner.enabled;
                }
            }
        }

        protected virtual void OnEnable()
        {
        }

        protected virtual void OnDisable()
        {

        }

        public virtual void OnPreShutDown()
        {

        }

        public virtual void OnLiteModeChanged()
        {

        }

        public virtual void CopyFrom(EntityComponent part)
        {

        }


        public virtual void OnPreRecycle()
        {

        }
        public virtual void OnRecycle()
        {

        }
        public virtual void OnPreReuse()
        {

        }
        public virtual void OnReuse()
        {

        }

        public virtual void Update()
        {

        }

        public virtual void LateUpdate()
        {

        }

        /// <summary>
        /// Override to append debug text to the shared builder; the base writes nothing.
        /// </summary>
        public virtual void DumpInfo(StringBuilder sb)
        {

        }
    }
}
