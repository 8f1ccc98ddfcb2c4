namespace calrivio
{
    /// <summary>
    /// Message fields for a client move action; pPath holds path coordinates and dwPathLen its
    /// stated length.
    /// </summary>
    public class CB_SMsgActionClientOptMove_CS
    {
        public long dwFollower;
        public uint dwTimeMark;
        public int nRefSpeed;
        public uint dwZoneID;
        public short dwPathLen;
        public float[] pPath;
    }

}
