/*
 * NPC label with a name icon and a function icon, both clickable. init gives each icon a default
 * sprite from the city scene atlas, attaches an NPCClick_Listen holding the Npc to both, and then
 * looks up icons in the local type_npc table by the NPC's type id.
 */
using UnityEngine;
using System;
using FallenTitan;
public class NpcTopShow : TopShow
{
	public NpcTopShow()
		: base()
	{
	}
	public override void init(object dataObj)
	{
		base.init(dataObj);
		
		//load Icon And TextName ...
		Transform temptrans = transform.Find("nameIcon");
		UISprite functionIconBg = temptrans.GetComponent<UISprite>();
		functionIconBg.atlas = DamageViewer.getCitySceneUiAtlas();
		functionIconBg.spriteName = "DeLuoNi";
		
		temptrans = transform.Find("funcIcon");
		UISprite npcFunciconSp = temptrans.GetComponent<UISprite>();
		npcFunciconSp.atlas = DamageViewer.getCitySceneUiAtlas();
		npcFunciconSp.spriteName = "NpcArcher";
		
		
		// Both icon objects get their own listener, pointing at the same Npc.
		NPCClick_Listen listenNpcInfo = temptrans.gameObject.AddComponent<NPCClick_Listen>();
		Npc _obj = dataObj as Npc;
		if (listenNpcInfo != null)
		{
			listenNpcInfo.m_NpcHolder = _obj;
		}
		
		listenNpcInfo = functionIconBg.gameObject.AddComponent<NPCClick_Listen>();
		if (listenNpcInfo != null)
		{
			listenNpcInfo.m_NpcHolder = _obj;
		}
		
		// The name icon is read from the table only when the function icon lookup fails; otherwise
		// nameIcon keeps its default sprite.
		if (!LoadIconToTexture(_obj.typeId))
		{
			loadNpcNameIcon(_obj.typeId);

		}
	}
	
	/// <summary>
	/// Builds the query by appending the id to the SQL text and returns the functionicon column as
	/// a string.
	/// </summary>
	private string getFuncIconName(int npcid)
	{
		localItem outItem = null;
		string where_command = "select functionicon from type_npc where npcid =" + npcid;
		string rs = "";
		rs = Helper.readLocalTableToStr(where_command, ref outItem, "functionicon");
		return rs;
	}

	/// <summary>
	/// Same lookup for the name_icon column.
	/// </summary>
	private string getNpcName(int npcid)
	{
		localItem outItem = null;
		string where_command = "select name_icon from type_npc where npcid =" + npcid;
		string rs = "";
		rs = Helper.readLocalTableToStr(where_command, ref outItem, "name_icon");
		return rs;	
	}
	
	/// <summary>
	/// Returns false and changes nothing when the name is empty or the nameIcon child or its sprite
	/// is missing. Otherwise it sets the sprite, resizes it to pixel size and activates it, keeping
	/// the atlas set in init.
	/// </summary>
	private bool loadNpcNameIcon(int npcId)
	{
		string nameIcon = getNpcName(npcId);
		if (String.IsNullOrEmpty(nameIcon))
		{
			return false;
		}
		
		Transform temptrans = transform.Find("nameIcon");
		if (temptrans == null)
		{
			return false;
		}
		GameObject gameobjIcon = temptrans.gameObject;
		UISprite sprite = gameobjIcon.GetComponent<UISprite>();
		if (sprite == null)
		{
			return false;
		}
		sprite.spriteName = nameIcon;
		sprite.MakePixelPerfect();
		gameobjIcon.SetActive(true);

		return true;
	}

    /// <summary>
    /// Same steps for the funcIcon child, using the functionicon column.
    /// </summary>
    private bool LoadIconToTexture(int npcid)
    {
        string iconName = getFuncIconName(npcid);
		if (String.IsNullOrEmpty(iconName))
		{
			return false;
		}

		Transform temptrans = transform.Find("funcIcon");
		if (temptrans == null)
		{
			return false;
		}
		GameObject gameobjIcon = temptrans.gameObject;
		UISprite sprite = gameobjIcon.GetComponent<UISprite>();
		if (sprite == null)
		{
			return false;
		}
		sprite.spriteName = iconName;
		sprite.MakePixelPerfect();
		gameobjIcon.SetActive(true);
		return true;

    }

    /// <summary>
    /// Reads the functionicon and npc_type columns of one row. On a failed query or missing row the
    /// outputs stay null and -1.
    /// </summary>
    private void GetValueByFieldName(int npcid, out string iconname, out int npcflag)
    {
        iconname = null; 
        npcflag = -1;

        string where_command = "select * from  type_npc where npcid =" + npcid + ";";
        localItem outItem = null;
        bool ret = LocalConifg.getInstance().getLocalItem(where_command, out outItem);
        if (!ret || outItem == null || !outItem.read())
        {
            iconname = null;
            npcflag = -1;
            return;
        }
		iconname = outItem.getByColumnName("functionicon", string.Empty);
        npcflag = outItem.getByColumnName("npc_type", -1);
        if (outItem != null)
            outItem.close();
    }
}
