using UnityEngine;

namespace calrivio
{
    /// <summary>
    /// SanXiang SDK entry. The native engine is not on this machine: Init only records the
    /// object and method that would receive its messages, and Release forgets them.
    /// </summary>
    public static class SanXiangSDK_Engine
    {
        public static bool ENABLE_DEBUG = false;

        private static MonoBehaviour ms_Receiver;
        private static string ms_ReceiverMethod;

        public static void Init(MonoBehaviour receiver, string receiverMethod, bool enableDebug)
        {
            ms_Receiver = receiver;
            ms_ReceiverMethod = receiverMethod;
            ENABLE_DEBUG = enableDebug;
            if (ENABLE_DEBUG)
            {
                calrivioLogUtil.GLog("SanXiangSDK_Engine.Init : " + receiverMethod);
            }
        }

        public static void Release()
        {
            ms_Receiver = null;
            ms_ReceiverMethod = null;
        }
    }
}
