/*
 * Drives the wish-pond window: it builds one cloned plot object per server record, shows each plot
 * as empty, growing, ready to harvest or locked, and sends player actions through the tree model.
 * Server replies come back through the five Update*Result handlers registered in Start, which
 * store the new record in TreeManager and redraw the affected plot. Growing plots get a
 * CCountDownTime entry in TreeManager.m_timeManager, and FixedUpdate ticks those entries until
 * they reach zero and the plot becomes harvestable. Start must run before any reply arrives,
 * because it creates the plot list, the countdown table and the VIP unlock table that the later
 * steps read. The builder field is shared scratch space, so each user calls ToString on it before
 * the next use overwrites it.
 */
using UnityEngine;
using System.Collections.Generic;
using FallenTitan;
using PBMessage;
using System.Text;

public class UI_Tree : MonoBehaviour
{
    /// <summary>
    /// Tree model found by type in Start; it carries both outgoing requests (notifyfunction) and
    /// incoming result registrations.
    /// </summary>
    BaseModel m_model;
    TreeManager m_manager;
    TreeLocalManager m_localManager;
    /// <summary>
    /// Plot objects indexed by position; FindLand maps land id N to index N-1, so ids are expected
    /// to start at 1 and follow the order ProcessPond cloned them in.
    /// </summary>
    List<GameObject> m_wishPond_goList;
    
    /// <summary>
    /// Maps each value 1..8 used in ReadVipAccess to the lowest VIP level the database gives for
    /// it; ClickExtendHandler and MakeExtendLand look it up by land id.
    /// </summary>
    Dictionary<int, int> vipAccessDic;

    /// <summary>
    /// Scratch builder reused by secondToTimeString, TipResult, the colour-prefixed names and the
    /// countdown text.
    /// </summary>
    StringBuilder builder;

    string mayCollect;      // [FFFFFF]可收获
    string openVipLevel;

    void Start ()
    {
        // If the model is missing, Start stops here, so registration, the plot list and the
        // countdown table are not set up.
        m_model = ModelManager.GetModelManager().GetModelByName ( Model_Type.Model_Tree );
        if ( m_model == null )
        {
            Helper.LogError ( "UI_Tree.cs m_model is null...." );
            return;
        }
        RegisterViewObject();

        m_manager = TreeManager.GetInstance ();
        m_localManager = TreeLocalManager.GetInstance ();

        m_wishPond_goList = new List<GameObject> ();
        // A fresh table drops any countdowns left from an earlier instance of the window, whose
        // label references would point at destroyed objects.
        m_manager.m_timeManager = new Dictionary<int, CCountDownTime> ();

        // 猜测系统引导判定
        bool b_guide = Guide_Model.GetHasGuide ( NewGuidelines.NG_Tree );
        m_manager.m_now_guide = b_guide;
        if( m_manager.m_now_guide )
        {
            // The guide marker is hidden again by ClickEmptyLandHandler once the player taps an
            // empty plot.
            m_manager.SetGuideShow(true, transform, "pond/SystemGuide_1");
        }

        Init();

        ReadVipAccess();

        Utility.InitStringBuilder( ref builder, "[FFFFFF]", null );
        // Cached so that FixedUpdate does not rebuild this suffix every frame.
        mayCollect = builder.ToString();

        openVipLevel = Localization.Localize( "WishPond_vipOpen" );     // vip等级达到<{0}>解锁
    }
    void ReadVipAccess()
    {
        vipAccessDic = new Dictionary<int, int> ();

        LocalConifg.getInstance().open( "game.db" );
        // Each query takes the smallest viplevel whose propertyvalue is at least i. For example,
        // if propertyvalue 3 first appears at viplevel 4, then key 3 maps to 4.
        string str = "select min(viplevel) as viplevel, propertyvalue from type_vipaccess where propertytype = 29 and propertyvalue >= {0}";
        localItem item = null;
        for( int i = 1; i <= 8; ++i )
        {
            LocalConifg.getInstance().getLocalItem( string.Format( str, i ), out item );
            // When no row comes back for i, no key is added, and that land id is then treated as
            // needing no VIP level.
            if( item != null && item.read() )
            {
                int vipLevel = item.getByColumnName("viplevel", 0);
                vipAccessDic.Add( i, vipLevel );
            }
        }
        if( item != null )
            item.close();
    }
    
