/*
 * Renders the chat messages of one channel as rows of NGUI labels, face sprites, icons and
 * voice-record widgets, with each message under its own clone of a template object. Init hooks
 * AcceptOneMessage and RemoveOneMessage into ChannelManage for this channel. For each message,
 * StringHandle splits the text into typed segments in str_list, then clones widgets for them left
 * to right while the shared cursor posCatch and the row counter mLine track the layout. FindHight
 * then realigns each row vertically against the row above it or against the previous message's
 * last row, and updateChatPostion raises the container when the content is taller than the visible
 * height. mLine and str_list are reset after each message, and so is posCatch except for its y,
 * which carries on.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using FallenTitan;

public class ChatTextImage : MonoBehaviour {

	/// <summary>
	/// Number of tokens that StringHandle searches for; it sets the size of keyNum, with one slot
	/// per token.
	/// </summary>
	private const int MaxLength = 5;
	public GameObject m_template_obj; 	//chat模版喽
	/// <summary>
	/// These four template references are repointed in AddOneMessage to the hidden children of the
	/// newest message clone, so every Clone* call parents its widgets under the message being
	/// built.
	/// </summary>
	private UILabel m_template_label;
	private UISprite m_template_sprite;
	private UISprite m_template_icon;
	private GameObject m_template_record;
	/// <summary>
	/// Typed segments of the message being built; StringHandle's parsing loop fills it, its layout
	/// loop consumes it, and AddOneMessage clears it at the end.
	/// </summary>
	private List<TextStruct> str_list = new List<TextStruct>();

	/// <summary>
	/// Layout cursor. Its x is the next free horizontal position on the current row and its y is
	/// the current row offset. The Clone* methods advance it, FindUpImgVec and FindUpItemImgVec
	/// shift its y down, and AddOneMessage resets only x and z after each message.
	/// </summary>
	private Vector3 posCatch = new Vector3(0,0,-3);
	private Vector3 fixed_pos;
	
	/// <summary>
	/// Row index within the message being built. It is appended to compName in widget names, so
	/// FindHight and Length_ can find a row's widgets by name.
	/// </summary>
	private int mLine = 0;
	/// <summary>
	/// Defaults only; AcceptOneMessage and updateChatPostion overwrite both values from
	/// ChannelManage.
	/// </summary>
	private int MaxWidth = 790;
	private int MaxHight = 230;
	/// <summary>
	/// Prefix of every message object and widget name; these names are the only link that
	/// FindHight, Length_ and the FindUp methods use to find widgets.
	/// </summary>
	private string compName = "chat_";
	
	/// <summary>
	/// Id of the message being built; FindHight and FindUpImgVec look up its root object as
	/// compName + itemId.
	/// </summary>
	private int itemId;
	public ChannelType channelId;
	public List<OneMessage> oneMessge_List;

	public bool is_stop = true;
	private ChannelManage m_channel;
	/// <summary>
	/// Start index of each token in the remaining text, or -1 when the token is absent.
	/// FindMinNumber sorts it in place, so slot order only holds right after StringHandle refills
	/// it.
	/// </summary>
	private int[] keyNum;
	public GameObject chatBorder_obj;
	public UIDraggablePanel dragPanel;
	/// <summary>
	/// Extra downward offset that FindHight applies to Icon widgets.
	/// </summary>
	private float icon_offset_y = 8.0f;
	
	//颜色表
	private string[] fbcolor = new string[]
	{
	"[7694FD]",//蓝色
	
	"[C87BFB]",//紫色
	
	"[F47ABB]",//粉色
	
	"[E37E84]" //红色
	};
	
	/// <summary>
	/// Must run before any message arrives, because it allocates keyNum and registers the
	/// callbacks. If no UIDraggablePanel is found above this object it returns before registering
	/// anything. Channel types other than Comprehensive, Team and Society register nothing.
	/// </summary>
	public void Init()
	{
		keyNum = new int[MaxLength];	

		oneMessge_List = new List<OneMessage>();
		if (m_template_obj != null)
			m_template_obj.gameObject.SetActive(false);
		
		m_channel = ChannelManage.GetInterface();
		//注册事件
		dragPanel = NGUITools.FindInParents<UIDraggablePanel> (gameObject);
		if(dragPanel == null)
		{
			Helper.LogError("ChatTextImage is error!!!!");
			return;
		}
		// Only the Comprehensive channel also hooks the drag panel's drag-finished event to
		// onPress.
		switch(channelId)
		{
		case ChannelType.Comprehensive:
			dragPanel.onDragFinished = onPress;
			m_channel.compreChannel = new HandlingMessage<OneChatMessage>(AcceptOneMessage);
			m_channel.compreDelete = new HandlingMessage<int>(RemoveOneMessage);
			break;
		case ChannelType.Team:
			m_channel.teamChannel = new HandlingMessage<OneChatMessage>(AcceptOneMessage);
			m_channel.teamDelete = new HandlingMessage<int>(RemoveOneMessage);
			break;
		case ChannelType.Society:
			m_channel.societyChannel = new HandlingMessage<OneChatMessage>(AcceptOneMessage);
			m_channel.societyDelete = new HandlingMessage<int>(RemoveOneMessage);
			break;
		}
		// A channel that is not the one currently shown starts hidden. The shown one becomes the
		// target of events forwarded from the shared collision object under chat/channel_panel.
		if(ChannelManage.GetInterface().Id != channelId)
		{
			transform.gameObject.SetActive(false);
		}
		else
		{
			ChatMain_Listen chat = NGUITools.FindInParents<ChatMain_Listen>(gameObject);
			Transform tempp = chat.transform.Find("chat/channel_panel/collision");
			UIForwardEvents towardEvent = tempp.GetComponent<UIForwardEvents>();
			
			towardEvent.target = transform.gameObject;
		}

	}
	
	void Update()
	{
	}
	
	/// <summary>
	/// Callback registered in Init for new messages. In the comprehensive channel, team-channel
	/// messages are dropped while ChatModel.bShowTeamInfo is false.
	/// </summary>
	void AcceptOneMessage(OneChatMessage one)
	{		
		if(channelId == ChannelType.Comprehensive && !ChatModel.bShowTeamInfo && one.Id == ChannelType.Team)
		{
			return;
		}		
		MaxWidth = m_channel.Width;
		MaxHight = m_channel.Hight;
		fixed_pos = m_channel.FixedPos;
		
		// A hidden channel is activated only while AddOneMessage runs and is deactivated right
		// after, so its widgets are still built while it stays hidden.
		if(ChannelManage.GetInterface().Id != channelId)
		{
			transform.gameObject.SetActive(true);
		}	

		AddOneMessage(one);
		
		if(ChannelManage.GetInterface().Id != channelId)
		{
			transform.gameObject.SetActive(false);
		}	
	}
	
	/// <summary>
	/// Destroys the widget tree of the first message with this itemId and drops it from the list.
	/// Remaining messages keep their positions, and the cursor is not moved back.
	/// </summary>
	void RemoveOneMessage(int itemId)
	{
		for(int i = 0; i < oneMessge_List.Count; i ++)
		{
			if(oneMessge_List[i].itemId == itemId)
			{
				Destroy(oneMessge_List[i].obj);
				oneMessge_List.RemoveRange(i, 1);
				break;
			}
		}
	}
	
	/// <summary>
	/// Coroutine that hides all messages by shifting them 10000 units along x when is_ is false,
	/// and puts them back at the stored obj_postion when it is true. An empty list does not end it
	/// early: it yields, skips the loop and yields again.
	/// </summary>
	public IEnumerator ChangeChannel(bool is_)
	{
		if(oneMessge_List.Count == 0)
			yield return 0;
		
		int i = 0;
		while( i < oneMessge_List.Count)
		{
			GameObject obj = oneMessge_List[i].obj;
			Vector3 vec = oneMessge_List[i].obj_postion;
			if(!is_)
			{
				obj.transform.localPosition = new Vector3(vec.x+10000,vec.y,vec.z);
			}
			else
			{
				obj.transform.localPosition = vec;
			}
			i ++;
		}
		yield return 0;
	}
	
	/// <summary>
	/// Builds one message. The child name compName + itemId doubles as a duplicate check, so a
	/// message whose object already exists is ignored.
	/// </summary>
	void AddOneMessage(OneChatMessage oneChat)
	{
		//用名字作为ID （初始id为0）
		string key = compName + oneChat.itemId;
		Transform checking = transform.Find(key);
		if(checking != null)		
		{
			return;
		}
		
		//克隆父节点喽
		GameObject obj = Instantiate(m_template_obj) as GameObject;		
		obj.SetActive(true);
		obj.name = compName + oneChat.itemId;
		itemId = oneChat.itemId;
		obj.transform.parent = m_template_obj.transform.parent;
		obj.transform.position = m_template_obj.transform.position;
		obj.transform.localScale = m_template_obj.transform.localScale;
		obj.transform.localPosition = new Vector3(0,0,-10);
		
		// From here on the template fields refer to this clone's own hidden children, which the
		// Clone* methods copy.
		m_template_label = obj.transform.Find("Label").GetComponent<UILabel>();
		m_template_label.gameObject.SetActive(false);	
		
		m_template_sprite = obj.transform.Find("Sprite").GetComponent<UISprite>();
		m_template_sprite.gameObject.SetActive(false);
		
		m_template_icon = obj.transform.Find("icon").GetComponent<UISprite>();
		m_template_icon.gameObject.SetActive(false);
		
		m_template_record = obj.transform.Find("record").gameObject;
		m_template_record.SetActive(false);
		
		// StringHandle lays out widgets with rough row offsets, and FindHight then fixes the y of
		// each row. FindHight runs before the new message is added to oneMessge_List, so the last
		// entry is still the previous message, which FindUpItemImgVec aligns against. The
		// grandparent is forced active for this step and then set back to its earlier state.
		StringHandle(oneChat);
		GameObject gg = transform.parent.parent.gameObject;
		bool g = gg.activeSelf;
		gg.SetActive(true);
		FindHight();
		gg.SetActive(g);
		OneMessage one = new OneMessage();
		one.obj = obj;
		one.obj_postion = obj.transform.localPosition;
		one.postion = posCatch;
		one.itemId = itemId;
		one.line = mLine;
		oneMessge_List.Add(one);
		// Must come after the Add, because Length_ measures the last list entry.
		updateChatPostion();
		
		// Only x and z reset; y keeps the last row position so the next message continues below.
		posCatch = new Vector3(0, posCatch.y, -3);
		mLine = 0;
		str_list.Clear();
	}
	
	/// <summary>
	/// Keeps the content anchored at FixedPos until its height exceeds the visible height, then
	/// raises it by the overflow. fixed_pos is reloaded on every call, so the raise never
	/// accumulates. Example: MaxHight 230 and a Length_ of 344 give an overflow of 114, so the
	/// container sits 114 units above FixedPos.
	/// </summary>
	public void updateChatPostion()
	{
		m_channel = ChannelManage.GetInterface();
		MaxWidth = m_channel.Width;
		MaxHight = m_channel.Hight;
		fixed_pos = m_channel.FixedPos;
		float _length = 0.0f;

		_length = Length_() - MaxHight;

		if (_length > 0) {
			fixed_pos += new Vector3 (0, _length, 0);
			transform.localPosition = fixed_pos;
		} else {
			transform.localPosition = fixed_pos;
		}
	}

	
	/// <summary>
	/// Works in two passes. The while loop consumes the text front to back into str_list segments,
	/// then the for loop turns each segment into widgets in order. For ordinary player messages
	/// (kind 0), the VIP tag and the name are split off first.
	/// </summary>
	private void StringHandle(OneChatMessage oneChat)
	{
		string str = oneChat.message;
		ChannelType channel = oneChat.Id;
		if(oneChat.kind == 0)
		{
			if(oneChat.is_vip)	
				vipPlayer(ref str,oneChat);
			if(!oneChat.is_system)	
				PlayerName(ref str,oneChat);
		}
		
		while(str.Length > 0)
		{	
			// "imgvip" must be tested before "img", because any text that starts with "imgvip"
			// also has "img" at index 0. Every handler removes at least part of the front of str,
			// which is what ends the loop.
			keyNum[0] = str.IndexOf("imgvip");
			keyNum[1] = str.IndexOf("img");
			keyNum[2] = str.IndexOf("#select");
			keyNum[3] = str.IndexOf("#equip");
			keyNum[4] = str.IndexOf("#team");
			
			if(keyNum[0] == 0)
			{
				CheckingFace(ref str,"imgvip",6,4,true);
			}
			else if(keyNum[1] == 0)
			{
				CheckingFace(ref str,"img",3,4,false);
			}
			else if(keyNum[2] == 0)
			{
				getSelectName(ref str);
			}
			else if(keyNum[3] == 0)
			{
				splitGoods(ref str,oneChat);
			}
			else if (keyNum[4] == 0)
			{
				splitTeam(ref str,oneChat);
			}
			else
			{
				// With no token at the front, plain text runs up to the nearest token, or to the
				// end when none remains. Example: "hi #team..." gives temp 3, so "hi " becomes a
				// None segment. temp cannot be 0 here, because every token at index 0 was handled
				// above.
				int temp = FindMinNumber();
				if(temp > 0)
				{
					
					string _text = str.Substring(0,temp);			
					TextStruct _info = new TextStruct();
					_info.info = _text;
					_info.type = TextType.None;	
					str_list.Add(_info);
					str = str.Remove(0,temp);

				}
				else if(temp == -1)
				{
					TextStruct _info = new TextStruct();
					_info.info = str;
					_info.type = TextType.None;	
					str_list.Add(_info);
					str = str.Remove(0,str.Length);
				}
			}
		}
		
		for(int i = 0; i < str_list.Count; i++)
		{
			TextStruct temp = str_list[i];
			switch(temp.type)
			{
			case TextType.None:
				posCatch = CloneLabel(temp.info,channel);
				break;
			case TextType.Face:	
				posCatch = CloneFace(temp.info);				
				break;
			case TextType.Select:				
				// The Select and Icon clone methods move posCatch themselves, so their result is
				// not assigned.
				CloneCollisionLabel(temp,channel);	
				break;
			case TextType.Icon:
				CloneIcon(temp.info);
				break;
			}
		}
		// A voice record, if present, is placed after all text segments.
		if(oneChat.m_record != null)
		{
			CloneRecord(oneChat);
		}
	}
	
	/// <summary>
	/// Returns the smallest non-negative entry of keyNum, or -1 when every entry is -1. It sorts
	/// keyNum ascending in place with a two-direction bubble sort, then takes the first value that
	/// is not -1. Example: {-1, 7, -1, 3, -1} sorts to {-1, -1, -1, 3, 7} and returns 3.
	/// </summary>
	private int FindMinNumber()
	{
		int first = 0;
		int last = MaxLength - 1;
		bool swapped = true;
		int i = 0;
		while (swapped)
		{
			swapped = false;
			for (i = first; i < last;  ++i)
				if (keyNum[i] > keyNum[i+1]) 
				{
					int temp=keyNum[i];
					keyNum[i] = keyNum[i+1];
					keyNum[i+1] = temp;
					swapped = true;
				}
			--last;
			for (i = last; i > first;  --i)
				if (keyNum[i] < keyNum[i-1]) 
				{
					int temp=keyNum[i];
					keyNum[i] = keyNum[i-1];
					keyNum[i-1] = temp;
					swapped = true;
				}
			++first;
		}
		
		for(int j = 0; j < MaxLength; j++)
		{
			if(keyNum[j] != -1)
				return keyNum[j];
		}
		
		return -1;
	}
	
	/// <summary>
	/// Looks for the literal "vip" at offset 17 when the local player sent the private message, and
	/// at offset 15 otherwise. When it is found, the text before it becomes a plain segment, the
	/// "vip" is dropped, and an Icon segment vip_chat_&lt;grade&gt; follows. The message must be at
	/// least offset + 3 characters long here, or Substring throws.
	/// </summary>
	private void vipPlayer(ref string str,OneChatMessage oneChat)
	{
		string temp = string.Empty;
		int tindex = 3;
		int index = 0;
		if(FTPlayerLocal.roleInfo.m_RoleID == oneChat.roleId && oneChat.is_private)
		{
			index = 17;			
			temp = str.Substring(index,tindex);
		}
		else
		{
			index = 15;			
			temp = str.Substring(index,tindex);
		}			
			
		if(temp.Equals("vip"))
		{
			string _name = str.Substring(0,index);			
			TextStruct _info = new TextStruct();
			_info.info = _name;
			_info.type = TextType.None;	
			str_list.Add(_info);
			str = str.Remove(0,index+tindex);

			TextStruct _face = new TextStruct();
			_face.info = "vip_chat_" + oneChat.vip_grade;
			_face.type = TextType.Icon;
			str_list.Add(_face);
		}
	}
	
	/// <summary>
	/// Turns everything up to and including the other party's name into a clickable Select segment
	/// wired to PrivateChat. For the local player's own private message, that party is the
	/// recipient; for anyone else's message, it is the sender. For the local player's own
	/// non-private message, nothing is split off. The first occurrence of the name is used.
	/// </summary>
	private void PlayerName(ref string str,OneChatMessage oneChat)
	{
		string temp = string.Empty;
		int recydid = 0;

		//监察是不是自己发的,私聊的话接受者私聊对象发来的,以及自己发的
		if(FTPlayerLocal.roleInfo.m_RoleID == oneChat.roleId && oneChat.Id == ChannelType.Privates)
		{
			temp = oneChat.private_name;
			recydid = oneChat.rece_roleId;
		}
		else if(FTPlayerLocal.roleInfo.m_RoleID != oneChat.roleId)
		{
			temp = oneChat.send_Name;
			recydid = oneChat.roleId;
		}
		
		if(temp == string.Empty)			
			return;
		
		int index = str.IndexOf(temp);
		if(index < 0)
		{			
			Helper.LogError("read player name fail!!!");
			return;
		}
		
		int len = index + temp.Length;			
		string name = str.Substring(0,len);
		TextStruct _name = new TextStruct();
		_name.info = name;
		_name.funtionName = "PrivateChat";
		_name.content = temp;
		_name.type = TextType.Select;
		_name.roleId = recydid;
		_name.vip_lv = oneChat.vip_grade;
		str_list.Add(_name);
		str = str.Remove(0,len);
	}
	
	/// <summary>
	/// Parses a face token made of `length` digits starting at index `star`, right after the key.
	/// Example: "img1105hi" with star 3 gives 1105, a Face segment "1105" and the remaining text
	/// "hi". "imgvip1102" with star 6 gives "vip1102". Text too short to hold the key plus the
	/// digits is emitted whole as plain text.
	/// </summary>
	private void CheckingFace(ref string str,string key,int star,int length,bool is_face)
	{
		int result = 0;
		if(str.Length < key.Length + length)
		{
			TextStruct _face = new TextStruct();
			_face.info = str.Substring(0,str.Length);
			_face.type = TextType.None;
			str_list.Add(_face);
			str = str.Remove(0,str.Length);
			return;
		}
		
		bool is_numberic = isNumberic(str.Substring(star,length),ref result);
		// VIP status is taken from the local player, not from the message sender.
		bool is_vip = PlayerVipMessage.getInterface().getVip().m_viplv > 0 ? true : false;
		// A non-numeric code, or a VIP face when the local player has no VIP level, consumes only
		// the key itself as plain text. The digits stay in the text and are handled on the next
		// pass.
		if(!is_numberic || ((result >1148 && result <1101) || (!is_vip && is_face)))
		{
			TextStruct _face = new TextStruct();
			_face.info = str.Substring(0,key.Length);
			_face.type = TextType.None;
			str_list.Add(_face);
			str = str.Remove(0,key.Length);
			return;
		}
		
		if(is_numberic)
		{
			// Removes the key plus four digits, and every caller passes length 4. The sprite name
			// is built from the parsed int, so leading zeros are lost: "img0012" yields "12".
			str = str.Remove(0,key.Length + 4);
			
			TextStruct _face = new TextStruct();
			if(is_face)
			{
				_face.info = "vip" + result;
			}
			else
			{
				_face.info = result + "";
			}
			_face.type = TextType.Face;
			str_list.Add(_face);
		}
	}

	/// <summary>
	/// On failure, result is -1 rather than 0 and the exception is logged. A caller that casts the
	/// result to uint therefore gets 4294967295.
	/// </summary>
	private bool isNumberic(string str,ref int result)
	{
		result = -1;
		try
		{
			result = System.Convert.ToInt32(str);
			return true;
		}
		catch(System.Exception error)
		{
			Helper.LogError(error.ToString());
			return false;
		}
	}
	/// <summary>
	/// Places plain text and wraps it across rows by recursion. Each call puts as much as fits in
	/// the remaining width into one label, then starts a new row for the rest. Width is measured in
	/// the font's own units, so the remaining local width is divided by the x scale. Example:
	/// MaxWidth 790, posCatch.x 390 and an x scale of 20 give 20 units for the first label. Rows
	/// are lowered by the y scale plus 2, and an H suffix marks a label that starts its row, which
	/// FindHight relies on.
	/// </summary>
	private Vector3 CloneLabel(string text,ChannelType channel)
	{
		UILabel label = Instantiate(m_template_label) as UILabel;
		label.gameObject.SetActive(true);

		label.name = compName + mLine + "label";
		if(posCatch.x == 0)
		{
			label.name = compName + mLine + "labelH";
		}
		
		label.transform.parent = m_template_label.transform.parent;
		label.transform.position = m_template_label.transform.position;
		label.transform.localScale = m_template_label.transform.localScale;

		UIFont font = label.font;	
		float scalex = label.transform.localScale.x;
		float scaley = label.transform.localScale.y + 2;
		
		//宽度
		float length = (MaxWidth - posCatch.x)/scalex;
		string newText = font.WrapText(text,length,1,true);

		int index = newText.Length;
		// WrapText returned nothing even though text remains, for example when no character fits
		// in the remaining width. Mid-row, the text moves whole to a new row. At a row start, either
		// a two-character line break is skipped or the rest of the text is dropped. Without this
		// the recursion could repeat forever.
		if(newText.Length == 0 && text.Length > 0 && posCatch.x > 0)
		{
			index = 0;
		}
		else if(newText.Length == 0 && text.Length > 0)
		{
			if(text.IndexOf("\n") >= 0 || text.IndexOf("\r") >= 0)
			{
				index = 2;
			}
			else
			{
				index = text.Length;
			}
		}


					
		text = text.Remove(0,index);
		
		label.text = newText;
		label.transform.localPosition = posCatch;
		// x advances by the rendered width, converted back to local units through the x scale.
		posCatch += new Vector3(label.relativeSize.x*scalex,0,0);
		
		if(channel == ChannelType.System)
		{
			label.color = Color.red;
		}
		else if(channel == ChannelType.Word)
		{
			label.color = new Color(0.98f,0.6f,0.09f);
		}
		
		// mLine must increase before the recursion, because the next label's name includes the new
		// row index.
		if(text.Length > 0)
		{
			mLine ++;
			posCatch = new Vector3(0,posCatch.y - scaley,0);

			CloneLabel(text,channel);
		}
		
		return posCatch;
	}
	
	/// <summary>
	/// Places a 56-unit face sprite. If it would pass MaxWidth, it starts a new row at x 0, but its
	/// y is left for FindHight to set. Example: a posCatch.x of 750 gives 806, which is over 790,
	/// so the sprite wraps. The name ends in sprite, with an H suffix when the sprite starts its
	/// row.
	/// </summary>
	private Vector3 CloneFace(string text)
	{
		UISprite sprite = Instantiate(m_template_sprite) as UISprite;
		sprite.gameObject.SetActive(true);		
		
		sprite.transform.parent = m_template_sprite.transform.parent;				
		sprite.transform.position = m_template_sprite.transform.position;
		sprite.transform.localScale = new Vector3(56.0f,56.0f,1.0f);
		sprite.spriteName = text;
		float nextX = posCatch.x + sprite.transform.localScale.x;

		if((int)nextX > MaxWidth)
		{
			mLine ++;
			posCatch = new Vector3(0,posCatch.y,posCatch.z);
		}
		sprite.name = compName + mLine + "sprite";
		if(posCatch.x == 0)
		{
			sprite.name = compName + mLine + "spriteH";
		}
		sprite.transform.localPosition = posCatch;
		posCatch += new Vector3(sprite.transform.localScale.x,0,0);

		return posCatch;
	}

	// 收到录音
	private Vector3 CloneRecord(OneChatMessage oneChat)
	{
		// Builds the voice-record widget. Its label shows the length in seconds, and a
		// RecordClick_Listen holds the record id and starts in the off state when is_tell_sever is
		// false. It is named like a face sprite, so FindHight and Length_ treat it as one, and it
		// wraps using the scale of its brack child.
		GameObject obj = (GameObject)(Instantiate(m_template_record));
		obj.SetActive(true);
		
		obj.transform.parent = m_template_sprite.transform.parent;				
		obj.transform.position = m_template_sprite.transform.position;
		obj.transform.localScale = Vector3.one;
		
		//设置声音的长度
		UISprite sprite = obj.transform.FindChild("brack").GetComponent<UISprite>();
		// Without the brack sprite there is no width to wrap by, so the clone stays at the
		// template's position and posCatch is unchanged.
		if(null == sprite)
		{
			Helper.LogError("ChatTextImage.cs CloneRecord Function sprite is null..");
			return Vector3.zero;
		}

		UILabel l = (UILabel)obj.transform.FindChild("Label").GetComponent<UILabel>();

		l.text = oneChat.m_record.second + " ''";
		
		l.transform.localPosition= new Vector3(60f, -14f, -1f);

		RecordClick_Listen rrr = (RecordClick_Listen)(obj.AddComponent<RecordClick_Listen>());
		rrr.recordId = oneChat.m_record.recordId;
		rrr.play_state = RecordClick_Listen.RecordState.RecordState_normal;
		if(oneChat.m_record.is_tell_sever == false)
		{
			rrr.play_state = RecordClick_Listen.RecordState.RecordState_off;
		}


		float nextX = posCatch.x + sprite.transform.localScale.x;
		
		if((int)nextX > MaxWidth)
		{
			mLine ++;
			posCatch = new Vector3(0,posCatch.y,posCatch.z);
		}
		obj.name = compName + mLine + "sprite";
		if(posCatch.x == 0)
		{
			obj.name = compName + mLine + "spriteH";
		}
		obj.transform.localPosition = posCatch;
		posCatch += new Vector3(sprite.transform.localScale.x,0,0);
		
		return posCatch;
	}

	/// <summary>
	/// Places a 31 x 17 icon at the cursor without a wrap check. Icons never get an H suffix, and
	/// FindHight lowers them by icon_offset_y.
	/// </summary>
	private void CloneIcon(string text)
	{
		UISprite icon = Instantiate(m_template_icon) as UISprite;
		icon.gameObject.SetActive(true);		
		
		icon.transform.parent = m_template_sprite.transform.parent;				
		icon.transform.position = m_template_sprite.transform.position;
		icon.transform.localScale = new Vector3(31.0f,17.0f,1.0f);
		icon.spriteName = text;
		icon.name = compName + mLine + "Icon";
		
		float nextX = icon.transform.localScale.x;
		icon.transform.localPosition = posCatch;
		posCatch += new Vector3(nextX,0,0);
		
	}
	
	/// <summary>
	/// Places a clickable one-row label that is never split. If it does not fit in the remaining
	/// width, it moves whole to a new row first; the WrapText result is used only for this fit
	/// test. ChatPopupEvent receives the whole segment, and UIDragPanelContents lets a drag that
	/// starts on the label scroll the panel.
	/// </summary>
	private void CloneCollisionLabel(TextStruct text,ChannelType channel)
	{	
		UILabel label = Instantiate(m_template_label) as UILabel;		
		label.gameObject.SetActive(true);
		
		label.transform.parent = m_template_label.transform.parent;				
		label.transform.position = m_template_label.transform.position;
		label.transform.localScale = m_template_label.transform.localScale;
		UIFont font = label.font;
		
		float scalex = label.transform.localScale.x;
		float scaley = label.transform.localScale.y + 2;
		label.maxLineCount = 1;
		
		float length = (MaxWidth - posCatch.x)/scalex;
		
		string newText = font.WrapText(text.info,length,1,true);
		label.text = text.info.ToString();
		
		if(channel == ChannelType.System)
		{
			label.color = Color.red;
		}
		else if(channel == ChannelType.Word)
		{
			label.color = new Color(0.98f,0.6f,0.09f);
		}
		BoxCollider box = NGUITools.AddWidgetColliderInHide(label.gameObject);
		
		if(newText.Length < text.info.Length)
		{
			mLine ++;
			posCatch = new Vector3(0,posCatch.y - scaley,0);
		}
		label.transform.localPosition = posCatch;
		label.name = compName + mLine + "label";
		if(posCatch.x == 0)
		{
			label.name = compName + mLine + "labelH";
		}
		
		if(box)
		{
			// Moves the collider's center to z -40 and keeps its x and y.
			box.center = new Vector3(box.center.x,box.center.y,-40.0f);
		}
		
		ChatPopupEvent script = label.gameObject.AddComponent<ChatPopupEvent>();	
		script.textDetail = text;

		UIDragPanelContents contents = label.gameObject.AddComponent<UIDragPanelContents>();
		if(contents == null)
		{
			Helper.LogError("ChatTextImage.cs add UIDragPanelContents faill ,,,,");
		} 
		
		float nextX = label.relativeSize.x*scalex;
		posCatch += new Vector3(nextX,0,0);
	}
	
	/// <summary>
	/// Draws an underline as a copy of the label filled with underscores. One underscore is
	/// measured first, then enough are added to span the label's width. Example: a label 200 wide
	/// with an underscore 10 wide gets the color code plus 21 underscores. The copy sits 14 units
	/// below the label.
	/// </summary>
	private void CloneUnderline(UILabel label,string color)
	{
		float length = label.relativeSize.x*(label.transform.localScale.x + 2);
		
		UILabel clone_underline = Instantiate(label) as UILabel;
		clone_underline.name = label.name;
		clone_underline.transform.parent = label.transform.parent;
		clone_underline.transform.localPosition = label.transform.localPosition;		
		clone_underline.transform.localScale = label.transform.localScale;
		clone_underline.text = "_";

		float txtLength = clone_underline.relativeSize.x*(clone_underline.transform.localScale.x + 2);
		clone_underline.text = color + "_";
		for(int i = (int)(length/txtLength); i > 0; i --)
		{
			clone_underline.text = clone_underline.text + "_";
		}
		
		clone_underline.transform.localPosition = clone_underline.transform.localPosition + new Vector3(0,-14,0);
	}
	
	/// <summary>
	/// Drops the first three characters and returns the text up to the first ";". Example:
	/// "img12;x" returns "12".
	/// </summary>
	private string getImageName(string text)
	{
		text = text.Remove(0,3);
		int endIndex = text.IndexOf(";");
		return text.Substring(0,endIndex);
	}
	
	/// <summary>
	/// Handles "#select&lt;id&gt;;", whose token is 7 characters long. Without a ";", or with an
	/// unknown id, only "#select" is emitted as plain text and the rest is parsed again. Otherwise
	/// the whole token becomes a Select segment that shows the item name between localized border
	/// strings, in the item's color, closed by "[-]". Example: "#select42;ok" consumes "#select42;"
	/// when item 42 exists and leaves "ok".
	/// </summary>
	private void getSelectName(ref string text)
	{
		
		int endIndex = text.IndexOf(";");
		
		if(endIndex == -1)
		{			
			TextStruct _info = new TextStruct();
			_info.info = text.Substring(0,7);
			_info.type = TextType.None;	
			str_list.Add(_info);
			text = text.Remove(0,7);
		}
		else
		{
			string str = text.Substring(7,endIndex - 7);

			int typeId = 0;
			isNumberic(str,ref typeId);
			uint id = (uint)typeId;

			Type_Object _obj = Local_Type_Object.getInstance().GetObj(id);
			if(_obj == null)
			{
				TextStruct _info = new TextStruct();
				_info.info = text.Substring(0,7);
				_info.type = TextType.None;	
				str_list.Add(_info);
				text = text.Remove(0,7);
				return;
			}
			str = Localization.Localize("goodsBorder 0") + _obj.m_name + Localization.Localize("goodsBorder 1");
			str = _obj.s_color + str + "[-]";

			TextStruct _info2 = new TextStruct();
			_info2.info = str;
			_info2.funtionName = "DebugLog";
			_info2.content = str;
			_info2.typeId = id;
			_info2.type = TextType.Select;	
			str_list.Add(_info2);
			text = text.Remove(0,endIndex+1);
		}
	}
	
	/// <summary>
	/// Sets the y of each row of the message being built, in ascending row order, so each row is
	/// placed against the row above it after that row is fixed. For each row it records whether the
	/// row starts with a label (labelH), starts with a sprite (spriteH), or holds a sprite after
	/// its start. Rows holding a sprite request a face-sized drop, and label-only rows a text-sized
	/// drop. Row 0 measures from the previous message's last row, or uses -16 or 0 for the first
	/// message. Row 0 starting with a sprite keeps its position, and icons also move 2 units left.
	/// </summary>
	private void FindHight()
	{
		bool is_item = false;
		bool is_sprite = false;
		bool is_label = false;
		
		for(int x = 0; x <= mLine; x ++)
		{
			string key = compName + itemId;
			Transform[] trans = transform.Find(key).GetComponentsInChildren<Transform>(true);
			
			string label_key = compName + x + "label";
			string sprite_key = compName + x + "sprite";
			string icon_key = compName + x + "Icon";
			foreach(Transform temp in trans)
			{
				if(temp.name.Equals(sprite_key))
				{
					is_sprite = true;
				}
				if(temp.name.Equals(sprite_key + "H"))
				{
					is_item = true;
				}
				if(temp.name.Equals(label_key + "H"))
				{
					is_label = true;
				}
				
			}
			if(is_label && is_sprite && x == 0)
			{
				Vector3 temp = Vector3.zero;
				if(oneMessge_List.Count <= 0)
				{
					temp = new Vector3(0,-16,0);
				}
				else
				{			
					temp = FindUpItemImgVec(true);
				}
				foreach(Transform temp2 in trans)
				{
					if(temp2.name.Equals(label_key + "H") || temp2.name.Equals(label_key) || temp2.name.Equals(sprite_key))
					{
						temp2.localPosition= new Vector3(temp2.localPosition.x,temp.y,temp2.localPosition.z);
					}
					if(temp2.name.Equals(icon_key))
					{
						temp2.localPosition= new Vector3(temp2.localPosition.x-2,temp.y-icon_offset_y,temp2.localPosition.z);
					}
				}
			}
			else if(is_label && is_sprite && x > 0)
			{				
				Vector3 temp = FindUpImgVec(x-1,true);
				foreach(Transform temp2 in trans)
				{
					if(temp2.name.Equals(label_key + "H") || temp2.name.Equals(label_key) || temp2.name.Equals(sprite_key))
					{
						temp2.localPosition= new Vector3(temp2.localPosition.x,temp.y,temp2.localPosition.z);
					}
					if(temp2.name.Equals(icon_key))
					{
						temp2.localPosition= new Vector3(temp2.localPosition.x-2,temp.y-icon_offset_y,temp2.localPosition.z);
					}
				}
			}
			else if(is_label && !is_sprite)
			{
				Vector3 temp = Vector3.zero;
				if(oneMessge_List.Count <= 0 && x == 0)
				{
					temp = new Vector3(0,0,0);
				}
				else if(x == 0)
				{
					temp = FindUpItemImgVec(false);
				}
				else
				{
					temp = FindUpImgVec(x-1,false);
				}
				foreach(Transform temp2 in trans)
				{
					if(temp2.name.Equals(label_key + "H") || temp2.name.Equals(label_key))
					{
						temp2.localPosition= new Vector3(temp2.localPosition.x,temp.y,temp2.localPosition.z);
					}
					
					if(temp2.name.Equals(icon_key))
					{
						temp2.localPosition= new Vector3(temp2.localPosition.x-2,temp.y-icon_offset_y,temp2.localPosition.z);
					}
				}
			}
			else if(is_item)
			{
				if(x == 0)
					continue;
				
				Vector3 temp = FindUpImgVec(x-1,true);
				
				foreach(Transform temp2 in trans)
				{
					if(temp2.name.Equals(sprite_key + "H") || temp2.name.Equals(sprite_key) || temp2.name.Equals(label_key + "H") || temp2.name.Equals(label_key))
					{
						temp2.localPosition= new Vector3(temp2.localPosition.x,temp.y,temp2.localPosition.z);
					}
					
					if(temp2.name.Equals(icon_key))
					{
						temp2.localPosition= new Vector3(temp2.localPosition.x-2,temp.y-icon_offset_y,temp2.localPosition.z);
					}
				}
			}
			
			// The flags describe one row only, so they are reset before the next row.
			is_sprite = false;
			is_label = false;
			is_item = false;
		}
	}
	
	/// <summary>
	/// Estimates the content height from the last message. It takes the absolute y of a widget on
	/// that message's last row and adds 18, then adds 26 when the row holds a sprite or 20
	/// otherwise. Example: a last row at y -300 with a sprite gives 300 + 18 + 26 = 344. Returns 0
	/// when there are no messages.
	/// </summary>
	private float Length_()
	{	
		if(oneMessge_List == null)
			return 0;
		bool is_label = false;
		Vector3 tempPos = Vector3.zero;
		
		if(oneMessge_List.Count == 0)
			return 0;
		
		OneMessage temp1 = oneMessge_List[oneMessge_List.Count - 1];
		Transform[] trans = temp1.obj.GetComponentsInChildren<Transform>(true);
		foreach(Transform temp2 in trans)
		{
			if(temp2.name.Equals(compName + temp1.line + "spriteH") || temp2.name.Equals(compName + temp1.line + "sprite"))
			{
				is_label = true;
			}
			if(temp2.name.Equals(compName + temp1.line + "labelH") || 
			   temp2.name.Equals(compName + temp1.line + "spriteH") || 
			   temp2.name.Equals(compName + temp1.line + "label") ||
			   temp2.name.Equals(compName + temp1.line + "sprite"))
			{
				tempPos = temp2.localPosition;
			}
		}
		float hight = Mathf.Abs(tempPos.y) + 18.0f;

		if(is_label)
		{
			hight += 26.0f;
		}
		else
		{
			hight += 20.0f;
		}
		
		is_label = false;
		
		return hight;
	}
	
	/// <summary>
	/// Returns the position one row below row `line` of the message being built, and moves posCatch
	/// down by the same amount. The drop depends on what the upper row holds and what the new row
	/// holds. A sprite above gives 56 for a face row and 40 for a text row; a label above gives 40
	/// for a face row and 25 for a text row. Example: a sprite row at y -16 followed by a face row
	/// gives -72. A sprite match wins over label matches, and if no widget is found on the row the
	/// base is zero.
	/// </summary>
	private Vector3 FindUpImgVec(int line ,bool is_face)
	{
		string key = compName + itemId;
		Transform[] trans = transform.Find(key).GetComponentsInChildren<Transform>(true);	
		
		string sprite_key = compName + line + "sprite";
		string label_key = compName + line + "label";
		bool is_label = false;
		Vector3 temp = Vector3.zero;
		foreach(Transform temp2 in trans)
		{
			if(temp2.name.Equals(sprite_key) || temp2.name.Equals(sprite_key+"H"))
			{
				is_label = true;
				temp = temp2.localPosition;
				break;
			}
			else if(temp2.name.Equals(label_key) || temp2.name.Equals(label_key+"H"))
			{
				is_label = false;
				temp = temp2.localPosition;
			}
		}
		
		if(is_label)
		{
			if(is_face)
			{				
				temp = temp + new Vector3(0,-56,0);
				posCatch = posCatch + new Vector3(0,-56,0);
			}
			else
			{
				temp = temp + new Vector3(0,-40,0);
				posCatch = posCatch + new Vector3(0,-40,0);
			}
		}
		else if(is_face)
		{
			temp = temp + new Vector3(0,-40,0);
			posCatch = posCatch + new Vector3(0,-40,0);
		}
		else
		{
			temp = temp + new Vector3(0,-25,0);
			posCatch = posCatch + new Vector3(0,-25,0);
		}
		
		return temp;
	}
	
	/// <summary>
	/// Works like FindUpImgVec but measures from the last row of the previous message in
	/// oneMessge_List, so the list must not be empty. An upper row with only labels that also holds
	/// an icon gives a drop of 30 for a text row instead of 25.
	/// </summary>
	private Vector3 FindUpItemImgVec(bool is_face)
	{
		bool is_label = false;
		bool is_icon = false;
		OneMessage temp1 = oneMessge_List[oneMessge_List.Count -1];
		Transform[] trans = temp1.obj.GetComponentsInChildren<Transform>(true);
		string sprite_key = compName + temp1.line + "sprite";
		string label_key = compName + temp1.line + "label";
		string icon_key = compName + temp1.line + "Icon";
		
		Vector3 temp = Vector3.zero;
		foreach(Transform temp2 in trans)
		{
			if(temp2.name.Equals(sprite_key) || temp2.name.Equals(sprite_key+"H"))
			{
				is_label = true;
				temp = temp2.localPosition;
				break;
			}
			else if(temp2.name.Equals(label_key) || temp2.name.Equals(label_key+"H"))
			{
				is_label = false;
				temp = temp2.localPosition;
			}
			if(temp2.name.Equals(icon_key))
			{
				is_icon = true;
			}
		}
		
		if(is_label)
		{
			if(is_face)
			{				
				temp = temp + new Vector3(0,-56,0);
				posCatch = posCatch + new Vector3(0,-56,0);
			}
			else
			{
				temp = temp + new Vector3(0,-40,0);
				posCatch = posCatch + new Vector3(0,-40,0);
			}
		}
		else if(is_face)
		{
			temp = temp + new Vector3(0,-40,0);
			posCatch = posCatch + new Vector3(0,-40,0);
		}
		else if(is_icon)
		{
			temp = temp + new Vector3(0,-30,0);
			posCatch = posCatch + new Vector3(0,-30,0);
		}
		else
		{
			temp = temp + new Vector3(0,-25,0);
			posCatch = posCatch + new Vector3(0,-25,0);
		}
		
		return temp;
	}

	/// <summary>
	/// Handles "#team&lt;teamId&gt;;&lt;fbId&gt;;&lt;class&gt;;", whose token is 5 characters long.
	/// If any field is missing or is not an integer, only "#team" is emitted as plain text and the
	/// fields stay in the text. Otherwise it emits a plain description segment, followed by a
	/// Select segment wired to ClickJionTeam that holds teamId, fbId and the class. Example:
	/// "#team12;305;5;tail" gives teamId 12, fbId 305 and class 5 clamped to 3, and leaves "tail".
	/// </summary>
	private void splitTeam(ref string str, OneChatMessage oneChat)
	{
		int teamId = 0;
		int fbId = 0;
		int fbClassType = 0;
		
		string rest = str.Remove(0, 5);
		if(!readTeamField(ref rest, out teamId) || !readTeamField(ref rest, out fbId) || !readTeamField(ref rest, out fbClassType))
		{
			TextStruct _plain = new TextStruct();
			_plain.info = str.Substring(0,5);
			_plain.type = TextType.None;
			str_list.Add(_plain);
			str = str.Remove(0,5);
			return;
		}
		// The class indexes fbcolor, which has four entries, and is used to build the "hard N"
		// key, so it is clamped to the range 0 to 3.
		if(fbClassType > 3)
			fbClassType = 3;
		if(fbClassType < 0)
			fbClassType = 0;
		str = rest;
		
		FBDetail _fbDetail = FBManage.getInitialize().getNowChooseFBDetail(10, 1, fbId);
		
		string info = string.Empty;
		// When no detail is found, the name part stays empty and the rest of the text is still
		// built.
		if(_fbDetail != null)
			info = Localization.Localize("goodsBorder 0") + _fbDetail.name + Localization.Localize("goodsBorder 1");
		
		TeamSystem_Model teamModel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_FbTeam) as TeamSystem_Model;

		string _text = null;
		// The wording depends on the local team model's type, not on anything in the message.
		if(teamModel != null && teamModel.TeamType == teamType.DevilFB)
		{
			_text = info + "[-]" + Localization.Localize("str_Mowang");
			_text += Localization.Localize("fb team go");
		}
		else
		{
			_text = fbcolor[fbClassType] + info + Localization.Localize("hard " + fbClassType);
			_text += Localization.Localize("fb team go");
		}
		
		
		TextStruct _info = new TextStruct();
		_info.info = _text;
		_info.type = TextType.None;	
		str_list.Add(_info);

		TextStruct _info2 = new TextStruct();
		_info2.info = Localization.Localize("click team go");
		_info2.type = TextType.Select;	
		_info2.fbId = fbId;
		_info2.fblv = fbClassType;
		_info2.teamId = teamId;
		_info2.funtionName = "ClickJionTeam";
		str_list.Add(_info2);
	}

	/// <summary>
	/// Handles "#equip&lt;id&gt;;&lt;GMId&gt;;", whose token is 6 characters long. Without a ";",
	/// or with an unknown item, only "#equip" is emitted as plain text. Otherwise a Select segment
	/// shows the item name as getSelectName does, with the sender's role id and the item's id, and
	/// splitGMId then reads the next ";"-terminated field. Example: "#equip123;456;rest" gives item
	/// 123 (when it is found), GMId 456, and leaves "rest".
	/// </summary>
	private void splitGoods(ref string str,OneChatMessage oneChat)
	{	
		int endIndex = str.IndexOf(";");
		if(endIndex == -1)
		{			
			TextStruct _info = new TextStruct();
			_info.info = str.Substring(0,6);
			_info.type = TextType.None;	
			str_list.Add(_info);
			str = str.Remove(0,6);
		}
		else
		{
			string tempStr = str.Substring(6,endIndex - 6);
			
			int typeId = 0;
			isNumberic(tempStr,ref typeId);
			uint id = (uint)typeId;
			
			Type_Object _obj = Local_Type_Object.getInstance().GetObj(id);
			if(_obj == null)
			{
				TextStruct _info = new TextStruct();
				_info.info = str.Substring(0,6);
				_info.type = TextType.None;	
				str_list.Add(_info);
				str = str.Remove(0,6);
				return;
			}
			tempStr = Localization.Localize("goodsBorder 0") + _obj.m_name + Localization.Localize("goodsBorder 1");
			tempStr = _obj.s_color + tempStr + "[-]";
			
			TextStruct _info2 = new TextStruct();
			_info2.info = tempStr;
			_info2.roleId = oneChat.roleId;
			_info2.funtionName = "DebugLog";
			_info2.content = "111111";
			_info2.type = TextType.Select;	
			_info2.typeId = _obj.m_id;
			str = str.Remove(0,endIndex +1);
			_info2.GMId = splitGMId(ref str);
			str_list.Add(_info2);
		}
	}
	
	/// <summary>
	/// Reads one integer that ends at the next ";" and consumes it along with the ";". On failure,
	/// str is left untouched and false is returned.
	/// </summary>
	private bool readTeamField(ref string str, out int value)
	{
		value = 0;
		int endIndex = str.IndexOf(";");
		if(endIndex == -1 || !int.TryParse(str.Substring(0, endIndex), out value))
			return false;
		str = str.Remove(0, endIndex + 1);
		return true;
	}
	
	/// <summary>
	/// Reads the next ";"-terminated field as a long and consumes it. Without a ";", nothing is
	/// consumed and 0 is returned; a field that does not parse is still consumed and yields 0.
	/// </summary>
	private long splitGMId(ref string str)
	{
		int endIndex = str.IndexOf(";");
		if(endIndex == -1)
			return 0;
		string tempStr = str.Substring(0,endIndex);
		str = str.Remove(0, endIndex + 1);
		long result;
		long.TryParse(tempStr, out result);
		return result;
	}

	/// <summary>
	/// 当舞台上显示对话框的时候,需要处理这里的内容;
	/// </summary>
	public void BoxColliderClear()
	{
		// Builds a screen-space rectangle from chatBorder_obj and passes it to every
		// ChatPopupEvent in every message. The rectangle starts at the border's screen x minus its
		// scaled width minus a bias of 30. Its width and height are the border's scale multiplied
		// by FTSceneManager.screenScale. Example: a screen x of 900, a scale x of 200 and a screen
		// scale of 1 give a rectangle that starts at x 670 and is 200 wide.
		if(chatBorder_obj == null || oneMessge_List == null || oneMessge_List.Count == 0)
		{
			return;
		}
		float bias = 30.0f;
		if(UICamera.currentCamera == null)
		{
			Helper.LogError("BoxColliderClear error!ui camera is null!");
			return;
		}
		Vector3 temp = UICamera.currentCamera.WorldToScreenPoint(chatBorder_obj.transform.position);
		Vector3 scale = chatBorder_obj.transform.localScale;

		float scale_w = scale.x*(FTSceneManager.screenScale);
		float scale_h = scale.y*(FTSceneManager.screenScale);

		float center_x = temp.x - (scale_w) - bias;
		float center_y = temp.y;

		Rect rect = new Rect(center_x,center_y,scale_w,scale_h);
		for(int i = 0; i < oneMessge_List.Count; i ++)
		{
			GameObject clone =  oneMessge_List[i].obj;
			ChatPopupEvent[] popupList = clone.GetComponentsInChildren<ChatPopupEvent>(true);
			
			for(int index = 0; index < popupList.Length; index++)
			{
				if(popupList[index] == null)
				{
					continue;
				}
				popupList[index].setBoxCollider(rect);
			}
		}
	}

	/// <summary>
	/// Raises the press event.
	/// 当用户在按下的时候,缓动执行一次(放在 OnFinished)中;
	/// </summary>
	public void onPress()
	{
		// Runs OnFinishMove once, after the parent SpringPanel finishes moving when one is
		// enabled, or immediately otherwise. Any onFinished already set on that SpringPanel is
		// replaced.
		SpringPanel temp = NGUITools.FindInParents<SpringPanel> (gameObject);
		if(temp != null && temp.enabled)
		{
			temp.onFinished = OnFinishMove;
		}
		else
		{
			OnFinishMove();
		}
	}

	private void OnFinishMove()
	{
	}
}
