/*
 * Holds one item's record fields and turns its quality grade m_color into two display forms: a
 * Unity Color from C_color and a bracketed hex tag from s_color. colorName joins that tag, m_name
 * and a closing marker into one rich-text string. The two grade mappings differ, so a grade can
 * show a tag colour but still be tinted white.
 */
using System;
using UnityEngine;

public class Type_Object
{
	public uint m_id;
	public string m_name;
	public int m_usedlevel; //物品等级
	public int m_actobject; //是否有某种作用
    public int m_usedtime; //使用时间
    public string m_objecticon; //图标
    public int m_kind;       //所属大类型
    public int m_subkind;    //所属子类型
    public int m_color;  //代表着装备品级
	public int m_weight; //重量
	public int m_stacklimit; //堆叠数
	public int m_baglimit;   //背包内一种该物品的上限
	public int m_picktype;  //拾取类型
	public int m_gettype;    //获取方式（哪种颜色的物品对应怪物掉落该物品）
	public int m_cdtime;     //道具使用后CD时间，单位为秒
	public int m_buygold;
	public int m_sellgold;
	public string m_validtime; //有效时间
	public int m_canshop;
	public int m_candecompose;
	public int m_innoclock;
	public string m_describe;//描述
	public string m_useremark; // 备注
	public long GMID; // GM识别码
	
    public string colorName
    {
        get
        {
            // The trailing "[-]" closes the tag that s_color opens, so grade 3 yields "[C832FF]" +
            // m_name + "[-]".
            string name = String.Join(string.Empty, new string[] { s_color, m_name, "[-]" });
            return name;
        }
    }

    public Color C_color
    {
        get
        {
            return GetCurColor(m_color);
        }
    }
    /// <summary>
    /// Only grades 2 to 5 get their own tint; grade 1, grade 6 and above, zero and negative values
    /// all fall to white.
    /// </summary>
    private Color GetCurColor(int m_color)
    {
        switch (m_color)
        {
            case 2:
                return Utility.RGBToColor(32, 163, 226);
            case 3:
                return Utility.RGBToColor(181, 57, 252);
            case 4:
                return Utility.RGBToColor(255, 118, 195);
            case 5:
                return Utility.RGBToColor(254, 137, 12); 
            default:
                return Color.white;
        }
    }

    public string s_color
    {
        get
        {
            return setColor(m_color);
        }
    }
    /// <summary>
    /// Grades 6, 7 and 8 reuse the tags of 2, 3 and 4. Every other value, including 0, 5 and
    /// negatives, gets the final tag.
    /// </summary>
    private string setColor(int m_color)
    {
        string cl = string.Empty;
        if(m_color == 1)
        {
            cl = "[FFFFFF]";
        }
        else if (m_color == 2 || m_color == 6)
        {
            cl = "[00F0FF]";
        }
        else if (m_color == 3 || m_color == 7)
        {
            cl = "[C832FF]";
        }
        else if (m_color == 4 || m_color == 8)
        {
            cl = "[FF57AE]";
        }
        else
        {
            cl = "[EF7139]";
        }
        return cl;
    }
}
