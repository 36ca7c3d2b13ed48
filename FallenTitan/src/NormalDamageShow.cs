/*
 * Shows an ordinary number as an optional sign sprite followed by digit sprites, tinted according
 * to DamageImageShow.ShowType and pooled under DT_NormalNum. initMono collects the tweens and the
 * num1 to num8 sprites from the "NumMove" child once per instance. Index 0 of the sprite list is
 * the sign and the rest are digits. create takes an instance from DamageHolderManager and fills it
 * through init. Unlike the critical display, the digits keep their authored positions and are not
 * re-centred.
 */
using UnityEngine;
using FallenTitan;
using System.Collections.Generic;

public class NormalDamageShow : DamageShowBase
{
    private List<UISprite> m_NumImages = new List<UISprite>();

    private readonly Color m_GreenColor = new Color(0f, 1f, 0f);
    private readonly Color m_BlueColor = new Color(0f, 0f, 1f);
    private readonly Color m_RedColor = new Color(1f, 0f, 0f);
    private readonly Color m_WhiteColor = new Color(1f, 1f, 1f);

    public override void initMono()
    {
        base.initMono();
        Transform numVec = gameObject.transform.Find("NumMove");
        if (numVec != null)
        {
            m_TTAlphas.AddRange(numVec.GetComponents<TTTweenAlpha>());
            m_Alphas.AddRange(numVec.GetComponents<TweenAlpha>());
            m_Positioins.AddRange(numVec.GetComponents<TweenPosition>());
            m_Scales.AddRange(numVec.GetComponents<TweenScale>());

            // Looks up num1 to num8 in order, so a missing child moves every later sprite down one
            // index.
            for (int i = 1; i != 9; ++i)
            {
                Transform num = numVec.Find("num" + i);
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
    public override void reset()
    {
        base.reset();
        // Starts at 1 so only the digit sprites are hidden. init sets the sign sprite active or
        // inactive on every use.
        for (int i = 1; i < m_NumImages.Count; ++i)
        {
            m_NumImages[i].gameObject.SetActive(false);
        }
    }

    public void init(GameObject parent, Character owner, int num, DamageImageShow.ShowType type, bool hasSymbol)
    {
        init(parent, owner);
        List<int> num_array = null;
        Helper.splitNum(num, out num_array);

        string name = getColorName(type);

        Color col = getNumColor(type);

        UISprite symbolImage = m_NumImages[0];
        if (hasSymbol)
        {
            // Zero and positive values get the "_add" sprite and negative values get the "_raduce"
            // sprite, so 120 shows "white_add".
            if (num >= 0)
            {
                symbolImage.gameObject.SetActive(true);
                symbolImage.spriteName = name + "_add";
            }
            else
            {
                symbolImage.spriteName = name + "_raduce";
                symbolImage.gameObject.SetActive(true);

            }
            symbolImage.color = col;
        }
        else
        {
            symbolImage.gameObject.SetActive(false);
        }

        // Digit entries take sprites from index 1 onward, so num_array may hold at most one entry
        // fewer than m_NumImages. An entry of 5 gives the sprite "white_5".
        for (int i = 0; i != num_array.Count; ++i)
        {
            UISprite num_image = m_NumImages[i + 1];
            num_image.spriteName = name + "_" + num_array[i];
            num_image.color = col;
            num_image.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Returns "white" for every type, so the only colour difference comes from the tint chosen in
    /// getNumColor.
    /// </summary>
    private string getColorName(DamageImageShow.ShowType type)
    {
        return "white";
    }

    private Color getNumColor(DamageImageShow.ShowType type)
    {
        switch (type)
        {
            case DamageImageShow.ShowType.ST_WhiteNum:
                return m_WhiteColor;
            case DamageImageShow.ShowType.ST_GreenNum:
                return m_GreenColor;
            case DamageImageShow.ShowType.ST_RedNum:
                return m_RedColor;
            case DamageImageShow.ShowType.ST_BlueNum:
                return m_BlueColor;
            // Any other ShowType falls back to white.
            default:
                return m_WhiteColor;
        }
    }

    protected override void TweenComplete()
    {
        DamageHolderManager.singleton().recyclingObj(DamageHolderManager.DamageType.DT_NormalNum, gameObject);
    }

    public static bool create(GameObject parent, Character owner, int num, DamageImageShow.ShowType type, bool hasSymbol)
    {
        GameObject obj = DamageHolderManager.singleton().getObj(DamageHolderManager.DamageType.DT_NormalNum);
        NormalDamageShow show = obj.GetComponent<NormalDamageShow>();
        if (show == null)
        {
            return false;
        }
        show.init(parent, owner, num, type, hasSymbol);
        return true;
    }
}
