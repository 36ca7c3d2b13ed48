/*
 * A lazily created singleton that keeps elite fb records keyed by fb type id, filled from a
 * GM_EliteFBs message by InitElitefbData.
 */
using System.Collections.Generic;
using PBMessage;
using ZalveFen;
using FallenTitan;
public class ElitefbinfoManager
{
	private Dictionary<int,elitefbdata> m_elitefbdatas;
	static ElitefbinfoManager m_instance;
	private ElitefbinfoManager()
	{
		m_elitefbdatas = new Dictionary<int, elitefbdata>();
		m_instance = this;
	}
	public Dictionary<int,elitefbdata> getelitefbdata
	{
		get{
			return m_elitefbdatas;
		}
	}
	public static ElitefbinfoManager getinstance()
	{
		if(m_instance == null)
		{
			m_instance = new ElitefbinfoManager();
		}
		return m_instance;
	}
	
	public void InitElitefbData(GM_EliteFBs fbs)
	{
		for(int i = 0; i < fbs.fbdatas.Count;i++)
		{
			elitefbdata itemdata = new elitefbdata();
			itemdata.m_fbtypeid = fbs.fbdatas[i].fbtypeid;
			itemdata.m_recordtime = fbs.fbdatas[i].recordtime;
			itemdata.hightest_recordtime = fbs.fbdatas[i].highest_recordtime;
			itemdata.hightest_recordrole = fbs.fbdatas[i].highest_record_rolename;
			itemdata.Last_times = fbs.fbdatas[i].todaylefttimes;
			// A record counts as locked when isunlock is 0, so m_islock is the inverse of the
			// server flag.
			itemdata.m_islock = fbs.fbdatas[i].isunlock == 0? true:false;
			// Dictionary.Add throws on a type id already stored, so a second call with overlapping
			// ids fails.
			m_elitefbdatas.Add(itemdata.m_fbtypeid,itemdata);
		}
	}
}
