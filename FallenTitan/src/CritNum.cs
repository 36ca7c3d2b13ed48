/*
 * Builds a critical-hit popup: a background sprite, then a centred row of sprites for a crit
 * label, a sign and the digits of the value, all under the base class's m_Object. Helper.splitNum
 * supplies the digits, and the sentinels -3, -1 and -2 stand for the crit label, plus and minus.
 * getImageName turns each entry into an atlas sprite name. Once laid out, the popup starts its
 * animation and triggers the screen vibration.
 */
using System.Collections.Generic;
using UnityEngine;
using ZalveFen;
using FallenTitan;

class CritNum : DamageImageShow
{
    public CritNum(DamageViewer parent, int num, Character owner)
        : base(parent, DamageImageShow.ShowType.ST_Crit, owner)
    {
        m_Object.transform.Translate(0, 0, -0.01f);
        UIAtlas p_Atlas = DamageViewer.getAtlas();
        GameObject bgObj = new GameObject("bg");
        GTSceneManager.SetLayerRecursively(bgObj, parent.obj.layer);
        bgObj.transform.parent = m_Object.transform;
        bgObj.transform.localRotation = Quaternion.identity;
        bgObj.transform.localScale = Vector3.one;
        bgObj.transform.localPosition = new Vector3(0, 0, 0);
        UISprite bgSprite = bgObj.AddComponent<UISprite>();
        bgSprite.atlas = p_Atlas;
        bgSprite.spriteName = "crit_bg";
        bgSprite.MakePixelPerfect();

        List<int> numList = null;
        Helper.splitNum(num, out numList);

        if (num >= 0)
        {
            // Zero counts as non-negative, so a value of 0 gets the plus sprite.
            numList.Insert(0, -1);
        }
        else
        {
            numList.Insert(0, -2);
        }

        // Inserted last at index 0, so the row reads crit label, sign, then digits.
        numList.Insert(0, -3);
        List<GameObject> nums = new List<GameObject>();
        float addX = 0;
        foreach (int item in numList)
        {
            GameObject imageObj = new GameObject("num" + item);
            GTSceneManager.SetLayerRecursively(imageObj, parent.obj.layer);
            imageObj.transform.parent = m_Object.transform;
            imageObj.transform.localRotation = Quaternion.identity;
            imageObj.transform.localScale = Vector3.one;
            UISprite sprite = imageObj.AddComponent<UISprite>();
            sprite.atlas = p_Atlas;
            sprite.spriteName = getImageName(item);
            sprite.MakePixelPerfect();
            // Sums each sprite's x scale after MakePixelPerfect; the layout below treats that
            // scale as the sprite's width.
            addX += imageObj.transform.localScale.x;
            nums.Add(imageObj);
        }
        // The row starts half its total width to the left, so it is centred on the parent. Each
        // sprite is centred at the running left edge plus half its width. For widths 20, 30 and 10
        // the total is 60 and the start is -30, giving centres -20, 5 and 25.
        Vector3 temp = new Vector3(-addX / 2, 0, 0);
        foreach (GameObject item in nums)
        {
            item.transform.localPosition = new Vector3(temp.x + item.transform.localScale.x / 2, temp.y, temp.z);
            temp.x += item.transform.localScale.x;
        }

        // animFinish comes from the base class and is handed over as the completion callback.
        DamageImageAnim.addAnim(DamageImageAnim.AnimType.AT_MorePower, m_Object, animFinish);

        // Runs after all children exist, so the layer of m_Owner's object reaches every child and
        // replaces the parent.obj layer set on them above.
        GTSceneManager.SetLayerRecursively(m_Object, m_Owner.obj.layer);
        // 屏幕震动
        ScreenVibrotion.singleton().SceneVibration();
    }

    /// <summary>
    /// Only the crit label skips the colour prefix. For example 7 gives "red_7", -1 gives "red_add"
    /// and -3 gives plain "crit".
    /// </summary>
    string getImageName(int num)
    {
        string numName = null;
        switch (num)
        {
            case -1:    //＋ 
                numName = "add";
                break;
            case -2:    //- 
                numName = "reduce";
                break;
            case -3:
                return "crit";
            default:
                numName = num.ToString();
                break;
        }
        return "red" + "_" + numName;
    }
}
