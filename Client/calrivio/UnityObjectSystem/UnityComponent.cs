using System.IO;

namespace calrivio.UnityObjectSystem
{
    #region UnityObject

    /// <summary>
    /// Base of every stored record: the object's local file ID, 8 bytes, first in the stream.
    /// Subclasses read and write their fields after it, in the same order both ways.
    /// </summary>
    public class UnityObject
    {
        public UnityFileID m_LocalIdentfierInFile;

        public virtual void Transfer(BinaryReader reader)
        {
            m_LocalIdentfierInFile = reader.ReadUnityFileID();
        }

        public virtual void Transfer(BinaryWriter writer)
        {
            writer.Write((long)m_LocalIdentfierInFile);
        }
    }

    #endregion

    #region UnityComponent

    /// <summary>
    /// A component record adds nothing to the stream; its owner lists it by file ID.
    /// m_StaticShadowCaster is not stored and stays false when read.
    /// </summary>
    public class UnityComponent : UnityObject
    {
        public bool m_StaticShadowCaster;
    }

    #endregion
}
