/*
 * Keeps the push-notification settings and local notifications the game asks for in static fields,
 * so the getters can return them later. Tags, alias, the push switch, the badge and both
 * notification stores are plain in-memory state shared by all callers. Calls that would only
 * report back asynchronously, such as GetAllTags, just write a debug line through Log. Local
 * notifications live in two separate stores, a list keyed by integer id and a dictionary keyed by
 * an identifier string, and the clear methods differ in which of them they empty.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 极光推送
/// The JPush service is not on this machine: the calls keep the tags, alias, push switch, badge
/// and local notifications they are given, and the getters give them back. Replies that JPush
/// sends asynchronously (GetAllTags, GetAlias by sequence number) never arrive.
/// </summary>
public static class calrivioJPushUtil
{
    /// <summary>
    /// One scheduled notification. fireTime is an absolute local time, computed when the
    /// notification is added.
    /// </summary>
    private class LocalNotification
    {
        public int id;
        public string title;
        public string content;
        public string extras;
        public DateTime fireTime;
    }

    private static bool ms_Debug = false;
    private static bool ms_PushStopped = false;
    private static string ms_Alias = string.Empty;
    /// <summary>
    /// A set, so adding a tag twice keeps one copy.
    /// </summary>
    private static HashSet<string> ms_Tags = new HashSet<string>();
    private static int ms_Badge = 0;
    private static int ms_LatestNotificationNumber = 0;
    private static string ms_PushTime = string.Empty;
    private static string ms_SilenceTime = string.Empty;
    private static List<LocalNotification> ms_LocalNotifications = new List<LocalNotification>();
    /// <summary>
    /// Holds the notifications made by SetLocalNotification. RemoveLocalNotification and
    /// ClearLocalNotifications do not touch this store; only ClearAllNotifications empties it.
    /// </summary>
    private static Dictionary<string, LocalNotification> ms_KeyedNotifications = new Dictionary<string, LocalNotification>();

    public static void SetDebug(bool enable)
    {
        ms_Debug = enable;
    }

    /// <summary>
    /// Empty: no registration with the push service has taken place.
    /// </summary>
    public static string GetRegistrationId()
    {
        return string.Empty;
    }

    public static void GetAllTags(int sequence)
    {
        Log("GetAllTags " + sequence);
    }

    public static void GetAlias(int sequence)
    {
        Log("GetAlias " + sequence);
    }

    public static void SetTags(int sequence, string[] tags)
    {
        // Replaces the whole set. With null tags the result is empty.
        ms_Tags.Clear();
        AddTags(sequence, tags);
    }

    public static void AddTags(int sequence, string[] tags)
    {
        if (null != tags)
        {
            ms_Tags.UnionWith(tags);
        }
    }

    public static void DeleteTags(int sequence, string[] tags)
    {
        if (null != tags)
        {
            ms_Tags.ExceptWith(tags);
        }
    }

    public static void CleanTags(int sequence)
    {
        ms_Tags.Clear();
    }

    public static void SetAlias(int sequence, string alias)
    {
        // Null is stored as empty, so the alias field is never null.
        ms_Alias = alias ?? string.Empty;
    }

    public static void DeleteAlias(int sequence)
    {
        ms_Alias = string.Empty;
    }

    public static void StopPush()
    {
        ms_PushStopped = true;
    }

    public static void ResumePush()
    {
        ms_PushStopped = false;
    }

    public static bool IsPushStopped()
    {
        return ms_PushStopped;
    }

    public static void SetPushTime(string days, int startHour, int endHour)
    {
        // For example, days "0,6" with hours 9 and 21 give "0,6 9-21".
        ms_PushTime = string.Format("{0} {1}-{2}", days, startHour, endHour);
    }

    public static void SetSilenceTime(int startHour, int startMinute, int endHour, int endMinute)
    {
        // Each field is padded to two digits: 22, 0, 8 and 30 give "22:00-08:30".
        ms_SilenceTime = string.Format("{0:D2}:{1:D2}-{2:D2}:{3:D2}", startHour, startMinute, endHour, endMinute);
    }

    public static void SetLatestNotificationNumber(int number)
    {
        ms_LatestNotificationNumber = number;
    }

    /// <summary>
    /// Schedules a local notification delaySeconds from now.
    /// </summary>
    public static void AddLocalNotification(int id, string title, string content, int builderId, int delaySeconds, string extras)
    {
        // DateTime.Now is local time, so a negative delay gives a time that has already passed.
        AddNotification(id, title, content, extras, DateTime.Now.AddSeconds(delaySeconds));
    }

    public static void AddLocalNotificationByDate(int id, string title, string content, int builderId, int year, int month, int day, int hour, int minute, int second, string extras)
    {
        DateTime fireTime;
        try
        {
            // An impossible date, such as 30 February or month 13, throws here. The notification
            // is then logged (when debug is on) and is not added.
            fireTime = new DateTime(year, month, day, hour, minute, second);
        }
        catch (ArgumentOutOfRangeException)
        {
            Log("AddLocalNotificationByDate bad date " + id);
            return;
        }
        AddNotification(id, title, content, extras, fireTime);
    }

    private static void AddNotification(int id, string title, string content, string extras, DateTime fireTime)
    {
        // Removing first keeps at most one notification per id, so adding with an id already in
        // use replaces the old notification.
        RemoveLocalNotification(id);
        LocalNotification notification = new LocalNotification();
        notification.id = id;
        notification.title = title;
        notification.content = content;
        notification.extras = extras;
        notification.fireTime = fireTime;
        ms_LocalNotifications.Add(notification);
    }

    public static void RemoveLocalNotification(int id)
    {
        ms_LocalNotifications.RemoveAll(x => x.id == id);
    }

    public static void ClearNotificationById(int id)
    {
        RemoveLocalNotification(id);
    }

    public static bool GetConnectionState()
    {
        return false;
    }

    public static void ClearAllNotifications()
    {
        ms_LocalNotifications.Clear();
        ms_KeyedNotifications.Clear();
    }

    public static void ClearLocalNotifications()
    {
        ms_LocalNotifications.Clear();
    }

    public static void SendLocalNotification(string json)
    {
        Log("SendLocalNotification " + json);
    }

    /// <summary>
    /// The iOS form: a notification delaySeconds from now, known by its identifier key.
    /// </summary>
    public static void SetLocalNotification(int delaySeconds, string content, int badge, string identifierKey)
    {
        LocalNotification notification = new LocalNotification();
        notification.content = content;
        notification.fireTime = DateTime.Now.AddSeconds(delaySeconds);
        // A Dictionary rejects a null key, so null maps to the empty key. Using the same key again
        // replaces the earlier notification.
        ms_KeyedNotifications[identifierKey ?? string.Empty] = notification;
    }

    public static void DeleteLocalNotificationWithIdentifierKey(string identifierKey)
    {
        ms_KeyedNotifications.Remove(identifierKey ?? string.Empty);
    }

    public static void SetApplicationIconBadgeNumber(int badge)
    {
        ms_Badge = badge;
    }

    public static int GetApplicationIconBadgeNumber()
    {
        return ms_Badge;
    }

    public static void RequestPermission()
    {
        Log("RequestPermission");
    }

    public static void SetBadge(int badge)
    {
        // SetBadge and SetApplicationIconBadgeNumber write the same field, which
        // GetApplicationIconBadgeNumber reads.
        ms_Badge = badge;
    }

    public static void ResetBadge()
    {
        ms_Badge = 0;
    }

    private static void Log(string msg)
    {
        // Messages are written only after SetDebug(true), with the class name as a prefix.
        if (ms_Debug)
        {
            calrivioLogUtil.GLog("calrivioJPushUtil." + msg);
        }
    }
}
