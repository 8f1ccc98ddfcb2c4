/*
 * Serializable named array of nav-graph nodes, plus an unserialized working node.
 */
using System;

[System.Serializable]
public class NavGraphCachePath
{
    public string PathName;
    public NavGraphNode[] CachePath;

    [NonSerialized]
    public NavGraphNode addNewNode;
}
