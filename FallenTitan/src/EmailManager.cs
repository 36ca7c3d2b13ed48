/*
 * Keeps one shared cache of the player's mail: a receive list, a send list, and a dictionary from
 * mail gmid to attachment entries built from each received mail's items. GetInstance creates the
 * instance and its three collections on first call. Callers then add mails, and the Add methods
 * accept or refuse each one by its state. Adding or deleting a received mail also adds or drops
 * its entry in the attachment dictionary, and ClearCache empties all three collections.
 */
using UnityEngine;
using System.Collections.Generic;
using PBMessage;
using System;
public class EmailManager {
	
	private static EmailManager instance;
	//收件箱里的邮件
	private List<GM_Mail> receiveList;
	//收件箱最大邮件数目
	private	int maxReceiveNum;
	
	//道具字典
	private Dictionary<ulong, List<EmailItemProp>> itemDic;
	//发件箱邮件
	private List<GM_Mail> sendList;

	private EmailManager()
	{
		// Cap read by AddEmailToReceiveBox; nothing here changes it after construction.
		maxReceiveNum = 99;
	}
	
	public List<GM_Mail> ReceiveList
	{
		get{return receiveList;}
	}
	
	public List<GM_Mail> SendList
	{
		get{return sendList;}
	}
	
	public int MaxReceiveNum
	{
		get{return maxReceiveNum;}
	}
	
	public Dictionary<ulong, List<EmailItemProp>> ItemDic
	{
		get{return itemDic;}
	}
	/// <summary>
	/// Created lazily and never reset. The lists and dictionary are built here rather than in the
	/// constructor, and the Add methods rebuild them if they are null.
	/// </summary>
	public static EmailManager GetInstance()
	{
		if(instance == null)
		{
			instance = new EmailManager();
			instance.receiveList = new List<GM_Mail>();
			instance.sendList = new List<GM_Mail>();
			instance.itemDic = new Dictionary<ulong, List<EmailItemProp>>();
		}
		return instance;
	}
	
	public void ClearCache()
	{
		DeleteAllEmailInReceiveBox();
		DeleteAllEmailInSendBox();
	}
	
	/// <summary>
	/// 获取收件箱中邮件数目
	/// </summary>
	public int GetReceiveBoxNum()
	{
		return receiveList.Count;
	}
	
	/// <summary>
	/// 获取发送箱中邮件数目
	/// </summary>
	public int GetSendBoxNum()
	{
		return sendList.Count;
	}
	
	/// <summary>
	/// 根据邮件Gmid查找收件箱中的邮件
	/// </summary>
	public GM_Mail FindEmailInReceiveBox(ulong gmid)
	{
		// Linear scan that returns the first mail with a matching gmid, or null when none match or
		// the list is empty.
		if(receiveList == null || receiveList.Count == 0)
		{
			return null;
		}
		else
		{
			for(int i = 0; i < receiveList.Count; i++)
			{
				GM_Mail mail = receiveList[i];
				if(mail.gmid == gmid)
				{
					return mail;
				}
			}
			return null;
		}
	}
	
	/// <summary>
	/// Same first-match linear lookup as FindEmailInReceiveBox, over the send list.
	/// </summary>
	public GM_Mail FindEmailInSendBox(ulong gmid)
	{
		if(sendList == null || sendList.Count == 0)
		{
			return null;
		}
		else
		{
			for(int i = 0; i < sendList.Count; i++)
			{
				GM_Mail mail = sendList[i];
				if(mail.gmid == gmid)
				{
					return mail;
				}
			}
			return null;
		}
	}
	
	/// <summary>
	/// 添加一封邮件到收件箱
	/// </summary>
	public bool AddEmailToReceiveBox(GM_Mail mail)
	{
		// Mails with state 2 go only to the send list, so they are refused here and the caller
		// gets false.
		if(mail == null || mail.state == 2)
		{
			return false;
		}
		
		if(receiveList == null)
		{
			receiveList = new List<GM_Mail>();
		}
		
		// With 99 mails nothing is evicted and the list grows to 100. Once it holds 100, the entry
		// at index 0 (the earliest added) and its attachments are removed before the new mail is
		// appended, so the list stays at 100.
		if(receiveList.Count > maxReceiveNum)
		{
			DeleteOneEmailInReceiveBox(receiveList[0]);
		}
		
		receiveList.Add(mail);
		// Builds this mail's attachment entry; a mail without items gets no dictionary entry.
		AddItem(mail.gmid, mail.items);
		return true;
	}
	
