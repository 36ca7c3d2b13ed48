/*
 * Shows the player's buffs as a row of icon buttons, plus a pop-up with one buff's name,
 * description and remaining time. Start registers this object with the buff model under four
 * message names that match private methods here, then requests the current buffs. Icons are cloned
 * from Table/template_buff and named buff_1, buff_2 and so on by list index; each buff's btn_name
 * records its icon so that the remove and update handlers can find it. Update takes one second off
 * every buff's m_existTime each second, refreshes the open pop-up's time label, and closes the
 * pop-up on a click outside its frame.
 */
using System.Collections.Generic;

using UnityEngine;
using ZalveFen;
using FallenTitan;

public class Buffs_Listen : MonoBehaviour
{
	public int padding_x = 0;
	public GameObject prompt_obj;  // 说明 的 窗口
	private BaseModel buffModel;

	private GameObject m_parent_obj = null;  // 按钮的父类对象
	private GTUIImageButton m_template_obj = null;  // 克隆的模板

	private int now_buffNum = 0;  // 当前 弹出窗 展示的数量
	/// <summary>
	/// Pop-up frame size. It is reset to 270 by 95 on each click, then its height grows by the
	/// description height.
	/// </summary>
	private Vector3 size_;  // box 的 size
	private PlayerBuff nowBuff = null;
	private UIEvent evn = null;
	/// <summary>
	/// Objects that the next full rebuild in notifyAddBuff destroys.
	/// </summary>
	private List<GameObject> obj_list = null;
    public Camera m_camera;

    UIPanel m_Panel;
	void Start()
	{
		obj_list = new List<GameObject>();
		m_parent_obj = transform.Find("Table").gameObject;
		if (m_parent_obj == null || prompt_obj == null)
		{
			Helper.LogError("find clone object fail");
		}

		PlayerBuffManage.GetInterface();

		buffModel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_PlayerBuff);
		if(buffModel!=null)
		{
			buffModel.RegisterViewObject("returnPlayerBuffs",this.gameObject);
			buffModel.RegisterViewObject("notifyAddBuff",this.gameObject);
            buffModel.RegisterViewObject("notifyRemoveBuff", this.gameObject);
			buffModel.RegisterViewObject("notifyUpdateBuff",this.gameObject);
			
			//添加获取当前玩家身上所有的buff效果
			FTPlayerLocal.Instance().requestBuff(buffModel);
		}



