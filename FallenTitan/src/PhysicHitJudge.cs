/*
 * Makes a skill step register hits from the owner's weapon physics collisions. init subscribes
 * onPhysicCollide to the skill's FM_PhysicCollide moment, and while the step is active each
 * reported character is passed to a PhysicJudge, which Update advances every frame and which calls
 * back into the skill's judgeHit. begin enables the named weapon collider at the configured scale
 * and starts the judge; end stops the judge and disables the collider.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using FallenTitan;
using System.Xml;

public class PhysicHitJudge : SkillPlug
{
	
    /// <summary>
    /// Created in the constructor with hitCallBack, so judged hits go to the owning skill.
    /// </summary>
    private PhysicJudge m_HitJudge;	
	private Vector3 m_WeaponScale = Vector3.one;
	private string m_WeaponColliderName = String.Empty;
	
    public PhysicHitJudge()
    {
        m_HitJudge =new PhysicJudge(hitCallBack);
    }
  
    public override bool init(Skill skill, XmlElement xmlData)
    {
        if (!base.init(skill, xmlData))
        {
            return false;
        }
        // Collisions the skill reports for this moment arrive in onPhysicCollide.
        m_OwnerSkill.registerSkillPlugData(FlyerMoment.FM_PhysicCollide, onPhysicCollide);
        return true;
    }
	
   
    public override bool onlySelfControl {
		get {
			return true;
		}
	}
	
    protected override bool loadParam(XmlElement xmlData)
    {
        if (xmlData.HasAttribute("scale"))
        {
            m_WeaponScale = Helper.stringToVector3(xmlData.GetAttribute("scale"));
        }
        if (xmlData.HasAttribute("hitSpace"))
        {
			// hitSpace and hitCount reach the judge only when present; otherwise the judge keeps
			// its own settings.
			float hitSpace = 0.12f;
            hitSpace = Convert.ToSingle(xmlData.GetAttribute("hitSpace"));
            m_HitJudge.setHitSpace(hitSpace);
        }
        if (xmlData.HasAttribute("hitCount"))
        {
			int hitCount = 1;
            hitCount = Convert.ToInt32(xmlData.GetAttribute("hitCount"));
            m_HitJudge.setHitCount(hitCount);
        }
        if (xmlData.HasAttribute("name"))
        {
            m_WeaponColliderName = xmlData.GetAttribute("name");
        }
        return true;
    }
    private void hitCallBack(Character ch)
    {
        m_OwnerSkill.judgeHit(ch);
    }
    public void onPhysicCollide(Character toRole)
    {
        // Contacts outside the active span are dropped before reaching the judge.
        if (!this.isActive())
        {
            return;
        }
        m_HitJudge.onPhysicCollide(toRole);
    }
    public override void Update()
    {
        base.Update();
        if (!isActive())
        {
            return;
        }
        m_HitJudge.update();
    }
    public override void begin()
    {
        base.begin();
        this.owner.EnableWeaponCollision(m_WeaponColliderName, true, this.m_WeaponScale);
        m_HitJudge.start();
    }
    private void getInitHitRole(Character ch, object data)
    {
        if (ch.obj == null)
        {
            return;
        }
        Collider body = ch.getcharactercontorller;
        if (body == null)
        {
            return;
        }
        List<BoxCollider> colliders = data as List<BoxCollider>;
        foreach (BoxCollider col in colliders)
        {
            Ray ray = new Ray(col.transform.position, ch.center - col.transform.position);
            RaycastHit hit;
            if (body.Raycast(ray, out hit, 3f))
            {
                if (col.bounds.Contains(hit.point))
                {
                    continue;
                }
                float distance = (hit.point - col.ClosestPointOnBounds(hit.point)).magnitude;
                if (distance < 0.5f)
                {
                }
            }
        }
    }
    protected override void end() {
		// The judge is stopped before the collider is disabled, using the same collider name and
		// scale as begin.
		m_HitJudge.stop();
		this.owner.EnableWeaponCollision(this.m_WeaponColliderName, false, this.m_WeaponScale);
		base.end();
	}
}
