/*
 * Writes a stuff item's description, tinted green, into the child "name" label.
 */
using System.Text;
using UnityEngine;

public class StuffTopShow : TopShow
{
    public StuffTopShow()
    {
    }
    public override void init(object dataObj)
    {
        base.init(dataObj);
        Stuff info = dataObj as Stuff;
        if (info == null)
        {
            return;
        }
        // An NGUI color tag; prefixing the text colors the whole label.
        string color = "[00FF00]";
        //名称
        Transform name = this.transform.Find("name");
        // A missing child or label is skipped silently.
        if (name != null)
        {
            UILabel t = name.GetComponent<UILabel>();
            if (t != null)
            {
                StringBuilder str = new StringBuilder();
                str.Append(color);
                str.Append(info.describe);//名称
                t.text = str.ToString();
            }
        }
    }
}
