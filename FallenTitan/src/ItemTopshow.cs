/*
 * Fills in a drop label shown over an item or gold pile and sizes its background to the text. init
 * builds the label text from the FTDropItem, switches every child sprite to the top-show atlas as
 * a sliced sprite, and enables the background that matches the drop type, stretching it to the
 * label width plus 25. Start separately restyles both backgrounds and stretches every child sprite
 * the same way.
 */
using UnityEngine;
using FallenTitan;

public class ItemTopShow:TopShow
{
	/// <summary>
	/// Needs children named item_bg and gold_bg with UISprite components, plus a UILabel child.
	/// </summary>
	void Start()
	{
		//全部的底换成黑色，这样当字变长时可以看见字
		Transform item_bg = transform.Find("item_bg");
		UISprite item_bgSprite = item_bg.GetComponent<UISprite>();
		item_bgSprite.atlas = DamageViewer.topShowAtlas();
		item_bgSprite.spriteName = "item_name_bg";
		item_bgSprite.type = UISprite.Type.Sliced;
		item_bgSprite.fillCenter = true;
		
		
		Transform gold_bg = transform.Find("gold_bg");
		UISprite gold_bgSprite = gold_bg.GetComponent<UISprite>();
		gold_bgSprite.atlas = DamageViewer.topShowAtlas();
		gold_bgSprite.spriteName = "gold_name_bg";
		gold_bgSprite.type = UISprite.Type.Sliced;
		gold_bgSprite.fillCenter = true;
		
		
		//当字变长时底也变长
		UILabel name = this.GetComponentInChildren<UILabel>();
		// compute size
		Vector2 size = FallenTitan.FTFunctionClass.ComputeLabelSize(name.gameObject);
		
		
		// Width is applied as x scale, not as sprite size: a label 100 units wide gives an x scale
		// of 125.
		UISprite[] UITextures = this.GetComponentsInChildren<UISprite>();
		foreach(UISprite  texture in UITextures)
		{
			//设置尺寸宽度等于，字的宽度
			Vector3 locaSCale = texture.gameObject.transform.localScale;
			texture.gameObject.transform.localScale = new Vector3(size.x + 25,locaSCale.y,locaSCale.z);
		}
	}
	/// <summary>
	/// Expects dataObj to be an FTDropItem.
	/// </summary>
	public override void init(object dataObj)
	{
		//字符，颜色，名字等等显示
		base.init(dataObj);
		FTDropItem f = dataObj as FTDropItem;
		
		string tempStr = string.Empty;
		if (f.type == FTDropItem.Type.Item)
		{
			// An unknown item id shows as NoneType: followed by the id. A known one shows its
			// colour code and name, then +forge level when nonzero and *count when above one,
			// giving for example "+3*2".
			Type_Object typeObj = Local_Type_Object.getInstance().GetObj((uint)f.id);
			if (typeObj == null)
			{
				tempStr = "NoneType:" + f.id.ToString();
			}
			else
			{
				tempStr = typeObj.s_color + typeObj.m_name;
				if (f.forgeLv != 0)
				{
					tempStr += "+" + f.forgeLv;
				}
				if (f.count > 1)
				{
					tempStr += "*" + f.count.ToString();
				}
			}
			
		}
		else if (f.type == FTDropItem.Type.Gold)
		{

			// Gold shows the count followed by the localized silver word; any other type leaves
			// the text empty.
			tempStr = f.count.ToString() + Localization.Localize("silver");
		}
		UILabel name = transform.Find("name").GetComponent<UILabel>();
		name.text = tempStr;
		//当字变长时底也变长
		// compute size
		Vector2 size = FallenTitan.FTFunctionClass.ComputeLabelSize(name.gameObject);
		
		UIAtlas rootAtlas = Resources.Load("ui/top_show/TopShow", typeof(UIAtlas)) as UIAtlas;
		
		// true includes inactive children, so the hidden background is restyled too.
		UISprite[] UITextures = this.gameObject.GetComponentsInChildren<UISprite>(true);
		
		foreach(UISprite  texture in UITextures)
		{	
			texture.atlas = rootAtlas;
			texture.type = UISprite.Type.Sliced;
			if(texture.gameObject.name == "gold_bg")
				texture.spriteName = "gold_name_bg";
			else if(texture.gameObject.name == "item_bg")
				texture.spriteName = "item_name_bg";
		}
		
		// Only the background for this drop type is activated; the other keeps its current active
		// state.
		string nameTextureKeyWord;
		if(f.type == FTDropItem.Type.Gold)
			nameTextureKeyWord = "gold_bg";
		else 
			nameTextureKeyWord = "item_bg";
		
		GameObject nameObj = transform.Find(nameTextureKeyWord).gameObject;
		
		nameObj.SetActive(true);
		//设置尺寸宽度等于，字的宽度
		nameObj.transform.localScale = new Vector3(size.x + 25,nameObj.transform.localScale.y,nameObj.transform.localScale.z);
	}

}
