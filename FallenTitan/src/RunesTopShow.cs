/*
 * Writes a rune's description as a green label on this plate, and does nothing when the data is
 * not a Runes object or no "name" child with a UILabel exists.
 */
using System.Text;
using UnityEngine;
using ZalveFen;
using PBMessage;

public class RunesTopShow : TopShow
{
    public override void init(object dataObj)
    {
        base.init(dataObj);

        Runes rRunes = dataObj as Runes;
        if (rRunes == null)
        {
            return;
        }
        
        // Rune labels are always green.
        string color = "[00FF00]";

        Transform vLabrNameTrans = transform.Find("name");
        if (vLabrNameTrans != null)
        {
            UILabel rName = vLabrNameTrans.GetComponent<UILabel>();
            if (rName != null)
            {
                StringBuilder builder = new StringBuilder();
                // The colour tag goes first so NGUI tints the whole description.
                builder.Append(color);
                builder.Append(rRunes.describe);
                rName.text = builder.ToString();
            }
        }
    }
}
