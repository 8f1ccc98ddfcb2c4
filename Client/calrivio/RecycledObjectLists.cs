using System;
using System.Net.Sockets;
using System.Collections.Generic;
using System.Diagnostics;
using Stopwatch = System.Diagnostics.Stopwatch;
using Debug = UnityEngine.Debug;

namespace calrivio
{
    /// <summary>
    /// 回收区活动对象
    /// </summary>
    public class RecycledGameObjectList
    {
        /// <summary>
        /// 回收区对象列表,临时放在这里
        /// </summary>
        public List<UnityEngine.GameObject> list = new List<UnityEngine.GameObject>();
        /// <summary>
        /// 回收区对象上限
        /// </summary>
        public int maxCount = 20;
    }

    /// <summary>
    /// 回收区活动对象
    /// </summary>
    public class RecycledObjectList
    {
        /// <summary>
        /// 回收区对象列表, 临时放在这里
        /// </summary>
        public List<Object> list = new List<Object>();
        /// <summary>
        /// 回收区对象上限
        /// </summary>
        public int maxCount = 40;
    }
}
