/*
 * Interface that reads a byte range from a buffer and builds a Unity object.
 */
using System;
using UnityEngine;
using calrivio.protocol;

namespace calrivio.UnityObjectSystem
{
    public interface IUnityAssetMapper
    {
        bool ReadFromBuffer(byte[] buf, int offset, int count);

        UnityEngine.Object MapAndBuildObject();
    }

}
