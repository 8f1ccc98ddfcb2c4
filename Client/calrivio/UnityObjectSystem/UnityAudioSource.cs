/*
 * Holds AudioSource settings as a record that round-trips through the binary stream. After the
 * base file ID, Transfer(BinaryReader) reads each field in declaration order, and
 * Transfer(BinaryWriter) writes them in that same order. Adding, removing or reordering a field
 * means changing both methods together; otherwise every later field is read from the wrong bytes.
 */
using System.IO;

namespace calrivio.UnityObjectSystem
{
    /// <summary>
    /// The stored AudioSource settings; the clip and mixer group are asset paths loaded later.
    /// </summary>
    public class UnityAudioSource : UnityComponent
    {
        /// <summary>
        /// These initial values matter only for records built in code, because
        /// Transfer(BinaryReader) overwrites every field.
        /// </summary>
        public string OutputAudioMixerGroup = "";
        public string m_audioClip = "";
        public bool m_PlayOnAwake;
        public float m_Volume = 1f;
        public float m_Pitch = 1f;
        public bool Loop;
        public bool Mute;
        public bool Spatialize;
        public bool SpatializePostEffects;
        public int Priority = 128;
        public float DopplerLevel = 1f;
        /// <summary>
        /// Kept as a raw int; neither Transfer method checks it against any enum.
        /// </summary>
        public int rolloffMode;
        public float MinDistance = 1f;
        public float MaxDistance = 500f;
        public float panStereo;
        public float spatialBlend;
        public bool BypassEffects;
        public bool BypassListenerEffects;
        public bool BypassReverbZones;

        public override void Transfer(BinaryReader reader)
        {
            base.Transfer(reader);
            // The base goes first, so the 8-byte file ID precedes these fields in the stream.
            OutputAudioMixerGroup = reader.ReadString();
            m_audioClip = reader.ReadString();
            // After the two length-prefixed strings the record has a fixed size: 8 bools at 1 byte
            // each, plus 7 floats and 2 ints at 4 bytes each, 44 bytes in all.
            m_PlayOnAwake = reader.ReadBoolean();
            m_Volume = reader.ReadSingle();
            m_Pitch = reader.ReadSingle();
            Loop = reader.ReadBoolean();
            Mute = reader.ReadBoolean();
            Spatialize = reader.ReadBoolean();
            SpatializePostEffects = reader.ReadBoolean();
            Priority = reader.ReadInt32();
            DopplerLevel = reader.ReadSingle();
            rolloffMode = reader.ReadInt32();
            MinDistance = reader.ReadSingle();
            MaxDistance = reader.ReadSingle();
            panStereo = reader.ReadSingle();
            spatialBlend = reader.ReadSingle();
            BypassEffects = reader.ReadBoolean();
            BypassListenerEffects = reader.ReadBoolean();
            BypassReverbZones = reader.ReadBoolean();
        }

        public override void Transfer(BinaryWriter writer)
        {
            base.Transfer(writer);
            // BinaryWriter.Write(string) throws on null, so a null path is written as an empty
            // string and reads back as one.
            writer.Write(OutputAudioMixerGroup ?? "");
            writer.Write(m_audioClip ?? "");
            writer.Write(m_PlayOnAwake);
            writer.Write(m_Volume);
            writer.Write(m_Pitch);
            writer.Write(Loop);
            writer.Write(Mute);
            writer.Write(Spatialize);
            writer.Write(SpatializePostEffects);
            writer.Write(Priority);
            writer.Write(DopplerLevel);
            writer.Write(rolloffMode);
            writer.Write(MinDistance);
            writer.Write(MaxDistance);
            writer.Write(panStereo);
            writer.Write(spatialBlend);
            writer.Write(BypassEffects);
            writer.Write(BypassListenerEffects);
            writer.Write(BypassReverbZones);
        }
    }
}
