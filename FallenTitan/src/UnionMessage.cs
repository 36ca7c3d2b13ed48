/*
 * Keeps a lazily created shared instance holding the latest full union list. AddAllUnionInfo
 * replaces the stored entries with those in the given message.
 */
using UnityEngine;
using System.Collections.Generic;
public class UnionMessage
{
    private static UnionMessage union;
    private List<PBMessage.GM_GangInfo> allUnions;
    /// <summary>
    /// The constructor is public, so instances other than the shared one can be created.
    /// </summary>
    public UnionMessage()
    {
        allUnions = new List<PBMessage.GM_GangInfo>();
    }

    public static UnionMessage GetInterface()
    {
        if (union == null)
        {
            union = new UnionMessage();
        }

        return union;
    }

    public void AddAllUnionInfo(PBMessage.GM_AllGangInfo allGangInfo)
    {
        allUnions.Clear();
        foreach(PBMessage.GM_GangInfo info in allGangInfo.gang)
        {
            allUnions.Add(info);
        }
    }
}
