/*
 * Wraps a SharpZipLib ZipFile for reading and for building archives in memory. The parameterless
 * constructor creates an empty archive on a MemoryStream in update mode. Add queues entries there,
 * and SaveToFile or SaveAsBytes commit and return its bytes. Instances opened from a file or a
 * buffer have no such stream, so those save methods do nothing for them. CacheEntry builds an
 * optional lowercase name index that GetEntryByName then prefers, and Merge combines two archives
 * into a new in-memory one.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ICSharpCode.SharpZipLib.GZip;
using ICSharpCode.SharpZipLib.Zip;
using LuaInterface;

public sealed class calrivioZipFile
{
	public calrivioZipFile()
	{
		m_NewArchiveStream = new MemoryStream();
		m_ZipFile = new ZipFile(m_NewArchiveStream);
		m_ZipFile.EntryFactory = new calrivioZipEntryFactory();
		// The archive stays in update mode until CommitUpdate, which is what lets Add queue
		// entries.
		m_ZipFile.BeginUpdate();
	}

	[NoToLua]
	public calrivioZipFile(string path, System.IO.FileMode mode)
	{
		m_ZipFile = new ICSharpCode.SharpZipLib.Zip.ZipFile(new System.IO.FileStream(path, mode));
		m_ZipFile.EntryFactory = new calrivioZipEntryFactory();
	}

	[NoToLua]
	public calrivioZipFile(string path, System.IO.FileMode mode, System.IO.FileAccess access, System.IO.FileShare share)
	{
		m_ZipFile = new ICSharpCode.SharpZipLib.Zip.ZipFile(new System.IO.FileStream(path, mode, access, share));
		m_ZipFile.EntryFactory = new calrivioZipEntryFactory();
	}

	[LuaByteBuffer()]
	public calrivioZipFile(byte[] buffer)
	{
		m_ZipFile = new ICSharpCode.SharpZipLib.Zip.ZipFile(new MemoryStream(buffer));
		m_ZipFile.EntryFactory = new calrivioZipEntryFactory();
	}

	/// <summary>
	/// Maps each lowercased entry name to its position. Dictionary.Add throws if two names differ
	/// only in case.
	/// </summary>
	public void CacheEntry()
	{
		m_ZipEntryCache = new Dictionary<string, int>();
		int index = 0;
		foreach (ZipEntry entry in m_ZipFile)
		{
			m_ZipEntryCache.Add(entry.Name.ToLowerInvariant(), index);
			++index;
		}
	}

	public void Close()
	{
		if (m_ZipFile != null)
		{
			m_ZipFile.Close();
			m_ZipFile = null;
		}
		if (m_NewArchiveStream != null)
		{
			m_NewArchiveStream.Close();
			m_NewArchiveStream = null;
		}
		m_ZipEntryCache = null;
	}

	/// <summary>
	/// Committing is skipped when no update is open, so repeated calls are harmless.
	/// </summary>
	public void CommitUpdate()
	{
		if (m_ZipFile.IsUpdating)
		{
			m_ZipFile.CommitUpdate();
		}
	}

	public void SaveToFile(string fileName)
	{
		if (m_NewArchiveStream == null)
			return;

		CommitUpdate();
		CommitUpdate();
		var bytes = m_NewArchiveStream.ToArray();
		File.WriteAllBytes(fileName, bytes);
	}

	public byte[] SaveAsBytes()
	{
		if (m_NewArchiveStream == null)
			return null;
		CommitUpdate();
		CommitUpdate();
		return m_NewArchiveStream.ToArray();
	}

	public int Count { get { return (int)m_ZipFile.Count; } }

	public calrivioZipEntry GetEntryByIndex(int idx)
	{
		var entry = m_ZipFile[idx];
		if (entry == null)
			return null;
		return new calrivioZipEntry(entry);
	}

	/// <summary>
	/// With a cache built, the lookup ignores case. It also confirms the entry at the cached index
	/// still has that name, returning null otherwise. Without a cache, the library's own GetEntry
	/// is used.
	/// </summary>
	public calrivioZipEntry GetEntryByName(string name)
	{
		ZipEntry defaultEntry = null;
		if (m_ZipEntryCache != null)
		{
			var lowerCaseName = name.ToLowerInvariant();
			int index = -1;
			if (!m_ZipEntryCache.TryGetValue(lowerCaseName, out index))
				return null;
			if (index >= 0 && index < m_ZipFile.Count)
			{
				defaultEntry = m_ZipFile[index];
				if (defaultEntry != null && lowerCaseName == defaultEntry.Name.ToLowerInvariant())
					return new calrivioZipEntry(defaultEntry);
			}
			return null;
		}
		else
		{
			defaultEntry = m_ZipFile.GetEntry(name);
		}
		if (defaultEntry == null)
			return null;
		return new calrivioZipEntry(defaultEntry);
	}

	/// <summary>
	/// Only the first len bytes of buffer are stored. The array is read when the update is
	/// committed, so it must not be reused before then.
	/// </summary>
	[LuaByteBuffer()]
	public void Add(string entryName, byte[] buffer, int len)
	{
		m_ZipFile.Add(new BytesStaticDataSource(buffer, len), entryName);
	}

	internal class BytesStaticDataSource : IStaticDataSource
	{
		private byte[] m_content;
		private int m_count;

		public BytesStaticDataSource(byte[] content, int count)
		{
			m_content = content;
			m_count = count;
		}

		public Stream GetSource()
		{
			return new MemoryStream(m_content, 0, m_count);
		}
	}

	[LuaByteBuffer()]
	public byte[] Extract(calrivioZipEntry entry)
	{
		using (var stream = m_ZipFile.GetInputStream(entry.native))
		{
			int size = entry.Size;
			var result = new byte[size];
			// A single Read may return fewer than Size bytes, so reads go on until Size or the end.
			stream.ReadAtLeast(result, result.Length, false);
			return result;
		}
	}

	/// <summary>
	/// Copies in 4096-byte chunks until entry.Size bytes are written. A stream that ends early, or
	/// any failure, is logged and reported as false.
	/// </summary>
	[NoToLua]
	public bool Extract(calrivioZipEntry entry, System.IO.Stream outStream)
	{
		try
		{
			using (var stream = m_ZipFile.GetInputStream(entry.native))
			{
				byte[] buf = new byte[4096];
				int len = entry.Size;
				while (len > 0)
				{
					int readLen = stream.Read(buf, 0, buf.Length);
					if (readLen <= 0)
						throw new EndOfStreamException();
					len -= readLen;
					outStream.Write(buf, 0, readLen);
				}
				outStream.Flush();
			}
			return true;
		}
		catch (Exception e)
		{
			calrivioLogUtil.GException(e, "Extract to Stream Failed : {0}", entry.Name);
			return false;
		}
	}

	/// <summary>
	/// Entries from newFile replace same-named ones from oldFile. For example, old {a, b} and new
	/// {b, c} produce a from old and b and c from new.
	/// </summary>
	public static calrivioZipFile Merge(calrivioZipFile oldFile, calrivioZipFile newFile)
	{
		Dictionary<string, bool> entries = new Dictionary<string, bool>();
		// One buffer sized to the largest entry, with a minimum of 100 bytes plus 10 spare, reads
		// every entry; Add keeps a reference until the commit, so each entry gets its own copy.
		long maxLength = 100;
		foreach (ZipEntry entry in oldFile.m_ZipFile)
		{
			entries[entry.Name] = false;
			if (entry.Size > maxLength)
				maxLength = entry.Size;
		}
		foreach (ZipEntry entry in newFile.m_ZipFile)
		{
			entries[entry.Name] = true;
			if (entry.Size > maxLength)
				maxLength = entry.Size;
		}

		var result = new calrivioZipFile();
		var buf = new byte[maxLength + 10];
		foreach (var data in entries)
		{
			int len = -1;
			if (data.Value)
			{
				var entry = newFile.m_ZipFile.GetEntry(data.Key);
				if (entry == null)
					continue;
				using (var stream = newFile.m_ZipFile.GetInputStream(entry))
				{
					len = stream.ReadAtLeast(buf, (int)entry.Size, false);
				}
			}
			else
			{
				var entry = oldFile.m_ZipFile.GetEntry(data.Key);
				if (entry == null)
					continue;
				using (var stream = oldFile.m_ZipFile.GetInputStream(entry))
				{
					len = stream.ReadAtLeast(buf, (int)entry.Size, false);
				}
			}

			// Entries that read zero bytes are left out of the merged archive.
			if (len > 0)
				result.Add(data.Key, (byte[])buf.Clone(), len);
		}
		// The result is committed but not indexed by CacheEntry, so name lookups on it use the
		// library's GetEntry.
		result.CommitUpdate();
		return result;
	}



	internal MemoryStream m_NewArchiveStream;
	internal ZipFile m_ZipFile;
	internal Dictionary<string, int> m_ZipEntryCache;
}
