/*
 * Records analytics calls in memory instead of sending them anywhere. Role fields, a
 * super-properties string, profile values and an ordered list of tracked events are held in static
 * members that every caller shares for the life of the process. Set-style calls overwrite earlier
 * values. The once-style calls keep the first value stored for a key, and the append and increment
 * calls build on what is already there.
 */
using System.Collections.Generic;

/// <summary>
/// 数据上报
/// The analytics SDK is not on this machine, so isVALID is false. The calls still keep what they
/// are given (role, super properties, profile values, tracked events) so it can be read back.
/// </summary>
public static class calrivioReportDataHelper
{
    /// <summary>
    /// This holds role fields keyed by name. createRole, login, updateName, levelUp and vipLevelUp
    /// each overwrite only the keys they name.
    /// </summary>
    private static Dictionary<string, object> ms_Role = new Dictionary<string, object>();
    private static string ms_SuperProperties = string.Empty;
    private static Dictionary<string, object> ms_Profile = new Dictionary<string, object>();
    private static List<KeyValuePair<string, string>> ms_Events = new List<KeyValuePair<string, string>>();

    public static bool isVALID()
    {
        return false;
    }

    public static void createRole(int serverId, string serverName, int vipLevel, string guildId, int guildLevel, int power, int vipFlag, int fairyLevel, string fairyGuildName)
    {
        ms_Role["serverId"] = serverId;
        ms_Role["serverName"] = serverName;
        ms_Role["vipLevel"] = vipLevel;
        ms_Role["guildId"] = guildId;
        ms_Role["guildLevel"] = guildLevel;
        ms_Role["power"] = power;
        ms_Role["vipFlag"] = vipFlag;
        ms_Role["fairyLevel"] = fairyLevel;
        ms_Role["fairyGuildName"] = fairyGuildName;
    }

    /// <summary>
    /// This overwrites six keys. Keys that only createRole, updateName or levelUp set, such as
    /// serverName, vipFlag, fairyGuildName, name and level, keep their earlier values.
    /// </summary>
    public static void login(int serverId, int vipLevel, string guildId, int guildLevel, int power, int fairyLevel)
    {
        ms_Role["serverId"] = serverId;
        ms_Role["vipLevel"] = vipLevel;
        ms_Role["guildId"] = guildId;
        ms_Role["guildLevel"] = guildLevel;
        ms_Role["power"] = power;
        ms_Role["fairyLevel"] = fairyLevel;
    }

    public static void updateName(string name)
    {
        ms_Role["name"] = name;
    }

    public static void registerSuperProperties(string superPropertiesJSONString)
    {
        // A null argument is stored as an empty string, so ms_SuperProperties is never null.
        ms_SuperProperties = superPropertiesJSONString ?? string.Empty;
    }

    public static void clearSuperProperties()
    {
        ms_SuperProperties = string.Empty;
    }

    public static void levelUp(int level)
    {
        ms_Role["level"] = level;
    }

    public static void vipLevelUp(int vipLevel)
    {
        ms_Role["vipLevel"] = vipLevel;
    }

    public static void track(string eventName, string propertiesJSONString)
    {
        // Every call appends a new entry, so repeated or identical events are all kept, in call
        // order.
        ms_Events.Add(new KeyValuePair<string, string>(eventName, propertiesJSONString));
    }

    public static void profileAppend(string property, string propertyJSONString)
    {
        object old;
        ms_Profile.TryGetValue(property, out old);
        // The first append stores the text as it is, and later appends join it with a comma. For
        // example, appending "a" and then "b" stores "a,b".
        ms_Profile[property] = (null == old ? string.Empty : old + ",") + propertyJSONString;
    }

    public static void profileIncrement(string property, long value)
    {
        object old;
        // The existing value is added to only if it is a boxed long. Otherwise the count restarts
        // from zero. For example, 5L plus 3 gives 8L, but a value of 2.5 stored by
        // profileSet(double) is replaced by 3L.
        ms_Profile[property] = (ms_Profile.TryGetValue(property, out old) && old is long ? (long)old : 0L) + value;
    }

    public static void profileSet(string propertiesJSONString)
    {
        // The whole JSON string is stored under the empty-string key, the same key
        // profileSetOnce(string) checks. This overwrites whatever is there.
        ms_Profile[string.Empty] = propertiesJSONString;
    }

    public static void profileSet(string property, bool value)
    {
        ms_Profile[property] = value;
    }

    public static void profileSet(string property, double value)
    {
        ms_Profile[property] = value;
    }

    public static void profileSet(string property, string value)
    {
        ms_Profile[property] = value;
    }

    public static void profileSet(string property, long value)
    {
        ms_Profile[property] = value;
    }

    public static void profileSetOnce(string propertiesJSONString)
    {
        if (!ms_Profile.ContainsKey(string.Empty))
        {
            ms_Profile[string.Empty] = propertiesJSONString;
        }
    }

    public static void profileSetOnce(string property, bool value)
    {
        SetOnce(property, value);
    }

    public static void profileSetOnce(string property, double value)
    {
        SetOnce(property, value);
    }

    public static void profileSetOnce(string property, string value)
    {
        SetOnce(property, value);
    }

    public static void profileSetOnce(string property, long value)
    {
        SetOnce(property, value);
    }

    /// <summary>
    /// The first write to a property wins. After profileSetOnce("x", 1L), a later
    /// profileSetOnce("x", 2L) leaves 1L, while profileSet("x", 2L) still overwrites it. A null
    /// property throws ArgumentNullException from the Dictionary.
    /// </summary>
    private static void SetOnce(string property, object value)
    {
        if (!ms_Profile.ContainsKey(property))
        {
            ms_Profile[property] = value;
        }
    }
}
