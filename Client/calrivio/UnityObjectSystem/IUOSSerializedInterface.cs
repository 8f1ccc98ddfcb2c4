/*
 * Interface for objects that write and read themselves through binary streams, with a remap hook
 * and calls to request or release referenced assets through a completion callback.
 */
using System;
using UnityEngine;
using calrivio.protocol;
using System.IO;

namespace calrivio.UnityObjectSystem
{
    public interface IUOSSerializedInterface
    {
        void UOS_Serialize(BinaryWriter writer);
        void UOS_Deserizlize(BinaryReader reader);
        void UOS_Remap();
        //do reference
        void UOS_RequestRefAsset(UOSRefAssetData assetData, int loadPriority, Action<UOSRefAssetData> onFinished);
        void UOS_RemoveRefAsset(UOSRefAssetData assetData);
    }
}
