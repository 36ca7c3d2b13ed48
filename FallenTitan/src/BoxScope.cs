/*
 * Box-shaped skill scope backed by a trigger BoxCollider that loadParam adds to the attached
 * object. isInScope switches the collider on and tests whether its world bounds overlap the
 * character's collider bounds, and stop switches it off again. clone adds no collider; it picks
 * the existing one whose size and center match.
 */
using UnityEngine;
using FallenTitan;

public class BoxScope : SkillScope
{
    private BoxCollider m_ScopeShow = null;
    private Vector3 m_Size = Vector3.zero;

    public BoxScope()
    {
    }

    public override bool isInScope(Character ch)
    {
        if (ch.obj == null)
        {
            return false;
        }

        Collider chCollider = ch.getcharactercontorller;
        if (chCollider == null)
        {
            return false;
        }

        // Unity reports empty bounds for a disabled collider, so it is enabled before the overlap
        // test.
        if (m_ScopeShow != null && !m_ScopeShow.enabled)
        {
            m_ScopeShow.enabled = true;
        }
        if (chCollider.bounds.Intersects(m_ScopeShow.bounds)) // 改动范围更好判定
        {
            return true;
        }

        return false;
    }

    public override void stop()
    {
        if (m_ScopeShow != null)
        {
            m_ScopeShow.enabled = false;
        }
        base.stop();
    }

    public override bool loadParam(ScopeParam param, GameObject obj)
    {
        if (!base.loadParam(param, obj))
        {
            return false;
        }

        var l = param.m_Long;
        var w = param.m_Width;
        var h = param.m_Height;
        m_Size = new Vector3(w, h, l);
        // Size maps width to x, height to y and length to z. The half-length shift puts the box's
        // near face at the offset, so long 6 moves the center 3 forward.
        m_Offset.z += (m_Size.z / 2);
        m_ScopeShow = m_AttachObj.AddComponent<BoxCollider>();
        m_ScopeShow.isTrigger = true;
        m_ScopeShow.center = m_Offset;
        m_ScopeShow.size = m_Size;
        m_ScopeShow.enabled = false;

        return true;
    }

    public override void clone(GameObject attachObj, SkillScope source)
    {
        base.clone(attachObj, source);

        var boxScope = source as BoxScope;
        m_Size = boxScope.m_Size;
        BoxCollider[] boxScopes = m_AttachObj.GetComponents<BoxCollider>();
        for (int i = 0; i != boxScopes.Length; ++i)
        {
            // m_Offset already holds the shifted center that base.clone copied, so this matches
            // the collider the source created; if none matches, m_ScopeShow stays null.
            if (boxScopes[i].size == m_Size && boxScopes[i].center == m_Offset)
            {
                m_ScopeShow = boxScopes[i];
                break;
            }
        }
    }
};
