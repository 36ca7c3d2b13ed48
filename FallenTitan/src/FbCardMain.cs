/*
 * Runs the card-flip reward screen. It lays out the unflipped cards reported by FbCardModelNew,
 * animates them in, and then drives flips from clicks and from server replies that reach the
 * Receive* methods registered in Awake. Each flip is a tween chain, BeginRotation → OnFinished0 →
 * OnFinished1 → EffectFinished, and the shared m_current_flop says whether a finished flip counts
 * toward the free flips in m_conditions. Once m_conditions is empty, the flipped cards are thrown
 * into the item row, the rest are re-laid and revealed, and the paid flip-rest step is shown.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using FallenTitan;
using PBMessage;

public class FbCardMain : MonoBehaviour
{
	/// <summary>
	/// Shared scratch buffer: every method clears it before building a name or key, so its content
	/// is valid only until the next such call.
	/// </summary>
	private StringBuilder m_path;
	private FbCardModelNew m_fbcard_model;

	private Transform m_card_parent;
	private Transform m_card_child;
	/// <summary>
	/// Index of the last item icon drawn; -1 means none, so the first DrawItems places item 0 at
	/// the template's x.
	/// </summary>
	private int m_item_nums = -1;
	/// <summary>
	/// Filled by DrawAllCard in draw order, sized to the model's maximum card count, and read by
	/// StartCardEffect.
	/// </summary>
	private Transform[] m_all_cards;
	private Vector3[] m_all_cards_pos;

	private Transform m_items_parent;
	private Transform m_item_child;
	private Transform m_button_parent;

	/// <summary>
	/// Free flip types still owed to the player; EffectFinished removes one per finished flip and
	/// acts when none are left.
	/// </summary>
	private Dictionary<TypeFlop, bool> m_conditions;

	/// <summary>
	/// Y-axis targets for the two halves of a flip: edge-on at 90 degrees, then face-up at 180.
	/// </summary>
	Vector3 angel_0 = new Vector3(0, 90, 0);
	Vector3 angel_1 = new Vector3(0, 180, 0);

	/// <summary>
	/// Starts with slope 2 and ends flat, so tweens using it move fast first and settle at the end.
	/// </summary>
	AnimationCurve animationCurve1 = new AnimationCurve(new Keyframe(0, 0, 2, 2), new Keyframe(1, 1, 0, 0));

	AudioSource m_audio_source;
	/// <summary>
	/// 当前翻洗牌类型
	/// </summary>
	private TypeFlop m_current_flop = TypeFlop.TypeNone;

	/// <summary>
	/// Index of the card flipped locally as the VIP card; for VIP players, ReceiveInfoFlopResult
	/// replaces this default with the server's value.
	/// </summary>
	private int m_vip_card_num = 3;
	/// <summary>
	/// Set when the info reply carries 3; both ways of flipping the VIP card wait for it.
	/// </summary>
	private bool bGetVIPCardInfo = false;
	/// <summary>
	/// bGetNormalCard is set by any flop reply and bGeVIPCard when the VIP card is flipped;
	/// CheckBGetAllFreeCard combines the two.
	/// </summary>
	private bool bGetNormalCard = false;
	private bool bGeVIPCard = false;
	/// <summary>
	/// Registers this object with the model under the three reply names that match the Receive*
	/// methods below. VIP players start owing both a VIP flip and a normal flip, others only a
	/// normal one. If the model is missing, m_conditions stays null.
	/// </summary>
	void Awake()
	{
		m_path = new StringBuilder();
		m_card_parent = transform.FindChild("Camera/Panel/Cards");
		m_card_child = transform.FindChild("Camera/Panel/Cards/ButtonCard_");

		m_all_cards = new Transform[FbCardModelNew.m_max_card_nums];
		m_all_cards_pos = new Vector3[FbCardModelNew.m_max_card_nums];

		m_items_parent = transform.FindChild("Camera/Panel/Items");
		m_item_child = transform.FindChild("Camera/Panel/Items/ButtonItem_");

		m_fbcard_model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_FbcardNew) as FbCardModelNew;
		if (null != m_fbcard_model)
		{
			m_fbcard_model.RegisterViewObject("ReceiveInfoFlopResult", gameObject);
			m_fbcard_model.RegisterViewObject("ReceiveFlopResult", gameObject);
			m_fbcard_model.RegisterViewObject("ReceiveFlopGetrestResult", gameObject);
			m_fbcard_model.Init();
			m_conditions = new Dictionary<TypeFlop, bool>();
			if (m_fbcard_model.JudgeIsVip())
			{
				m_conditions.Add(TypeFlop.TypeVipFlop, true);
				m_conditions.Add(TypeFlop.TypeNormalFlop, true);
			}
			else
			{
				m_conditions.Add(TypeFlop.TypeNormalFlop, true);
			}
		}

		m_button_parent = transform.FindChild("Camera/Panel/background/Button");
	}



	void Start()
	{
		// Must run before StartCardEffect, which animates the transforms that DrawAllCard stores
		// in m_all_cards.
		DrawAllCard();
		StartCardEffect();

		StartCoroutine(AudioManager.singleton().playEff("uieffect/10097.mp3", 1.0f, 0, PlayEffect));
	}
	/// <summary>
	/// AudioManager passes in the new source; stopping the previous one leaves only the latest
	/// effect playing.
	/// </summary>
	void PlayEffect(AudioSource audio)
	{
		if (m_audio_source != null)
		{
			m_audio_source.Stop();
		}
		m_audio_source = audio;
	}
    void OnDisable()
    {
        // Clears the channel's end flag whenever this screen is disabled, as ButtonReturnCity also
        // does.
        ChannelManage.GetInterface().is_endFb = false;
    }
	/// <summary>
	/// 开始发牌效果
	/// </summary>
	void StartCardEffect()
	{
		if (null == m_all_cards || null == m_all_cards_pos)
		{
			return;
		}
		// Each card starts at ten times its size and shrinks to 1 over 1 s, staggered 0.2 s per
		// index (card 3 starts at 0.6 s); its background fades in 0.2 s after its own scale tween
		// starts.
		float delay = 0.2f;
		Transform back_tran = null;
		UISprite back_sprite = null;
		for (int index = 0; index < m_all_cards.Length; index++)
		{
			m_all_cards[index].localScale = Vector3.one * 10.0f;
			TweenScale tween_card = TweenScale.Begin(m_all_cards[index].gameObject, 1.0f, Vector3.one);
			tween_card.method = UITweener.Method.BounceIn;
			tween_card.animationCurve = animationCurve1;
			tween_card.onFinished = CardEffectFinished;
			tween_card.delay = delay * index;

			back_tran = m_all_cards[index].FindChild("Background");
			back_sprite = back_tran.GetComponent<UISprite>();
			back_sprite.alpha = 0.0f;
			TweenAlpha tween_sprite = TweenAlpha.Begin(back_tran.gameObject, 0.8f, 1.0f);
			tween_sprite.delay = tween_card.delay + 0.2f;
			tween_sprite.method = UITweener.Method.BounceIn;
			tween_sprite.animationCurve = animationCurve1;
			m_all_cards[index].gameObject.SetActive(true);
		}
	}
	/// <summary>
	/// 发牌效果结束回调函数
	/// </summary>
	/// <param name="tween"></param>
	void CardEffectFinished(UITweener tween)
	{
		// A null tween still re-enables the colliders so the cards do not stay unclickable.
		if (null == tween)
		{
			EnableCardCollider(true);
			return;
		}
		TweenScale tween_script = tween.GetComponent<TweenScale>();
		if (null != tween_script)
		{
			Destroy(tween_script);
		}

		// Only the card whose name id equals the last index enables the colliders and sends the
		// info request, so clicks and the VIP info reply come after the deal-in.
		int card_num = FTFunctionClass.GetCheckBoxId(tween.name);
		if (card_num == FbCardModelNew.m_max_card_nums - 1)
		{
			EnableCardCollider(true);
			if (null != m_fbcard_model)
			{
				m_fbcard_model.SendInfoFlopRequestMsg();
			}
		}
	}
	/// <summary>
	/// 清除所有牌
	/// </summary>
	void ClearCard()
	{
		if (null == m_card_parent)
		{
			return;
		}
		// Names are rebuilt as ButtonCard_ plus 0 to childCount-1; childCount also counts the
		// unnumbered ButtonCard_ template, which is left alone.
		int card_count = m_card_parent.childCount;
		for (int index = 0; index < card_count; index++)
		{
			m_path.Remove(0, m_path.Length);
			m_path.Append("ButtonCard_");
			m_path.Append(index);
			Transform card_tran = m_card_parent.FindChild(m_path.ToString());
			if (null != card_tran)
			{
				UnityEngine.Object.Destroy(card_tran.gameObject);
			}
		}
	}
	/// <summary>
	/// 设置所有牌碰撞器可用不可用
	/// </summary>
	void EnableCardCollider(bool is_enable)
	{
		if (null == m_card_parent)
		{
			return;
		}
		int card_count = m_card_parent.childCount;
		for (int index = 0; index < card_count; index++)
		{
			m_path.Remove(0, m_path.Length);
			m_path.Append("ButtonCard_");
			m_path.Append(index);
			Transform card_tran = m_card_parent.FindChild(m_path.ToString());
			// Cards that are inactive or have no collider are skipped.
			if (null != card_tran && null != card_tran.collider && card_tran.gameObject.activeSelf)
			{
				card_tran.collider.enabled = is_enable;
			}
		}
	}
	/// <summary>
	/// 清除所有物品
	/// </summary>
	void ClearItems()
	{
		if (null == m_items_parent)
		{
			return;
		}
		int item_count = m_items_parent.childCount;
		for (int index = 0; index < item_count; index++)
		{
			m_path.Remove(0, m_path.Length);
			m_path.Append("ButtonItem_");
			m_path.Append(index);
			Transform card_tran = m_items_parent.FindChild(m_path.ToString());
			if (null != card_tran)
			{
				UnityEngine.Object.Destroy(card_tran.gameObject);
			}
		}
	}
	/// <summary>
	/// 重新排列牌
	/// </summary>
	void RepostionAllCard()
	{
		if (null == m_card_parent)
		{
			return;
		}
		int card_num = m_fbcard_model.GetUnFlopCardNum();
		int start_x = 0;
		int interval_x = 180;
		int interval = 20;
		// The row spans (n-1)*180 + n*20 and is centred on 0. For n = 4 the span is 620 and the
		// start is -310, so integer division places the cards at -310, -104, 103 and 310.
		int offset_x = ((card_num - 1) * interval_x) + (card_num * interval);
		start_x -= offset_x / 2;
		Vector3 target_pos = Vector3.zero;
		float pos_x = 0.0f;
		Transform card_tran = null;
		int unflop_card_num = 0;
		// Walks children in hierarchy order and gives slots only to active ones; cards that
		// EffectFinished moved out of Cards take no slot.
		for (int index = 0; index < m_card_parent.childCount; index++)
		{
			card_tran = m_card_parent.GetChild(index);
			if (null != card_tran && card_tran.gameObject.activeSelf)
			{
				// A lone card sits at x = 0, which also keeps the division away from zero.
				pos_x = (card_num > 1) ? (start_x + unflop_card_num * offset_x / (card_num - 1)) : 0;
				target_pos.Set(pos_x, 0, -1);
				card_tran.transform.localPosition = target_pos;
				unflop_card_num++;
			}
		}
	}
	/// <summary>
	/// 绘制牌
	/// </summary>
	void DrawAllCard()
	{
		if (null == m_card_parent || null == m_card_child || null == m_fbcard_model)
		{
			return;
		}
		ClearCard();

		int card_num = m_fbcard_model.GetUnFlopCardNum();
		int start_x = 0;
		int interval_x = 180;
		int interval = 20;
		int offset_x = ((card_num - 1) * interval_x) + (card_num * interval);
		start_x -= offset_x / 2;
		Vector3 target_pos = Vector3.zero;
		float pos_x = 0.0f;
		CFbCardInfo card_info;
		int card_type = -1;
		for (int index = 0; index < card_num; index++)
		{
			// Names use the server card number when the model has one, otherwise the draw index;
			// GetCheckBoxId later reads this id back to look up the card's info.
			card_type = index;
			pos_x = (card_num > 1) ? (start_x + index * offset_x / (card_num - 1)) : 0;
			target_pos.Set(pos_x, 0, -1);
			m_path.Remove(0, m_path.Length);
			m_path.Append("ButtonCard_");
			card_info = m_fbcard_model.GetCardInfoByNum(index);
			if (null != card_info && null != card_info.m_card_info)
			{
				card_type = card_info.m_card_info.cardNumber;
			}
			m_path.Append(card_type);
			GameObject obj = FTFunctionClass.AddObj(m_card_parent.gameObject, m_card_child.gameObject, target_pos, m_path.ToString());
			// The VIP label shows only for VIP players, only when the full set is drawn, and only
			// on the last card.
			bool is_vip = m_fbcard_model.JudgeIsVip() && card_num == FbCardModelNew.m_max_card_nums && index == card_num - 1;
			FTFunctionClass.SetVisible(obj.transform, "LabelVip", is_vip);
			m_all_cards[index] = obj.transform;
			m_all_cards_pos[index] = obj.transform.localPosition;
			if (null != obj.collider)
			{
				// Colliders start disabled; CardEffectFinished enables them after the deal-in.
				obj.collider.enabled = false;
			}
		}
	}
	/// <summary>
	/// 绘制获得的物品
	/// </summary>
	/// <param name="card_num">牌编号</param>
	void DrawItems(int card_num)
	{
		if (null == m_items_parent || null == m_item_child || null == m_fbcard_model)
		{
			return;
		}
		int interval_x = 100;
		int start_x = (int)m_item_child.transform.localPosition.x;
		m_item_nums++;
		// Each new icon sits 100 units further left of the template: item 0 at the template's x,
		// item 2 at x - 200.
		Vector3 target_pos = new Vector3(start_x - m_item_nums * interval_x, 0f, 0);
		GameObject obj = FTFunctionClass.AddObj(m_items_parent.gameObject, m_item_child.gameObject, target_pos, "ButtonItem_" + m_item_nums);
		CFbCardInfo card_info = m_fbcard_model.GetCardInfoByNum(card_num);
		if (null != card_info && null != card_info.m_card_info)
		{
			Type_Object type_info = Local_Type_Object.getInstance().GetObj((uint)card_info.m_card_info.typeid);
			if (null != type_info)
			{
				// The text is a localized colour prefix keyed "color <n>", then the item name,
				// "[-]", " x" and the count.
				string str_color = Localization.Localize(string.Join(" ", new string[] { "color", type_info.m_color.ToString() }));
				str_color = str_color + type_info.m_name + "[-]";
				m_path.Remove(0, m_path.Length);
				m_path.Append(str_color);
				m_path.Append(" x");
				m_path.Append(card_info.m_card_info.num);
				FTFunctionClass.ChangeLabeText(obj.transform, "Label", m_path.ToString());
				FTFunctionClass.ChangeTexture(obj.transform, "Icon", type_info.m_objecticon);
			}
		}
		// The icon is shown even when no card info or type entry is found.
		obj.SetActive(true);
	}
	/// <summary>
	/// 按钮点击事件
	/// </summary>
	/// <param name="obj">按钮实例</param>
	void OnButtonClick(GameObject obj)
	{
		if (null == obj)
		{
			return;
		}

		switch (obj.name)
		{
			case "ButtonFlopRest":		// 发送一键翻牌事件
				if (null != m_fbcard_model)
				{
					m_fbcard_model.SendFlopGetrestRequestMsg();
				}
				break;
			case "ButtonReturnCity":
				FallenTitan.FTCharacterManager.GetManager().ReturnCity(false);
                ChannelManage.GetInterface().is_endFb = false;
				break;
			case "ButtonNext":
				// For VIP players ButtonNext is ignored until the info reply arrives. It requests
				// a normal flip of card 0, 1 or 2, because Random.Range's int upper bound is
				// exclusive, and VIP players also get their VIP card flipped locally.
				if (!m_fbcard_model.JudgeIsVip() || bGetVIPCardInfo)
				{
					m_current_flop = TypeFlop.TypeNormalFlop;
					m_fbcard_model.SendFlopRequestMsg(Random.Range(0, 3));
					if (m_fbcard_model.JudgeIsVip())
					{
						BeginRotation(m_vip_card_num);
					}
					// Also set for non-VIP players, whose check in CheckBGetAllFreeCard ignores
					// it.
					bGeVIPCard = true;
					CheckBGetAllFreeCard();
				}
				break;
		}
	}

	private void CheckBGetAllFreeCard()
	{
		// Step_1 is hidden only after a flop reply and, for VIP players, after the VIP card flip
		// as well; these can happen in either order, so both call this check.
		if (bGeVIPCard || !m_fbcard_model.JudgeIsVip())
		{
			if (bGetNormalCard)
				FTFunctionClass.SetVisible(transform, "Camera/Panel/background/Button/Step_1", false);
		}
	}
	/// <summary>
	/// 翻牌按钮点击事件
	/// </summary>
	/// <param name="obj">翻牌按钮实例</param>
	void OnSelectCard(GameObject obj)
	{
		if (null == obj)
		{
			return;
		}
		int index = FTFunctionClass.GetCheckBoxId(obj.name);
		if (null != m_fbcard_model)
		{
			// The VIP card is flipped locally with no request, and only after the info reply.
			// Every other card sends a request and is flipped when ReceiveFlopResult arrives.
			if (m_fbcard_model.JudgeIsVip() && index == m_vip_card_num)
			{
				if (bGetVIPCardInfo)
				{
					m_current_flop = TypeFlop.TypeVipFlop;
					BeginRotation(index);
					bGeVIPCard = true;
					CheckBGetAllFreeCard();
				}
			}
			else
			{
				m_fbcard_model.SendFlopRequestMsg(index);
			}
		}
	}
	/// <summary>
	/// 转动所有牌
	/// </summary>
	void RotationAllCard()
	{
		if (null == m_card_parent)
		{
			return;
		}
		// Clearing m_current_flop first makes these flips reveal-only: no effect is detached, and
		// EffectFinished does not count them.
		m_current_flop = TypeFlop.TypeNone;
		int card_count = m_card_parent.childCount;
		Transform card_tran = null;
		for (int index = 0; index < card_count; index++)
		{
			card_tran = m_card_parent.GetChild(index);
			// BeginRotation skips cards that are already flipped or inactive.
			BeginRotation(card_tran.gameObject);
		}
	}
	/// <summary>
	/// 开始转动图片
	/// </summary>
	/// <param name="card_num">牌编号</param>
	void BeginRotation(int card_num)
	{
		if (null == m_card_parent)
		{
			return;
		}
		m_path.Remove(0, m_path.Length);
		m_path.Append("ButtonCard_");
		m_path.Append(card_num);
		Transform card = m_card_parent.FindChild(m_path.ToString());
		if (null != card)
		{
			BeginRotation(card.gameObject);
		}
	}
	/// <summary>
	/// 开始转动图片
	/// </summary>
	/// <param name="card">转动物品</param>
	void BeginRotation(GameObject card)
	{
		if (null == card)
		{
			return;
		}
		if (!card.activeSelf)
		{
			return;
		}
		if (null != card.collider)
		{
			card.collider.enabled = false;
		}
		int card_num = FTFunctionClass.GetCheckBoxId(card.name);
		CFbCardInfo card_info = m_fbcard_model.GetCardInfoByNum(card_num);
		// The collider is turned off before this check. Marking the card flipped before the tween
		// starts keeps a repeat click or RotationAllCard from starting a second flip.
		if (null != card_info && card_info.m_is_flop)
		{
			return;
		}
		m_fbcard_model.SetCardInfoFlop(card_num, true);

		StartCoroutine(AudioManager.singleton().playEff("uieffect/10098.mp3", 1.0f, 0, PlayEffect));
		if (m_current_flop != TypeFlop.TypeNone)
		{
			// On a counted flip, the card's Effect child is shown and moved under this object with
			// its local scale kept, so it is not moved or destroyed with the card.
			Transform effect_tran = FTFunctionClass.SetVisible(card.transform, "Effect", true);
			if (null != effect_tran)
			{
				Vector3 local_scale = effect_tran.localScale;
				effect_tran.parent = transform;
				effect_tran.localScale = local_scale;
			}
		}
		// The first half turns the card edge-on over 0.3 s after a 0.4 s pause; OnFinished0 swaps
		// the face at that point.
		TweenRotation tween_1 = TweenRotation.Begin(card, 0.3f, Quaternion.Euler(angel_0));
		tween_1.delay = 0.4f;
		tween_1.method = UITweener.Method.EaseInOut;
		tween_1.onFinished = OnFinished0;
	}

	void OnFinished0(UITweener tween)
	{
		if (null == tween)
		{
			return;
		}
		int card_num = FTFunctionClass.GetCheckBoxId(tween.name);
		if (null != m_fbcard_model)
		{
			CFbCardInfo card_info = m_fbcard_model.GetCardInfoByNum(card_num);
			m_fbcard_model.SetCardInfoFlop(card_num, true);
			// The face is swapped while the card is edge-on. If the type table has no entry, the
			// label shows the raw type id.
			if (null != card_info && null != card_info.m_card_info)
			{
				Type_Object type_info = Local_Type_Object.getInstance().GetObj((uint)card_info.m_card_info.typeid);
				Helper.Log("dbg ==========  " + card_info.m_card_info.typeid);
				if (null != type_info)
				{
					string str_color = Localization.Localize(string.Join(" ", new string[] { "color", type_info.m_color.ToString() }));
					str_color = str_color + type_info.m_name + "[-]";
					m_path.Remove(0, m_path.Length);
					m_path.Append(str_color);
					m_path.Append(" x");
					m_path.Append(card_info.m_card_info.num);
					FTFunctionClass.ChangeLabeText(tween.transform, "LabelName", m_path.ToString());
					FTFunctionClass.ChangeTexture(tween.transform, "Icon", type_info.m_objecticon);
				}
				else
				{
					Helper.LogError("dbg!!!!!!!!!!!!!!  ri  null "+ card_info.m_card_info.typeid);
					FTFunctionClass.ChangeLabeText(tween.transform, "LabelName", card_info.m_card_info.typeid.ToString());
				}
			}
		}
		// The second half turns the card to 180 degrees; the name label is shown at (0, -32, 10),
		// the VIP label is hidden and the background sprite is swapped.
		TweenRotation tween_1 = TweenRotation.Begin(tween.gameObject, 0.3f, Quaternion.Euler(angel_1));
		tween_1.method = UITweener.Method.EaseInOut;
		tween_1.onFinished = OnFinished1;
		FTFunctionClass.SetVisible(tween.transform, "LabelVip", false);
		Transform tran_name_lable = FTFunctionClass.SetVisible(tween.transform, "LabelName", true);
		if(null != tran_name_lable)
		{
			tran_name_lable.localPosition = new Vector3(0, -32, 10);
		}
		FTFunctionClass.ChangeSprite(tween.transform, "Background", "label_FB_1");
	}

	void OnFinished1(UITweener tween)
	{
		if (null != tween)
		{
			// This 2 s scale tween toward unit size chains into EffectFinished.
			TweenScale tween_scale = TweenScale.Begin(tween.gameObject, 2f, Vector3.one);
			tween_scale.onFinished = EffectFinished;
		}
	}

	void EffectFinished(UITweener tween)
	{
		// Runs only for counted flips; reveals from RotationAllCard end here.
		if (null != tween && m_current_flop != TypeFlop.TypeNone)
		{
			Transform tween_tran = tween.transform;
			Vector3 local_scale = tween_tran.localScale;
			// Moving the card under this object takes it out of Cards, so layout, collider and
			// price code stop counting it, and ThrowEffect(int) finds it as a direct child.
			tween_tran.parent = transform;
			tween_tran.localScale = local_scale;
			int card_num = FTFunctionClass.GetCheckBoxId(tween.name);
			TypeFlop flop_type = TypeFlop.TypeNone;
			// For VIP players, the card at m_vip_card_num satisfies the VIP flip and any other
			// card satisfies the normal one; a type already removed is ignored.
			if (m_fbcard_model.JudgeIsVip())
			{
				flop_type = (m_vip_card_num == card_num) ? TypeFlop.TypeVipFlop : TypeFlop.TypeNormalFlop;
			}
			else
			{
				flop_type = TypeFlop.TypeNormalFlop;
			}
			if (m_conditions.ContainsKey(flop_type))
			{
				m_conditions.Remove(flop_type);
			}
			// With no free flip pending, every card the model reports as flipped is thrown.
			// Setting Normal makes the first ThrowEffectFinished re-lay and reveal the rest.
			if (m_conditions.Count == 0)
			{
				int flop_num = m_fbcard_model.GetFlopCardNum();
				int[] flop_nums = new int[flop_num];
				m_fbcard_model.GetFlopCardNums(ref flop_nums);
				m_current_flop = TypeFlop.TypeNormalFlop;
				for (int index = 0; index < flop_nums.Length; index++)
				{
					ThrowEffect(flop_nums[index]);
				}
			}
		}
	}

	/// <summary>
	/// 收集所有牌
	/// </summary>
	void ThrowAllEffect()
	{
		if (null == m_card_parent)
		{
			return;
		}
		m_current_flop = TypeFlop.TypeNormalFlop;
		Transform card_tran = null;
		for (int index = 0; index < m_card_parent.childCount; index++)
		{
			card_tran = m_card_parent.GetChild(index);
			if (null != card_tran)
			{
				// Each throw waits 0.2 s before moving, so no card is destroyed while this loop
				// walks the children.
				StartCoroutine(ThrowEffect(card_tran.gameObject));
			}
		}
	}

	/// <summary>
	/// 收集牌动画效果
	/// </summary>
	/// <param name="card_num"></param>
	void ThrowEffect(int card_num)
	{
		if (null == transform)
		{
			return;
		}
		m_path.Remove(0, m_path.Length);
		m_path.Append("ButtonCard_");
		m_path.Append(card_num);
		// Searches direct children of this object, where EffectFinished moved the flipped cards.
		Transform card_tran = transform.FindChild(m_path.ToString());
		if (null != card_tran)
		{
			StartCoroutine(ThrowEffect(card_tran.gameObject));
		}
	}
	/// <summary>
	/// 收集牌动画效果
	/// </summary>
	/// <param name="card"></param>
	IEnumerator ThrowEffect(GameObject card)
	{
		if (null == card)
		{
			yield break;
		}
		if (!card.activeSelf)
		{
			yield break;
		}
		yield return new WaitForSeconds(0.2f);
		float duration = 0.5f;
		int interval_x = 110;
		int start_x = -141;
		Vector3 pos = m_items_parent.localPosition;
		// Target x is the Items parent's x - 141 - 110 per drawn item. With no item yet
		// (m_item_nums = -1) that is x - 31, and after one item x - 141. Cards thrown together
		// share a target, because m_item_nums only grows in DrawItems after a throw ends.
		pos.Set(pos.x + start_x - m_item_nums * interval_x, pos.y, pos.z);
		if (null == card)
		{
			yield break;
		}
		TweenPosition tween = TweenPosition.Begin(card, duration, pos);
		tween.delay = 0.0f;
		tween.onFinished = ThrowEffectFinished;
		tween.method = UITweener.Method.EaseIn;
		// The card halves its scale while it moves for 0.5 s with ease-in.
		TweenScale.Begin(card, duration, card.transform.localScale * 0.5f);
		yield break;
	}
	/// <summary>
	/// 收集牌动画效果回调
	/// </summary>
	/// <param name="tween"></param>
	void ThrowEffectFinished(UITweener tween)
	{
		if (null != tween)
		{
			// Hides the card at once, destroys it, then draws the item for the id read from its
			// name.
			tween.gameObject.SetActive(false);
			Destroy(tween.gameObject);
			DrawItems(FTFunctionClass.GetCheckBoxId(tween.name));
		}
		// Only the first finish acts here: it re-lays the row and, for Normal, reveals every
		// remaining card. The reset to None makes later finishes skip this.
		if (TypeFlop.TypeVipFlop == m_current_flop)
		{
			RepostionAllCard();
		}
		else if (TypeFlop.TypeNormalFlop == m_current_flop)
		{
			RepostionAllCard();
			RotationAllCard();
		}
		m_current_flop = TypeFlop.TypeNone;

		if (null != m_card_parent)
		{
			// The diamond price is 5 per child of Cards beyond one; for example, 4 children give
			// 15.
			FTFunctionClass.ChangeLabeText(transform, "Camera/Panel/background/Button/Step_0/Label_diamond",
				(long)((m_card_parent.childCount - 1) * 5));
		}
		FTFunctionClass.SetVisible(transform, "Camera/Panel/background/Button/Step_0", true);
		FTFunctionClass.SetVisible(transform, "Camera/Panel/background/Button/Step_1", false);

		if (null != m_button_parent)
		{
			m_button_parent.gameObject.SetActive(true);
		}
	}
	void ReceiveInfoFlopResult(int card_num)
	{
		// A reply of 3 unlocks the VIP card; for VIP players the reply also becomes the VIP card
		// index.
		if (card_num == 3)
		{
			bGetVIPCardInfo = true;
		}
		if (null != m_fbcard_model && m_fbcard_model.JudgeIsVip())
		{
			m_vip_card_num = card_num;
		}

	}
	void ReceiveFlopResult(GM_FlopReTurn result)
	{
		// Any reply counts toward the Step_1 check, including null or failed ones.
		bGetNormalCard = true;
		CheckBGetAllFreeCard();

		if (null == result)
		{
			return;
		}
		// On success, flips the card the server chose; if every free flip has already finished,
		// all remaining cards are made unclickable.
		if (result.result == 0)
		{
			m_current_flop = TypeFlop.TypeNormalFlop;
			BeginRotation(result.flopNumber);
			if (m_conditions.Count == 0)
			{
				EnableCardCollider(false);
			}
		}
		else
		{
			// The localized key is "fbcardnew flop result" followed directly by the code.
			m_path.Remove(0, m_path.Length);
			m_path.Append("fbcardnew flop result");
			m_path.Append(result.result);
			PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize(m_path.ToString()));
		}
	}

	void ReceiveFlopGetrestResult(int result)
	{
		// On success, every card is thrown; on failure, shows the message keyed "fbcardnew
		// flopgetrest result" plus the code.
		if (result == 0)
		{
			ThrowAllEffect();
		}
		else
		{
			m_path.Remove(0, m_path.Length);
			m_path.Append("fbcardnew flopgetrest result");
			m_path.Append(result);
			PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize(m_path.ToString()));
		}
	}
	/// <summary>
	/// TypeNone marks reveal-only flips; the other two say which free flip a finished card
	/// satisfies.
	/// </summary>
	enum TypeFlop
	{
		TypeVipFlop,
		TypeNormalFlop,
		TypeNone
	};
}
