/*
 * Keeps the client's list of limited-time activities in a lazily created singleton, split into an
 * Activity layer and a Daily layer keyed by activity id. UpdateActivityInfo replaces the whole
 * list from a server message, then rebuilds local push notifications and the activity red-dot
 * count; UpdateSomeOneActivityInfo swaps in a single entry. Lookups by id also compute the seconds
 * until the current window ends or the next one starts. The window methods remember the requested
 * activity id and the opened GTWindow so CloseWindow can close it later.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using PBMessage;
using FallenTitan;
using ZalveFen;

/// <summary>
/// Client-side copy of one activity record; every field except tipstime is filled from
/// GM_ActivityData.
/// </summary>
public class LimitedActivity_Detail
{
	public int activity_id;
	public string activity_name;
	public string activity_rules;
	public string activity_describe;
	public int activity_level;
	public string timelist;
	public bool activity_start;
	public int maxtimes;
	public int jointimes;
	public int activity_type;
	public int Isever;
	//能不能参加
	public ActivityButton Btn_type;

	public List<GM_TimeLimit> Timelist;

	//显示倒计时
	public long tipstime;
	public bool isAdd;
	public int addTimes;
}

public class LimitedActivityManager
{
		#region 配置
		int TipsNum = 1;//明天活动的本地提示个数。每次都取活动的第一个时间进行提示
		int fowardminute = 1;//results about 开启时间 (fowardminute=1) to be in time , value >=0
		/// <summary>
		/// Inclusive hour range, 6 to 21, that a notification time must fall in; since only Hour is
		/// compared, 21:59 still passes.
		/// </summary>
		int TipsTimeMin = 6;
		int TipsTimeMax = 21;
		int TipsAllDays = 15;//循环天数
		#endregion

    /// <summary>
    /// Outer key is the layer, inner key the activity id. Created empty in the constructor, so it
    /// is not null, but it has no layers until UpdateActivityInfo runs.
    /// </summary>
    private Dictionary<LimitedActivity_Layer, Dictionary<int, LimitedActivity_Detail>> m_activity_data_list = null;
    private GTWindow m_window = null;
    private int m_activityid = 0;
	private LimitedActivityManager()
	{
		m_activity_data_list = new Dictionary<LimitedActivity_Layer, Dictionary<int, LimitedActivity_Detail>> ();
	}
    static private LimitedActivityManager m_instance = null;
    /// <summary>
    /// Creates the single instance on first call; the constructor is private.
    /// </summary>
    static public LimitedActivityManager GetManager()
	{   
		if (m_instance == null)
		{
			m_instance = new LimitedActivityManager();
		}
		return m_instance;
	}
  /// <summary>
  /// Activity id the limited-activity window was last opened with; 0 when opened without one.
  /// </summary>
  public int ActivityID
  {
    get { return m_activityid; }
    set { m_activityid = value; }
  }

  /// <summary>
  /// Needs the Daily layer to exist, which happens only after UpdateActivityInfo, else the indexer
  /// throws; running it twice throws on the repeated ids.
  /// </summary>
  private void Test()
  {
    for (int i = 0; i < 3; ++i)
	{
	  LimitedActivity_Detail lad = new LimitedActivity_Detail();
	  lad.activity_id = 1000000 + i;
	  lad.activity_describe = "test" + i.ToString();
	  lad.activity_level  = 1;
	  if (0 == i)
	  {
	    lad.activity_name = "zhen ying zhan";
	  }else{
	  lad.activity_name = "Test fuben " + i.ToString();
	  }
	  lad.activity_rules = "norules"; 
	  lad.jointimes = 0;
	  lad.maxtimes = 99;
	  lad.timelist = "00:00-23:23";
      lad.activity_type = 2;
	  lad.Btn_type = ActivityButton.AB_enter;
		lad.Timelist = new List<GM_TimeLimit> ();
		lad.Isever = 0;
		lad.isAdd = false;
		lad.addTimes = 0;
	  lad.activity_start = true;
      m_activity_data_list[LimitedActivity_Layer.Daily].Add(lad.activity_id, lad);
	}
  }
  /// <summary>
  /// Rebuilds both layers from scratch: type 1 goes to Activity, type 2 to Daily, and any other
  /// type is dropped. A repeated id within one type makes Dictionary.Add throw before Clear runs,
  /// so the old list is left as it was.
  /// </summary>
  public void UpdateActivityInfo(PBMessage.GM_ActivityDataList pdata)
  {
		Dictionary<int, LimitedActivity_Detail> ActivityDictionary = new Dictionary<int, LimitedActivity_Detail>();
		Dictionary<int, LimitedActivity_Detail> DailyDictionary = new Dictionary<int, LimitedActivity_Detail>();
		for (int i=0;i<pdata.data.Count;++i)
		{
			GM_ActivityData data = pdata.data[i];
			LimitedActivity_Detail item = new LimitedActivity_Detail();
			item.activity_id = data.activityid;
			item.activity_describe = data.describe;
			item.activity_level = data.level;
			item.activity_name = data.name;
			item.activity_rules = data.rules;
			item.jointimes = data.jointimes;
			item.maxtimes = data.times;
			item.timelist = data.strtime;
			item.activity_type = data.activity_type;
			item.Btn_type = (ActivityButton)data.buttontype;
			item.Timelist = data.timelist;
			item.Isever = data.isEver;
			item.isAdd = data.isadd;
			item.addTimes = data.addtimes;
			//Check is activity which type 活动 / 日常
			if (data.isactivity == 1)
			{
				item.activity_start = true;
			}else{
				item.activity_start = false;
			}

			if (item.activity_type == 1)
			{
				ActivityDictionary.Add (item.activity_id , item);
			}

			if (item.activity_type == 2)
			{
				DailyDictionary.Add(item.activity_id , item);
			}

		}

		m_activity_data_list.Clear ();
		m_activity_data_list.Add (LimitedActivity_Layer.Activity , ActivityDictionary);
		m_activity_data_list.Add (LimitedActivity_Layer.Daily, DailyDictionary);
		// Notifications are derived from the list, so they are rebuilt only once both new layers
		// are in place.
		StartAddLoalTips ();
		//刷新可参加活动红点
		NotifyCouldJoinActivity ();
   }
   
   public Dictionary<LimitedActivity_Layer, Dictionary<int, LimitedActivity_Detail>> GetActivityInfo()
	{
		return m_activity_data_list;
	}
	public void NotifyCouldJoinActivity()
	{
		// The red-dot count is only ever 1 or 0, not the number of joinable activities.
		if (IsShowMainUITips()) {
			NewGuidanceManage.GetInterface ().nofitySetFunctionNumber (SYSTEM_UNLOCK_LIST.NPG_ACTIVITY, 1);
		} else {
			NewGuidanceManage.GetInterface ().nofitySetFunctionNumber (SYSTEM_UNLOCK_LIST.NPG_ACTIVITY, 0);
		}
	}
	//是否显示主界面限时活动按钮动态提醒特效
	public bool IsShowMainUITips()
	{
		bool IsShow = false;
		if (m_activity_data_list == null) {
			return IsShow;
		}
		foreach (KeyValuePair <LimitedActivity_Layer, Dictionary<int,LimitedActivity_Detail> > dic in m_activity_data_list)
		{
			foreach(KeyValuePair<int,LimitedActivity_Detail> secDic in dic.Value)
			{
				//1、活动开始  
				//2、有次数限制  ，参加的次数大于0
				if( secDic.Value.activity_start)
				{
					if(secDic.Value.maxtimes>0 )
					{
							if(secDic.Value.jointimes>0)
							{
								//显示动态特效
								IsShow = true;//有可参加活动
							}
					}else{
						//显示动态特效
						IsShow = true;
					}
				}
			}
		}
		return IsShow;
	}
	/// <summary>
	/// Replaces a matching entry within its current layer, even if activity_type has changed;
	/// unknown ids are ignored. The new entry's tipstime is 0 until the next lookup.
	/// </summary>
	public void UpdateSomeOneActivityInfo (PBMessage.GM_ActivityData pdata)
	{
		if (m_activity_data_list == null) {
			return;
		}
		foreach (KeyValuePair <LimitedActivity_Layer, Dictionary<int,LimitedActivity_Detail> > dic in m_activity_data_list)
		{
			foreach(KeyValuePair<int,LimitedActivity_Detail> secDic in dic.Value)
			{
				if(secDic.Key == pdata.activityid)
				{
					LimitedActivity_Detail item = new LimitedActivity_Detail();
					item.activity_id = pdata.activityid;
					item.activity_describe = pdata.describe;
					item.activity_level = pdata.level;
					item.activity_name = pdata.name;
					item.activity_rules = pdata.rules;
					item.jointimes = pdata.jointimes;
					item.maxtimes = pdata.times;
					item.timelist = pdata.strtime;
					item.activity_type = pdata.activity_type;
					item.Btn_type = (ActivityButton)pdata.buttontype;
					item.Timelist = pdata.timelist;
					item.Isever = pdata.isEver;
					item.isAdd = pdata.isadd;
					item.addTimes = pdata.addtimes;
					//Check is activity which type 活动 / 日常
					if (pdata.isactivity == 1)
					{
						item.activity_start = true;
					}else{
						item.activity_start = false;
					}
					// Breaking right after the write keeps the modified inner dictionary from
					// being enumerated further.
					dic.Value[secDic.Key] = item;
					break;
				}
			}
		}
		NotifyCouldJoinActivity ();
   }

	/// <summary>
	/// Returns the stored object itself after writing its tipstime, so every lookup, including
	/// GetActivityOpenState, updates that field; null when no layer has the id.
	/// </summary>
	public LimitedActivity_Detail GetActivityDetailInfoByID (int id)
	{
		foreach (KeyValuePair <LimitedActivity_Layer, Dictionary<int,LimitedActivity_Detail>> dic in m_activity_data_list)
		{
			foreach(KeyValuePair<int,LimitedActivity_Detail> secDic in dic.Value)
			{
				//先判断这个活动的ID对不对，对了判断时间。
				if (secDic.Key == id)
				{
					DateTime serverTime = FTServerTimer.Instance ().getServerDataTime ();
					// Server time minus the 1970 epoch converted to local time gives seconds, for
					// comparison with the GM_TimeLimit start and end values.
					DateTime unixRootTime = TimeZone.CurrentTimeZone.ToLocalTime (new DateTime (1970, 1, 1));
					long serverLongTime ,durTime;

					TimeSpan ts = serverTime - unixRootTime;
					serverLongTime  = (long)ts.TotalSeconds;

					durTime = Getdurtime (secDic.Value.Timelist, serverLongTime , secDic.Value.activity_start);
					secDic.Value.tipstime = durTime;// 剩余时间（s）
					return secDic.Value;
				}
			}
		}
		return null;
	}

	public bool GetActivityOpenState (int id)
	{
		LimitedActivity_Detail info = GetActivityDetailInfoByID (id);
		if (info != null)
		{
			return info.activity_start;
		}
		return false;
	}

	/// <summary>
	/// A missing id returns 0, the same as zero joins.
	/// </summary>
	public int GetActivityJoinTimesByID(int id)
	{
		if (m_activity_data_list == null) {
			return 0;
		}
		foreach (KeyValuePair <LimitedActivity_Layer, Dictionary<int,LimitedActivity_Detail> > dic in m_activity_data_list)
		{
			foreach(KeyValuePair<int,LimitedActivity_Detail> secDic in dic.Value)
			{
				if(secDic.Key == id)
				{
					return secDic.Value.jointimes;
				}
			}
		}
		return 0;
	}

	/// <summary>
	/// Started: the smallest time left among windows not yet ended, e.g. now 1000 with ends 1300
	/// and 1600 gives 300, and 0 if none remain. Not started: the shortest wait until a window
	/// starts. In both branches 0 doubles as the unset marker.
	/// </summary>
	public long Getdurtime (List<GM_TimeLimit> timedata, long nowtime, bool isstart)
	{
		long durtimes = 0;
		int count = timedata.Count;
		if (isstart) {
			for (int i = 0; i < count; ++i) {
				GM_TimeLimit item = timedata [i];
				if (nowtime < item.endtime) {
					long remaining = item.endtime - nowtime;
					if (durtimes == 0) {
						durtimes = remaining;
					} else if (remaining < durtimes) {
						durtimes = remaining;
					}
				}
		
			}
		} else {
            // Earliest start across all windows; a 0 start counts as unset and is overwritten by
            // the next window's start.
            int starttime = 0;
            long tmptimes = 0;
            for (int i = 0; i < count; ++i)
            {
                GM_TimeLimit item = timedata[i];
                if (starttime == 0)
                {
                    starttime = item.starttime;
                }
                if (starttime>item.starttime)
                {
                    starttime = item.starttime;
                }
            }
            for (int i = 0; i < count;++i )
            {
                GM_TimeLimit item = timedata[i];
                tmptimes = item.starttime - nowtime;
                // A start already passed is replaced by the earliest start a day later: now 50000
                // with starts 36000 and 72000 gives 72400 and 22000, so 22000.
                if (tmptimes < 0)
                {
                    tmptimes = starttime + 3600*24 - nowtime;
                }
                if (durtimes == 0)
                {
                    durtimes = tmptimes;
                }
                else if(durtimes > tmptimes)
                {
                    durtimes = tmptimes;
                }
            }
		}
		return durtimes;
	}
    public void OpenLimitActivityWindow()
    {
      // Opening without an id resets ActivityID to 0.
      m_activityid = 0;
      OpenLimitActivityWindow(m_activityid);
    }
    public void OpenLimitActivityWindow(int activityid)
    {
      // Stored first, so ActivityID reports it from here on.
      m_activityid = activityid;
      GTScene curr_scene = FTCharacterManager.GetManager().GetScene();
      GTWindowManager.OpenWindow(curr_scene, "ui/scene_limited_activity/ui", GTWindow.WindowLayer.SubWindow, typeof(FTWindowLimitedActivity), OpenWindowCallBack);
    }
    private void OpenWindowCallBack(GTWindow win)
    {
      // A null result leaves any previously kept window reference unchanged.
      if (win != null)
      {
        m_window = win;
      }
    }

	/// <summary>
	/// Returns false without calling the window manager when the open callback kept no window.
	/// </summary>
	public bool CloseWindow()
	{
      if (m_window != null)
      {
        GTWindowManager.CloseFirstForwardWindow();
        GTWindowManager.SetCloseDelegate(null);
        GTWindowManager.CloseWindow(ref m_window);
		return true;
      }   
		return false;
	}

	public void StartAddLoalTips()
	{
		// Clearing every pending notification first means each list update rebuilds the set
		// instead of adding to it.
		GameApplicationInformation.getInstance().ClearAllNotification();//移除所有推送
		// Activity tips depend on system 35 being unlocked; shop and tree tips are added
		// regardless.
		if (Guide_Model.SystemIsUnlock (35, false)) {
			AddLocalActivityTips ();
		}
		AddLocalShopTips ();
		TreeManager.GetInstance ().AddLocalTreeTips ();
	}

	private void AddLocalShopTips()
	{
		ShopKind ShopData = ShopModle.m_Kinds;
		if(ShopData == null){
			return;
		}
		ShopKind Kind = ShopData.getShopKindByID(1012);
		if(Kind == null){
			return;
		}
		ShopObject Object = Kind.getShopObjectById(122);
		if(Object==null){
			return;
		}
		if(Object.m_lefttime <= 0){
			return;
		}
		// Seconds left now: m_lefttime minus game seconds since Object.time; e.g. 3600 left,
		// recorded at 100 and now 400, gives 3300, so the tip falls 3300 s after current server
		// time.
		int deltaime = (int)(Time.time - Object.time);
		int deltatime = Object.m_lefttime - deltaime;
		
		DateTime desert = FTServerTimer.Instance().getServerDataTime();
		desert =	desert.AddSeconds(deltatime);
		// Only the first time is checked against the hour range; the later ones, each 20 hours
		// after the one before, are not rechecked.
		if (desert.Hour >= TipsTimeMin && desert.Hour <= TipsTimeMax)
		{
			string finalstr = Localization.Localize("ActivityLocalTips_0");				
			for (int j=0;j<TipsAllDays;++j)
			{
				if(j!=0)
				{
					desert = desert.AddHours (20);
				}
				GameApplicationInformation.getInstance().AddLocalNotification(desert.Minute,desert.Hour,desert.Day,desert.Month,desert.Year,finalstr,false);
			}
		}
	}

	/// <summary>
	/// For each of TipsAllDays days, picks one random eligible activity and one random in-range
	/// start time of it, shifts that time forward by the day index and schedules it, so at most 15
	/// tips are added.
	/// </summary>
	private void AddLocalActivityTips()
	{
		List<int> ActiveList = new List<int> ();

		SelectActivity (ActiveList);
		
		int listLow = 0;
		int listHi = ActiveList.Count;
		int listAmt = ActiveList.Count;
		if (0 == listAmt || 0 == listHi)
		{
			return;
		}
		
		for (int i = 0; i < TipsAllDays; ++i)
		{
			// Unity's integer Range excludes the upper bound, so the index stays inside
			// ActiveList.
			int listResult  = UnityEngine.Random.Range (listLow , listHi) ;

			//需要重新去开启时间
			LimitedActivity_Detail detail = GetActivityDetailInfoByID(ActiveList[listResult]);
			if (detail != null)
			{
				string finalstr = Localization.Localize("ActivityLocalTips_" + detail.activity_id.ToString());
				List<DateTime> dttList = new List<DateTime>();
				List<GM_TimeLimit> days = detail.Timelist;
				for (int j=0;j<days.Count;++j)
				{
					GM_TimeLimit item = days[j];
					DateTime desert = MathOperation.GetUnixTimestamp(item.starttime.ToString());

					//时间范围判定
					if (desert.Hour >= TipsTimeMin && desert.Hour <= TipsTimeMax)
					{
						dttList.Add (desert);
					}
				}

				// An activity with no in-range start leaves that day without a tip.
				if (dttList.Count == 0)
				{
					continue;
				}
				int days_hit = UnityEngine.Random.Range (0, dttList.Count);
				DateTime tipsTime = dttList[days_hit];
				// The date comes from the start timestamp plus i days.
				tipsTime = tipsTime.AddDays (i);
				GameApplicationInformation.getInstance().AddLocalNotification(tipsTime.Minute,tipsTime.Hour,tipsTime.Day,tipsTime.Month,tipsTime.Year,finalstr,false);
			}
		}
	}

	/// <summary>
	/// Draws random activities until TipsNum of them have a tip or listAmt counted draws are spent;
	/// the first in-range start of each gets 15 daily notifications fowardminute minutes early.
	/// </summary>
	private void OlderAddLocalActivityTips()
	{
		bool tmpsign  = true;
		List<int> ActiveList = new List<int> ();
		List<int> IncludeList = new List<int> ();
		
		SelectActivity (ActiveList);
		
		int listLow = 0;
		int listHi = ActiveList.Count;
		int listAmt = ActiveList.Count;
		if (0 == listAmt || 0 == listHi)
		{
			tmpsign = false;
		}

		int Forcync = 0;
		int ChangeNum = 0;
		while (tmpsign) {
			int listResult  = UnityEngine.Random.Range (listLow , listHi) ;

			if(listResult < listAmt)
			{
				LimitedActivity_Detail detail = GetActivityDetailInfoByID(ActiveList[listResult]);
				if (detail != null)
				{
					// A repeated pick goes back to the draw without counting toward the listAmt
					// limit.
					if(IncludeList.Contains(detail.activity_id))
					{
						continue;
					}
					bool foundlocaltips = false;
					string finalstr = Localization.Localize("ActivityLocalTips_" + detail.activity_id.ToString());				
					List<GM_TimeLimit> days = detail.Timelist;
					for (int j=0;j<days.Count;++j)
					{
						GM_TimeLimit item = days[j];
						DateTime desert = MathOperation.GetUnixTimestamp(item.starttime.ToString());
						
						//时间范围判定
						if (desert.Hour >= TipsTimeMin && desert.Hour <= TipsTimeMax)
						{
							// 60 * fowardminute seconds earlier: with 1 minute, a 10:00 start
							// gives 09:59.
							DateTime dttdesert = MathOperation.GetUnixTimestamp((item.starttime - 60 * fowardminute).ToString());
							for (int k=0;k<TipsAllDays;++k)
							{
								if(k!=0)
								{
									dttdesert = dttdesert.AddDays (1);
								}
								GameApplicationInformation.getInstance().AddLocalNotification(dttdesert.Minute,dttdesert.Hour,dttdesert.Day,dttdesert.Month,dttdesert.Year,finalstr,false);
							}
							foundlocaltips = true;
							break;
						}		
						
					}
					if(foundlocaltips)
					{
						if(!IncludeList.Contains(detail.activity_id))
						{
							IncludeList.Add (detail.activity_id);
						}
						ChangeNum++;
						if(ChangeNum >= TipsNum)
						{
							tmpsign = false;
							break;
						}
					}
					
				}
			}
			
		
			Forcync++;
			if(Forcync == listAmt)
			{
				tmpsign= false;
				break;
			}

		}
		ActiveList.Clear ();
	}

	/// <summary>
	/// Appends to the caller's list, without clearing it, each activity id with at least one start
	/// time in the hour range; Contains keeps each id once.
	/// </summary>
	private void SelectActivity(List<int> m_list)
	{
		foreach (KeyValuePair <LimitedActivity_Layer, Dictionary<int,LimitedActivity_Detail>> dic in m_activity_data_list)
		{
			foreach(KeyValuePair<int,LimitedActivity_Detail> secDic in dic.Value)
			{
				for (int j=0;j<secDic.Value.Timelist.Count;++j)
				{
					GM_TimeLimit item = secDic.Value.Timelist[j];
					DateTime desert = MathOperation.GetUnixTimestamp(item.starttime.ToString());
					if (desert.Hour >= TipsTimeMin && desert.Hour <= TipsTimeMax)
					{
						if(!m_list.Contains(secDic.Value.activity_id))
						{
							m_list.Add(secDic.Value.activity_id);
						}
					}
				}
			}
		}
	}
}
