/*
 * Declares download result codes, run states with DRS_NONE at -1, a per-path completion callback,
 * and internal pre-update states in which PUSTATE_NONE equals PUSTATE_UNINIT at 0.
 */
using UnityEngine;

using System.Net.Sockets;

using LuaInterface;
using ICSharpCode.SharpZipLib.Core;
using ICSharpCode.SharpZipLib.Zip;

namespace calrivio
{
	//下载流程
	public enum eDownloadResult
	{
		DR_NONE,
		DR_SUCCEED,
		DR_FAILED,
		DR_RESTART,

		DR_CONFIRM,
	}

	//下载状态
	public enum eDownloadRunStatus
	{
		DRS_NONE = -1,
		DRS_INIT,
		DRS_RUN,
		DRS_EXIT,
		DRS_ERROR,
	}

	public delegate void DownloadCallback(string path, bool successed);

	internal enum PreUpdateState
	{
		PUSTATE_UNINIT = 0,
		PUSTATE_INITING,
		PUSTATE_INITED,
		PUSTATE_RUNING,
		PUSTATE_FINISHED,
		PUSTATE_NONE = PUSTATE_UNINIT,
	}
}
