/*
 * Runs a VIP slot-machine screen: a horizontal reel of reward items scrolls left, with a ring of
 * indicator points blinking around it, and each server result spins the reel fast and then stops
 * it on the matching reward. Start fetches the model, builds the UI and asks for vendor info. Each
 * info reply rebuilds the record list and starts the reel and blink coroutines, which share
 * slide_speed and run while it is above zero. A button click sends a result request. The result
 * reply speeds the reel up, and a timer sets flag_stop so StartLottery can ease the winning item
 * onto m_target_x. StartEffect then plays particles, re-enables the buttons and asks for info
 * again, which begins the next idle spin.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
public class VipMachine_UpdateView : MonoBehaviour
{
    /// <summary>
    /// Set in Start. If it is null, Start returns before anything is built, so no lists exist and
    /// no click handlers are attached; OnDestroy checks for null for the same reason.
    /// </summary>
    BaseModel model;
    /// <summary>
    /// Reel item clones, kept in creation order. The wrap logic in StartLottery depends on that
    /// order to place each item behind the one before it.
    /// </summary>
    List<GameObject> m_item_manager;

    /// <summary>
    /// Cloned rows of the record list, destroyed and rebuilt on every info reply.
    /// </summary>
    List<GameObject> m_item_record_manager;
    /// <summary>
    /// Reward details keyed by object id and count joined as decimal digits. The same key is the
    /// suffix of each reel item's name, after "item".
    /// </summary>
    Dictionary<long, VipVendor_Reward_Info> m_reward_data;

    /// <summary>
    /// The ten blinking points of the top row. Index i here lines up with index i in
    /// m_sprite_down_list, and the two rows are always changed together.
    /// </summary>
    List<UISprite> m_sprite_up_list;
    List<UISprite> m_sprite_down_list;

    string m_path_item;
    /// <summary>
    /// Horizontal distance between neighbouring reel items, used both to lay them out and to place
    /// a wrapped item behind its neighbour.
    /// </summary>
    float m_space_x = 150.0f;
    /// <summary>
    /// Local x at which the winning item must come to rest. The item within 20 units of it is the
    /// one named in the reward label.
    /// </summary>
    float m_target_x = 172f;

    /// <summary>
    /// flag_start is set when a result starts a spin and flag_stop two seconds later. StartLottery
    /// decelerates only while both are true, and StartEffect clears them.
    /// </summary>
    bool flag_start;
    bool flag_stop;
    /// <summary>
    /// Reel speed in local units per second, measured as leftward movement. Zero ends both
    /// StartLottery and TurnShinePoint; 100 is the idle speed and 1000 the fast spin.
    /// </summary>
    float slide_speed;
    /// <summary>
    /// Time.time when the fast spin began; AutoStopLottery measures its two seconds from here.
    /// </summary>
    float m_time_start;

    bool flag_vip;
    /// <summary>
    /// Index into m_item_manager of the item matching the last result; it stays 0 until a result
    /// matches an item.
    /// </summary>
    int m_result_index;
    PBMessage.GM_VIPVendorResult m_result_info;

    int m_coinnum;//玩家拥有的水晶
    /// <summary>
    /// Cleared when a result request is sent and set again when the result arrives, so only one
    /// request can be outstanding. IsQuickly records which button sent it, so the right one is
    /// dimmed on stop.
    /// </summary>
    bool CouldOnlicked = true;
    bool IsQuickly = false;
    // Use this for initialization
    void Start()
    {
        // If the model is missing, the screen stays inert and nothing is registered.
        model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Vip_Machine);
        if (model == null)
        {
            return;
        }
        InitializeData();
        // The registered names are the same as the two handler methods below. The info request is
        // sent after registration, so the reply has a view to reach.
        model.RegisterViewObject("SetVipVendorInfo", this.gameObject);
        model.RegisterViewObject("SetVipVendorResult", this.gameObject);
        model.notifyfunction("RequestVipVendorInfo");
        VipMachineGuide();
    }
    //设置引导
    private void VipMachineGuide()
    {
        Transform panel = transform.Find("Panel");
        if (panel == null)
        {
            return;
        }
        // The guide is shown only while its flag in Guide_Model.guide_num is set.
        // OnStartLotteryClick finishes and closes it.
        if (Guide_Model.guide_num[(int)NewGuidelines.NG_VIPMachine])
        {
            GuideManage.GetInterface().ShowGuide(NewGuidelines.NG_VIPMachine, panel, new Vector3(-595.0f, -265.0f, -20.0f));
        }
    }

    void InitializeData()
    {
        m_item_manager = new List<GameObject>();
        m_item_record_manager = new List<GameObject>();
        m_reward_data = new Dictionary<long, VipVendor_Reward_Info>();
        m_sprite_up_list = new List<UISprite>();
        m_sprite_down_list = new List<UISprite>();

        flag_vip = false;
        m_result_index = 0;

        // Each of the ten points must exist under both shinepoint paths. Otherwise transform.Find
        // returns null and GetComponent throws a NullReferenceException, which aborts the rest of
        // the setup.
        for (int i = 0; i < 10; i++)
        {
            string str = "Panel/left_panel/reward_area/reward_panel/shinepoint_up/point" + i.ToString();
            UISprite sprite = transform.Find(str).GetComponent<UISprite>();
            m_sprite_up_list.Add(sprite);


            str = "Panel/left_panel/reward_area/reward_panel/shinepoint_down/point" + i.ToString();
             sprite = transform.Find(str).GetComponent<UISprite>();
            m_sprite_down_list.Add(sprite);
        }

        UILabel label_tip = transform.Find("Panel/background/tip").GetComponent<UILabel>();
        label_tip.text = Localization.Localize("vip_machine 0");


        m_path_item = "Panel/left_panel/reward_area/reward_panel/panel/grid/item";
        flag_start = false;
        flag_stop = false;
        slide_speed = 100.0f;

        // GameObject.Find searches the whole scene by this path, not the children of this
        // transform, unlike the other lookups here.
        GameObject obj_btn_start = GameObject.Find("Panel/left_panel/button_start");
        UIEventListener.Get(obj_btn_start).onClick = OnStartLotteryClick;
        GameObject obj_btn_quickly = GameObject.Find("Panel/left_panel/button_quickly");
        UIEventListener.Get(obj_btn_quickly).onClick = OnStartQuicklyLotteryClick;

        FallenTitan.FTFunctionClass.ChangeLabeText(transform, "Panel/right_panel/info_panel/Tips", Localization.Localize("vip_machine_norecord"));//没有记录
        Helper.ChangeLabeText(transform, "Panelbg/bk/title", Localization.Localize("vipmachine_title"));
        Helper.ChangeLabeText(transform, "Panelbg/Recordlabel", Localization.Localize("vipmachine_record"));
        Helper.ChangeLabeText(transform, "Panel/left_panel/button_start/Label", Localization.Localize("vipmachine_btn1"));
        Helper.ChangeLabeText(transform, "Panel/left_panel/button_quickly/Label", Localization.Localize("vipmachine_btn2"));
    }
    void SetCoinNum(int num)
    {
        // A negative count is shown as 0. SetVipVendorResult can take m_coinnum below zero, and
        // this keeps the label non-negative.
        if (num < 0)
        {
            num = 0;
        }
        string path = "Panel/left_panel/rest/Label";
        UILabel label_rest = transform.Find(path).GetComponent<UILabel>();
        label_rest.text = Localization.Localize("vip_machine 1") + "  " + num.ToString();
    }
    void SetVipVendorInfo(PBMessage.GM_VIPVendorOpen pdata)
    {
        // flag_vip is only ever set to true here. A later reply with isVIP of 0 leaves an earlier
        // true in place.
        if (pdata.isVIP != 0)//是vip 
        {
            flag_vip = true;
        }
        m_coinnum = (int)pdata.coin;//拥有的水晶
        SetCoinNum(m_coinnum);
        // The reel is built only from the first reply. Replies after each spin keep the existing
        // items where they stopped, so the reel resumes from the winning position.
        if (m_item_manager == null || m_item_manager.Count == 0)
        {
            SetRewardInfo(pdata.@object);
        }
        DisplayLotteryRecord(pdata.@record);

        // Both coroutines loop while slide_speed is above zero. Because ReStartTurnLottery sets it
        // to 100 before asking for info, each reply after a spin starts a fresh idle spin and
        // blink cycle.
        StartCoroutine(StartLottery());
        StartCoroutine(TurnShinePoint());


    }
    void SetVipVendorResult(PBMessage.GM_VIPVendorResult pdata)
    {
        CouldOnlicked = true;
        int count = m_item_manager.Count;
        m_result_info = pdata;
        // Scans every item rather than stopping at the first hit, so when two items share an id
        // and count the last one wins. If nothing matches, m_result_index keeps its previous
        // value.
        for (int i = 0; i < count; i++)
        {
            long index = long.Parse(m_item_manager[i].name.Substring("item".Length));
            int object_id = m_reward_data[index].object_id;
            int object_count = m_reward_data[index].object_number;
            if (object_id == pdata.objectid && object_count == pdata.count)
            {
                m_result_index = i;
            }
        }
        // The fast spin starts only if no spin is running. AutoStopLottery sets flag_stop two
        // seconds after m_time_start, which hands control to the deceleration branch in
        // StartLottery.
        if (!flag_start)
        {
            flag_start = true;
            flag_stop = false;
            slide_speed = 1000.0f;
            m_time_start = Time.time;
            StartCoroutine(AutoStopLottery());
        }
        // The multiple sent back by the server is subtracted only while the count is positive. For
        // example, 5 coins minus a multiple of 10 gives -5, which SetCoinNum shows as 0.
        if (m_coinnum > 0)
        {
            m_coinnum -= pdata.multiple;//减去使用的水晶多少
        }
        SetCoinNum(m_coinnum);
        string so = Localization.Localize("vip_machine_tips 1") + pdata.multiple.ToString();
        PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, so);
    }

    void SetRewardInfo(List<PBMessage.GM_VIPObject> objdata)
    {
        // Destroys previous items and empties m_reward_data, so keys and items are always rebuilt
        // together.
        ClearItems();

        string object_name = string.Empty;
        string iconname = string.Empty;

        Transform cloneobj = transform.Find(m_path_item);
        if (cloneobj == null)
        {
            Helper.LogError("vipmachine cloneobj is null");
            return;
        }
        for (int i = 0; i < objdata.Count; ++i)
        {
            Type_Object obj = Local_Type_Object.getInstance().GetObj((uint)objdata[i].objectid);
            if (obj != null)
            {
                object_name = obj.m_name;
                iconname = obj.m_objecticon;

            }
            else
            {
                object_name = Localization.Localize("table no content");
                iconname = string.Empty;
            }

            VipVendor_Reward_Info reward_data = new VipVendor_Reward_Info();

            reward_data.object_id = objdata[i].objectid;
            reward_data.object_number = objdata[i].count;
            reward_data.object_name = object_name;
            reward_data.icon_path = "icon/" + iconname;
            // Example: object id 1001 with count 5 gives "10015" and key 10015. The item is then
            // named "item10015", and its key is read back from that name later.
            string cstr_index = reward_data.object_id.ToString() + reward_data.object_number.ToString();
            long index = 0;
            
            // If the joined digits do not parse as a long, for example when they exceed its range,
            // the entry gets neither a dictionary key nor a reel item.
            bool convert_result = long.TryParse(cstr_index, out index);
            if (!convert_result)
            {
                continue;
            }
            // A repeated key keeps its first reward data, but a second reel item is still created
            // under the same name.
            if (!m_reward_data.ContainsKey(index))
            {
                m_reward_data.Add(index, reward_data);
            }

            GameObject obj_item = (GameObject)GameObject.Instantiate(cloneobj.gameObject);
            obj_item.name = "item" + cstr_index;
            obj_item.transform.parent = cloneobj.parent;
            // Items are spaced m_space_x apart, with the third item at x = 0. With five rewards
            // the positions are -300, -150, 0, 150 and 300. The first item is already left of
            // -200, so StartLottery moves it behind the last one (300 + 150 = 450) on its first
            // frame.
            obj_item.transform.localPosition = new Vector3((i - 2) * m_space_x, 0.0f, 0.0f);
            obj_item.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
            obj_item.SetActive(true);
            m_item_manager.Add(obj_item);
            Texture2D tex = PakFileManager.getInstance().getTextureFromPak(reward_data.icon_path);
            string str_tex = "icon";
            UITexture obj_texture = obj_item.transform.Find(str_tex).GetComponent<UITexture>();
            obj_texture.mainTexture = tex;
        }
    }

    void DisplayLotteryRecord(List<PBMessage.GM_VIPVendorRecord> record_data)
    {
        ClearRecordItems();
        // The no-record tip is hidden once records exist. Nothing here shows it again when a later
        // reply has none.
        if (record_data.Count > 0)
        {
            Transform obj_norecord = transform.Find("Panel/right_panel/info_panel/Tips");
            if (obj_norecord != null)
            {
                obj_norecord.gameObject.SetActive(false);
            }

        }
        string record_path = "Panel/right_panel/info_panel/table/item";
        Transform clone = transform.Find(record_path);
        if (clone == null)
        {
            Helper.LogError("vipmachine tran_clone is null");
            return;
        }
        string object_name = string.Empty;
        int item_count = 0;
        // Walks the records backwards, so the last record in the list becomes row 0 at the top.
        // Each later row sits 80 units lower.
        for (int i = record_data.Count - 1; i >= 0; --i)
        {
            Type_Object obj = Local_Type_Object.getInstance().GetObj((uint)record_data[i].getobjectid);
            if (obj != null)
            {
                object_name = obj.m_name;
            }
            else
            {
                object_name = Localization.Localize("table no content");
            }

            GameObject obj_item = (GameObject)GameObject.Instantiate(clone.gameObject);
            obj_item.name = "item" + item_count;
            obj_item.transform.parent = clone.parent;
            obj_item.transform.localPosition = new Vector3(155.0f, item_count * -80, 0.0f);
            obj_item.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
            obj_item.SetActive(true);
            m_item_record_manager.Add(obj_item);

            Transform lable_record_obj = obj_item.transform.Find("record");//labelrecord
            if (lable_record_obj != null)
            {
                UILabel label_record = lable_record_obj.GetComponent<UILabel>();
                if (label_record != null)
                {
                    label_record.text = object_name + " x " + record_data[i].count.ToString();
                }
                // The measured label height pushes the divider line and the time label down. This
                // keeps a label that wraps onto several lines from overlapping them.
                Vector2 volume = FallenTitan.FTFunctionClass.ComputeLabelSize(lable_record_obj);
                Transform lineobj = obj_item.transform.Find("lines");
                if (lineobj != null)
                {
                    lineobj.localPosition = new Vector3(-52f,-6f - volume.y, 0.0f);
                }
                Transform timeobj = obj_item.transform.Find("time");
                if (timeobj != null)
                {
                    timeobj.localPosition = new Vector3(- 170f,  - 23f - volume.y);
                }

            }
            lable_record_obj = obj_item.transform.Find("time");//lablerecord的变化
            
            if (lable_record_obj != null)
            {
                UILabel label_record = lable_record_obj.GetComponent<UILabel>();
                if (label_record != null)
                {
                    // DateTime.Parse throws on text it cannot read. The display format comes from
                    // the localization table, and InvariantInfo keeps it independent of the device
                    // culture.
                    DateTime resultdate = DateTime.Parse(record_data[i].gettime);
                    string strdate = resultdate.ToString(Localization.Localize("vip_machine 5"), System.Globalization.DateTimeFormatInfo.InvariantInfo);
                    label_record.text = strdate;
                }
            }

            item_count++;
        }
    }

    void OnStartQuicklyLotteryClick(GameObject obj)
    {
        if (CouldOnlicked)
        {
           
            string path = "Panel/left_panel/button_quickly/button";
            Transform obj_btn = transform.Find(path);
            if (obj_btn == null)
            {
                Helper.LogError("vipmachine start error!");
                return;
            }
            UISprite spr_btn = obj_btn.GetComponent<UISprite>();
            if (spr_btn == null)
            {
                Helper.LogError("vipmachine start error!");
                return;
            }

            // The press is acted on only while the button sprite's red channel is above zero. Both
            // buttons are passed true to ChangeSpriteColor after a request and false again in
            // StartEffect, and this check tells those two states apart.
            if (spr_btn.color.r > 0)
            {//可以使用的状态，如果在转动的状态就不能使用了，设置不可用了

                if (flag_vip == false)
                {
                    PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("vip_machine 3"));
                    return;
                }
                else
                {
                    // The quick spin asks for a multiple of 10, so it needs at least 10 coins,
                    // while the single spin needs only one.
                    if (m_coinnum < 10)
                    {
                       PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("vip_machine 4"));
                       return;
                    }
                }

                // The request is sent before the buttons are dimmed, and CouldOnlicked stays false
                // until SetVipVendorResult runs.
                model.notifyfunction("RequestVipVendorResult", 10);
                IsQuickly = true;
                CouldOnlicked = false;
                FallenTitan.FTFunctionClass.ChangeSpriteColor(transform, "Panel/left_panel/button_start/button",true);
                FallenTitan.FTFunctionClass.ChangeSpriteColor(transform, "Panel/left_panel/button_quickly/button", true);

            }
            else
            {
                // A dimmed button gives no response, except for the out-of-coins tip.
                if (m_coinnum <= 0)
                {
                    PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("vip_machine 4"));
                }
            }
        }
    }

    void OnStartLotteryClick(GameObject obj)
    {
        if (CouldOnlicked)
        {

            string path = "Panel/left_panel/button_start/button";
            Transform obj_btn = transform.Find(path);
            if (obj_btn == null)
            {
                Helper.LogError("vipmachine start error!");
                return;
            }
            UISprite spr_btn = obj_btn.GetComponent<UISprite>();
            if (spr_btn == null)
            {
                Helper.LogError("vipmachine start error!");
                return;
            }

            if (spr_btn.color.r > 0)
            {//可以使用的状态，如果在转动的状态就不能使用了，设置不可用了

                // Pressing the start button finishes the VIP machine guide even when the VIP or
                // coin checks below then refuse the spin.
                NewGuidanceManage.GetInterface().nofityFinishGuide(NewGuidelines.NG_VIPMachine);
                GuideManage.GetInterface().CloseGuide(NewGuidelines.NG_VIPMachine);

                if (flag_vip == false)
                {
                    PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("vip_machine 3"));
                    return;
                }
                else
                {
                    if (m_coinnum <= 0)
                    {
                        PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("vip_machine 4"));
                        return;
                    }
                }
                model.notifyfunction("RequestVipVendorResult", 1);
                IsQuickly = false;
                CouldOnlicked = false;
                FallenTitan.FTFunctionClass.ChangeSpriteColor(transform, "Panel/left_panel/button_quickly/button", true);
                FallenTitan.FTFunctionClass.ChangeSpriteColor(transform, "Panel/left_panel/button_start/button", true);
            }
            else
            {
                if (m_coinnum <= 0)
                {
                    PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("vip_machine 4"));
                }
            }
        }
    }

    void ResetPointLight()
    {
        // Acts only once the reel has stopped. StartLottery sets slide_speed to 0 just before
        // calling this, so the check passes there, and every point's sprite name is then blanked.
        if (slide_speed == 0.0f)
        {
            for (int i = 0; i < 10; ++i)
            {
                m_sprite_up_list[i].spriteName = string.Empty;
                m_sprite_down_list[i].spriteName = string.Empty;
                if ("15" == m_sprite_up_list[i].spriteName)
                {
                    m_sprite_up_list[i].spriteName = "14";
                    m_sprite_up_list[i].MakePixelPerfect();
                    m_sprite_down_list[i].spriteName = "14";
                    m_sprite_down_list[i].MakePixelPerfect();
                }
            }
        }
    }

    void SetButtonOnclickState()
    {
        CouldOnlicked = true;
    }
    void OnStopLotteryClick()
    {
        // Runs once per spin. The repeat guard means a second call does nothing until StartEffect
        // clears both flags.
        if (flag_start && !flag_stop)
        {
            flag_stop = true;
            if (IsQuickly)
            {
                FallenTitan.FTFunctionClass.ChangeSpriteColor(transform, "Panel/left_panel/button_quickly/button",true);
            }
            else
            {
                FallenTitan.FTFunctionClass.ChangeSpriteColor(transform, "Panel/left_panel/button_start/button", true);
            }
        }
    }
    IEnumerator AutoStopLottery()
    {
        // Checks the elapsed time once per frame instead of waiting a fixed time, always measured
        // from m_time_start.
        while((Time.time - m_time_start) < 2.0f)
            yield return 0;

        OnStopLotteryClick();
    }

    IEnumerator StartLottery()
    {
        // The count is taken once, so the reel must not be rebuilt while this coroutine runs.
        int item_count = m_item_manager.Count;
        while (slide_speed > 0)
        {
            if (flag_start && flag_stop)//如果停止了后就往游戏画面的位置逐渐停止下来
            {
                // The winning item is eased in only while it lies between m_target_x and 746.
                // Outside that window the else branch keeps full speed until it scrolls in from
                // the right.
                if (m_item_manager[m_result_index].transform.localPosition.x >= m_target_x &&
                    m_item_manager[m_result_index].transform.localPosition.x <= 746f)
                {
                    // Speed equals the remaining distance per second, with a floor of 200. For
                    // example, at x = 572 the speed is 400, and at x = 250 the raw 78 is raised to
                    // 200.
                    slide_speed = (m_item_manager[m_result_index].transform.localPosition.x - m_target_x) / 1f;
                    if (slide_speed < 200.0f)
                    {
                        //速度低了就不在慢下来了
                        slide_speed = 200.0f;
                    }
                    // Once the item is less than 10 units past the target, every item is shifted
                    // by that leftover distance. This lands the winner exactly on m_target_x
                    // before the spin ends.
                    if (m_item_manager[m_result_index].transform.localPosition.x - m_target_x < 10.0f &&
                        (m_item_manager[m_result_index].transform.localPosition.x - m_target_x) > 0)
                    {
                        ///移动了刚好一个格子的位置多余要移动的距离
                        float movedist = m_item_manager[m_result_index].transform.localPosition.x - m_target_x;
                        for (int i = 0; i < item_count; i++)
                        {
                            Vector3 tempposition = m_item_manager[i].transform.localPosition;
                            m_item_manager[i].transform.localPosition = new Vector3(tempposition.x - movedist, tempposition.y, tempposition.z);
                            // Only the item now within 20 units of the target is named in the
                            // label and animated into the bag, with one flight per unit of the
                            // result multiple.
                            if (Math.Abs(m_item_manager[i].transform.localPosition.x - m_target_x) < 20.0f)
                            {
                                string temp_path = "Panel/left_panel/reward/name";
                                UILabel objlabel = transform.Find(temp_path).GetComponent<UILabel>();
                                long index = long.Parse(m_item_manager[i].name.Substring("item".Length));
                                objlabel.text = m_reward_data[index].object_name + " x " + m_reward_data[index].object_number.ToString();
                                //开始播放获得动画，目前是图标飞到背包的位置
                               StartCoroutine(PlayMoveToBagEffect(m_item_manager[i].transform.Find("icon"),m_reward_data[index].object_id,m_result_info.multiple));
                               StartCoroutine(AudioManager.singleton().playEff("uieffect/10092.mp3"));
                            }
                        }
                        // StartEffect sets slide_speed to 0 first, then ResetPointLight and
                        // RecieveGoodsTips run. The break skips the normal move and wrap steps for
                        // this frame. slide_speed being 0 also ends TurnShinePoint.
                        StartCoroutine(StartEffect());
                        slide_speed = 0.0f;//如果接近游戏画面的位置后就停止滚动
                        ResetPointLight();//恢复点默认的效果
                        RecieveGoodsTips();
                        break;
                    }
                }
                else
                {
                    // If the winning item is left of the target or beyond 746 (the upper bound of
                    // the easing window), the speed goes back to 1000 so it wraps round and
                    // re-enters from the right.
                    slide_speed = 1000.0f;
                }
            }

            //每个格子的位置都向左移动一定的速度
            for (int i = 0; i < item_count; i++)
            {
                Vector3 tempposition = m_item_manager[i].transform.localPosition;
                m_item_manager[i].transform.localPosition = new Vector3(tempposition.x - Time.deltaTime * slide_speed, tempposition.y, tempposition.z);
                // Keeps the reward label on whichever item is passing the target, so the name
                // changes as the reel scrolls.
                if (Math.Abs(m_item_manager[i].transform.localPosition.x - m_target_x) < 20.0f)
                {
                    string temppath = "Panel/left_panel/reward/name";
                    UILabel objlabel = transform.Find(temppath).GetComponent<UILabel>();
                    long index = long.Parse(m_item_manager[i].name.Substring("item".Length));
                    objlabel.text = m_reward_data[index].object_name + " x " + m_reward_data[index].object_number.ToString();
                }
            }
            //如果某个格子移动到了指定的位置就会移动到末尾位置
            for (int i = 0; i < item_count; i++)
            {
                Vector3 tempposition = m_item_manager[i].transform.localPosition;
                // Items scrolled past -200 are recycled to the right end. Item 0 goes behind the
                // last item. Any other item moves only once its predecessor has already wrapped,
                // shown by the predecessor lying to its right, so the list order stays a
                // continuous chain spaced m_space_x apart.
                if (tempposition.x < -200)
                {
                    if (i == 0)
                    {
                        m_item_manager[i].transform.localPosition = new Vector3(m_item_manager[item_count - 1].transform.localPosition.x + m_space_x, m_item_manager[item_count - 1].transform.localPosition.y, m_item_manager[item_count - 1].transform.localPosition.z);
                    }
                    else
                    {
                        if (m_item_manager[i - 1].transform.localPosition.x > m_item_manager[i].transform.localPosition.x)
                        {
                            m_item_manager[i].transform.localPosition = new Vector3(m_item_manager[i - 1].transform.localPosition.x + m_space_x, m_item_manager[i - 1].transform.localPosition.y, m_item_manager[i - 1].transform.localPosition.z);
                        }
                    }
                }
            }
            yield return 0;
        }
    }

    int GetNewIDindex(int result)
    {
        return result;
    }

    IEnumerator PlayMoveToBagEffect(Transform texture, int typeid, int num)
    {
        // Sends one icon to the bag for each unit of num, 0.2 seconds apart. For example, a
        // multiple of 10 takes about two seconds.
        while (num > 0)
        {
            Utility.MoveToBag(texture,null,null,(uint)typeid);
            yield return new WaitForSeconds(0.2f);
            --num;
        }

    }

    /// <summary>
    /// 点会一直亮在
    /// </summary>
    /// <returns></returns>
    IEnumerator TurnShinePoint()
    {
        // Lights point 0. Each pass of the loop then finds the first lit point, turns it back to
        // "14" and lights the next one, wrapping from 9 to 0, so exactly one point appears to run
        // around the ring.
        m_sprite_up_list[0].spriteName = "15";
        m_sprite_down_list[0].spriteName = "15";
        while (slide_speed > 0)//转动的速度大于0的时候 点都动起来，如果转动滑动速度是0了就停止闪动
        {
            for (int i = 0; i < 10; ++i)
            {
                if ("15" == m_sprite_up_list[i].spriteName)
                {
                    m_sprite_up_list[i].spriteName = "14";
                    m_sprite_up_list[i].MakePixelPerfect();
                    m_sprite_down_list[i].spriteName = "14";
                    m_sprite_down_list[i].MakePixelPerfect();

                    if (i == 9)
                    {
                        m_sprite_up_list[0].spriteName = "15";
                        m_sprite_up_list[0].MakePixelPerfect();
                        m_sprite_down_list[0].spriteName = "15";
                        m_sprite_down_list[0].MakePixelPerfect();
                    }
                    else
                    {
                        m_sprite_up_list[i + 1].spriteName = "15";
                        m_sprite_up_list[i + 1].MakePixelPerfect();
                        m_sprite_down_list[i + 1].spriteName = "15";
                        m_sprite_down_list[i + 1].MakePixelPerfect();
                    }
                    break;
                }
            }
            // The delay shrinks as the reel speeds up. It is 10 / 101, about 0.1 s, at idle speed
            // 100; about 0.05 s at 200; and about 0.01 s at 1000.
            yield return new WaitForSeconds(10.0f / (slide_speed+1.0f));
        }
        
    }

    IEnumerator StartEffect()
    {
        // The effect camera is looked up two levels above this object, so the screen must sit at
        // that depth under a parent that holds effectCamera.
        GameObject obj = transform.parent.parent.Find("effectCamera").gameObject;
        obj.SetActive(true);
        float speed = 4.0f;
        ParticleSystem[] particle_list = obj.transform.Find("effectAnchor/light").GetComponentsInChildren<ParticleSystem>();
        // Playback speeds cycle through 4, 5, 6 and 7 across the particle systems. After 7 the
        // counter reaches 8 and is reset to 4, so the light particles do not move in step.
        foreach (ParticleSystem rd in particle_list)
        {
            if (speed == 8.0)
            {
                speed = 4.0f;
            }
            rd.playbackSpeed = speed++;
        }

      
        // The buttons stay dimmed and the flags stay set for the full three seconds. Only then are
        // both buttons restored and the next idle spin requested.
        yield return new WaitForSeconds(3.0f);
        obj.SetActive(false);
        flag_start = false;
        flag_stop = false;

        FallenTitan.FTFunctionClass.ChangeSpriteColor(transform, "Panel/left_panel/button_start/button", false);
        FallenTitan.FTFunctionClass.ChangeSpriteColor(transform, "Panel/left_panel/button_quickly/button", false);
        ReStartTurnLottery();//一次转动完，重新开始转动
    }

    void ClearItems()
    {
        for (int i = 0; i < m_item_manager.Count; i++)
        {
            // DestroyImmediate removes the clones at once, so a rebuild in the same frame does not
            // find old children under the template's parent.
            GameObject.DestroyImmediate(m_item_manager[i]);
        }
        m_item_manager.Clear();
        m_reward_data.Clear();
    }

    void ClearRecordItems()
    {
        for (int i = 0; i < m_item_record_manager.Count; i++)
        {
            GameObject.DestroyImmediate(m_item_record_manager[i]);
        }
        m_item_record_manager.Clear();
    }

    /// <summary>
    /// 收获的提示
    /// </summary>
    void RecieveGoodsTips()
    {
        // m_result_info can be null if the reel stops without any result having arrived.
        if (m_result_info != null && m_result_info.result == 3)//3表示背包满了
        {
            string str = Localization.Localize("bag full receive error 2");
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, str);
        }

    }
    public void ReStartTurnLottery()
    {
        // Must come before the info request, because the coroutines started by the reply loop only
        // while slide_speed is above zero.
        slide_speed = 100.0f;
        model.notifyfunction("RequestVipVendorInfo");
    }
    void OnDestroy()
    {
        if (model != null)
        {
            // Unregisters this view so the model no longer holds the destroyed object.
            model.UngisterViewObject(this.gameObject);
        }
    }
}
