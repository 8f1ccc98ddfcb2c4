/*
 * Wraps a slice of a byte array (origin, length, read position) and exposes it to Lua through
 * numeric handles kept in one static handle set. CheckBuffer reads a handle number from the Lua
 * stack and looks the buffer up.
 */
using System;
using calrivio;
using LuaInterface;

public class XBuffer  {

    private static HandleSet<XBuffer> BufferHandles = new HandleSet<XBuffer>(2, 0x4000);
    public static uint CreateHandle(XBuffer buf)
    {
        return BufferHandles.CreateHandle(buf);
    }

    public static XBuffer GetBuffer(uint hBuf)
    {
        return BufferHandles.Get(hBuf);
    }

    public static void CloseBuffer(uint hBuf)
    {
        XBuffer buffer = GetBuffer(hBuf);

        // mHandle is cleared only while it still names this handle, so a different handle recorded
        // on the buffer is left untouched.
        if (buffer != null && buffer.mHandle == hBuf)
        {
            buffer.mHandle = 0;
        }

        BufferHandles.CloseHandle(hBuf);
    }

    public static XBuffer CheckBuffer(IntPtr L, int stackPos)
    {
        uint hBuf = (uint)LuaDLL.luaL_checknumber(L, stackPos);
        return GetBuffer(hBuf);
    }

    public byte[] mBuf;
    public int mOrigin;
    public int mLength;
    public int mPos;
    public uint mHandle;
    public XBuffer(byte[] buf, int offset, int length)
    {
        mBuf = buf;
        mOrigin = offset;
        mLength = length;
        mHandle = 0;
    }
}
