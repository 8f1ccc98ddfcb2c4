using UnityEngine;
using LuaInterface;

#if UNITY_EDITOR
using UnityEditor;
#endif
namespace calrivio
{
    /// <summary>
    /// 给InstanceID监控使用的数据
    /// </summary>
    [AddComponentMenu("Scripts/UserDataComponent (calrivio)")]
    public class UserDataComponent : MonoBehaviour
    {
        public bool BoolValue;
        public int IntValue;
        public long LongValue;
        public float FloatValue;
        public string StringValue;
        
        [NoToLua]
        public object ObjectValue;
        
        public static UserDataComponent Attach(GameObject gobj)
        {
            var comp = gobj.GetComponent<UserDataComponent>();
            if (null != comp)
            {
                return comp;
            }
            else
            {
                return gobj.AddComponent<UserDataComponent>();
            }
        }
        
        public static UserDataComponent FindChildByIntValue(Transform root, int val)
        {
            for(int i = 0; i < root.childCount; ++i)
            {
                var comp = root.GetChild(i).GetComponent<UserDataComponent>();
                if (null != comp && comp.IntValue == val)
                {
                    return comp;
                }
            }
            
            return null;
        }
        
        public static UserDataComponent FindChildByLongValue(Transform root, long val)
        {
            for(int i = 0; i < root.childCount; ++i)
            {
                var comp = root.GetChild(i).GetComponent<UserDataComponent>();
                if (null != comp && comp.LongValue == val)
                {
                    return comp;
                }
            }
            
            return null;
        }
        
        public static UserDataComponent FindChildByStringValue(Transform root, string val)
        {
            for(int i = 0; i < root.childCount; ++i)
            {
                var comp = root.GetChild(i).GetComponent<UserDataComponent>();
                if (null != comp && comp.StringValue == val)
                {
                    return comp;
                }
            }
            
            return null;
        }
    }
}
