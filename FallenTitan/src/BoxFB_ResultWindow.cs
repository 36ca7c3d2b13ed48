/*
 * Fills the gold-pig trial result window with the reward goods from BoxFb.getgoodslist, a
 * dictionary keyed by item type id. A hidden "sample" row is cloned once per entry and filled from
 * the Local_Type_Object table with icon, coloured name, count and frame colour. An empty or null
 * dictionary shows the "Label" text instead. The filled list is then laid out by an added UIGrid,
 * whose cell width and parent offset both come from height().
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FallenTitan;
using UnityEngine;
using PBMessage;
using ZalveFen;

public class BoxFB_ResultWindow : GTWindow  //result  exp
{
    /// <summary>
    /// Horizontal offset for the goods grid; height() writes it and Start reads it right
    /// afterwards.
    /// </summary>
    private int parent_posi=0;
	// Use this for initialization
	void Start ()
    {
        Dictionary<int, simple_goods> goodslist = new Dictionary<int, simple_goods>();
        goodslist = BoxFb.getgoodslist;
        Transform Anchor = gameObject.transform.Find("Camera/Anchor/goods");
        Anchor.gameObject.SetActive(true);
        Transform grid = Anchor.transform.Find("goods_list");
        Transform sample = grid.transform.Find("sample");
        Transform Label = grid.transform.Find("Label");
        if (goodslist!=null)
        {
            if (goodslist.Count == 0)
            {
                sample.gameObject.SetActive(false);
                Label.gameObject.SetActive(true);
            }
            else
            {
                Label.gameObject.SetActive(false);
                sample.gameObject.SetActive(true);
                foreach (KeyValuePair<int, simple_goods> goodspair in goodslist)
                {
                    // Each clone is parented beside the sample so the UIGrid added later lays it
                    // out with the other rows.
                    GameObject temp = (GameObject)Instantiate(sample.gameObject);
                    temp.transform.parent = sample.transform.parent;
                    temp.transform.localPosition = Vector3.zero;
                    temp.transform.localScale = Vector3.one;
                    UITexture goodsTexture = temp.transform.Find("Image Button/show").GetComponent<UITexture>();
                    UILabel goodsLabel = temp.transform.Find("Image Button/Label").GetComponent<UILabel>();
                    Transform goodscolor = temp.transform.Find("Image Button/Sprite color");
                    Local_Type_Object typeObjects = Local_Type_Object.getInstance();
                    // The dictionary key is the item type id; an id missing from the table leaves
                    // that clone with the sample's contents.
                    Type_Object typeObj = typeObjects.GetObj((uint)goodspair.Key);

                    if (typeObj != null)
                    {
                        setTexture(goodsTexture, typeObj.m_objecticon);
                        goodsLabel.text = typeObj.s_color + typeObj.m_name + " ×" + goodspair.Value.count;
                        AddColor(goodscolor, typeObj.m_color);
                    }
                }
                // The sample is hidden only after cloning, so the clones copy it while it is
                // active.
                sample.gameObject.SetActive(false);
                UIGrid gooodsgrid = grid.gameObject.AddComponent<UIGrid>();
                gooodsgrid.arrangement = UIGrid.Arrangement.Horizontal;
                gooodsgrid.cellWidth = height(goodslist.Count);
                gooodsgrid.repositionNow = true;
                grid.transform.localPosition = new Vector3(parent_posi, 0, -1);// 设置父类的偏移
            }

        }
        else
        {
            sample.gameObject.SetActive(false);
            Label.gameObject.SetActive(true);
        }
    }
    private void Returncity()
    {
        FTCharacterManager.GetManager().ReturnCity(false);
    }
	public void setTexture(UITexture m_ico,string texturename)
	{
		if (m_ico != null) {
			PakFileManager t_pak = PakFileManager.getInstance();
			if (t_pak == null) {
				return;
			}
			m_ico.material = null;
			// The icon path is "icon/" followed by the given name.
			m_ico.mainTexture= t_pak.getTextureFromPak("icon/"+texturename); ;
			m_ico.shader = Shader.Find("Unlit/Transparent Colored");
		}
		
	}
    private void AddColor(Transform find_color,int color)
    {
        UISprite spriteColor = find_color.gameObject.GetComponent<UISprite>();
        // The frame is scaled to 73×73 whatever the colour; only colours 1 to 5 switch the sprite
        // to "kuang-N", and any other value keeps the sample's sprite.
        find_color.transform.localScale = new Vector3(73, 73, 1);
        if ((color > 0) && (color<6))
        spriteColor.spriteName = "kuang-" + color;
    }
    /// <summary>
    /// Maps the goods count to a cell width and also sets parent_posi. For 6 or more goods it
    /// returns -1 and leaves parent_posi unchanged.
    /// </summary>
    private int height(int count)
    {
        switch (count)
        {
            case 1:
                parent_posi = 190;
                return 0;

            case 2:
                parent_posi = 90;
                return 200;

            case 3:
                parent_posi = -5;
                return 200;

            case 4:
                parent_posi = -50;
                return 150;

            case 5:
                parent_posi = -35;
                return 120;

            default:
                return -1;
        }
    }
}
