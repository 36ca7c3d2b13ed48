/*
 * Two comparers put UnionObj entries in order by one field of their role, and the CompareType
 * passed to the constructor picks that field. UnionInfoComparer sorts ascending through each
 * field's own CompareTo. UnionInfoComparerLess swaps the two operands to sort descending. A
 * CompareType that neither switch handles makes every pair compare as equal.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;
using PBMessage;
using ZalveFen;
using FallenTitan;

/// <summary>
/// 成员比较类
/// </summary>

public class UnionInfoComparer : IComparer<UnionObj>
{
    /// <summary>
    /// The sort key. It is set once in the constructor, so a given comparer instance always sorts
    /// by the same field.
    /// </summary>
    private CompareType comparetType;

	
    public UnionInfoComparer(CompareType type)
        :base()
    {

        comparetType = type;
    }

    /// <summary>
    /// The result is negative when union1's field is smaller. For example, levels 20 and 30 give a
    /// negative value, so 20 sorts first. Both entries are read through their role without a null
    /// check.
    /// </summary>
    public int Compare(UnionObj union1, UnionObj union2)
    {
        switch (comparetType)
        {
            case CompareType.TYPE_NAME:
                {
                    return union1.role.name.CompareTo(union2.role.name);
                }
            case CompareType.TYPE_LEVEL:
                {
                    return union1.role.lv.CompareTo(union2.role.lv);
                }
            case CompareType.TYPE_JOB:
                {
                    return union1.role.job.CompareTo(union2.role.job);
                }
            case CompareType.TYPE_RANK:
                {
                    return union1.role.rank.CompareTo(union2.role.rank);
                }
            case CompareType.TYPE_PRO:
                {
                    return union1.role.vocation.CompareTo(union2.role.vocation);
                }
           
            case CompareType.TYPE_ONLINE:
                {
                    // In ascending order the smaller lastLogin value comes first.
                    return union1.role.lastLogin.CompareTo(union2.role.lastLogin);
                }
            // Any other CompareType returns 0 for every pair, so the sort imposes no particular
            // order on the list.
            default:
                return 0;
        }
    }
}

public class UnionInfoComparerLess : IComparer<UnionObj>
{
    private CompareType comparetType;
	
    public UnionInfoComparerLess(CompareType type)
        : base()
    {
        comparetType = type;
    }

    /// <summary>
    /// Uses the same keys as UnionInfoComparer, with union2 and union1 swapped to reverse the
    /// order.
    /// </summary>
    public int Compare(UnionObj union1, UnionObj union2)
    {
        switch (comparetType)
        {
            case CompareType.TYPE_NAME:
                {
                    // A greater key gives a negative result and so comes first, e.g. levels 30 and 20 put 30
                    // ahead. Equal keys give 0.
                    return union2.role.name.CompareTo(union1.role.name);
                }
            case CompareType.TYPE_LEVEL:
                {
                    return union2.role.lv.CompareTo(union1.role.lv);
                }
            case CompareType.TYPE_JOB:
                {
                    return union2.role.job.CompareTo(union1.role.job);
                }
            case CompareType.TYPE_RANK:
                {
                    return union2.role.rank.CompareTo(union1.role.rank);
                }
            case CompareType.TYPE_PRO:
                {                    
                    return union2.role.vocation.CompareTo(union1.role.vocation);
                }

            case CompareType.TYPE_ONLINE:
                {
                    return union2.role.lastLogin.CompareTo(union1.role.lastLogin);
                }
            // Unhandled types count as equal here too.
            default:
                return 0;
        }
    }
}
