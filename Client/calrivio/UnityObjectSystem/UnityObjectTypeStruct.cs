/*
 * Record pairing an integer type ID with a Unity type, a second UOS type and a deserialize
 * callback.
 */
using System;
using UnityEngine;
using calrivio.protocol;

namespace calrivio.UnityObjectSystem
{
    public struct UnityObjectTypeStruct
    {
        public int TypeId;
        public Type UnityType;
        public Type UOS_Type;
        public Action<UnityEngine.Object, UnityObject, UnityObjectDeserialize.IUOSDeserializeHandler> DeserializeFunction;

    }
}
