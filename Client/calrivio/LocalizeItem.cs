using System.IO;
using System.Text;

namespace calrivio
{
    /// <summary>
    /// One source/translation pair of a localisation table. After the Int32 version, each item is
    /// an Int32 byte length and the UTF-8 bytes of the source text, then the same for the translation.
    /// </summary>
    public class LocalizeItem
    {
        public string srcText = "";
        public string dstText = "";

        public int SrcLen
        {
            get { return string.IsNullOrEmpty(srcText) ? 0 : srcText.Length; }
        }

        public static int ReadVersion(BinaryReader br)
        {
            return br.ReadInt32();
        }

        public void ReadFrom(BinaryReader br, int version)
        {
            srcText = ReadText(br);
            dstText = ReadText(br);
        }

        public void FromString(string src, string dst)
        {
            srcText = src ?? "";
            dstText = dst ?? "";
        }

        public void WriteTo(BinaryWriter bw)
        {
            WriteText(bw, srcText);
            WriteText(bw, dstText);
        }

        static string ReadText(BinaryReader br)
        {
            int len = br.ReadInt32();
            return len <= 0 ? "" : Encoding.UTF8.GetString(br.ReadBytes(len));
        }

        static void WriteText(BinaryWriter bw, string text)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(text ?? "");
            bw.Write(bytes.Length);
            bw.Write(bytes);
        }
    }
}
