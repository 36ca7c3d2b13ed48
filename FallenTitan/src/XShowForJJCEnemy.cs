/*
 * Fills the UILabel children of this object with one player's data, finding each child by name,
 * from either a LadderTopPlayer or a ladderPlayer message. Both entry points also store the role
 * id and name for the two getters. SetInfo does each lookup and skips any missing child or label.
 * ShowForEnemy also loads a profession head icon into the "role_png" texture.
 */
using System;
using UnityEngine;
using PBMessage;

public class XShowForJJCEnemy : MonoBehaviour
{
    private UInt32 m_roleid;
    private string m_name;

    // Use this for initialization
    void Start()
    {
    }

    public UInt32 GetRoleid
    {
        get { return m_roleid; }
    }

    public string GetName
    {
        get { return m_name; }
    }

    // Update is called once per frame
    void Update()
    {
    }

    /// <summary>
    /// The child names used here are plain field names such as "rank", unlike the "Label ..." names
    /// ShowForEnemy writes, so the two methods fill differently named children.
    /// </summary>
    public void ShowForRanklist(LadderTopPlayer playerinfo)
    {
        m_roleid = playerinfo.roleID;
        m_name = playerinfo.name;
        SetInfo(playerinfo.rank.ToString(), "rank");
        SetInfo(playerinfo.name, "name");
        SetInfo(playerinfo.level.ToString(), "level");
        SetInfo(playerinfo.fightval.ToString(), "fightval");
        SetInfo(playerinfo.roleID.ToString(), "roleid");
    }

    public void ShowForEnemy(ladderPlayer playerinfo)
    {
        m_roleid = playerinfo.roleid;
        m_name = playerinfo.playername;
        // The fight value follows two spaces after the localized text. The rank line puts place
        // between two localized strings.
        SetInfo(Localization.Localize("PVP Auto Fight Unit") + "  " + playerinfo.fightval, "Label fight");
        SetInfo("LV." + playerinfo.level.ToString(), "Label level");
        SetInfo(playerinfo.playername.ToString(), "Label name");
        SetInfo(Localization.Localize("arena pk 9") + playerinfo.place.ToString()+ Localization.Localize("arena pk 10"), "Label rank");

        Transform transTexture = this.gameObject.transform.Find("role_png");
        SetInfo(playerinfo.roleid.ToString(), "Label roleid");
        // strIcon stays empty when no profession row comes back or read() fails, so setTexture is
        // then asked for "icon/" with no name.
        string strIcon = string.Empty;
        localItem li;
        // Looks up the row keyed by professionID in the "type_profession" table, returned through
        // li, which the null checks below guard.
        LocalConifg.getInstance().getLocalItem("type_profession", playerinfo.professionID, out li);
        if (li != null && li.read())
        {
            strIcon = li.getByColumnName("headicon", "0").ToString();
        }
        // close() is called whenever li exists, including when read() failed.
        if (li != null)
        {
            li.close();
        }
        UITexture _ico = transTexture.GetComponent<UITexture>();
        setTexture(_ico, strIcon);
    }

    /// <summary>
    /// Sets the text of the UILabel on the child found by labelname. It returns without change if
    /// the child or its UILabel is absent.
    /// </summary>
    private void SetInfo(string txt, string labelname)
    {
        Transform transobj = this.gameObject.transform.Find(labelname);
        if (transobj == null)
        {
            return;
        }
        GameObject gobj = transobj.gameObject;
        if (gobj == null)
        {
            return;
        }
        UILabel label = gobj.GetComponent<UILabel>();
        if (null == label)
        {
            return;
        }
        label.text = txt;
    }
    /// <summary>
    /// Does nothing if m_ico or the pak manager instance is null. Otherwise it loads "icon/" plus
    /// texturename from the pak and switches the shader to Unlit/Transparent Colored.
    /// </summary>
    public void setTexture(UITexture m_ico, string texturename)
    {
        if (null != m_ico)
        {
            PakFileManager pak = PakFileManager.getInstance();
            if (null == pak)
            {
                return;
            }
            m_ico.mainTexture = pak.getTextureFromPak("icon/" + texturename);
            m_ico.shader = Shader.Find("Unlit/Transparent Colored");
        }
    }
}
