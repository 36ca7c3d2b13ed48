/*
 * Drives a Character toward a target point. When the main scene has A* data it follows waypoints
 * from a Seeker; otherwise it walks straight at the target. toPos records the target, the motion
 * and the completion callback. Movement begins once m_IsFinding is set, either at once in the
 * straight case or in onPathComputComplete after the Seeker answers. update() must be called every
 * frame to steer the owner, advance waypoints and, on arrival, stop and fire the callback. The
 * GameObject constructor serves findPath, which only stores a computed path and refreshes the
 * fight arrow.
 */
using System;
using UnityEngine;
using Pathfinding;
using FallenTitan;

public class AutoPathfinding
{
    public delegate void FindCompleteDelegate();

    /// <summary>
    /// Adds a Seeker to the owner's object when it has none, since the A* branch of toPos needs
    /// one.
    /// </summary>
    public AutoPathfinding(Character owner)
    {
        m_Owner = owner;
        if(m_Owner.obj!=null && m_Owner.obj.GetComponent<Seeker>()==null)
        {
            m_Owner.obj.AddComponent<Seeker>();
        }
    }

    public bool isFinding
    {
        get
        {
            return m_IsFinding;
        }
    }

    public AutoPathfinding(GameObject obj)
    {
        m_Object = obj;
        if (m_Object != null && m_Object.GetComponent<Seeker>() == null)
        {
            m_Object.AddComponent<Seeker>();
        }
    }

    /// <summary>
    /// A waypoint counts as reached when the horizontal (XZ) distance is at most 1.0; height is
    /// ignored. For example, an owner at (3,0,0.5) and a waypoint at (3,5,0) are 0.5 apart, so the
    /// waypoint is reached.
    /// </summary>
    public void update()
    {
        if(!m_IsFinding)
        {
            return;
        }

        Vector3 toNext = m_NextPoint - m_Owner.pos;
        if(new Vector2(toNext.x,toNext.z).magnitude <=1.0f)
        {
            if (m_Path != null)
            {
                // Arrival at the last waypoint stops and then fires the callback; stopFindPath
                // clears the stored callback, so it is kept aside first.
                if (m_WaiPoint >= m_Path.vectorPath.Count - 1)
                {
                    FindCompleteDelegate del = m_FindCompleteDel;
                    stopFindPath();
                    // The callback runs only for delegates whose target exists and whose string
                    // form is not "null"; static methods have no target and are skipped.
                    if (del != null && del.Target != null && !del.Target.ToString().Equals("null"))
                    {
                        del();
                    }
                }
                else
                {
                    // The reached point becomes current and the next waypoint is loaded.
                    m_WaiPoint++;
                    m_current_point = m_NextPoint;
                    m_NextPoint = m_Path.vectorPath[m_WaiPoint];
                }
            }
            else
            {
                // Without a path (the straight-line walk), reaching the single target point ends
                // the walk.
                FindCompleteDelegate del = m_FindCompleteDel;
                stopFindPath();
                if (del != null && del.Target != null && !del.Target.ToString().Equals("null"))
                {
                    del();
                }
            }
        }
        else
        {
            // Not there yet: face the waypoint and move one step this frame.
            m_Owner.setDirection(toNext.normalized);
            m_Owner.move();
        }
    }


    /// <summary>
    /// Within 0.8 of the target (full 3D distance), the callback fires at once and nothing moves.
    /// With A*, the target height is adjusted by ComputeCharacterPosY and movement waits for the
    /// Seeker. Without A*, the walk starts only if the owner is already in the motion or can enter
    /// it. After the owner checks, the result is true in both branches.
    /// </summary>
    public bool toPos(Vector3 pos,RoleMotionType motion,FindCompleteDelegate del)
    {
        if (m_Owner == null)
        {
            return false;
        }
        if (m_Owner.obj == null)
        {
            Helper.LogError("start find path error!role obj is null!role name=" + m_Owner.roleName+",id="+m_Owner.id);
            return false;
        }
	if((m_Owner.pos-pos).magnitude<=0.8)
	{
	    if (del != null && del.Target != null && !del.Target.ToString().Equals("null"))
            {
                del();
            }
	    return true;
	}
        m_FindCompleteDel = del;
        m_Motion = motion;
        bool hasAstar = FTSceneManager.GetManager().getMainScene().hasAstarInfo();
        if (hasAstar)
        {
            Seeker seeker = m_Owner.obj.GetComponent<Seeker>();
            if (seeker == null)
            {
                Helper.LogWarning("start find path error!seeker is null!role name=" + m_Owner.roleName + ",id=" + m_Owner.id);
                return false;
            }
	    Vector3 targetPos = FallenTitan.FTCharacterManager.GetManager().ComputeCharacterPosY(pos);
            seeker.StartPath(m_Owner.pos, targetPos , onPathComputComplete);
        }
        else
        {
            if (m_Owner.currentMotion() == m_Motion || m_Owner.getAnim().gotoMotion(m_Motion))
            {
                m_Path = null;
                m_NextPoint = pos;
                m_current_point = pos;
                m_Owner.dir = (m_NextPoint - m_Owner.pos).normalized;
                m_IsFinding = true;

            }
        }
        return true;
    }

