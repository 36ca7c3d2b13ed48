/*
 * Drives the hero's health, mana and experience bars. The constructor looks up the three sprites
 * and the sixteen experience markers by scene path. GetBlood, GetMagic and SetExp then turn
 * current/max pairs into fill ratios and pass them to UpdateSprite. SetExp also shows one marker
 * for each full sixteenth of the bar.
 */
using UnityEngine;

public class Hero {
    private GameObject[] cutPoint;

    private  UISprite spriteBlood;
    private  UISprite spriteMagic;
    private  UISprite spriteExp;

    public Hero()
    {
        //数组长度是根据16个小节点的名称赋值的，但是查找层级的时候，是为了确定必须的物体是GameObject而不是Transform
        cutPoint = new GameObject[16];
        Transform t = GameObject.Find("exp").transform;
        for (int i = 1; i <= 16; i++)
        {
            cutPoint[i - 1] = t.FindChild("cutPoint"+i).gameObject;
        }


        spriteBlood = GameObject.Find("Anchor TopLeft/hero/blood").GetComponent<UISprite>();
        spriteMagic = GameObject.Find("Anchor TopLeft/hero/magic").GetComponent<UISprite>();

        spriteExp = GameObject.Find("Anchor Bottom/exp/SlicedSprite (exp center)").GetComponent<UISprite>();
    }

    public string GetBlood(int hpNow, int hp)
    {
        // A zero maximum gives a fill of 0 instead of dividing by zero; for example, 30/120 gives
        // 0.25.
        float scale = hp == 0 ? 0 : (float)hpNow / (float)hp;
        UpdateSprite(spriteBlood, scale);

        return hpNow + "/" + hp;
    }

    public string GetMagic(int mpNow, int mp)
    {
        float scale = mp == 0 ? 0 : (float)mpNow / (float)mp;
        UpdateSprite(spriteMagic, scale);

        return mpNow + "/" + mp;
    }

    public void SetExp(int exp, int expUp)
    {
        float scale;
        if (expUp == 0)
        {
            scale = 0;
        }
        else
        {
            scale = (float)exp / (float)expUp;
        }

        //更新经验条
        UpdateSprite(spriteExp, scale);

        //更新经验条的小节点
        int curCutPoint = (int)(scale * 16);

        // A full bar (16) hides every marker, the same as an empty one (0).
        if (curCutPoint == 0 || curCutPoint == 16)
        {
            for (int i = 0; i < 16; i++)
            {
                cutPoint[i].SetActive(false);
            }
        }
        else if (curCutPoint > 0 && curCutPoint < 16)
        {
            for (int i = 0; i < 16; i++)
            {
                if (i < curCutPoint)
                {
                    cutPoint[i].SetActive(true);
                }
                else
                {
                    cutPoint[i].SetActive(false);
                }
            }
        }
    }

    private void UpdateSprite(UISprite sprite, float scale)
    {
        if (sprite == null)
        {
            return;
        }

        // A ratio above 1 leaves the bar empty rather than full.
        if (scale > 1.0f)
        {
            sprite.fillAmount = 0;
        }
        else
        {
            sprite.fillAmount = scale;
        }
    }


}
