/*
 * Maps TxtColor values to six-digit RGB hex strings through a static table indexed by the enum's
 * integer value, and turns those strings into Unity Color values. getColorStr returns the table
 * entry as it is, while getColor splits it into three channels scaled to the 0–1 range. Both
 * depend on the enum's values lining up with the table positions.
 */
using UnityEngine;

public class ColorSet
{
	public ColorSet()
    {
    }

    /// <summary>
    /// Each entry sits at the integer value of its TxtColor and holds six hex digits, two per
    /// channel in R, G, B order, with no leading '#'.
    /// </summary>
    public static string[] colorArr = new string[]	//颜色值集合
    {
          ""                    ,                 //0
          "ffffff"              ,                 //1 通用 白	       
          "55dcda"              ,                 //2 蓝	           
          "f000ff"              ,                 //3 紫	     
          "ff57ea"              ,                 //4 粉	     
          "ffa200"              ,                 //5 橙	          
          "46fa42"              ,                 //6 绿	                       
          "fcf923"              ,                 //7 黄
          "ba9953"              ,                 //8 黄土
          "b9b2b2"              ,                 //9 灰   
          "deaf99"              ,                 //10肉色   

		  "ffffff"              ,                 //11通用描边颜色
		  "cfbe82"              ,                 //12描边zi
		  "ffffff"              ,                 //13深蓝色
		  "ffd7d7"              ,                 //14	人物提示很粉的颜色
		  "ff0000"              ,                 //15 红色
		  "D85A09"				,					//16//对话界面使用的颜色
		  "FFA200"				,					//17//对话界面使用的颜色
		  "FFFBD9"							        //18//对话界面使用的颜色

    };
    /// <summary>
    /// 获得对应值得颜色字符串
    /// </summary>
    /// <param name="type"></param>
    /// <returns></returns>
    public static string getColorStr(TxtColor type)
    {
        // A TxtColor whose integer value is at or beyond the table length makes the array access
        // throw IndexOutOfRangeException.
        int index = (int)type;
        string tempColor = "b9b2b2";
        tempColor = colorArr[index];
        return tempColor;
    }

    /// <summary>
    /// 获得对应值得颜色
    /// </summary>
    /// <param name="type"></param>
    /// <returns></returns>
    public static Color getColor(TxtColor type)
    {
        int index = (int)type;
        string tempColor = "b9b2b2";
        tempColor = colorArr[index];

        // Each pair of hex digits is parsed in base 16, so "55dcda" gives R=85, G=220 and B=218.
        int R = System.Convert.ToInt16("0x" + tempColor.Substring(0, 2).ToString(), 16);
        int G = System.Convert.ToInt16("0x" + tempColor.Substring(2, 2).ToString(), 16);
        int B = System.Convert.ToInt16("0x" + tempColor.Substring(4, 2).ToString(), 16);

        // Dividing by 255 maps each channel to 0–1, so 85 becomes about 0.333. The three-argument
        // Color constructor leaves alpha at 1.
        Color col = new Color((float)R / 255.0f, (float)G / 255.0f, (float)B / 255.0f);

        return col;
    }
}
