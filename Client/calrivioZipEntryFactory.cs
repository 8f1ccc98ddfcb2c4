/*
 * Implements SharpZipLib's IEntryFactory by letting a stock ZipEntryFactory build each entry, then
 * overwriting the entry's DateTime with FixedEntryDateTime. Every entry made here therefore
 * carries the same timestamp whatever the file system times are. Setting always reports
 * TimeSetting.Fixed, FixedDateTime returns the shared value, and NameTransform passes straight
 * through to the wrapped factory. Because the field is static and read at each call, changing it
 * affects every entry made afterwards.
 */
using ICSharpCode.SharpZipLib.Zip;
using System;

public sealed class calrivioZipEntryFactory : IEntryFactory
{
	public static DateTime FixedEntryDateTime = new DateTime(2018, 1, 1, 0, 0, 0, DateTimeKind.Utc);
	private ICSharpCode.SharpZipLib.Zip.ZipEntryFactory m_Impl = new ICSharpCode.SharpZipLib.Zip.ZipEntryFactory();
	public ICSharpCode.SharpZipLib.Core.INameTransform NameTransform
	{
		get { return m_Impl.NameTransform; }
		set { m_Impl.NameTransform = value; }
	}

	public ZipEntry MakeDirectoryEntry(string directoryName)
	{
		var e = m_Impl.MakeDirectoryEntry(directoryName);
		e.DateTime = FixedEntryDateTime;
		return e;
	}
	public ZipEntry MakeDirectoryEntry(string directoryName, bool useFileSystem)
	{
		var e = m_Impl.MakeDirectoryEntry(directoryName, useFileSystem);
		e.DateTime = FixedEntryDateTime;
		return e;
	}
	public ZipEntry MakeFileEntry(string fileName)
	{
		var e = m_Impl.MakeFileEntry(fileName);
		e.DateTime = FixedEntryDateTime;
		return e;
	}
	public ZipEntry MakeFileEntry(string fileName, bool useFileSystem)
	{
		var e = m_Impl.MakeFileEntry(fileName, useFileSystem);
		e.DateTime = FixedEntryDateTime;
		return e;
	}
	public ZipEntry MakeFileEntry(string fileName, string entryName, bool useFileSystem)
	{
		var e = m_Impl.MakeFileEntry(fileName, entryName, useFileSystem);
		e.DateTime = FixedEntryDateTime;
		return e;
	}
	public ZipEntryFactory.TimeSetting Setting
	{
		get { return ZipEntryFactory.TimeSetting.Fixed; }
	}
	public DateTime FixedDateTime
	{
		get { return FixedEntryDateTime; }
	}
}
