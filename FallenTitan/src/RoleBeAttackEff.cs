/*
 * Shows short-lived arrow images above a character that point toward whoever hit them.
 * RoleBeAttackEff owns a UIPanel node under the parent, and each showBeAttackImage call creates a
 * RoleBeAttackImage under that node. The image fades out with a TweenAlpha and, when finished,
 * queues itself with its owner. The owner's update destroys queued images and shows or hides the
 * panel by scene type, so it must be called every frame.
 */
using UnityEngine;
using System.Collections.Generic;
using ZalveFen;
using PBMessage;
using FallenTitan;

/// <summary>
/// 被攻击后角色头上出现的箭头
/// </summary>
class RoleBeAttackEff
{
    private GameObject m_Object = null;
    /// <summary>
    /// Finished images wait here and are destroyed on the next update, not inside their own tween
    /// callback.
    /// </summary>
    private List<RoleBeAttackImage> m_DeleteImageShow = null;

    public RoleBeAttackEff(GameObject parent)
    {
        m_DeleteImageShow = new List<RoleBeAttackImage>();

        m_Object = new GameObject("RoleBeAttackEff");
        m_Object.transform.parent = parent.transform;
        m_Object.transform.localPosition = new Vector3(0, 0, 0);
        m_Object.transform.localRotation = Quaternion.identity;
        m_Object.transform.localScale = Vector3.one;
        // Takes the parent's layer so the panel is drawn by the same camera as the character.
        GTSceneManager.SetLayerRecursively(m_Object, parent.layer);
        m_Object.AddComponent<UIPanel>();
    }

    /// <summary>
    /// 在头上的箭头后出现被击中图片
    /// </summary>
    public void showBeAttackImage(Character hiter, GameObject damager)
    {
        // A null damager shows nothing. The new image is not stored here; its GameObject and tween
        // callback keep it reachable.
        if (null != damager)
        {
            new RoleBeAttackImage(this, m_Object, damager);
        }
    }

    public void destroyBeAttactImage(RoleBeAttackImage showImage)
    {
        m_DeleteImageShow.Add(showImage);
    }

    public void update()
    {
        if (m_DeleteImageShow.Count != 0)
        {
            foreach (RoleBeAttackImage image in m_DeleteImageShow)
            {
                image.destory();
            }
            m_DeleteImageShow.Clear();
        }

        // The panel is hidden while the main scene's type value is 2 or less and shown above that;
        // activity is only toggled when it differs.
        if ((int)FTSceneManager.GetManager().getMainScene().type <= 2 && m_Object.activeSelf)
        {
            m_Object.SetActive(false);
        }
        else if ((int)FTSceneManager.GetManager().getMainScene().type > 2 && !m_Object.activeSelf)
        {
            m_Object.SetActive(true);
        }
    }
}

class RoleBeAttackImage
{
    private GameObject m_Object = null;

    private RoleBeAttackEff m_Owner = null;

