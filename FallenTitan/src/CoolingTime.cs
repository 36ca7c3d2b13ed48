/*
 * Disables a button's collider for a countdown shown by an emptying cooling sprite. When the
 * countdown ends, it re-enables the collider and activates a sibling effect chosen by the number
 * after the underscore in this object's name. StarCooling needs Start to have found the sprite and
 * collider first.
 */
using UnityEngine;

using ZalveFen;
using FallenTitan;

public class CoolingTime : MonoBehaviour {

	private float star_time;
	private UISprite cooling_sprite;
	private bool is_star = false;
	private float remain = 0;
	private float fill = 0;
	private UnityEngine.BoxCollider img_btn_box;
	float m_cooling_time = 3;

	public bool Is_Star
	{
		get {return is_star;}
	}

	void Start () 
	{
		cooling_sprite = transform.Find("cooling").GetComponent<UISprite>();
		img_btn_box = transform.GetComponent<BoxCollider>();
		if (img_btn_box == null)
		{
			Helper.LogError("CoolingTime.cs img_btn_box is null...");
			return;
		}
	}
	
	void Update () 
	{
		if (is_star)
		{
			float use_time = Time.time - star_time;
			remain = m_cooling_time - use_time;
			cooling_sprite.fillAmount = remain * fill;

			if (use_time >= m_cooling_time)
			{
				EndCooling();
			}
		}
	}

	public void StarCooling(int cooling_time)
	{
		img_btn_box.enabled = false;
		is_star = true;
		m_cooling_time = cooling_time;
		star_time = Time.time;
		cooling_sprite.fillAmount = 1;

		// Fill per second is the inverse of the duration. For example, 4 seconds gives 0.25, so
		// after 1 second the 3 seconds left show as 0.75.
		fill = 1 / m_cooling_time;
	}

	private void EndCooling()
	{
		img_btn_box.enabled = true;
		is_star = false;
		cooling_sprite.fillAmount = 0;
		ShowEffect();
	}

	void ShowEffect()
	{
		int effect_id = GetCheckBoxId(gameObject.name);

		if (effect_id > (int)ENUM_FIGHTER.Player_Num || effect_id < 1)
		{
			Helper.LogError("get index error");
		}

		// A name such as "check_2" activates Effect/effect_2 under the parent.
		GameObject effect_obj = gameObject.transform.parent.Find("Effect/effect_" + effect_id).gameObject;
		if (effect_obj != null)
		{
			effect_obj.SetActive(true);
		}
	}

	/// <summary>
	/// Parses the text after the first underscore, so "box_12" gives 12. A string with no
	/// underscore is parsed whole. "a_b_3", or any text that is not a number, is logged and gives
	/// -1.
	/// </summary>
	public static int GetCheckBoxId(string check_name)
	{
		if (string.IsNullOrEmpty(check_name))
		{
			return -1;
		}
		try
		{
			int i = check_name.IndexOf('_');
			int l = check_name.Length - i - 1;
			int checkBoxId = int.Parse(check_name.Substring(check_name.Length - l, l));

			return checkBoxId;
		}
		catch(System.Exception de)
		{
			Helper.LogError("Cannot Convert  " + check_name + de);

			return -1;
		}
	}
}
