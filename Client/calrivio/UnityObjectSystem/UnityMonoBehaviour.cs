using System.IO;

namespace calrivio.UnityObjectSystem
{
    /// <summary>
    /// A script record: the script's full type name, then its own serialized bytes (Int32
    /// length first), which the script reads back through IUOSSerializedInterface.
    /// </summary>
    public class UnityMonoBehaviour : UnityComponent
    {
        public string TypeFullName = "";
        public byte[] BinaryData = new byte[0];

        public override void Transfer(BinaryReader reader)
        {
            base.Transfer(reader);
            TypeFullName = reader.ReadString();
            int length = reader.ReadInt32();
            BinaryData = reader.ReadBytes(length);
        }

        public override void Transfer(BinaryWriter writer)
        {
            base.Transfer(writer);
            writer.Write(TypeFullName ?? "");
            byte[] data = BinaryData ?? new byte[0];
            writer.Write(data.Length);
            writer.Write(data);
        }
    }
}