    void Init()
    {
        m_manager.m_isSendMsg = false;
    }

    void FixedUpdate()
    {
        // Walks the dictionary with a manual enumerator for Count steps. MakeHarvestLand only
        // changes a field of an entry, not the table itself, so the walk stays valid.
        Dictionary<int, CCountDownTime>.Enumerator iter = m_manager.m_timeManager.GetEnumerator ();

        for( int i = 0; i != m_manager.m_timeManager.Count; ++i )
        {
            iter.MoveNext();

            KeyValuePair<int, CCountDownTime> one = iter.Current;

            CCountDownTime info = one.Value;

            if( info.m_isShow == true )
            {
                // m_leftTime holds an absolute deadline in Time.time seconds. For example, a 600 s
                // record drawn at Time.time 100 has a deadline of 700, so at Time.time 400 left is
                // 300 and the label shows "00:05:00".
                int left = info.m_leftTime - (int)Time.time;
                if( left <= 0 )
                {
                    // On expiry the cached record is switched to state 2 locally without waiting
                    // for the server. MakeHarvestLand then clears m_isShow, so this branch runs
                    // only once per countdown.
                    info.m_realLeftTime = 0;
                    GM_WishPondInfo tree = m_manager.GetTreeByLandId(info.m_landId);
                    tree.m_LeftTime = 0;
                    tree.m_WishState = 2;
                    m_manager.SetTree(tree);
                    MakeHarvestLand(info.m_landId);
                }
                else
                {
                    if( info.m_label != null )
                    {
                        // Kept so the speed-up cost and the growing tip can read the current
                        // remaining seconds without recalculating them.
                        info.m_realLeftTime = left;

                        string t = secondToTimeString( left );

                        Utility.InitStringBuilder( ref builder, t, mayCollect );
                        info.m_label.text = builder.ToString();
                    }
                }
            }
        }
    }

    void OnDestroy()
    {
        UngisterViewObject ();
    }

    void RegisterViewObject()
    {
        // The registered names match this component's handler methods below, and OnDestroy
        // unregisters the same five.
        m_model.RegisterViewObject ( "UpdateOpenResult", gameObject );

        m_model.RegisterViewObject ( "UpdatePlantResult", gameObject );

        m_model.RegisterViewObject ( "UpdateHarvestResult", gameObject );

        m_model.RegisterViewObject ( "UpdateExtendResult", gameObject );

        m_model.RegisterViewObject ( "UpdateUpResult", gameObject );
    }

    void UngisterViewObject()
    {
        m_model.UngisterViewObject ( "UpdateOpenResult", gameObject );

        m_model.UngisterViewObject ( "UpdatePlantResult", gameObject );

        m_model.UngisterViewObject ( "UpdateHarvestResult", gameObject );

        m_model.UngisterViewObject ( "UpdateExtendResult", gameObject );
        
        m_model.UngisterViewObject ( "UpdateUpResult", gameObject );
    }

    void UpdateOpenResult( GM_WishPond_Return msg )
    {
        ProcessPond( msg );

        ProcessMoney();
    }

    void UpdatePlantResult( GM_WishPondPlant_Return msg )
    {
        // For each result handler, 1 means success; any other code is shown through TipResult.
        int result = msg.m_Result;
        if( result == 1 )
        {
            GM_WishPondInfo info = msg.m_WishPondInfo;

            SingleLandUpdate( info );

            // Only a successful plant sets this flag, and Init clears it each time the window
            // starts.
            m_manager.m_isSendMsg = true;
        }
        else
        {
            TipResult( "plant", result );
        }
    }

