/*
 * Shows a critical-hit number as a row of digit sprites that is centred over the hit point and
 * handed back to a shared pool when its tweens finish. initMono runs once per pooled instance to
 * collect tweens and up to seven sprites. create takes an instance from DamageHolderManager and
 * fills it through init, and reset hides every digit so the next use starts blank.
 */
using UnityEngine;
using FallenTitan;
using System.Collections.Generic;

public class CritNumShow : DamageShowBase
{

    private Transform m_NumHolder = null;
    private List<UISprite> m_NumImages = new List<UISprite>();

    public override void initMono()
    {
        base.initMono();
        Transform numVec = gameObject.transform.Find("NumMove");
        if (numVec != null)
        {
            m_Alphas.AddRange(numVec.GetComponents<TweenAlpha>());
            m_TTAlphas.AddRange(numVec.GetComponents<TTTweenAlpha>());
            m_Positioins.AddRange(numVec.GetComponents<TweenPosition>());
            m_Scales.AddRange(numVec.GetComponents<TweenScale>());

            m_NumHolder = numVec.Find("numVec");
            if (m_NumHolder != null)
            {
                // Looks up the children num1 to num7 and skips any that are missing, so the list
                // may hold fewer than seven sprites.
                for (int i = 1; i != 8; ++i)
                {
                    Transform num = m_NumHolder.Find("num" + i);
                    if (num != null)
                    {
                        UISprite num_sprite = num.GetComponent<UISprite>();
                        if (num_sprite != null)
                        {
                            m_NumImages.Add(num_sprite);
                        }
                    }
                }
            }
        }
    }
    public override void reset()
    {
        base.reset();
        for (int i = 0; i < m_NumImages.Count; ++i)
        {
            m_NumImages[i].gameObject.SetActive(false);
        }
    }

    public void init(GameObject parent, Character owner, int num)
    {
        init(parent, owner);
        List<int> num_array = null;
        Helper.splitNum(num, out num_array);
        string name = "white_";
        float totalWidth = 0f;
        // num_array must not have more entries than m_NumImages holds, because each entry uses the
        // sprite at the same index.
        for (int i = 0; i != num_array.Count; ++i)
        {
            UISprite num_image = m_NumImages[i];
            num_image.spriteName = name + num_array[i];
            num_image.gameObject.SetActive(true);
            num_image.transform.localPosition = new Vector3(totalWidth, 0, 0);
            // Each sprite moves the next x forward by three quarters of its x scale. With a scale
            // of 40 and three entries, the sprites sit at 0, 30 and 60, and totalWidth ends at 90.
            totalWidth += num_image.transform.localScale.x * 3f / 4f;
        }
        // Moving the holder left by half the total width centres the row, so the three-digit
        // example starts at -45.
        m_NumHolder.transform.localPosition = new Vector3(-totalWidth / 2f, 0, 0);
    }

    protected override void TweenComplete()
    {
        DamageHolderManager.singleton().recyclingObj(DamageHolderManager.DamageType.DT_CritNum, gameObject);
    }

    public static bool create(GameObject parent, Character owner, int num)
    {
        GameObject obj = DamageHolderManager.singleton().getObj(DamageHolderManager.DamageType.DT_CritNum);
        CritNumShow show = obj.GetComponent<CritNumShow>();
        if (show == null)
        {
            return false;
        }
        show.init(parent, owner, num);
        return true;
    }
}
