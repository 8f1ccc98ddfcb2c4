/*
 * Queues callbacks and drains them first-in first-out across repeated Update calls, stopping each
 * drain once a time budget is spent so the rest wait for the next call. Lua code enqueues through
 * the static AddExec, which wraps a Lua function, and can cancel a pending entry by the returned
 * id. Update sets Inner while callbacks run and stores the elapsed microseconds in UsedTime, which
 * AddUsedTime can increase until the next Update overwrites it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace calrivio
{
	public class LongRunningExecutor: TSingleton<LongRunningExecutor>
	{
        [LuaInterface.NoToLuaAttribute]
        public int RunTime { get { return m_preRunTime; } }

        [LuaInterface.NoToLuaAttribute] 
        public int UsedTime { get { return m_usedTime; } }
        
        [LuaInterface.NoToLuaAttribute]
        public bool Inner { get { return m_inner; } }

        public static int AddExec(LuaInterface.LuaFunction callback, string name = null, string detail = null)
        {
            // The wrapper skips the call when the Lua state is gone (null or a zero native
            // pointer) and logs exceptions itself, so a failing Lua function does not cut short
            // the drain in Update.
            return TSingleton<LongRunningExecutor>.Me.AddExec(delegate(object obj)
            {
                if (null != callback)
                {
                    var luaState = callback.GetLuaState();
                    if (null != luaState && luaState.nativePointer != IntPtr.Zero)
                    {
                        try
                        {
                            callback.Call();
                        }
                        catch (Exception e)
                        {
                            Debug.LogException(e);
                        }
                    }
                }
            }, null);
        }

        public static bool RemoveExec(int id)
        {
            return TSingleton<LongRunningExecutor>.Me.Remove(id);
        }

        [LuaInterface.NoToLuaAttribute]
        public int AddExec(LongRunCallback callback, object obj, string strName = null, string strDetail = null)
        {
            // Ids come from a static counter shared by all instances and increase by one per call.
            int curId = sNextId;
            sNextId++;
            m_execList.Add(new LongRunCallInfo(callback, obj, curId, strName, strDetail));
            return curId;
        }

        [LuaInterface.NoToLuaAttribute]
        public bool Remove(int id)
        {
            // Linear scan for the first match; returns false when the id was never added or its
            // entry has already been dequeued to run.
            for (int index = 0; index < m_execList.Count; ++index)
            {
                if (m_execList[index].id == id)
                {
                    m_execList.RemoveAt(index);
                    return true;
                }
            }
            return false;
        }

        [LuaInterface.NoToLuaAttribute]
        public void Update()
        {
            if (m_execList.Count == 0)
            {
                // With nothing queued, the recorded time resets to zero.
                m_usedTime = 0;
                return;
            }
            long beginTicks = DateTime.Now.Ticks;
            long endTicks = beginTicks;
            // A tick is 100 ns, so ten ticks make a microsecond and the default budget of 5000 us
            // is 5 ms.
            long preRunTicks = m_preRunTime * 10L;
            m_inner = true;
            try
            {
                while(m_execList.Count > 0)
                {
                    LongRunCallInfo callInfo = m_execList[0];
                    // Each entry is dequeued before it runs, so a callback that throws is not
                    // retried, and callbacks added during the drain join the end of the list.
                    m_execList.RemoveAt(0);
                    ExecOneCall(callInfo);
                    endTicks = DateTime.Now.Ticks;
                    // The check comes after the call, so at least one callback runs per Update
                    // even if it alone exceeds the budget.
                    if(endTicks - beginTicks > preRunTicks)
                    {
                        break;
                    }
                }
            }
            catch(Exception e)
            {
                // An exception escaping a callback ends this drain early; remaining entries wait
                // for the next Update.
                Debug.LogException(e);
            }
            finally
            {
                m_inner = false;
            }
            m_usedTime = (int)(endTicks - beginTicks) / 10;
        }

        [LuaInterface.NoToLuaAttribute]
        public void AddUsedTime(int time)
        {
            m_usedTime = this.m_usedTime + time;
        }

        void ExecOneCall(LongRunCallInfo info)
        {
            info.callback(info.obj);
        }

        List<LongRunCallInfo> m_execList = new List<LongRunCallInfo>();
        int m_preRunTime = 5000;
        static int sNextId = 1; //1开始，0不使用
        int m_usedTime = 0; //上次执行时间(us)
        bool m_inner = false;
	}
}