    void UpdateHarvestResult( GM_WishPondHarvest_Return msg )
    {
        int result = msg.m_Result;
        if( result == 1 )
        {
            GM_WishPondInfo info = msg.m_WishPondInfo;

            m_manager.SetTree( info );

            // The reply's plot is redrawn first, so the flying number starts from the plot's
            // updated view.
            GameObject land = FindLand( info.m_WishId );
            MakeLand( land, info );

            GM_WishPondHarvestInfo harvestInfo = msg.m_WishPondHarvestInfo;
            int harvestCount = harvestInfo.m_WishPondHarvestNum;
            
            Transform fly = land.transform.Find("fly_gold");
            // The template stays hidden; a named clone carries the number and flies off, and
            // MoveToGoldCallback destroys it when it arrives.
            fly.gameObject.SetActive( false );

            GameObject clone = MathOperation.Clone(fly, "xxx");
            
            clone.gameObject.SetActive( true );

            Transform num_t = clone.transform.Find( "num" );
            UILabel num_l = num_t.GetComponent<UILabel>();
            num_l.text = harvestCount.ToString();

            showGoldHarvestUIEffect( clone );
        }
        else
        {
            TipResult( "harvest", result );
        }
    }

    void UpdateExtendResult( GM_WishPondExtend_Return msg )
    {
        int result = msg.m_Result;
        if( result == 1 )
        {
            GM_WishPondInfo info = msg.m_WishPondInfo;
            SingleLandUpdate( info );
        }
        else
        {
            TipResult( "extend", result );
        }
    }

    void UpdateUpResult( GM_SpeedUp_Return msg )
    {
        int result = msg.m_Result;
        if( result == 1 )
        {
            GM_WishPondInfo info = msg.m_WishPondInfo;
            SingleLandUpdate( info );
        }
        else
        {
            TipResult( "speedup", result );
        }
    }

    void ProcessPond( GM_WishPond_Return msg )
    {
        List<GM_WishPondInfo> list = msg.m_WishPondInfo;

        // The template plot is hidden and used only as a clone source, so it never shows as a plot
        // in the table.
        Transform land = transform.Find("pond/content/table/land");
        land.gameObject.SetActive( false );
        UITable table = land.parent.GetComponent<UITable>();

        for( int i = 0; i < list.Count; ++i )
        {
            GM_WishPondInfo info = list[i];

            GameObject one = null;
            // Existing objects are reused by index and a new clone is made only when the list runs
            // out. Each clone is named after its WishId so that click handlers can int.Parse the
            // name back into a land id.
            if( i == m_wishPond_goList.Count )
            {
                one = MathOperation.Clone(land, info.m_WishId.ToString());
                m_wishPond_goList.Add( one );
            }
            else
            {
                one = m_wishPond_goList[i];
            }

            one.SetActive(true);
            MakeLand( one, info );
        }
        // Clones are added and enabled before the UITable lays them out, so the table includes
        // them.
        table.Reposition();
    }

    void ProcessMoney()
    {
        PlayerMoney money = transform.Find( "CurrencyShow" ).GetComponent<PlayerMoney>();
        money.RoleBaseInfoChange( FTPlayerLocal.roleInfo );
    }

