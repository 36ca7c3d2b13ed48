/*
 * Shows damage as a single named sprite that follows the hit point and goes back to the
 * DT_SingleImage pool when its tweens finish. initMono collects only alpha and position tweens
 * from the "move" child, plus the sprite below it. create takes an instance from
 * DamageHolderManager and sets the sprite through init.
 */
using UnityEngine;
using FallenTitan;
using System.Collections.Generic;

public class ImageDamageShow : DamageShowBase
{

    private UISprite m_Image = null;

    public override void initMono()
    {
        base.initMono();
        Transform moveTrans = gameObject.transform.Find("move");
        if (moveTrans != null)
        {
            m_Alphas.AddRange(moveTrans.GetComponents<TweenAlpha>());
            m_Positioins.AddRange(moveTrans.GetComponents<TweenPosition>());

            Transform imageTrans = moveTrans.Find("image");
            if (imageTrans != null)
            {
                m_Image = imageTrans.GetComponent<UISprite>();
            }
        }
    }

    public override void reset()
    {
        base.reset();
    }

    public void init(GameObject parent, Character owner, string imageName)
    {
        init(parent, owner);
        // If initMono found no "image" child, the popup is still placed but its sprite stays
        // unchanged.
        if (m_Image != null)
        {
            m_Image.spriteName = imageName;
            // Resizes the sprite to the native size of the newly assigned image.
            m_Image.MakePixelPerfect();
        }
    }

    protected override void TweenComplete()
    {
        DamageHolderManager.singleton().recyclingObj(DamageHolderManager.DamageType.DT_SingleImage, gameObject);
    }

    public static bool create(GameObject parent, Character owner, string imageName)
    {
        GameObject obj = DamageHolderManager.singleton().getObj(DamageHolderManager.DamageType.DT_SingleImage);
        ImageDamageShow show = obj.GetComponent<ImageDamageShow>();
        if (show == null)
        {
            return false;
        }
        show.init(parent, owner, imageName);
        return true;
    }
}
