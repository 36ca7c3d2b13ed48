/*
 * Keeps unlockable systems as a tree in which each node holds its id, parent id, display values
 * and open flags, and owns a list of child nodes. AddOneLockSystem, called on a root, walks the
 * tree depth-first to place a new node under the node whose id equals the given parent id.
 * Lookups, position queries and counts of open children read the same tree, returning the first
 * match in list order, so with duplicate ids the earliest-added branch wins.
 */
using System.Collections.Generic;

/// <summary>
/// 系统解锁
/// </summary>
public class UnLockSystem
{
    /// <summary>
    /// 唯一标记
    /// </summary>
    public int m_Id;
    /// <summary>
    /// 父类标记
    /// </summary>
    public int m_parentId;
    /// <summary>
    /// 名称
    /// </summary>
    public string m_name;
    /// <summary>
    /// 相应的位置
    /// </summary>
    public int m_position;
    /// <summary>
    /// Child nodes in insertion order. The constructor creates the list, so it is never null after
    /// construction; the walks still null-check each entry.
    /// </summary>
    public List<UnLockSystem> lock_list;
    /// <summary>
    /// 是否开启系统
    /// </summary>
    public bool is_open;
    /// <summary>
    /// 区域
    /// </summary>
    public int m_gradetier;
    /// <summary>
    /// 是否显示特效  如果开启表示，已经显示过了，就不显示了
    /// </summary>
    public bool is_showEffect;
    /// <summary>
    /// 也是用于显示
    /// </summary>
    public int m_num;
    /// <summary>
    /// 是否引导
    /// </summary>
    public bool is_guide;

    public int unlocklevel;

    /// <param name="Id">ID标记</param>
    /// <param name="parentId">父类ID标记</param>
    /// <param name="name">名称</param>
    /// <param name="unlocklevel">解锁等级</param>
    public UnLockSystem(int Id,int parentId,string name,int position,int gradetier,int unlocklevel)
    {
        this.m_Id = Id;
        this.m_parentId = parentId;
        this.m_name = name;
        this.m_position = position;
        this.m_gradetier = gradetier;
        this.is_showEffect = false;
        this.m_num = 0;
        this.unlocklevel = unlocklevel;
        this.is_guide = false;
        lock_list = new List<UnLockSystem>();
    }
    /// <summary>
    /// 添加一个解锁系统到对应父类下
    /// </summary>
    public bool AddOneLockSystem(int Id, int parentId, string name, int position, int gradetier, int unlocklevel)
    {
        // The -1 check runs before any descent, so a parent id of -1 attaches the node to the node
        // this call starts on, and the new node keeps -1 as its m_parentId.
        if (parentId==-1||this.m_Id == parentId)
        {
            UnLockSystem clockSystem = new UnLockSystem(Id, parentId, name, position, gradetier, unlocklevel);
            lock_list.Add(clockSystem);
            return true;
        }
        for (int i = 0; i < lock_list.Count; i++)
        {
            UnLockSystem cl = lock_list[i];
            // Descends depth-first and stops at the first subtree that accepts the node, so the
            // node is attached at most once; false means no node in this subtree has that id.
            if (cl!=null&&cl.AddOneLockSystem(Id, parentId, name, position, gradetier, unlocklevel))
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// 递归查找某个id的系统
    /// </summary>
    public UnLockSystem GetNowTypeSystem(int Id)
    {
       if (this.m_Id==Id)
       {
         return this;
       }
       else
       {
           for (int i = 0; i < lock_list.Count; i++)
           {
               UnLockSystem cl = lock_list[i];
               if (cl!=null)
               {
                   UnLockSystem otherCL = cl.GetNowTypeSystem(Id);
                   if (otherCL!=null)
                   {
                       return otherCL;
                   }
               }
           }
       }
       return null;
 
    }
    /// <summary>
    /// 获取某个父类中某个子类
    /// </summary>
    /// <param name="Id">子类ID</param>
    /// <param name="parentID">父类ID</param>
    public UnLockSystem GetNowTypeSystem(int Id,int parentID) 
    {
        // Looks only two levels down: the parent must be a direct child of this node and the
        // target a direct child of that parent, otherwise null is returned.
        UnLockSystem otherCL=null;
        for (int i = 0; i < lock_list.Count; i++)
        {
            UnLockSystem cl = lock_list[i];
            if (cl!=null&&cl.m_Id==parentID)
            {
                for (int u = 0; u < cl.lock_list.Count; u++)
                {
                    UnLockSystem clu = cl.lock_list[u];
                    if (clu!=null&&clu.m_Id==Id)
                    {
                        otherCL = clu;
                        break;
                    }
                }
                // Stops after the first child with the parent id, even when the target was not
                // under it.
                break;
            }
        }
        return otherCL;
    }
    /// <summary>
    /// 统计某个父类下已开启的子类的数量之和
    /// </summary>
    public int GetParentTypeNum(int Id)
    {
        int total = 0; 
        for (int i = 0; i < lock_list.Count; i++)
        {
            UnLockSystem cl = lock_list[i];
            // Sums m_num of direct children only, rather than counting them; for example, open
            // children with m_num 2 and 3 plus a closed child give 5.
            if (cl!=null&&cl.m_parentId==Id&&cl.is_open==true)
            {
                total += cl.m_num;
            }
        }
        return total;
    }
    /// <summary>
    /// 探测某ID与该类标记的m_Id 相等则返回m_position，否则去遍历
    /// </summary>
    public int GetPosition(int Id)
    {
        if (this.m_Id == Id)
        {
            return this.m_position;
        }
        for (int i = 0; i < lock_list.Count; i++)
        {
            UnLockSystem cl = lock_list[i];
            if (cl!=null)
            {
                // Reuses the recursive search to find the node anywhere below; -1 means no node in
                // the tree has this id.
                UnLockSystem otherCL = cl.GetNowTypeSystem(Id);
                if (otherCL!=null)
                {
                    return otherCL.m_position;
                }
            }
        }
        return -1;
    }
    /// <summary>
    /// 返回直接子类的数量
    /// </summary>
    public int GetLockSystemCount()
    {
        // Counts direct children only, null entries included.
        return lock_list.Count; 
    }
}