    void OnClick_items( GameObject go )
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));

        // The clicked object's name is the land id given to it when ProcessPond cloned it.
        int landId = int.Parse( go.name );
        
        GM_WishPondInfo info = m_manager.GetTreeByLandId( landId );
        int state = info.m_WishState;

        // The id is stored before branching because the dialog callbacks read m_curLandId, not a
        // parameter.
        m_manager.m_curLandId = landId;
        // States 1 to 4 are empty, mature, growing and extendable (locked); any other value is
        // ignored.
        switch (state)
        {
            case 1:
                {
                    // 空地
                    ClickEmptyLandHandler(landId);
                }
                break;
            case 2:
                {
                    // 成熟
                    ClickHarvestHandler(landId);
                }
                break;
            case 3:
                {
                    ClickGrowingHandler(landId);
                }
                break;
            case 4:
                {
                    // 扩展
                    ClickExtendHandler(landId);
                }
                break;
        }
    }

    void OnClick_up(GameObject go)
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));

        // The speed-up button sits three levels below the plot root, whose name is the land id.
        int landId = int.Parse(go.transform.parent.parent.parent.name);

        m_manager.m_curLandId = landId;

        // Indexing throws if the plot has no countdown entry; MakeGrowingLand creates one for
        // every plot drawn as growing.
        CCountDownTime info = m_manager.m_timeManager[landId];
        int left = info.m_realLeftTime;
        // The diamond cost comes from the remaining seconds and is then reduced by the current
        // speed-up discount. The dialog shows that discounted amount along with the seed's reap
        // value.
        int src = m_localManager.GetDiamondByTime(left);

        float disCount = m_manager.GetSpeedUpDiscount();
        int des = m_manager.ActiveDiscountResult(src, disCount);

        GM_WishPondInfo tree = m_manager.GetTreeByLandId(landId);
        int level = m_localManager.GetSeedLevelBySeedId(tree.m_WishSeedType);
        int reap = m_localManager.GetSeedReap(level);
        string msg = string.Format(Localization.Localize("WishPond_tip 2"), des, reap);    // "是否花费{0}钻石把树所有状态一步完成？"
        GTDialogManager.DialogBox(string.Empty, msg, GTDialog.DialogStyle.OKCancel, UpCallback);
    }

    /// <summary>
    /// 描述：请求打开种子商店
    /// </summary>
    void RequestOpenSeedShop()
    {
        // No land id is sent; the seed window presumably reads m_curLandId, which OnClick_items
        // set before calling here.
        m_model.notifyfunction( "RequestSeedOpenShop", null );
    }

    /// <summary>
    /// 描述：请求收获
    /// </summary>
    /// <param name="landId"></param>
    void RequestHarvest( int landId )
    {
        // This and the next two request builders send only the land id, under the model's named
        // channel; the reply comes back through the matching Update*Result handler.
        GM_WishPondHarvest_Request msg = new GM_WishPondHarvest_Request();
        msg.m_WishPondId = landId;
        m_model.notifyfunction( "RequestHarvest", msg );
    }

    void RequestExtend( int landId )
    {
        GM_WishPondExtend_Request msg = new GM_WishPondExtend_Request();
        msg.m_WishPondId = landId;
        m_model.notifyfunction( "RequestExtend", msg );
    }

    void RequestSpeedUp( int landId )
    {
        GM_SpeedUp_Request msg = new GM_SpeedUp_Request();
        msg.m_WishPondId = landId;
        m_model.notifyfunction( "RequestUp", msg );
    }

    /// <summary>
    /// 描述：点击空地句柄
    /// </summary>
    void ClickEmptyLandHandler( int landId )
    {
        // The seed window is only opened here; the plant request and its reply are handled
        // elsewhere.
        Transform seedWindow = transform.Find( "seed" );
        if( seedWindow == null )
        {
            Helper.LogError( "UI_Tree.cs coinwindow is null...." );
            return;
        }
        seedWindow.gameObject.SetActive( true );

        // 打开种子商店
        RequestOpenSeedShop();

        // 猜测系统引导判定
        if( m_manager.m_now_guide )
        {
            m_manager.SetGuideShow(false, transform, "pond/SystemGuide_1");
        }
    }

    /// <summary>
    /// 描述：点击成熟句柄
    /// </summary>
    void ClickHarvestHandler( int landId )
    {
        // 请求收获
        RequestHarvest( landId );
    }

    /// <summary>
    /// 描述：点击增长句柄
    /// </summary>
    /// <param name="landId"></param>
    void ClickGrowingHandler( int landId )
    {
        // The tip uses m_realLeftTime, which FixedUpdate refreshes, so it matches the visible
        // countdown.
        GM_WishPondInfo info = m_manager.GetTreeByLandId( landId );
        int level = m_localManager.GetSeedLevelBySeedId( info.m_WishSeedType );
        int reap = m_localManager.GetSeedReap( level );

        CCountDownTime time = m_manager.m_timeManager[landId];
        string left = this.secondToTimeString( time.m_realLeftTime );

        string expendDiamond = string.Format( Localization.Localize("WishPond_grow"), left, reap );

        PromptMessage.GetInterface().notifyOneEvent( Vector3.zero, expendDiamond );
    }

    /// <summary>
    /// 扩展
    /// </summary>
    /// <param name="landId"></param>
    void ClickExtendHandler( int landId )
    {
        // The VIP check comes first, so a player below the required level sees the VIP tip even if
        // this plot is not next in line.
        if( vipAccessDic.ContainsKey( landId ) )
        {
            uint vip = PlayerVipMessage.getInterface().GetVipLevel();
            int access = vipAccessDic[landId];
            if( (long)vip < access )
            {
                PromptMessage.GetInterface().notifyOneEvent( Vector3.zero, Localization.Localize("WishPond_vipOpen inform") );
                return;
            }
        }

        // Only the first locked plot in list order can be bought. For example, with states
        // [1,3,4,4], the third plot gets 1 and is offered, while the fourth gets 2 and shows the
        // "not open" tip.
        int alikeCount = FrontLandAlikeNum( landId );
        if( alikeCount == 1 )
        {
            string expendDiamond = Localization.Localize("WishPond_tip 1");

            int src = m_localManager.GetExpendDiamond( landId );
            float disCount = m_manager.GetExtendDiscount();
            int des = m_manager.ActiveDiscountResult(src, disCount);

            // "扩展需要花费{0}钻石，是否要继续"
            expendDiamond = string.Format( expendDiamond, des );

            // The cost dialog holds no land id; ExtendCallback reads m_curLandId, which
            // OnClick_items stored.
            GTDialogManager.DialogBox( string.Empty, expendDiamond, GTDialog.DialogStyle.OKCancel, ExtendCallback );
        }
        else
        {
            string unopen = Localization.Localize("WishPond_tip 3");
            PromptMessage.GetInterface().notifyOneEvent( Vector3.zero, unopen );
        }
    }

    /// <summary>
    /// 扩展气泡回调
    /// </summary>
    /// <param name="dialog"></param>
    /// <param name="action"></param>
    void ExtendCallback( GTDialog dialog, GTDialog.Action action )
    {
        // Cancel or close does nothing; only OK sends the request.
        if ( action == GTDialog.Action.OK )
        {
            RequestExtend( m_manager.m_curLandId );
        }
    }

    /// <summary>
    /// 得到前面*树状态为扩展土地的数量
    /// </summary>
    /// <returns></returns>
    int FrontLandAlikeNum( int landId )
    {
        // Counts the state-4 records before landId, plus one. If landId is not in the list, every
        // state-4 record is counted.
        int count = 1;

        List<GM_WishPondInfo> trees = m_manager.GetTreeList();
        for( int i = 0; i < trees.Count; ++i )
        {
            GM_WishPondInfo info = trees[i];
            if( info.m_WishId == landId )
            {
                return count;
            }
            else if( info.m_WishState == 4 )
            {
                ++count;
            }
        }

        return count;
    }

    /// <summary>
    /// 描述：秒加速回调
    /// </summary>
    void UpCallback( GTDialog dialog, GTDialog.Action action )
    {
        // Uses the id stored by OnClick_up when the dialog opened.
        if ( action == GTDialog.Action.OK )
        {
            RequestSpeedUp( m_manager.m_curLandId );
        }
    }

    string secondToTimeString( int s )
    {
        // This uses the shared builder, so the returned string must be taken before another user
        // rewrites the builder.
        if( builder == null )
        {
            builder = new StringBuilder();
        }
        else
        {
            builder.Remove( 0, builder.Length );
        }

        // Worked example: 3725 gives hour 1, minute 2, second 5, so the text is "01:02:05". Hours
        // at or above 100 print three digits, and hours are not capped at 24.
        int hour = s / 3600;
        int minute = ( s % 3600 ) / 60;
        int second = s % 60;

        if( hour < 10 )
        {
            builder.Append( 0 );
        }
        builder.Append( hour );
        builder.Append( ":" );

        if( minute < 10 )
        {
            builder.Append( 0 );
        }
        builder.Append( minute );
        builder.Append( ":" );

        if( second < 10 )
        {
            builder.Append( 0 );
        }
        builder.Append( second );

        return builder.ToString();
    }

    GameObject FindLand( int landId )
    {
        return m_wishPond_goList[landId - 1];
    }

    void SinglePondInit( GameObject land )
    {
        // Every state node is switched off so each Make*Land method can then turn on exactly one.
        Transform extend = land.transform.Find( "extend" );
        Transform growing = land.transform.Find( "growing" );
        Transform harvest = land.transform.Find( "harvest" );
        Transform tnull = land.transform.Find( "null" );

        extend.gameObject.SetActive( false );
        growing.gameObject.SetActive( false );
        harvest.gameObject.SetActive( false );
        tnull.gameObject.SetActive( false );
    }

    void MakeLand( GameObject land, GM_WishPondInfo info )
    {
        // Only the id is passed on; each Make*Land method finds the plot object again through
        // FindLand instead of using the land argument.
        int state = info.m_WishState;

        switch (state)
        {
            case 1:
                {
                    MakeEmptyLand( info.m_WishId );
                }
                break;
            case 2:
                {
                    MakeHarvestLand( info.m_WishId );
                }
                break;
            case 3:
                {
                    MakeGrowingLand( info.m_WishId );
                }
                break;
            case 4:
                {
                    MakeExtendLand( info.m_WishId );
                }
                break;
        }
    }
    
    /// <summary>
    /// 描述：制作空土地
    /// </summary>
    void MakeEmptyLand( int landId )
    {
        // Only the "null" child stays visible.
        GameObject land = FindLand( landId );

        SinglePondInit( land );

        Transform emptyTran = land.transform.Find( "null" );
        emptyTran.gameObject.SetActive( true );
    }
    
    /// <summary>
    /// 描述：制作可收获树
    /// </summary>
    void MakeHarvestLand( int landId )
    {
        // The record is read back from TreeManager, so the caller must have called SetTree first,
        // as FixedUpdate and the result handlers do.
        GameObject land = FindLand( landId );

        SinglePondInit( land );

        Transform harvestTran = land.transform.Find( "harvest" );
        harvestTran.gameObject.SetActive( true );
        GM_WishPondInfo info = m_manager.GetTreeByLandId( landId );
        CCountDownTime time;
        // Hides the plot's countdown so FixedUpdate stops writing to its label and does not turn
        // it into a harvest plot again.
        if( m_manager.m_timeManager.TryGetValue( landId, out time ) )
        {
            time = m_manager.m_timeManager[landId];
            time.m_isShow = false;
        }
        int level = m_localManager.GetSeedLevelBySeedId( info.m_WishSeedType );
        // Seed level picks the colour prefix for the tree name; levels outside 1..5 get an empty
        // prefix.
        string color = GetColor(level);

        UILabel nameLabel = harvestTran.Find( "name/name" ).GetComponent<UILabel>();

        Utility.InitStringBuilder( ref builder, color, m_localManager.GetTreeNameBySeedId( info.m_WishSeedType ) );
        nameLabel.text = builder.ToString();
    }

    /// <summary>
    /// 制作增长土地
    /// </summary>
    /// <param name="landId"></param>
    void MakeGrowingLand( int landId )
    {
        // Rebuilds the growing view and replaces any earlier countdown for this plot, so a
        // speed-up or extend reply restarts the timer from the server's value.
        GameObject land = FindLand( landId );

        SinglePondInit( land );

        Transform growingTran = land.transform.Find( "growing" );
        growingTran.gameObject.SetActive( true );

        GM_WishPondInfo info = m_manager.GetTreeByLandId( landId );

        SetTreeGrowingState( land, info.m_LeftTime );

        CCountDownTime time = new CCountDownTime();
        UILabel label = growingTran.transform.Find( "time/time" ).GetComponent<UILabel>();
        time.m_isShow = true;
        time.m_label = label;
        // Server remaining seconds are turned into an absolute Time.time deadline that FixedUpdate
        // subtracts from.
        time.m_leftTime = info.m_LeftTime + (int)Time.time;
        time.m_realLeftTime = time.m_leftTime;
        time.m_land = land;
        time.m_landId = landId;
        m_manager.m_timeManager[landId] = time;
        int level = m_localManager.GetSeedLevelBySeedId( info.m_WishSeedType );
        string color = GetColor(level);
        UILabel nameLabel = growingTran.Find( "name/name" ).GetComponent<UILabel>();
        Utility.InitStringBuilder( ref builder, color, m_localManager.GetTreeNameBySeedId( info.m_WishSeedType ) );
        nameLabel.text = builder.ToString();
    }    
    
    /// <summary>
    /// 制作扩展土地
    /// </summary>
    /// <param name="landId"></param>
    void MakeExtendLand( int landId )
    {
        // A land id with no VIP entry gets access 0, so the cost is shown for any VIP level.
        GameObject land = FindLand( landId );

        SinglePondInit( land );

        Transform extend = land.transform.Find( "extend" );
        extend.gameObject.SetActive( true );

        uint vip = PlayerVipMessage.getInterface().GetVipLevel();
        int access = 0;
        if( vipAccessDic.ContainsKey( landId ) )
            access = vipAccessDic[landId];

        if( (long)vip >= access )
        {
            int src = m_localManager.GetExpendDiamond(landId);

            float disCount = m_manager.GetExtendDiscount();
            int des = m_manager.ActiveDiscountResult(src, disCount);

            Transform tran = extend.Find("name");
            // A factor of exactly 1 shows the plain price; any other factor shows the discounted
            // price with the green prefix.
            if( disCount == 1 )
            {
                FTFunctionClass.ChangeLabeText( tran, "count", des.ToString() );
            }
            else
            {
                Utility.InitStringBuilder( ref builder, GetColor("green"), des );
                FTFunctionClass.ChangeLabeText( tran, "count", builder.ToString() );
            }
            tran.gameObject.SetActive( true );
        }
        else
        {
            // Below the required level, the unlock message with the required VIP level is shown
            // instead of the price.
            FTFunctionClass.ChangeLabeText( extend, "level", string.Format( openVipLevel, access ) );
        }
    }

    void SetTreeGrowingState( GameObject land, int leftTime )
    {
        Transform seed = land.transform.Find( "growing/state/seed" );
        seed.gameObject.SetActive(false);

        Transform small_1 = land.transform.Find( "growing/state/small_1" );
        small_1.gameObject.SetActive(false);

        Transform small_2 = land.transform.Find( "growing/state/small_2" );
        small_2.gameObject.SetActive(false);

        // Graphics go by remaining time. For example, 5000 s (under 7200) shows small_2, 10000 s
        // shows small_1, and 30000 s (21600 or more) shows the seed.
        int one = 2 * 3600;     // 2小时
        int half = 6 * 3600;    // 6小时

        if( leftTime < one )        // 小树
        {
            small_2.gameObject.SetActive(true);
        }
        else if( leftTime < half ) // 大树
        {
            small_1.gameObject.SetActive(true);
        }
        else
        {
            seed.gameObject.SetActive(true);   // 种子
        }
    }

    void TipResult( string chinese, int result )
    {
        // The localization key is built from the prefix, the action name, a space and the server
        // code, so every failure code needs its own localized entry.
        Utility.InitStringBuilder(ref builder, "WishPond_result_", chinese, " ", result);
        string resultins = Localization.Localize(builder.ToString());

        PromptMessage.GetInterface().notifyOneEvent( Vector3.zero, resultins );
    }

    void SingleLandUpdate( GM_WishPondInfo msg_info )
    {
        // The record is stored first because the Make*Land methods read it back by land id.
        m_manager.SetTree( msg_info );

        GameObject land = FindLand( msg_info.m_WishId );
        MakeLand( land, msg_info );

        ProcessMoney();
    }

    void ClickHelp( GameObject go )
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        HelpManager.GetInstance().OpenHelpWindow ( Help_Layer.MoneyTree, GTWindow.WindowLayer.GrandsonWindow);
    }

    void CloseWindow( GameObject go )
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));

        // Runs before the window closes; the wait named here is stopped at the same time.
        TreeManager.GetInstance().RegisterShortMsg();
        Wait.stopWait("wishpond_send_ms");
        ZalveFen.GTWindowManager.closeWindow ( gameObject );
    }

    #region 颜色
    string GetColor(int level)
    {
        switch( level )
        {
            case 1:
                return "[FFFFFF]";       // 白色
            case 2:
                return "[14A0A4]";       // 绿色
            case 3:
                return "[A11DEA]";       // 蓝色
            case 4:
                return "[D74F97]";       // 紫色
            case 5:
                return "[FF5A01]";       // 橙色
            default:
                return string.Empty;
        }
    }
    #endregion

    /// <summary>
    /// 描述：显示收获数值动画
    /// </summary>
    /// <param name="go"></param>
    void showGoldHarvestUIEffect( GameObject go )
    {
        Transform tran = go.transform;

        Transform goldTran = transform.Find("CurrencyShow/Background/table1/gold");

        // Duration grows with distance, at 3 s per 1000 units. For example, 500 units take 1.5 s,
        // and the scale tween then shrinks the number to half size over 0.75 s after a 1 s delay.
        float fDis = Vector3.Distance(tran.parent.localPosition, goldTran.localPosition);
        float fDuration = fDis / 1000.0f * 3;
        AnimationCurve curve = new AnimationCurve( new Keyframe(0.0f, 0.0f, 0f, 3f), new Keyframe(1.0f, 1.0f, 0f, 0f) );

        TweenPosition ease = go.AddComponent<TweenPosition>();
        ease.animationCurve = curve;
        ease.method = UITweener.Method.EaseInOut;
        ease.duration = fDuration;
        ease.from = tran.localPosition;
        // 转换相对于本地坐标
        Vector3 temp = tran.parent.InverseTransformPoint(goldTran.position);
        ease.to = new Vector3( temp.x, temp.y, tran.localPosition.z );
        ease.Play( true );
        ease.onFinished = MoveToGoldCallback;

        TweenScale easeScale = go.AddComponent<TweenScale>();
        easeScale.delay = 1;
        easeScale.from = Vector3.one;
        easeScale.to = 0.5f * Vector3.one;
        easeScale.duration = fDuration * 0.5f;
    }

    /// <summary>
    /// 描述：飞到金币回调
    /// </summary>
    /// <param name="tween"></param>
    void MoveToGoldCallback( UITweener tween )
    {
        // Destroying the clone also removes both tweens, and then the currency display is
        // refreshed.
        Destroy( tween.gameObject );

        // 刷新金币向外扩散
        MoneyRise();
    }

    /// <summary>
    /// 描述：属性变化向外界扩散
    /// </summary>
    void MoneyRise()
    {
        // 刷新右侧数值
        ProcessMoney();
    }

    /// <summary>
    /// Colour lookup by name rather than seed level; only "green" is known and any other name gets
    /// an empty prefix.
    /// </summary>
    string GetColor( string color )
    {
        switch( color )
        {
            case "green":       // 绿色
                return "[00FF00]";

            default:
                return string.Empty;
        }
    }
}
