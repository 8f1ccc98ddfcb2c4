/*
 * Routes log messages by level. Write drops anything below LogLevel, builds a timestamped, tagged
 * line and prints it to the Unity console with a matching severity. It then appends the line to a
 * session file through LogFileWriter, and passes it to the uploader once CheckLogThread has
 * created one. LogFileWriter opens its file on the first line, and if that open fails it stops
 * trying for the rest of the run. The folder and file name are computed once, so every line of one
 * run goes to the same file.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using UnityEngine;
using calrivio;
using calrivioLog;

namespace calrivio
{
    /// <summary>
    /// Log levels; a line is written when its level is not below calrivioLogUtil.LogLevel. The log
    /// service sends the level as a number, so the values must stay in this order.
    /// </summary>
    public enum eLogLevel
    {
        LL_DEBUG = 0,
        LL_INFO = 1,
        LL_LOG = 2,
        LL_WARNING = 3,
        LL_ERROR = 4,
        LL_EXCEPTION = 5,
    }
}

namespace calrivioLog
{
    /// <summary>
    /// The session log file: LogFolder + LogFile under persistentDataPath, one line per log call,
    /// which calrivioLogUpload reads back and uploads.
    /// </summary>
    public static class LogFileWriter
    {
        /// <summary>
        /// Guards both the lazy open and each WriteLine, so the file is opened once and lines from
        /// concurrent callers are not interleaved.
        /// </summary>
        static readonly object ms_Lock = new object();
        static StreamWriter ms_Writer;
        /// <summary>
        /// Once set, later writes skip the file silently instead of retrying the open and warning
        /// on every line.
        /// </summary>
        static bool ms_OpenFailed;

        public static void Write(string line)
        {
            lock (ms_Lock)
            {
                if (ms_Writer == null && !ms_OpenFailed)
                {
                    Open();
                }
                if (ms_Writer != null)
                {
                    ms_Writer.WriteLine(line);
                }
            }
        }

        static void Open()
        {
            try
            {
                Directory.CreateDirectory(calrivioLogUtil.LogFolder);
                // FileMode.Append keeps any earlier content under the same name, and
                // FileShare.ReadWrite lets others open the file while this writer holds it.
                var fs = new FileStream(calrivioLogUtil.LogFolder + calrivioLogUtil.LogFile, FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
                ms_Writer = new StreamWriter(fs, new UTF8Encoding(false));
                // Each line is pushed out of the writer's buffer as soon as it is written, so
                // lines are not held back if the process ends abruptly.
                ms_Writer.AutoFlush = true;
            }
            catch (Exception e)
            {
                ms_OpenFailed = true;
                UnityEngine.Debug.LogWarning("Open log file failed : " + e.Message);
            }
        }
    }
}

/// <summary>
/// Game log: G* lines go to the console and the log file, D* lines only in debug builds, S* lines
/// are the same as G*, Unity* lines go to the console only.
/// </summary>
public static class calrivioLogUtil
{
    static string ms_LogFolder;
    static string ms_LogFile;
    static calrivioLogUpload ms_Upload;

    public static eLogLevel LogLevel = eLogLevel.LL_DEBUG;

    public static string LogFolder
    {
        get
        {
            if (ms_LogFolder == null)
            {
                ms_LogFolder = UnityPath.persistentDataPath + "/Logs/";
            }
            return ms_LogFolder;
        }
    }

    public static string LogFile
    {
        get
        {
            if (ms_LogFile == null)
            {
                // The timestamp is taken on first access and then kept, so the name records when
                // logging started.
                ms_LogFile = DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".log";
            }
            return ms_LogFile;
        }
    }

    /// <summary>
    /// Opens the log file and creates the uploader, which then receives every line.
    /// </summary>
    public static void CheckLogThread()
    {
        if (ms_Upload == null)
        {
            ms_Upload = new calrivioLogUpload();
            ms_Upload.Init();
        }
        // Calling this again creates no second uploader; it only logs the file path again.
        LogFileWriter.Write(Line("LOG", "log file : " + LogFolder + LogFile));
    }

    /// <summary>
    /// Called every frame by BackgroundWorker: polls the log service for upload rules.
    /// </summary>
    public static void Update()
    {
        if (ms_Upload != null)
        {
            ms_Upload.CheckLogService();
        }
    }

    public static string GetTimeFormatString(string msg)
    {
        return "[" + DateTime.Now.ToString("HH:mm:ss.fff") + "] " + msg;
    }

    public static string BuildStack(int skipFrames)
    {
        // The + 1 also skips BuildStack's own frame; true asks for file and line information where
        // available.
        return new StackTrace(skipFrames + 1, true).ToString();
    }

    static string Format(string format, object[] args)
    {
        if (format == null)
            return string.Empty;
        // With no arguments the format is returned as is, so literal braces in a plain message are
        // never parsed.
        if (args == null || args.Length == 0)
            return format;
        try
        {
            return string.Format(format, args);
        }
        catch (FormatException)
        {
            // A format that doesn't match its arguments falls back to the raw text plus the joined
            // arguments; for example, "{1}" with the single argument "a" gives "{1} a".
            return format + " " + string.Join(", ", args);
        }
    }

    static string Line(string tag, string msg)
    {
        return "[" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + "][" + tag + "] " + msg;
    }

    static void Write(eLogLevel level, string msg, string stack)
    {
        // Filtered lines reach neither the console, the file nor the uploader, but the caller's
        // Format has already run by then.
        if (level < LogLevel)
            return;

        string tag;
        LogType type;
        switch (level)
        {
            case eLogLevel.LL_DEBUG: tag = "DEBUG"; type = LogType.Log; break;
            case eLogLevel.LL_INFO: tag = "INFO"; type = LogType.Log; break;
            case eLogLevel.LL_WARNING: tag = "WARNING"; type = LogType.Warning; break;
            case eLogLevel.LL_ERROR: tag = "ERROR"; type = LogType.Error; break;
            case eLogLevel.LL_EXCEPTION: tag = "EXCEPTION"; type = LogType.Exception; break;
            // LL_LOG has no case of its own, so it lands here with the LOG tag.
            default: tag = "LOG"; type = LogType.Log; break;
        }
        string line = Line(tag, msg);
        if (type == LogType.Error || type == LogType.Exception)
            UnityEngine.Debug.LogError(stack == null ? line : line + "\n" + stack);
        else if (type == LogType.Warning)
            UnityEngine.Debug.LogWarning(line);
        else
            UnityEngine.Debug.Log(line);

        // The file gets the stack appended when there is one, while the uploader receives the line
        // and the stack separately.
        LogFileWriter.Write(stack == null ? line : line + "\n" + stack);
        if (ms_Upload != null)
        {
            ms_Upload.OnLogReceived(line, stack, type);
        }
    }

    public static void GDebug(string format, params object[] args) { Write(eLogLevel.LL_DEBUG, Format(format, args), null); }
    public static void GInfo(string format, params object[] args) { Write(eLogLevel.LL_INFO, Format(format, args), null); }
    public static void GLog(string format, params object[] args) { Write(eLogLevel.LL_LOG, Format(format, args), null); }
    public static void GWarning(string format, params object[] args) { Write(eLogLevel.LL_WARNING, Format(format, args), null); }
    public static void GError(string format, params object[] args) { Write(eLogLevel.LL_ERROR, Format(format, args), null); }
    /// <summary>
    /// Emphasis is logged at warning level, so it passes the same LogLevel filter as GWarning.
    /// </summary>
    public static void GEmphasis(string format, params object[] args) { Write(eLogLevel.LL_WARNING, "!!! " + Format(format, args) + " !!!", null); }

    public static void GException(Exception e, string format, params object[] args)
    {
        string msg = Format(format, args);
        // With an exception, its type name and message are added to the text and its StackTrace
        // becomes the stack; a null e gives a plain exception-level line with no stack.
        Write(eLogLevel.LL_EXCEPTION, e == null ? msg : msg + " : " + e.GetType().Name + ": " + e.Message, e == null ? null : e.StackTrace);
    }

    public static void Log(string msg) { Write(eLogLevel.LL_LOG, msg, null); }
    /// <summary>
    /// msg is passed as a format with no arguments, so it is printed as is, braces included.
    /// </summary>
    public static void LogException(string msg, Exception e) { GException(e, msg); }

    public static void SLog(string format, params object[] args) { GLog(format, args); }
    public static void SError(string format, params object[] args) { GError(format, args); }
    public static void SException(Exception e, string msg) { GException(e, msg); }

    public static void DLog(string msg)
    {
        // The debug-only variants check isDebugBuild first and then still go through the LogLevel
        // filter in Write.
        if (UnityEngine.Debug.isDebugBuild)
            Write(eLogLevel.LL_LOG, msg, null);
    }

    public static void DDebug(string format, params object[] args)
    {
        if (UnityEngine.Debug.isDebugBuild)
            Write(eLogLevel.LL_DEBUG, Format(format, args), null);
    }

    public static void DError(string msg)
    {
        if (UnityEngine.Debug.isDebugBuild)
            Write(eLogLevel.LL_ERROR, msg, null);
    }

    /// <summary>
    /// Console only: no timestamp, no level filter, no file and no upload.
    /// </summary>
    public static void UnityLog(string msg) { UnityEngine.Debug.Log(msg); }

    public static void UnityDLog(string msg)
    {
        if (UnityEngine.Debug.isDebugBuild)
            UnityEngine.Debug.Log(msg);
    }

    public static void UnityDLogFormat(string format, params object[] args)
    {
        if (UnityEngine.Debug.isDebugBuild)
            UnityEngine.Debug.Log(Format(format, args));
    }
}