	public bool AddEmailToSendBox(GM_Mail mail)
	{
		// Only state 2 is accepted here; the send list has no size cap and gets no attachment
		// entry.
		if(mail == null || mail.state != 2)
		{
			return false;
		}
		
		if(sendList == null)
		{
			sendList = new List<GM_Mail>();
		}
		
		sendList.Add(mail);
		
		return true;
	}
	
	/// <summary>
	/// Looks the mail up by gmid first, so an unknown gmid returns false and leaves the attachment
	/// dictionary untouched.
	/// </summary>
	public bool DeleteOneEmailInReceiveBox(ulong gmid)
	{
		GM_Mail mail = FindEmailInReceiveBox(gmid);
		if(mail == null)
		{
			return false;
		}
		receiveList.Remove(mail);
		
		RemoveItem(gmid);
		
		return true;
	}
	
	/// <summary>
	/// Unlike the gmid overload, this does not check that the mail is in the list. It returns true
	/// for any non-null mail and still drops that gmid's attachment entry.
	/// </summary>
	public bool DeleteOneEmailInReceiveBox(GM_Mail mail)
	{
		if(mail == null)
		{
			return false;
		}
		ulong gmid = mail.gmid;
		receiveList.Remove(mail);
		
		RemoveItem(gmid);
		
		return true;
	}
	
	/// <summary>
	/// Turns each GM_MailItem into an EmailItemProp. An existing entry for the same gmid is
	/// replaced, not merged.
	/// </summary>
	private void AddItem(ulong gmid, List<GM_MailItem> list)
	{
		if(list == null || list.Count == 0)
		{
			return;
		}
		if(itemDic == null)
		{
			itemDic = new Dictionary<ulong, List<EmailItemProp>>();
		}
		
		List<EmailItemProp> items = new List<EmailItemProp>();
		for(int i = 0; i < list.Count; i++)
		{
			GM_MailItem item = list[i];
			EmailItemProp prop = new EmailItemProp(item);
			items.Add(prop);
		}
		
		if(itemDic.ContainsKey(gmid))
		{
			itemDic[gmid] = items;
		}
		else
		{
			itemDic.Add(gmid, items);
		}
	}
	
	/// <summary>
	/// Removes the item.
	/// </summary>
	/// <param name="gmid"> 邮件id，附带物品id</param>
	public void RemoveItem(ulong gmid)
	{
		if(null != itemDic && itemDic.ContainsKey(gmid))
		{
			itemDic.Remove(gmid);
		}
	}
	
	public bool DeleteAllEmailInReceiveBox()
	{
		// Clears every attachment entry before the emptiness check, so the dictionary is emptied
		// even when the receive list is already empty and false is returned.
		if(null != itemDic)
		{
			itemDic.Clear();
		}
		
		if(receiveList == null || receiveList.Count == 0)
		{
			return false;
		}
		receiveList.Clear();
		return true;
	}
	
	/// <summary>
	/// 删除发送箱的一个邮件
	/// </summary>
	public bool DeleteOneEmailInSendBox(ulong gmid)
	{
		GM_Mail mail = FindEmailInSendBox(gmid);
		if(mail == null)
		{
			return false;
		}
		sendList.Remove(mail);
		return true;
	}
	
	/// <summary>
	/// 删除发送箱的所有邮件
	/// </summary>
	public bool DeleteAllEmailInSendBox()
	{
		if(sendList == null || sendList.Count == 0)
		{
			return false;
		}
		sendList.Clear();
		return true;
	}
	
	/// <summary>
	/// 查找一个收件邮件里的道具数据
	/// </summary>
	public List<EmailItemProp> FindItemInReceiveBox(ulong emailGmid)
	{
		// Returns the stored list object itself, so later removals by DeleteItemInReceiveBox show
		// up in lists that callers already hold.
		if(itemDic.ContainsKey(emailGmid))
		{
			return itemDic[emailGmid];
		}
		return null;
	}
	
