/*
 * Shows a coloured damage or heal number by cloning a prefab and filling its numbered child
 * sprites with a sign and the digits. The clone sits at the DamageViewer's pos projected into UI
 * space, with a small random offset. The offset point is then mapped back into scene space and
 * stored in m_ScenePos. Unlike CritNum, it sets m_Owner, m_Type and m_Parent itself instead of
 * passing them to a base constructor.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using FallenTitan;

class DamageNum : DamageImageShow
{
    private static GameObject m_Data = null;

    /// <summary>
    /// The prefab is loaded once into the static m_Data and shared by all instances. Each call
    /// returns a fresh clone.
    /// </summary>
    private static GameObject getData()
    {
        if (m_Data == null)
        {
            m_Data = Resources.Load("ui/fight_damage/NormalNum", typeof(GameObject)) as GameObject;
        }
        return (GameObject)GameObject.Instantiate(m_Data);
    }

    public DamageNum(DamageViewer parent, DamageImageShow.ShowType type, int num, Character owner)
    {
        m_Owner = parent;
        m_Type = type;
        GameObject numObj = getData();
        numObj.transform.parent = m_Owner.obj.transform;
        numObj.transform.localPosition = Vector3.zero;
        numObj.transform.localScale = Vector3.one;
        numObj.transform.localRotation = Quaternion.identity;
        m_Parent = numObj;

        Vector3 pos = parent.pos;
        Camera p_SceneCamera = FTCharacterManager.GetManager().GetScene().getSceneCamera();
        Camera uiCamera = FTCharacterManager.GetManager().GetScene().getUICamera();
        // Goes from scene world to screen with the scene camera, then screen to UI world with the
        // UI camera. This puts the number over the character on screen.
        pos = p_SceneCamera.WorldToScreenPoint(pos);
        pos = uiCamera.ScreenToWorldPoint(pos);
        m_Parent.transform.position = pos;
        // Zeroes the local z so the number lies on the viewer's plane, whatever depth the
        // conversion gave.
        m_Parent.transform.localPosition = new Vector3(m_Parent.transform.localPosition.x, m_Parent.transform.localPosition.y, 0);
        {
            // Adds up to ±30 on x and ±15 on y in local units, so numbers shown from the same pos
            // spread apart.
            Vector3 temp = new Vector3(UnityEngine.Random.Range(-30f, 30f), UnityEngine.Random.Range(-15f, 15f), 0f);
            m_Parent.transform.localPosition = m_Parent.transform.localPosition + temp;
        }

        // Maps the offset UI position back through screen space into a scene-space point.
        m_ScenePos = uiCamera.WorldToScreenPoint(new Vector3(m_Parent.transform.position.x, m_Parent.transform.position.y, pos.z));
        m_ScenePos = p_SceneCamera.ScreenToWorldPoint(m_ScenePos);

        List<int> numList = null;
        Helper.splitNum(num, out numList);

        if (num >= 0)
        {
            numList.Insert(0, -1);
        }
        else
        {
            numList.Insert(0, -2);
        }

        // The prefab must hold a NumMove child with slots num1, num2 and so on, at least as many
        // as list entries. Entry i fills slot num(i+1); a four-entry list activates num1 to num4
        // and leaves the rest as the prefab has them.
        Transform movObj = numObj.transform.Find("NumMove");
        for (int i = 0; i != numList.Count; i++)
        {
            Transform obj = movObj.Find("num" + (i + 1));
            obj.gameObject.SetActive(true);
            UISprite sprite = obj.GetComponent<UISprite>();
            sprite.spriteName = getImageName(type, numList[i]);
        }
        return;
    }

    /// <summary>
    /// The name is the colour prefix, an underscore, then add, reduce or the digit; ST_GreenNum
    /// with -1 gives "green_add". Types that getColorName does not list, such as ST_WhiteNum, get
    /// an empty prefix, so the name starts with "_".
    /// </summary>
    string getImageName(DamageImageShow.ShowType type, int num)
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
            default:
                numName = num.ToString();
                break;
        }
        return getColorName(type) + "_" + numName;
    }

    string getColorName(DamageImageShow.ShowType type)
    {
        switch (type)
        {
            case DamageImageShow.ShowType.ST_GreenNum:
                return "green";
            case DamageImageShow.ShowType.ST_RedNum:
                return "red";
            case DamageImageShow.ShowType.ST_BlueNum:
                return "blue";
            case DamageImageShow.ShowType.ST_GrayNum:
                return "gray";
            case DamageImageShow.ShowType.ST_OrangeNum:
                return "orange";
            default:
                return string.Empty;
        }
    }
}
