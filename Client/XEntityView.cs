/*
 * Links entity views to numeric uint handles through one static handle set, so views can be looked
 * up by number, including from a number on the Lua stack. Closing a handle clears the view's own
 * handle at once. By default it queues the real release for 0.1 seconds of real time later. update
 * must be called regularly to release the due entries.
 */
using UnityEngine;
using System.Collections.Generic;
using LuaInterface;

public class XEntityView
{
    [NoToLuaAttribute]
    public static uint CreateHandle(calrivio.EntityView view)
    {
        return sEntityHandle.CreateHandle(view);
    }

    [NoToLuaAttribute]
    public static calrivio.EntityView GetEntityView(uint hEntity)
    {
        return sEntityHandle.Get(hEntity);
    }

    [NoToLuaAttribute]
    public static void CloseHandle(uint hEntity, bool delay = true)
    {
        var hEntityView = sEntityHandle.Get(hEntity);

        // Only reset the view if it still holds this handle, so a stale handle cannot clear a
        // newer one.
        if (hEntityView != null && hEntityView.handle == hEntity)
        {
            hEntityView.handle = 0;
        }

        if (delay)
        {
            sCloseList.Add(new KeyValuePair<float, uint>(Time.realtimeSinceStartup + 0.1f, hEntity));
        }
        else
        {
            sEntityHandle.CloseHandle(hEntity);
        }
    }

    [NoToLuaAttribute]
    public static calrivio.EntityView CheckEntityView(System.IntPtr L, int stackPos)
    {
        calrivio.EntityView view = null;

        view = GetEntityView((uint)LuaDLL.luaL_checknumber(L, stackPos));

        return view;
    }

    [NoToLuaAttribute]
    public static void update()
    {
        if (sCloseList.Count == 0) return;

        var now = Time.realtimeSinceStartup;

        while (sCloseList.Count > 0)
        {
            // Entries are added with a rising real-time clock plus a fixed delay, so the list
            // stays sorted and stopping at the first unexpired entry is enough.
            if (sCloseList[0].Key > now) return;

            var hEntity = sCloseList[0].Value;
            sCloseList.RemoveAt(0);

            sEntityHandle.CloseHandle(hEntity);
        }
    }

    private static calrivio.HandleSet<calrivio.EntityView> sEntityHandle = new calrivio.HandleSet<calrivio.EntityView>(1, 16384);
    private static System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<float, uint>> sCloseList = new System.Collections.Generic.List<KeyValuePair<float, uint>>();
}
