/*
 * Plain data records for bag values: a pack grid entry with GMID and count, a type id with a
 * count, two GMID-and-grade pairs that start at zero, and one item's durability data.
 */
using UnityEngine;

class packobject
{
    public int m_packid;
    public int m_grid;
    public long m_GMID;
    public int m_Count; 
}
public class simple_goods
{
    public int count;
    public int typeid;
}

public class destroy
{
    public System.Int64 gmid;
    public int grade;

    public destroy()
    {
        gmid = 0;
        grade = 0;
    }
    
}
public class better
{
    public System.Int64 gmid;
    public int grade;

    public better()
    {
        gmid = 0;
        grade = 0;
    }
}
public class fix
{
    public int now_durable;
    public int max_durable;
    public uint typeid;
    public System.Int64 gmid;
}
