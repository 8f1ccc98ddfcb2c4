/*
 * Wraps a SharpZipLib ZipEntry for Lua, exposing its name and sizes as ints while the native entry
 * stays hidden from Lua.
 */
using ICSharpCode.SharpZipLib.Zip;
using LuaInterface;

public sealed class calrivioZipEntry
{
	[NoToLua]
	public calrivioZipEntry(ZipEntry entry)
	{
		m_Entry = entry;
	}

	[NoToLua]
	public ZipEntry native
	{
		get { return m_Entry; }
	}

	public string Name {
		get { return m_Entry.Name; }
	}

	public int Size {
		get { return (int)m_Entry.Size; }
	}

	public int CompressedSize {
		get { return (int)m_Entry.CompressedSize; }
	}

	private ZipEntry m_Entry;
}
