/*
 * Stores card prices from the server in a singleton. getintance creates it on first use, and the
 * constructor also sets the instance. initdata appends prices without clearing, so a second call
 * adds them again. getprice returns the live list.
 */
using UnityEngine;
using System.Collections.Generic;
using PBMessage;

public class plateinfo
{
	List<uint> price = new List<uint> ();

    public plateinfo()
	{
		price = new List<uint>();
		m_Instaince = this;
	}

	private static plateinfo m_Instaince = null;
	public static plateinfo getintance()
	{
		if(m_Instaince == null)
			m_Instaince = new plateinfo();
		return m_Instaince;
	}

	public void initdata(PBMessage.GM_SwitchCardInfo cardinfo)
	{
		foreach(uint i in cardinfo.cardprise)
		{
			price.Add( i );
		}
	}

	public List<uint> getprice
	{
		get
		{
            return price;
        }
    }
}
