/*
 * Runs a treasure-type battle. It hides two HUD nodes, opens the Boxfb_battle window, and hooks
 * damage on the local player and on the local player's summons. Hits on a CT_NoobstacleMonster
 * with type id 1200002 then get baseDamage -1 while the VIP level is 0 or below. It also listens
 * for bag changes and totals, per goods type id, how much of five consumable types was gained. The
 * totals live in a static dictionary that onLoadUI resets and getgoodslist exposes.
 */
using UnityEngine;
using System.Collections.Generic;
using PBMessage;
using ZalveFen;
using FallenTitan;
public class BoxFb : BattleBase {
	bag_info_model bagmodel;
	private static Dictionary<int,simple_goods> m_goodslist;
	public BoxFb(int fBId) :
		base(fBId,BATTLETYPE.BATTLE_TREASURE)	// treasure
	{
	}
	
	void Start () {
	}
	void Awake () 
	{
	}
	// boos掉落的物品list
	public static Dictionary<int,simple_goods> getgoodslist{
		get{
			return m_goodslist;
		}
	}	
	// Update is called once per frame
	void Update () {
	}
	
	protected override void destory()
	{
		base.destory ();
	}
	public override void onLoadUI(GameObject obj)
	{
		base .onLoadUI(obj);
		//隐藏经验条
		GameObject  fiylayer =  obj.transform.Find("Camera/Panel/Anchor TopRight").gameObject;
		fiylayer.SetActive(false);
		GameObject killlayer =  obj.transform.Find("Camera/Panel/fight/topLeft").gameObject;
		killlayer.SetActive(false);
		FTPlayerLocal.Instance().addDamageAdditionalFunc(DamageRelocate);
		bag_info_model.RegisterNotifyBoxfbmdal(ProcessAddGoodsinBoxfb);
		m_goodslist = new Dictionary<int, simple_goods>();
		GTScene scene  = FTCharacterManager.GetManager().GetScene();
		GTWindowManager.OpenWindow(scene,"ui/scene_fb_battle/Boxfb_battle",GTWindow.WindowLayer.SubWindow,typeof(FTWindowNPCShop),null,false,false);
	}

    public override void onRoleCreate(Character ch)
    {
		if (ch.typeId == 1200002)//npc，VIP宝箱
		{
			new VipBoxtopshow(ch.obj.transform);
		}
		else if (ch.type == CharacterType.CT_Summoning)
		{
			Summoning sum = (Summoning)ch;
			// Summons owned by anyone else get no hook, so DamageAtSummon only ever sees the local
			// player's summons.
			if (sum.summoner == FTPlayerLocal.Instance())
			{
				sum.addDamageAdditionalFunc(DamageAtSummon);
			}
		}
    }

	private void DamageAtSummon(Character attacker,Character beAttack, ref postAttack attackInfo)
	{
		if (beAttack != null)
		{
			// Block and dodge are cleared for every non-null target, not only the box. The -1
			// damage additionally needs the attacker to be a summon of the local player.
			attackInfo.postBlock = false;
			attackInfo.postDodge = false;
			if (beAttack.type == CharacterType.CT_NoobstacleMonster && beAttack.typeId == 1200002)
			{
				if (attacker != null && attacker.type == CharacterType.CT_Summoning && ((Summoning)attacker).summoner == FTPlayerLocal.Instance())
				{
					PlayerVip vip = PlayerVipMessage.getInterface().getVip();
					if (vip.m_viplv <= 0)
					{
						attackInfo.baseDamage = -1;
					}
				}
			}
		}		
	}

	private void DamageRelocate(Character attacker, Character beAttack, ref postAttack attackInfo)
	{
		if (beAttack != null)
		{
			// Same rule as DamageAtSummon, but any non-null attacker is accepted.
			attackInfo.postBlock = false;
			attackInfo.postDodge = false;
			if (beAttack.type == CharacterType.CT_NoobstacleMonster && beAttack.typeId == 1200002)
			{
				if (attacker != null)
				{
					PlayerVip vip = PlayerVipMessage.getInterface().getVip();
					if (vip.m_viplv <= 0)
					{
						attackInfo.baseDamage = -1;
					}
				}
			}
		}
	}
	private void ProcessAddGoodsinBoxfb(GMObject changeobj)
	{
		int m_count = 0;
		// Only consumable-pack changes for the five listed type ids are counted. Everything else
		// is ignored.
		if (changeobj.m_PackID == System.Convert.ToInt32(BagType.BT_Consumable))
		{
			if (changeobj.m_TypeID == System.Convert.ToInt32(StableGoodsId.BindGold) || changeobj.m_TypeID == System.Convert.ToInt32(StableGoodsId.Lower_Energy_Stone) || changeobj.m_TypeID ==
				System.Convert.ToInt32(StableGoodsId.Upper_Energy_Stone) || changeobj.m_TypeID == System.Convert.ToInt32(StableGoodsId.Silver) ||
				changeobj.m_TypeID == System.Convert.ToInt32(StableGoodsId.SoulStone))
			{
				if (m_goodslist == null)
				{
					m_goodslist= new Dictionary<int, simple_goods>();
				}
				if (m_goodslist != null)
				{
					//记录本次战斗之前覆盖物品数量，得到增加值
					BagObject bagobj = PlayerBagManager.getInstance().GetObjectByGmid(changeobj.m_GMID);
					// The gain is the reported count minus the bag's current count for the same
					// GMID, or the full reported count if the bag has no such object. For example,
					// the bag holds 100 and the change reports 130, so 30 is added.
					if (bagobj != null)
					{
						m_count = (int)bagobj.Count;
					}
					if (m_goodslist.ContainsKey(changeobj.m_TypeID))
					{
						simple_goods temp = new simple_goods();
						//直接得到道具数量
						if (m_goodslist.TryGetValue(changeobj.m_TypeID, out temp))
						{
							if (temp != null)
							{
								// simple_goods is null-checked, so it is a reference type.
								// Updating temp changes the stored entry without adding it again.
								temp.count = temp.count + (changeobj.m_Count - m_count);
							}
						}
					}
					else
					{
						simple_goods t = new simple_goods();
						t.count = t.count + (changeobj.m_Count - m_count);
						t.typeid = changeobj.m_TypeID;
						m_goodslist.Add(changeobj.m_TypeID, t);
					}
				}
			}
		}
	}
}
