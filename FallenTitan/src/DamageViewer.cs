/*
 * Owns a UIPanel root under which damage and buff popups appear. It routes each damage event to a
 * display rule chosen by whose character was hit. Popups ask to leave through removeImageShow,
 * which only queues them. Each update first calls destory on queued popups and drops them from the
 * active list, then updates the rest, then hides the root in scene types up to ST_City. Static
 * getters load and cache three UI atlases from Resources for the popup classes.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using FallenTitan;

public class DamageViewer
{
    private GameObject m_Object;
    /// <summary>
    /// m_ImageShow holds the popups updated each frame. m_DeleteShow holds removals waiting for the
    /// next update.
    /// </summary>
    private List<DamageImageShow> m_ImageShow;
    private List<DamageImageShow> m_DeleteShow;

    public DamageViewer(GameObject parent)
    {
        m_ImageShow = new List<DamageImageShow>();
        m_DeleteShow = new List<DamageImageShow>();
        m_Object = new GameObject("DamageViewer");
        m_Object.transform.parent = parent.transform;
        m_Object.transform.localPosition = new Vector3(0, 0, 0);
        m_Object.transform.localRotation = Quaternion.identity;
        m_Object.transform.localScale = Vector3.one;
        m_Object.AddComponent<UIPanel>();
    }
    /// <summary>
    /// The cache is shared by every viewer. A null load result is retried on the next call because
    /// the null check repeats.
    /// </summary>
    static UIAtlas p_Atlas = null;
    public static UIAtlas getAtlas()
    {
        if (p_Atlas == null)
            p_Atlas = Resources.Load("ui/fight_damage/FightDamage", typeof(UIAtlas)) as UIAtlas;
        return p_Atlas;
    }
    static UIAtlas p_CitySceneUiAtlas;
    public static UIAtlas getCitySceneUiAtlas()
    {
        if (p_CitySceneUiAtlas == null)
            p_CitySceneUiAtlas = Resources.Load("ui/fight_damage/CitySceneUi", typeof(UIAtlas)) as UIAtlas;
        return p_CitySceneUiAtlas;
    }
    static UIAtlas p_TopShowAtlas;
    public static UIAtlas topShowAtlas()
    {
        if (p_TopShowAtlas == null)
            p_TopShowAtlas = Resources.Load("ui/top_show/TopShow", typeof(UIAtlas)) as UIAtlas;
        return p_TopShowAtlas;
    }
    public void update()
    {
        // 删除消失的图片
        if (m_DeleteShow.Count != 0)
        {
            // Removal is deferred to this point, so a popup that asks to be removed while
            // m_ImageShow is being enumerated does not change the list mid-loop. A List rejects
            // changes during enumeration.
            foreach (DamageImageShow item in m_DeleteShow)
            {
                if (m_ImageShow.Contains(item))
                {
                    m_ImageShow.Remove(item);
                }
                item.destory();
            }
            m_DeleteShow.Clear();
        }

        foreach (DamageImageShow item in m_ImageShow)
        {
            item.update();
        }

        // Feedback is hidden in scene types up to and including ST_City, and shown in the scene types
        // that rank above it.
        if (FTSceneManager.GetManager().getMainScene().type <= SceneType.ST_City)
        {
            // The activeSelf checks avoid calling SetActive every frame when the state already
            // matches.
            if (m_Object.activeSelf == true)
            {
                m_Object.SetActive(false);
            }
        }
        else
        {
            if (m_Object.activeSelf == false)
            {
                m_Object.SetActive(true);
            }
        }
    }

    public GameObject obj
    { get { return m_Object; } }

    // 显示伤害对应的图片
    public void showDamage(int mageVal, postAttack damageInfo, Character damager, Character owner)
    {
        // The local player and characters passing Larfull_battle.isLarfull get the full self
        // display. Characters on the local player's standPoint count as teammates. Everyone else
        // is treated as an enemy.
        if (owner == FTPlayerLocal.Instance() || Larfull_battle.isLarfull(owner.typeId))
        {
            selfDamageShow(mageVal, damageInfo, damager, owner);
        }
        else if (owner.standPoint == FTPlayerLocal.Instance().standPoint)
        {
            teamDamageShow(mageVal, damageInfo, damager, owner);
        } 
        else
        {
            enemyDamageShow(mageVal, damageInfo, damager, owner);
        }
    }

    public void showBuff(string spriteName, Character owner)
    {
        ImageDamageShow.create(m_Object, owner, spriteName);
    }

    private void selfDamageShow(int mageVal, postAttack damageInfo, Character damager, Character owner)
    {
        // The flags are independent, so immune, block and miss sprites can all appear together
        // with a number.
        if (damageInfo.postImmune)
        {	// 免疫
            ImageDamageShow.create(m_Object, owner, "MianYi");
        }
        if (damageInfo.postBlock)
        {   // 格挡
            ImageDamageShow.create(m_Object, owner, "block");
        }
        if (damageInfo.postDodge)
        {	//闪避
            ImageDamageShow.create(m_Object, owner, "miss");
        }
        // A negative value is damage and shows red; a positive value is healing and shows green;
        // zero shows no number.
        if (mageVal < 0)
        {	// 掉血数字
            NormalDamageShow.create(m_Object, owner, mageVal, DamageImageShow.ShowType.ST_RedNum, true);
        }
        else if (mageVal > 0)
        {
            NormalDamageShow.create(m_Object, owner, mageVal, DamageImageShow.ShowType.ST_GreenNum, true);
        }
    }

    private void teamDamageShow(int mageVal, postAttack damageInfo, Character damager, Character owner)
    {
        // Teammates only show healing; damage taken by them is not displayed.
        if (mageVal > 0)
        {
            NormalDamageShow.create(m_Object, owner, mageVal, DamageImageShow.ShowType.ST_GreenNum, true);
        }
    }

    private void enemyDamageShow(int mageVal, postAttack damageInfo, Character damager, Character owner)
    {
        // When someone other than the local player hits an enemy, immune and dodge show only if
        // the attacker is a pet owned by the local player. Damage numbers then show in blue.
        if (damager != FTPlayerLocal.Instance())
        {
            if (damager.type == CharacterType.CT_Pet && (damager as Pet).owner == FTPlayerLocal.Instance())
            {
                if (damageInfo.postImmune)
                {	// 免疫
                    ImageDamageShow.create(m_Object, owner, "MianYi");
                }
                if (damageInfo.postDodge)
                {	//闪避
                    ImageDamageShow.create(m_Object, owner, "miss");
                }
            }
            if (mageVal < 0)
            {	// 掉血数字
                NormalDamageShow.create(m_Object, owner, mageVal, DamageImageShow.ShowType.ST_BlueNum, false);
            }
        }
        else
        {
            if (damageInfo.postImmune)
            {	// 免疫
                ImageDamageShow.create(m_Object, owner, "MianYi");
            }
            if (damageInfo.postBlock)
            {   // 格挡
                ImageDamageShow.create(m_Object, owner, "block");
            }
            if (damageInfo.postDodge)
            {	//闪避
                ImageDamageShow.create(m_Object, owner, "miss");
            }
            if (mageVal < 0)
            {	// 掉血数字
                // Only the local player's own critical damage gets the crit popup. Other local
                // hits show a white number.
                if (damageInfo.postCritical)
                {	// 爆击
                    CritNumShow.create(m_Object, owner, mageVal);
                }
                else
                {
                    NormalDamageShow.create(m_Object, owner, mageVal, DamageImageShow.ShowType.ST_WhiteNum, false);
                }
            }
        }
    }

    /// <summary>
    /// Returns false and queues nothing if the popup is not in the active list. Destruction waits
    /// for the next update.
    /// </summary>
    public bool removeImageShow(DamageImageShow imageShow)
    {
        if (!m_ImageShow.Contains(imageShow))
        {
            return false;
        }
        m_DeleteShow.Add(imageShow);
        return true;
    }

    /// <summary>
    /// The anchor point that DamageNum projects from the scene camera to place its number.
    /// </summary>
    public Vector3 pos
    {
        get;
        set;
    }
}
