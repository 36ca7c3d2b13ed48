/*
 * Fills the help panel's label with the remark text for Top_of_duel_system, read from the local
 * type_systemremark table by the enum's integer value.
 */
using UnityEngine;
using System.Text.RegularExpressions;
public class Kessen_Help : MonoBehaviour {
    private UILabel LabelHelp;
	// Use this for initialization
	void Start () {
        Transform temp = transform.Find("Panel/Label");
        if (temp != null)
        {
            LabelHelp = temp.GetComponent<UILabel>();
            LabelHelp.text = DisplayHelpText(Help_Layer.Top_of_duel_system);
        }
	}
    /// <summary>
    /// 读取表格数据
    /// </summary>
    string DisplayHelpText(Help_Layer layer)
    {
        string text = string.Empty;
        int number = (int)layer;
        localItem item = null;
        // Builds "select * from type_systemremark where id = N" by prefixing the query to the
        // number.
        string tempSql = number.ToString().Insert(0, "select * from type_systemremark where id = ");

        //从数据库获取说明文本
        LocalConifg.getInstance().getLocalItem(tempSql, out item);
        if (item != null)
        {
            if (item.read() == true)
            {
                text = item.getByColumnName("remark", string.Empty);
                // The pattern matches a literal backslash followed by t, not a tab character, and
                // replaces each pair with six spaces; an empty string is returned when no row is
                // read.
                text = Regex.Replace(text, @"\\t", "      ");
            }
            item.close();
        }
        return text;
    }
}