    public RoleBeAttackImage(RoleBeAttackEff owner, GameObject parent, GameObject damager)
    {
        m_Owner = owner;
        // The hash code is added to the names to tell instances apart.
        m_Object = new GameObject("RoleBeAttackImage" + GetHashCode());
        m_Object.layer = parent.layer;
        m_Object.transform.parent = parent.transform;
        m_Object.transform.localPosition = new Vector3(0, 0, 0);
        m_Object.transform.localRotation = Quaternion.identity;
        m_Object.transform.localScale = Vector3.one;
        GTSceneManager.SetLayerRecursively(m_Object, parent.layer);

        GameObject childImage = new GameObject("iamge" + GetHashCode());
        childImage.layer = m_Object.layer;
        childImage.transform.parent = m_Object.transform;
        childImage.transform.localPosition = new Vector3(0, 0, 0);
        childImage.transform.localRotation = Quaternion.identity;
        childImage.transform.localScale = Vector3.one;
        childImage.layer = m_Object.layer;
        
        UIAtlas atlas = DamageViewer.getAtlas();
        UISprite sprite = childImage.AddComponent<UISprite>();
        sprite.atlas = atlas;
        sprite.spriteName = "beAttackImage";
        sprite.MakePixelPerfect();

        // The fade sits on the root, runs 0.25 s after a 0.35 s delay, so each arrow lasts about
        // 0.6 s before it is queued for deletion.
        TweenAlpha tweenAlpha = m_Object.AddComponent<TweenAlpha>();
        tweenAlpha.style = UITweener.Style.Once;
        tweenAlpha.duration = 0.25f;
        tweenAlpha.from = 1f;
        tweenAlpha.to = 0f;
        tweenAlpha.delay = 0.35f;
        tweenAlpha.onFinished = destoryImage;

        Camera camera = FTCharacterManager.GetManager().GetScene().getSceneCamera();
        // Direction is computed in screen space from the local player's position, not the parent
        // character's, to the damager.
        Vector3 player = camera.WorldToScreenPoint(FTPlayerLocal.Instance().pos);
        Vector3 enemy = camera.WorldToScreenPoint(damager.transform.position);

        //敌人完全在头顶
        if (enemy.x == player.x)
        {
            if (enemy.y > player.y)
            {
                m_Object.transform.Rotate(new Vector3(0, 0, 0));
                m_Object.transform.localPosition = new Vector3(25, 75, 0);
            }
            else
            {
                m_Object.transform.Rotate(new Vector3(0, 0, 180));
                m_Object.transform.localPosition = new Vector3(25, 0, 0);
            }
        }

        //敌人完全在左右水平位置
        if (enemy.y == player.y)
        {
            if (enemy.x > player.x)
            {
                m_Object.transform.Rotate(new Vector3(0, 0, 90));
                m_Object.transform.localPosition = new Vector3(-25, 75, 0);
            }
            else
            {
                m_Object.transform.Rotate(new Vector3(0, 0, -90));
                m_Object.transform.localPosition = new Vector3(25, 75, 0);
            }
        }

        // Rotate adds to the current rotation, and these checks also run after the exact-alignment
        // ones above. Above the player, 30° is used when the vertical gap is at least the
        // horizontal gap, else 60°, negated on the right; e.g. 40 left and 100 up gives 30° at
        // (-25, 75). Equal y falls to the else branch.
        if (enemy.y > player.y)
        {
            if (enemy.x < player.x)
            {
                if (player.x - enemy.x <= enemy.y - player.y)
                {
                    m_Object.transform.Rotate(new Vector3(0, 0, 30));
                }
                else
                {
                    m_Object.transform.Rotate(new Vector3(0, 0, 60));
                }
                m_Object.transform.localPosition = new Vector3(-25, 75, 0);
            }
            else
            {
                if (enemy.x - player.x <= enemy.y - player.y)
                {
                    m_Object.transform.Rotate(new Vector3(0, 0, -30));
                }
                else
                {
                    m_Object.transform.Rotate(new Vector3(0, 0, -60));
                }
                m_Object.transform.localPosition = new Vector3(25, 75, 0);
            }

       }
       else
        {
            // Below the player the same split uses 150° and 120°, and the arrow goes at y 0.
            if (enemy.x < player.x)
            {
                 if (player.x - enemy.x <= player.y - enemy.y)
                {
                    m_Object.transform.Rotate(new Vector3(0, 0, 150));
                }
                else
                {
                    m_Object.transform.Rotate(new Vector3(0, 0, 120));
                }
                m_Object.transform.localPosition = new Vector3(-25, 0, 0);
            }
            else
            {
                if (enemy.x - player.x <= player.y - enemy.y)
                {
                    m_Object.transform.Rotate(new Vector3(0, 0, -150));
                }
                else
                {
                    m_Object.transform.Rotate(new Vector3(0, 0, -120));
                }
                m_Object.transform.localPosition = new Vector3(25, 0, 0);
            }
        }
    }

    /// <summary>
    /// Tween finish callback; it hands the image to the owner's queue instead of destroying it
    /// directly.
    /// </summary>
    public void destoryImage(UITweener tween)
    {
        m_Owner.destroyBeAttactImage(this);
    }

    /// <summary>
    /// Destroying the root also removes the child sprite.
    /// </summary>
    public void destory()
    {
        Object.Destroy(m_Object);
    }
}
