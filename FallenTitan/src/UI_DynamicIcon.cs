/*
 * Fills a reward icon once its object data arrives: Start asks Local_Type_Object for typeId with a
 * callback, and ShowIcon sets the frame sprite, texture and colored name label.
 */
using UnityEngine;

public class UI_DynamicIcon : MonoBehaviour
{
	public UISprite sprite;
	public UITexture texture;
	public UILabel label;
	
	public uint typeId;

	void Start () 
	{
		Local_Type_Object.getInstance().GetObj(typeId,new Local_Type_Object.ObjectDele(IconCallback));
	}
	
	void IconCallback(Type_Object to)
	{
		ShowIcon(to);
	}
	
	void ShowIcon(Type_Object to)
	{
		if(to == null)
			return;
		
		if(sprite != null)
		{
			sprite.spriteName = to.m_color.ToString().Insert(0,"kuang_");
		}
		
		Utility.SetTexture(to,texture);
		
		if(label != null)
		{
			label.text = to.m_name.Insert(0,to.s_color);
		}
	}
}
