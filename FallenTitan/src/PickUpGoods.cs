/*
 * Keeps one shared list of picked-up items, filled by PickUpOneThing, read back through
 * GetCatchPickUpedItem and emptied by ResetPickUpData, and posts pickup and experience lines to
 * the system chat channel through ChannelManage. GetInterface lazily creates the single instance
 * that holds the list.
 */
using FallenTitan;
using UnityEngine;
using PBMessage;
using System.Collections.Generic;
/// <summary>
/// 副本内拾取物品时，先记录拾取的物品，等通讯通知拾取返回，显示结果
/// </summary>
public class PickUpGoods
{
    private static PickUpGoods pick;
    //记录所拾取的物品
    private List<PickUpItem> catchItemList = new List<PickUpItem>();
	public PickUpGoods()
	{
	
	
	}
    public static PickUpGoods GetInterface()
    {
        if (pick == null)
        {
            pick = new PickUpGoods();
        }

        return pick;
    }

	/// <summary>
	/// Id -1 adds a silver line, -2 an experience line, and any other value an item line that
	/// carries a #select token with the item ID for the chat view.
	/// </summary>
	public void sendOneSystemMessage(int Id, int cout)
	{
        var content = "[FF0000]" + Localization.Localize("channel system") + "[-]";

        if (Id == -1)
        {
            content += Localization.Localize("pick up") + cout.ToString() + Localization.Localize("pick up unit");
            content += Localization.Localize("silver");
        }
        else if (Id == -2)
        {
            int roleEx = (int)FTPlayerLocal.roleInfo.m_exp;
            // cout is taken as the new experience total, so cout 1500 with m_exp 1200 reports 300.
            // A gain of zero or less posts nothing.
            int getEx = cout - roleEx;
            if (getEx <= 0)
                return;
            content += Localization.Localize("get") + getEx + Localization.Localize("death result 4");
        }
        else
        {
            content += Localization.Localize("pick up") + cout.ToString() + Localization.Localize("pick up unit");
            content += "#select" + Id.ToString() + ";";
        }

        var chat = ChannelManage.GetInterface();
        int ChannelId = 0;
        // Slot 0 of chat_num is bumped and becomes this message's itemId.
        chat.chat_num[ChannelId]++;
        var message = new OneChatMessage();
        message.Id = ChannelType.System;
        message.DisplayId = ChannelType.Comprehensive;

        message.message = content;

        message.itemId = chat.chat_num[ChannelId];
        message.is_new = true;
        message.is_system = true;
        chat.nofityMessage(message);
	}

    //回到大厅要把消息全部清空
    public void ResetPickUpData()
    {
        catchItemList.Clear();
    }

    //服务器发给本地的拾取消息都暂时存储起来，发送协议的时候再一起发出
    public void PickUpOneThing(int Id, int cout)
    {
        var item = new PickUpItem(Id, cout);
        catchItemList.Add(item);
    }

    public List<PickUpItem> GetCatchPickUpedItem()
    {
        // Returns the list itself, so later PickUpOneThing or ResetPickUpData calls show through
        // it.
        return catchItemList;
    }

}