	/// <summary>
	/// 根据Index获取邮件附带的某个物品的类型ID
	/// </summary>
	public Type_Object GetItemByIndex(ulong gmid, int index)
	{
		if(!itemDic.ContainsKey(gmid))
		{
			return null;
		}
		List<EmailItemProp> emailItem = itemDic[gmid];
		// An index at or past the end of the attachment list yields null.
		if(null == emailItem || emailItem.Count <= index)
		{
			return null;
		}
		
		EmailItemProp emailProp = emailItem[index];
		if(null == emailProp)
		{
			return null;
		}
		return emailProp.Obj;
	}
	
	/// <summary>
	/// Overload of the private AddItem that only fills Obj on an existing attachment entry; it adds
	/// nothing, and unknown mails or out-of-range indexes are ignored.
	/// </summary>
	public void AddItem(ulong emailGmid, int index, Type_Object to)
	{
		List<EmailItemProp> emailItem = FindItemInReceiveBox(emailGmid);
		if(null == emailItem || emailItem.Count <= index)
		{
			return;
		}
		
		EmailItemProp emailProp = emailItem[index];
		if(null != emailProp)
		{
			emailProp.Obj = to;
		}
	}
	
	/// <summary>
	/// 根据物品的gmid删除收件箱邮件所附带的道具数据
	/// </summary>
	/// <returns>返回移除的邮件数据</returns>
	public EmailItemProp DeleteItemInReceiveBox(ulong emailGmid, long itemGmid)
	{
		List<EmailItemProp> emailItem = FindItemInReceiveBox(emailGmid);
		if(null == emailItem || emailItem.Count == 0)
		{
			return null;
		}
		
		for(int i = 0; i < emailItem.Count; i++)
		{
			EmailItemProp prop = emailItem[i];
			// Matches on the attachment's own Gmid (a long), not on the mail gmid. Only the first
			// match is removed and returned.
			if(null != prop && prop.Gmid == itemGmid)
			{
				emailItem.Remove(prop);
				return prop;
			}
		}
		
		return null;
	}
	
	public int GetEmailIndex(GM_Mail mail)
	{
		if(null == receiveList || receiveList.Count == 0)
		return -1;
		// IndexOf gives -1 when the mail is not in the list, the same value as the empty case.
		return receiveList.IndexOf(mail);
	}
	
	public int GetNewEmailNum()
	{
		if(receiveList == null || receiveList.Count == 0)
		{
			return 0;
		}
		
		int count = 0;
		for(int i = 0; i < receiveList.Count; i++)
		{
			GM_Mail mail = receiveList[i];
			// Every non-zero state counts; null entries are skipped.
			if(null != mail && mail.state != 0)
			{
				count++;
			}
		}
		return count;
	}
	
	public int GetEmailNumHasItem()
	{
		if(receiveList == null || receiveList.Count == 0)
		{
			return 0;
		}
		
		if(itemDic == null || itemDic.Count == 0)
		{
			return 0;
		}
		
		int count = 0;
		for(int i = 0; i < receiveList.Count; i++)
		{
			GM_Mail mail = receiveList[i];
			if(null != mail)
			{
				// A mail counts only while its dictionary entry still holds at least one item, so
				// entries emptied by DeleteItemInReceiveBox are left out.
				if(itemDic.ContainsKey(mail.gmid))
				{
					List<EmailItemProp> itemList = itemDic[mail.gmid];
					if(null != itemList && itemList.Count > 0)
					{
						count++;
					}
				}
			}
		}
		return count;
	}
}

/// <summary>
/// Client-side copy of one mail attachment. The GM_MailItem constructor copies type id, gmid,
/// count, indate and seal; IsDynamicGift and Obj keep their defaults until set elsewhere, Obj
/// through EmailManager.AddItem.
/// </summary>
public class EmailItemProp
{
	private int typeId;
	
	
	public int TypeId
	{
		get{return typeId;}
	}
	
	public bool IsDynamicGift
	{
		get;
		set;
	}
	
	public long Gmid
	{
		get;
		set;
	}
	public Type_Object Obj
	{
		get;
		set;
	}
	
	public int Num
	{
		get;
		set;
	}
	
	public int Indate
	{
		get;
		set;
	}
	
	public int Seal
	{
		get;
		set;
	}
	
	public EmailItemProp()
	{
		
	}
	
	public EmailItemProp(GM_MailItem item)
	{
		typeId = item.typeId;
		Gmid = item.gmid;
		Num = item.num;
		Indate = item.indate;
		Seal = item.seal;
	}
}