    /// <summary>
    /// Defaults to running with no callback.
    /// </summary>
    public bool toPos(Vector3 pos)
    {
        return toPos(pos, RoleMotionType.RMT_Run,null);
    }
	
    public bool toPos(Vector3 pos,RoleMotionType motion)
    {
        return toPos(pos, motion, null);
    }
    /// <summary>
    /// Computes a path for the arrow display only; m_IsFinding is not set, so update() ignores it.
    /// </summary>
    public void findPath(Vector3 startPos,Vector3 endPos)
    {
        Seeker seeker = m_Object.GetComponent<Seeker>();
        if(seeker == null)
        {
            Debug.LogWarning("start find path error!seeker is null!role name=" + m_Owner.roleName + ",id=" + m_Owner.id);
            return;
        }
        seeker.StartPath(startPos, FallenTitan.FTCharacterManager.GetManager().ComputeCharacterPosY(endPos), onFindPathComplete);
    }

    /// <summary>
    /// Returns false when no walk is active, so the owner is stopped only during a walk.
    /// </summary>
    public bool stopFindPath()
    {
        if(!m_IsFinding )
        {
            return false;
        }
        clearPath();
	m_Owner.stop();
        m_IsFinding = false;
        return true;
    }
    /// <summary>
    /// Starts at waypoint 1 when the path has more than one point, skipping the path's first point;
    /// for example, [p0, p1, p2] sets next to p1. If the motion cannot be entered, the path is
    /// dropped.
    /// </summary>
    private void onPathComputComplete(Path p)
    {
        if (!p.error)
        {
	    if(m_Owner == null || m_Owner.getAnim()==null)
	    {
		return;
	    }
            if (m_Owner.currentMotion() == m_Motion || m_Owner.getAnim().gotoMotion(m_Motion))
            {
                m_Path = p;
                if (m_Path.vectorPath.Count > 1)
                {
                    m_WaiPoint = 1;
                }
                else
                {
                    m_WaiPoint = 0;
                }
                m_NextPoint = m_Path.vectorPath[m_WaiPoint];
                m_current_point = m_Owner.pos;
                m_Owner.dir = (m_NextPoint - m_Owner.pos).normalized;
                m_IsFinding = true;
            }
            else
            {
                Helper.Log("has not goto find path,current motion is not always move, name=" + m_Owner.obj.name);
            }

        }
        else
        {
            Helper.LogError("PathComput Error!Error log:" + p.errorLog);
        }
    }

    private void onFindPathComplete (Path p) {
		m_Path = p;
		if (FightSceneUI.singleton().getFightGoArrow() != null) {
						FightSceneUI.singleton().getFightGoArrow().arrowMove();
                    	FightSceneUI.singleton().getFightGoArrow().setEndPos();
				} 
    }

    private Path m_Path;
    /// <summary>
    /// Resets the waypoints to the marker value the fields start with, drops the callback and
    /// restores running as the default motion.
    /// </summary>
    private void clearPath()
    {
        m_NextPoint = Helper.p_SpacailVector3;
        m_current_point = Helper.p_SpacailVector3;
        m_WaiPoint = 0;
        m_Path = null;
        m_FindCompleteDel = null;
        m_Motion = RoleMotionType.RMT_Run;
    }

    /// <summary>
    /// The waypoint being walked to.
    /// </summary>
    public Vector3 next
    {
        get
        {
            return m_NextPoint;
        }
    }

    /// <summary>
    /// The last waypoint reached; set to the owner's position when a path starts.
    /// </summary>
    public Vector3 current
    {
        get
        {
            return m_current_point;
        }
    }

    public Pathfinding.Path getPath()
    {
        return m_Path;
    }
    private Vector3 m_NextPoint = Helper.p_SpacailVector3;
    private Vector3 m_current_point = Helper.p_SpacailVector3;

    private bool m_IsFinding;

    /// <summary>
    /// Index into m_Path.vectorPath of m_NextPoint.
    /// </summary>
    private int m_WaiPoint;

    private Character m_Owner;

    private FindCompleteDelegate m_FindCompleteDel;

    private RoleMotionType m_Motion = RoleMotionType.RMT_Run;

    /// <summary>
    /// Set only by the GameObject constructor and used by findPath.
    /// </summary>
    private GameObject m_Object;
}