		m_Panel = GetComponent<UIPanel>();
		// With only the template under Table, the panel is disabled so an empty bar does not draw.
		if (m_parent_obj.transform.childCount <= 1)
		{
			m_Panel.enabled = false;
		}
		// Builds icons from buffs that are already known, without waiting for the model's reply.
		notifyAddBuff();
	}

	void Update()
	{
		//update buff
		List<PlayerBuff> lists = PlayerBuffManage.GetInterface().GetPlayerAllBuff();
		for(int i=0;i<lists.Count;i++)
		{
			// time holds the last tick. Once a whole second has passed, one second is taken off
			// and the tick resets; for example, time 10.0 at 12.3 gives j 2 but still removes only
			// one second.
			int j = (int)(Time.time - lists[i].time);
			if(j>=1)
			{
				lists[i].time = Time.time;
				lists[i].m_existTime--;
			}
		}

		//update show info
		if (nowBuff != null)
		{
			updateTimeLable(nowBuff);
		}


		//点击区域 之外
		if (Input.GetMouseButtonDown(0) && prompt_obj.activeSelf)
		{
            Transform brack_trans = prompt_obj.transform.Find("brack");
            if (brack_trans == null)
                return;

            // The box is built in screen pixels from brack's screen position downward. For
            // example, scale 270 by 200 with screenScale 1.5 gives a 405 by 300 rect whose top
            // edge is at that point.
            Vector3 screen_pos = m_camera.WorldToScreenPoint(brack_trans.position);


            float _w = brack_trans.localScale.x * FTSceneManager.screenScale;
            float _h = brack_trans.localScale.y * FTSceneManager.screenScale;

            float _x = screen_pos.x;
            float _y = screen_pos.y - _h;
			Rect image_rect = new Rect(_x,_y, _w, _h);

            Vector2 mouse_pos = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
			if (!image_rect.Contains(mouse_pos))
			{
                PlayAudio(false);
				prompt_obj.SetActive(false);
				nowBuff = null;
			}
		}

	}
	/// <summary>
	/// Adds an icon for each buff that has an icon; AddBuff replaces any icon that already has the
	/// same index name.
	/// </summary>
	private void returnPlayerBuffs()
	{
		List<PlayerBuff> lists = PlayerBuffManage.GetInterface ().GetPlayerAllBuff ();
		if (lists.Count == 0)
		{
			Helper.Log(" there is no buff");
			return;
		}

		for(int i=0;i<lists.Count;i++)
		{
			if(lists[i].icon.Equals(string.Empty))
			{
				continue;
			}
			AddBuff(i,lists[i]);
		}
	}

	/// <summary>
	/// Full rebuild: destroys tracked objects, then re-adds every buff by index. An empty or null
	/// list returns early and leaves the existing icons untouched.
	/// </summary>
	private void notifyAddBuff()
	{
		List<PlayerBuff> lists = PlayerBuffManage.GetInterface().GetPlayerAllBuff();
		if (lists == null || lists.Count <= 0)
			return;

		for(int i=0;i<obj_list.Count;i++)
		{
			Destroy(obj_list[i]);
		}
		obj_list.Clear();

        for (int i = 0; i < lists.Count; i++)
		{
			AddBuff(i,lists[i]);
		}

	}

	/// <summary>
	/// Any buff that is found is removed from the manager; its icon is destroyed only if it has one
	/// and the object is found under Table.
	/// </summary>
	private void notifyRemoveBuff(int buffId)
	{
		PlayerBuff buff = PlayerBuffManage.GetInterface().GetPlayerBuff(buffId);
		
		if (buff == null)
		{
			Helper.LogError("remove buff is null");
			return;
		}
		
		if(buff.icon.Equals(string.Empty))
		{
            PlayerBuffManage.GetInterface().RemovePlayerBuff(buffId);
            return;
		}

		Transform delete_tf = transform.Find("Table/" + buff.btn_name);
		if (delete_tf == null)
		{
			PlayerBuffManage.GetInterface().RemovePlayerBuff(buffId);
			return;
		}

		// Closes the pop-up if it is showing the buff being removed.
		if (nowBuff != null && nowBuff.m_buffId == buffId && prompt_obj.activeSelf)
		{
			prompt_obj.SetActive(false);
		}

		GameObject deleteObj = delete_tf.gameObject;
		Destroy(deleteObj);
        PlayerBuffManage.GetInterface().RemovePlayerBuff(buffId);

        UITable table = m_parent_obj.GetComponent<UITable>();
        table.repositionNow = true;
        // Destroy is deferred to the end of the frame, so the removed icon is still counted. Two
        // children here means only the template and this icon remain.
        if (m_parent_obj.transform.childCount <= 2)
        {
            m_Panel.enabled = false;
        }
		obj_list.Add(deleteObj.gameObject);
	}

	/// <summary>
	/// Swaps the sprite and buffId on the existing icon found through btn_name.
	/// </summary>
	private void notifyUpdateBuff(int buffId)
	{
		PlayerBuff buff = PlayerBuffManage.GetInterface().GetPlayerBuff(buffId);
		if (buff == null)
		{
			Helper.LogError("update buff is null");
			return;
		}
		
		if(buff.icon.Equals(string.Empty))
		{
			return;
		}

		GameObject delete_obj = transform.Find("Table/" + buff.btn_name).gameObject;
		UISprite buff_sprite = delete_obj.transform.Find("sprite_buff").GetComponent<UISprite>();

        if (buff.icon.Equals(string.Empty))
        {
            Helper.LogError("game.db type_buff icon field is null....");
        }
        buff_sprite.spriteName = buff.icon;

		BuffButton buff_btn =  delete_obj.transform.GetComponent<BuffButton>();
		buff_btn.buffId = buff.m_buffId;
	}

    // 添加 buffer
    private void AddBuff(int index, PlayerBuff buff)
    {
        if (buff == null)
        {
            Helper.LogError("need add buff is null....");
            return;
        }

        // Buffs with no icon or no remaining time get no icon.
        if (buff.icon == string.Empty || buff.m_existTime <= 0)
            return;

		// The template is found on first use and hidden, so only its clones are shown.
		if (m_template_obj == null)
        {
			GameObject obj_template = transform.Find("Table/template_buff").gameObject;
			m_template_obj =  obj_template.GetComponent<GTUIImageButton>();
			obj_template.SetActive (false);
        }
        
		// Destroys any icon already holding this index name, so a rebuild replaces icons instead
		// of duplicating them.
		Transform s_tr = transform.Find("Table/" + "buff_" + (index+1));
        if (s_tr != null)
        {
			Destroy(s_tr.gameObject);
        }

		GTUIImageButton newObj = (GTUIImageButton)Instantiate(m_template_obj) as GTUIImageButton;
		newObj.gameObject.SetActive (true);
        newObj.EnableAnim(false);
        newObj.enabled = true;
        newObj.name = "buff_" + (index + 1);

        newObj.transform.parent = m_parent_obj.transform;

        newObj.transform.localScale = m_template_obj.transform.localScale;

        newObj.transform.position = m_template_obj.transform.position;

		UISprite brack = newObj.transform.Find("brack").GetComponent<UISprite>();
		brack.spriteName = "buff_frame1";

		UISprite buff_sprite = newObj.transform.Find("sprite_buff").GetComponent<UISprite>();

        if (buff.icon.Equals(string.Empty))
        {
            Helper.LogError("game.db type_buff icon field is null....");
        }
        buff_sprite.spriteName = buff.icon;
		
		BuffButton buff_btn = newObj.transform.GetComponent<BuffButton>();
		buff_btn.buffId = buff.m_buffId;
		
		buff.btn_name = newObj.name;
        now_buffNum++;
        
		UITable table = m_parent_obj.GetComponent<UITable>();
		table.repositionNow = true ;

		UIPanel panel = newObj.GetComponent<UIPanel>();
		// Removes the UIPanel cloned from the template so the icon draws under this window's
		// panel.
		Destroy(panel);

		// Turns the panel back on if it was disabled while the bar was empty.
		if(!m_Panel.enabled)
		{
			m_Panel.enabled = true;
		}
    }

    // 点击 buffer 后 的 显示框
    public void OnClickBuff(int buffId)
    {
        nowBuff = null;
        nowBuff = PlayerBuffManage.GetInterface().GetPlayerBuff(buffId);
        if (nowBuff == null)
        {
            Helper.LogError("no't find now buff");
            return;
        }
        size_ = new Vector3(270, 95, 0);

        // 显示 对应信息
        prompt_obj.SetActive(true);

        evn = prompt_obj.transform.GetComponent<UIEvent>();
        evn.addOnClickFun(OnClickClose);

        UILabel describe_lab = prompt_obj.transform.Find("text").GetComponent<UILabel>();
        UILabel name_lab = prompt_obj.transform.Find("name").GetComponent<UILabel>();

        if (nowBuff.m_describe.Equals(string.Empty))
        {
			describe_lab.text = Localization.Localize("buff 4");
        }
        else
        {
            describe_lab.text = nowBuff.m_describe;
            
        }

        float height = describe_lab.relativeSize.y * describe_lab.transform.localScale.y;
        size_.y += height;


        name_lab.text = nowBuff.m_buffName ;
        name_lab.color = Color.green;

        updateTimeLable(nowBuff);

        UISprite brack = prompt_obj.GetComponentInChildren<UISprite>();
        brack.transform.localScale = size_;
        BoxCollider prompt_collider = prompt_obj.GetComponent<BoxCollider>();
        prompt_collider.size = size_;
        prompt_collider.center = new Vector3(size_.x / 2, -size_.y / 2, 0);
    }
    private void OnClickClose(GameObject obj)
    {

    }
    private void updateTimeLable(PlayerBuff buff)
    {
        UILabel time_lab = prompt_obj.transform.Find("time").GetComponent<UILabel>();
        time_lab.text = StringDay((int)buff.m_existTime);
        time_lab.color = Color.red;
    }
    /// <summary>
    /// Formats a count of seconds as the nonzero units with localized suffixes. For example, 90061
    /// gives 1 day, leaving 3661, which gives 1 hour, leaving 61, which gives 1 minute and 1
    /// second. Zero or negative input gives an empty string.
    /// </summary>
    private string StringDay(int seconds)
    {
		string day = Localization.Localize ("buff 0");
		string hour = Localization.Localize ("buff 1");
		string minute = Localization.Localize ("buff 2");
		string second = Localization.Localize ("buff 3");

        int s = 24 * 3600;
        // Subtracting the remainder first leaves an exact multiple of s, so the division has no
        // fraction.
        int dayNum = (int)(seconds - seconds % s) / (s);
        string dayString = dayNum > 0 ? dayNum.ToString() + day : string.Empty;

        seconds = dayNum > 0 ? seconds - dayNum * 24 * 3600 : seconds;
        int hourNum = (int)(seconds - seconds % 3600) / 3600;
        string hourString = hourNum > 0 ? hourNum.ToString() + hour : string.Empty;

        seconds = hourNum > 0 ? seconds - hourNum * 3600 : seconds;

        int minuteNum = (int)(seconds - seconds % 60) / 60;
        string minuteString = minuteNum > 0 ? minuteNum.ToString() + minute : string.Empty;

        seconds = minuteNum > 0 ? seconds - minuteNum * 60 : seconds;

        int secondNum = seconds;
        string secondString = secondNum > 0 ? secondNum.ToString() + second : string.Empty;

        string format = dayString + hourString + minuteString + secondString;

        return format;
    }
    private void PlayAudio(bool isOpen)
    {
        if (isOpen)
        {
            StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        }
        else
        {
            StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
        }
    }
}
