/*
 * Help window view: Awake sets the localized title, and DisplayHelpText reads the remark for a
 * help layer from the local database into the panel label.
 */
using System;
using UnityEngine;
using System.Text.RegularExpressions;
using FallenTitan;

public class Help_UpdateView : MonoBehaviour
{
    Transform panelTrans;
    void Awake()
    {
        panelTrans = transform.Find("Camera/Panel/Anchor");
        FTFunctionClass.ChangeLabeText(transform, "Camera/Panel/Anchor Top/Label", Localization.Localize("help title"));
    }
    public void DisplayHelpText(Help_Layer layer)
    {
        int id = (int)layer;
        localItem item = null;
        string sql = id.ToString().Insert(0, "select * from type_systemremark where id = ");
        LocalConifg.getInstance().getLocalItem(sql, out item);
        if (item != null)
        {
            if (item.read())
            {
                string help_text = item.getByColumnName("remark", string.Empty);
                // Turns each literal backslash-t sequence in the stored text into six spaces, so
                // a\tb becomes a, six spaces, then b.
                help_text = Regex.Replace(help_text, "\\\\t", "      ");
                FTFunctionClass.ChangeLabeText(panelTrans, "Panel/Label", help_text);
            }
            item.close();
        }
    }
}
