/*
 * Drives the role-creation screen when a profession checkbox is chosen. Start caches UI nodes
 * under the parent UIRoot, then Init shows ZHANSHI as the default. Each checked OnActivate swaps
 * the header icons, title sprite, description text and name highlight to that profession, then
 * reports it to the parent LoginCreatetRoleWindow. DrawStar rebuilds star rows from a fixed table
 * of four attribute values per profession. One shared StringBuilder builds the paths and keys.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using FallenTitan;
public class checkboxClick : MonoBehaviour
{
	public PROFESSION profession;
	public bool clicked;
	
	UIRoot result;

	GameObject colorUp;
	GameObject colorDown;
	UISprite title;
	
	LoginCreatetRoleWindow login;

	/// <summary>
	/// Width of one profession's row in m_attribute, and the number of att rows and Star_ slots
	/// handled.
	/// </summary>
	static readonly int AttNums = 4;
	StringBuilder m_path;
	/// <summary>
	/// Row N starts at index N*AttNums, so the enum value picks the row. Each entry should stay at
	/// or below AttNums, because ClearStars only removes Star_0 to Star_3.
	/// </summary>
	int[] m_attribute = new int[]{
		/*战士*/ 2,3,1,4,
		/*牧师*/ 4,3,2,1,
		/*圣徒*/ 3,3,3,2,
		/*弓手*/ 2,3,2,3
	};
	void Start ()
	{
		m_path = new StringBuilder();
		clicked = false;
		// Every later lookup is relative to this UIRoot, so Start must run before any other method
		// here.
		result = NGUITools.FindInParents<UIRoot>(gameObject);
		colorUp = result.transform.Find("Camera/select_role/Background/Spriteicon").gameObject;
		colorDown = result.transform.Find("Camera/select_role/Background/Spritearrow").gameObject;
		title = 	result.transform.Find("Camera/Panel/Anchor-right/describe/title").GetComponentInChildren<UISprite>();
		login = NGUITools.FindInParents<LoginCreatetRoleWindow>(gameObject);

		Init();
	}
	
	void OnDestroy()
	{

	}
	
	void Init()
	{
		colorUpDown(PROFESSION.ZHANSHI);
		changetitle(PROFESSION.ZHANSHI);
		changeName(PROFESSION.ZHANSHI);
	}
	
	void OnActivate(bool is_check)
	{
		// Unchecking is ignored, and so is any event when no parent window was found.
		if(!is_check || login == null){
			return;
		}
		
		colorUpDown(profession);
		changetitle(profession);
		changeName(profession);
		if(login != null){
			login.ClickBoxClick(profession);
		}
	}

	void changeName(PROFESSION p)
	{
		switch(p)
		{
		case PROFESSION.GONGSHOU:
			FTFunctionClass.ChangeLabeText(result.transform, "Camera/Panel/Anchor-right/describe/Label_0", "[50bd02]" + Localization.Localize("zytd"));
			break;
		case PROFESSION.MOFASHI:
			FTFunctionClass.ChangeLabeText(result.transform, "Camera/Panel/Anchor-right/describe/Label_0", "[17a0f1]" + Localization.Localize("zytd"));
			break;
		case PROFESSION.SHENGTU:
			FTFunctionClass.ChangeLabeText(result.transform, "Camera/Panel/Anchor-right/describe/Label_0", "[fc9b32]" + Localization.Localize("zytd"));
			break;
		case PROFESSION.ZHANSHI:
			FTFunctionClass.ChangeLabeText(result.transform, "Camera/Panel/Anchor-right/describe/Label_0", "[ce282a]" + Localization.Localize("zytd"));
			break;
		}
		Transform[] tlist = result.transform.Find("Camera/select_role/select_role_check").GetComponentsInChildren<Transform>(true);
		foreach(Transform t in tlist)
		{
			int temp = 0;
			// Every roleground child is hidden first. Only the one whose numeric suffix equals the
			// profession value is shown again. int.Parse throws if the suffix is not a number.
			if(t.name.Length > "roleground".Length && t.name.Substring(0, "roleground".Length).CompareTo("roleground") == 0){
				t.gameObject.SetActive(false);
				temp = int.Parse( t.name.Substring("roleground".Length));
				if(temp == (int)p){
					t.gameObject.SetActive(true);
					FTFunctionClass.ChangeSprite(t.gameObject, "roleline_1/nameBk_" + (int)p);
					FTFunctionClass.ChangeSprite(t.gameObject, "rolename_1/name_" + (int)p);
				}
			}
			if(t.name.Length > "Checkbox_".Length && t.name.Substring(0, "Checkbox_".Length).CompareTo("Checkbox_") == 0){
				temp = FTFunctionClass.GetCheckBoxId(t.name);
				// Background stays visible on every checkbox except the selected one.
				FTFunctionClass.SetVisible(t, "Background", temp != (int)p);
			}
		}
	}

	void colorUpDown(PROFESSION p)
	{
		UISprite cup = colorUp.GetComponent<UISprite>();
		UISprite cdown = colorDown.GetComponent<UISprite>();
		FTFunctionClass.ChangeSprite( cup.gameObject, "iconUp_" + (int)p);
		FTFunctionClass.ChangeSprite( cdown.gameObject, "iconDown_" + (int)p);
	}

	void changetitle(PROFESSION p)
	{
		FTFunctionClass.ChangeSprite(title.gameObject, "title_" + (int)p);

		// Clears the shared builder, which ClearStars and DrawStar also use.
		m_path.Remove(0, m_path.Length);
		m_path.Append("profession_descripe");
		m_path.Append((int)p);
		FTFunctionClass.ChangeLabeText(result.transform, "Camera/Panel/Anchor-right/describe/Label_descripe", "    " + Localization.Localize(m_path.ToString()));
			
		DrawStar(p);
	}

	//删除当前星星
	void ClearStars(Transform root)
	{
		if(root == null){
			return;
		}
		Transform t = null;
		for(int i = 0; i < AttNums; i++)
		{
			m_path.Remove(0, m_path.Length);
			m_path.Append("Star_");
			m_path.Append(i);
			t = root.FindChild(m_path.ToString());
			if(t != null){
				// Destroy is deferred to the end of the frame, so new stars are added while the
				// old ones still exist.
				UnityEngine.Object.Destroy(t.gameObject);
			}
		}
	}
	/// <summary>
	/// 创建属性
	/// </summary>
	void DrawStar(PROFESSION p)
	{
		if(result == null){return;}

		int startPos = ((int)p) * AttNums;
		// For example, a profession value of 2 gives startPos 8 and reads entries 8 to 11. A value
		// of 4 or more gives no stars.
		if(startPos >= m_attribute.Length || startPos + AttNums - 1>=m_attribute.Length){
			return;
		}

		Transform root = null;
		Transform template = null; //模板
		Vector3 pos = Vector3.zero;

		for(int i = 0; i < AttNums; i++)
		{
			m_path.Remove(0, m_path.Length);
			m_path.Append("Camera/Panel/Anchor-right/describe/AttOBj/att");
			m_path.Append(i);

			// The path string is taken before ClearStars overwrites m_path.
			root = result.transform.FindChild(m_path.ToString());
			ClearStars(root);
			if(root != null){
				template = root.FindChild("Star_");
				for(int j = 0; j < m_attribute[i+ startPos]; j++)
				{
					pos = template.localPosition;
					// Stars are spaced 20 units along x from the template, so j=2 sits 40 to the
					// right.
					pos.x += 20 * j;
					GameObject go = FTFunctionClass.AddObj(root.gameObject, template.gameObject, pos, "Star_" + j);
					go.SetActive(true);
				}
			}
		}
	}
}
