/*
 * Value types passed between the animation override queue, its load callback and the replay
 * callback. As structs they are copied, so a changed queue entry must be stored back into its
 * list.
 */
namespace calrivio
{
    public struct LoadAnimationInfo
    {
        public int nameHash;
        public float offsetTime;
        public AnimationLoadType loadType;
        /// <summary>
        /// Time.realtimeSinceStartup when the load was issued; 0 until the coroutine stamps it.
        /// </summary>
        public float startLoadTick;

        public LoadAnimationInfo(int nNameHash, AnimationLoadType nLoadType, float fOffsetTime, float startTick = 0f)
        {
            nameHash = nNameHash;
            loadType = nLoadType;
            offsetTime = fOffsetTime;
            startLoadTick = startTick;
        }
    }

    public struct PlayStateInfo
    {
        public int stateNameHash;
        public float transitionTime;
        public float offsetTime;

        public PlayStateInfo(int nNameHash, float fTransTime, float fOffsetTime)
        {
            stateNameHash = nNameHash;
            transitionTime = fTransTime;
            offsetTime = fOffsetTime;
        }
    }
}
