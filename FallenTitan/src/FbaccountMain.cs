/*
 * Plays the dungeon settlement animation as a chain of tween and timer callbacks. Awake caches UI
 * nodes and moves the award panels away from their resting positions. It then registers this
 * object with the card model under the two Receive handler names and calls SendExtendResult.
 * ReceiveExtendResult slides the award panels back, and their finish callbacks add experience rows
 * and picked-up items, then request the star state. ReceiveStarStateResult loads
 * m_star_condition_nums, which StartConditionEffect consumes one condition per pass until it
 * reaches zero. OpenCardWindow then sets bMCEnd, after which PanelClick opens the smithy window
 * and closes this one.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using PBMessage;

/// <summary>
/// 副本结算动画
/// </summary>
public class FbaccountMain : MonoBehaviour
{
    /// <summary>
    /// Supplies the star count and the per-index star states that drive the condition and star part
    /// of the chain.
    /// </summary>
    FbCardModelNew m_fbcard_model = null;
    /// <summary>
    /// Reused for the award_N paths and cleared before each use.
    /// </summary>
    StringBuilder m_path = null;
    /// <summary>
    /// The three award panels; Awake moves them away from their stored resting positions and tweens
    /// later bring them back.
    /// </summary>
    Transform[] m_all_award = null;
    /// <summary>
    /// Number of star conditions still to animate, or -1 before ReceiveStarStateResult and after
    /// OpenCardWindow. StartConditionEffect decrements it before showing a row, so between calls it
    /// is also the index of the condition on screen.
    /// </summary>
    int m_star_condition_nums = -1;
    Vector3[] m_all_end_localpos = null;
    Transform m_sprite_line = null;
    /// <summary>
    /// Prefab scale of SpriteLine; Awake resets the line to unit scale and AwardEffectFinished1
    /// tweens it back to this value.
    /// </summary>
    Vector3 m_end_scale;
    /// <summary>
    /// Template condition row, cloned once per condition; m_end_localpos holds its resting
    /// position, which every clone tweens to.
    /// </summary>
    Transform m_condition = null;
    Vector3 m_end_localpos;
    /// <summary>
    /// Base tween length; the row's rise in ConditionEffectFinished0 uses five times this.
    /// </summary>
    float m_star_effect_duration = 0.2f;
    Transform m_stars_parent = null;
    /// <summary>
    /// The star_ template: its local x is the centre of the star row, its localScale.x is used as
    /// the star width, and its scale is the final size of each placed star.
    /// </summary>
    Transform m_star_child = null;
    /// <summary>
    /// Counter component added to the expgot label; AwardEffectFinished1 feeds each shown bonus
    /// into it through AddNum.
    /// </summary>
    FTLabelAddNumEffect m_add_num_effect;
    /// <summary>
    /// 0.2 s timer advanced by Update; it fires the next StartConditionEffect after a star has been
    /// placed.
    /// </summary>
    Timer m_timer = null;
    Transform m_center = null;
    /// <summary>
    /// Source of the latest effect sound, kept so PlayEffect can stop it when the next one arrives.
    /// </summary>
    AudioSource m_audio_source;
    // 曲线插值
    AnimationCurve animationCurve1 = new AnimationCurve(new Keyframe(0f, 0f, 2f, 2f), new Keyframe(1f, 1f, 0f, 0f));

    Transform itemUI;//物品table
    UILabel Label_Money;//金币
    Transform Btn_LeftShow;
    Transform Btn_RightShow;

    UITable itemUITable;
    PickItem templeteItem;

    Transform GoOnUI;
    /// <summary>
    /// Set by OpenCardWindow; until then PanelClick does nothing.
    /// </summary>
    bool bMCEnd = false;

	/// <summary>
	/// The extend request is sent last, so every node that the reply handlers touch is already
	/// cached when the reply arrives.
	/// </summary>
	void Awake () 
    {
        // 系统主摄像机设为不可用
        GTScene root_scene = ZalveFen.GTSceneManager.GetManager().GetCurrentScene();
        if (null != root_scene)
        {
            Transform camera_trans = root_scene.transform.FindChild("ui/Camera");
            if (null != camera_trans && null != camera_trans.camera)
            {
                camera_trans.camera.enabled = false;
            }
        }

        m_path = new StringBuilder();
        m_timer = new Timer(0.2f);
        // 奖励物品
        int all_award_count = 3;
        m_all_award = new Transform[all_award_count];
        m_all_end_localpos = new Vector3[all_award_count];
        string award_start_path = "AnchorBottomLeft/Awards/award_";
        // Covers only award_0 and award_1 (indices 0 to count-2). Each starts 400 units left of
        // its resting x, so a resting x of 120 starts at -280. award_2 is handled separately
        // below.
        for (int i = 0; i < all_award_count - 1; ++ i )
        {
            m_path.Remove(0, m_path.Length);
            m_path.Append(award_start_path);
            m_path.Append(i);
            m_all_award[i] = transform.FindChild(m_path.ToString());
            if (null != m_all_award[i])
            {
                m_all_end_localpos[i] = m_all_award[i].localPosition;
                Vector3 temp_local_pos = m_all_end_localpos[i];
                temp_local_pos.Set(temp_local_pos.x - 400, temp_local_pos.y, temp_local_pos.z);
                m_all_award[i].localPosition = temp_local_pos;
                m_all_award[i].gameObject.SetActive(true);
            }
        }

        // 特殊处理
        m_sprite_line = transform.FindChild("AnchorBottomLeft/Awards/award_2/SpriteLine");
        if (null != m_sprite_line)
        {
            m_end_scale = m_sprite_line.localScale;
            // Unit scale is the starting value for the line's TweenScale in AwardEffectFinished1.
            m_sprite_line.localScale = Vector3.one;
        }

        // award_2 starts 53 units above its resting position and is not activated here;
        // AwardEffectFinished1 activates it and tweens it down.
        int last_award_index = all_award_count - 1;
        m_path.Remove(0, m_path.Length);
        m_path.Append(award_start_path);
        m_path.Append(last_award_index);
        m_all_award[last_award_index] = transform.FindChild(m_path.ToString());
        if (null != m_all_award[last_award_index])
        {
            m_all_end_localpos[last_award_index] = m_all_award[last_award_index].localPosition;
            Vector3 temp_local_pos = m_all_end_localpos[last_award_index];
            temp_local_pos.Set(temp_local_pos.x, temp_local_pos.y + 53, temp_local_pos.z);
            m_all_award[last_award_index].localPosition = temp_local_pos;
        }

        // Only the template row is found here; condition rows are cloned from it later, one per
        // star.
        m_condition = transform.FindChild("AnchorBottomRight/Conditions/condition_");
        if (null != m_condition)
        {
            m_end_localpos = m_condition.localPosition;
        }
        m_stars_parent = transform.FindChild("AnchorTop/Stars");
        // The star template is both the layout reference and a child of Stars, which GetStarNums
        // subtracts.
        m_star_child = transform.FindChild("AnchorTop/Stars/star_");
        m_center = transform.FindChild("AnchorCenter");
        Transform temp = transform.FindChild("AnchorBottomLeft/AwardsItem/goldUI/Label_gold");
        if (temp != null)
            Label_Money = temp.GetComponent<UILabel>();

        // 继续UI
        temp = transform.FindChild("AnchorBottomRight/GoOnUI");
        GoOnUI = temp;

        temp = transform.FindChild("AnchorBottomLeft/AwardsItem");
        if (temp != null)
            itemUI = temp;
        temp = transform.FindChild("AnchorBottomLeft/AwardsItem/itemUI/Img_Left");
        if (temp != null)
            Btn_LeftShow = temp;
        temp = transform.FindChild("AnchorBottomLeft/AwardsItem/itemUI/Img_Right");
        if (temp != null)
            Btn_RightShow = temp;
        temp = transform.FindChild("AnchorBottomLeft/AwardsItem/itemUI/ItemTable");
        if (temp != null)
            itemUITable = temp.GetComponent<UITable>();
        temp = transform.FindChild("AnchorBottomLeft/AwardsItem/itemUI/ItemTable/oneItem");
        if (temp != null)
            templeteItem = temp.GetComponent<PickItem>();

        m_fbcard_model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_FbcardNew) as FbCardModelNew;
        if (null != m_fbcard_model)
        {
            // The registered names match the two Receive handlers below, through which the model's
            // replies continue the chain.
            m_fbcard_model.RegisterViewObject("ReceiveExtendResult", gameObject);
            m_fbcard_model.RegisterViewObject("ReceiveStarStateResult", gameObject);
            m_fbcard_model.SendExtendResult();
        }
	}

    /// <summary>
    /// Plays the opening effect sound; PlayEffect receives the resulting AudioSource.
    /// </summary>
    void Start()
    {
        StartCoroutine(
            AudioManager.singleton().playEff(
            "uieffect/10099.mp3", 
            1f, 
            0L, 
            PlayEffect));
    }

    /// <summary>
    /// Stops the previously stored source before keeping the new one, so sounds started by this
    /// screen cut each other off instead of overlapping.
    /// </summary>
    void PlayEffect(AudioSource audio)
    {
        if (m_audio_source != null)
        {
            m_audio_source.Stop();
        }
        m_audio_source = audio;
    }

    /// <summary>
    /// Slides panels 0 and 1 back 400 units over 0.8 s, with panel 1 delayed 0.4 s so the two
    /// overlap. Only panel 1's finish callback continues the chain; panel 0's does nothing.
    /// </summary>
    void StartAwardEffect()
    {
        TweenPosition tween_position_0 = TweenPosition.Begin(m_all_award[0].gameObject, 0.8f, m_all_end_localpos[0]);
        tween_position_0.onFinished = AwardEffectFinished0;
        tween_position_0.method = UITweener.Method.EaseInOut;
        tween_position_0.animationCurve = animationCurve1;
        // timerank is truncated to whole seconds before formatting.
        FallenTitan.FTFunctionClass.ChangeLabeText(m_all_award[0], "LabelTime", FallenTitan.FTFunctionClass.GetTextBySeconds((int)AccountManager.getintance().timerank));

        TweenPosition tween_position_1 = TweenPosition.Begin(m_all_award[1].gameObject, 0.8f, m_all_end_localpos[1]);
        tween_position_1.onFinished = AwardEffectFinished1;
        tween_position_1.method = UITweener.Method.BounceIn;
        tween_position_1.animationCurve = animationCurve1;
        tween_position_1.delay = 0.4f;

        // expgot becomes the base value that later AddNum calls count up from, on the label the
        // counter is attached to.
        UILabel label = FallenTitan.FTFunctionClass.ChangeLabeText(m_all_award[1], "LabelTime", AccountManager.getintance().expgot);
        if (null != label)
        {
            m_add_num_effect = label.gameObject.AddComponent<FTLabelAddNumEffect>();
        }
        
    }

    void AwardEffectFinished0(UITweener tween)
    {
    }

    /// <summary>
    /// Requires award_2 to contain Item_0/grid with a LabelDescripe_ child and a UITable, and
    /// Item_1/grid with a UITable. Shows award_2 and tweens it down 53 units over 0.2 s while the
    /// line scales back. It then adds one faded-in description row per bonus and adds each bonus to
    /// the exp counter.
    /// </summary>
    void AwardEffectFinished1(UITweener tween)
    {
        Transform awards_item_0_grid = m_all_award[2].FindChild("Item_0/grid");
        Transform label_describe = awards_item_0_grid.FindChild("LabelDescripe_");
        UITable table_item_0 = awards_item_0_grid.GetComponent<UITable>();

        Transform awards_item_1 = m_all_award[2].FindChild("Item_1/grid");
        UITable table_item_1 = awards_item_1.GetComponent<UITable>();

        m_all_award[2].gameObject.SetActive(true);

        TweenPosition tween_position_2 = TweenPosition.Begin(m_all_award[2].gameObject, 0.2f, m_all_end_localpos[2]);
        tween_position_2.onFinished = AwardEffectFinished2;
        tween_position_2.method = UITweener.Method.BounceIn;
        tween_position_2.animationCurve = animationCurve1;
        tween_position_2.delay = 0f;

        Vector3 end_scale = m_end_scale;
        TweenScale tween_scale_0 = TweenScale.Begin(m_sprite_line.gameObject, 0.2f, end_scale);
        tween_position_2.method = UITweener.Method.Linear;
        tween_position_2.animationCurve = animationCurve1;

        GameObject new_label = null;

        // A value of zero still gets a row; only a negative value skips it. The fade delays of
        // 0.1, 0.2 and 0.2 s stagger the rows slightly.
        if (0 <= AccountManager.getintance().vipexp)
        {
            new_label = FallenTitan.FTFunctionClass.AddObj(awards_item_0_grid.gameObject, label_describe.gameObject, Vector3.zero, "LabelDescripe_1");
            FallenTitan.FTFunctionClass.ChangeLabelText(new_label, Localization.Localize("fbcardnew exp1") + AccountManager.getintance().vipexp);
            UILabel nlabel = new_label.GetComponent<UILabel>();
            nlabel.alpha = 0;
            new_label.SetActive(true);
            TweenAlpha atween = TweenAlpha.Begin(new_label, 0.2f, 1);
            atween.delay = 0.1f;

            m_add_num_effect.AddNum((int)AccountManager.getintance().vipexp);
        }

        if (0 <= AccountManager.getintance().expcard)
        {
            new_label = FallenTitan.FTFunctionClass.AddObj(awards_item_0_grid.gameObject, label_describe.gameObject, Vector3.zero, "LabelDescripe_2");
            FallenTitan.FTFunctionClass.ChangeLabelText(new_label, Localization.Localize("fbcardnew exp2") + AccountManager.getintance().expcard);
            UILabel nlabel = new_label.GetComponent<UILabel>();
            nlabel.alpha = 0;
            new_label.SetActive(true);
            TweenAlpha atween = TweenAlpha.Begin(new_label, 0.2f, 1);
            atween.delay = 0.2f;
            m_add_num_effect.AddNum((int)AccountManager.getintance().expcard);
        }

        if (0 <= AccountManager.getintance().activityExp)
        {
            new_label = FallenTitan.FTFunctionClass.AddObj(awards_item_0_grid.gameObject, label_describe.gameObject, Vector3.zero, "LabelDescripe_3");
            FallenTitan.FTFunctionClass.ChangeLabelText(new_label, Localization.Localize("fbcardnew exp3") + AccountManager.getintance().activityExp);
            UILabel nlabel = new_label.GetComponent<UILabel>();
            nlabel.alpha = 0;
            new_label.SetActive(true);
            TweenAlpha atween = TweenAlpha.Begin(new_label, 0.2f, 1);
            atween.delay = 0.2f;
            m_add_num_effect.AddNum((int)AccountManager.getintance().activityExp);
        }

        // Both tables must lay out again because rows were added to them this frame.
        table_item_0.repositionNow = true;
        table_item_1.repositionNow = true;


        // 显示获取的物品
        ShowGettedItem();
    }

    /// <summary>
    /// Merges the cached pick-up list. Entries with id -1 are summed into the gold label. Positive
    /// ids whose object has m_kind 10 are merged by id, and the first entry takes the object's
    /// color and absorbs later counts. Any other id is ignored. For example, (-1,50), (-1,30),
    /// (7,2), (7,1) gives gold 80 and one id-7 entry of count 3 when id 7 qualifies.
    /// </summary>
    void ShowGettedItem()
    {
        //显示出来
        itemUI.gameObject.SetActive(true);
        List<PickUpItem> _picknuts = PickUpGoods.GetInterface().GetCatchPickUpedItem();
        List<PickUpItem> _picknuts1 = new List<PickUpItem>();
        int good_count = 0;
        for (int i = 0; i < _picknuts.Count; i++)
        {
            PickUpItem _item = _picknuts[i];
            if (_item.id == -1)
            {
                good_count += _item.count;
            }
            else if (_item.id > 0)
            {
                Type_Object obj = Local_Type_Object.getInstance().GetObj((uint)_item.id);
                if (obj != null && obj.m_kind == 10)
                {
                    bool isFind = false;
                    for (int j = 0; j < _picknuts1.Count; j++)
                    {
                        PickUpItem _item1 = _picknuts1[j];
                        if (_item1.id == _item.id)
                        {
                            isFind = true;
                            _item1.count += _item.count;
                            break;
                        }
                    }
                    if (!isFind)
                    {
                        _item.m_color = obj.m_color;
                        _picknuts1.Add(_item);
                    }
                }
            }
        }
        // Ordering comes from PickUpItem's own default comparison.
        _picknuts1.Sort();
        Label_Money.text = good_count + "";

        if (templeteItem != null)
        {
            //显示物品
            int _show_count = Mathf.Min(6, _picknuts1.Count);
            for (int i = 0; i < _show_count; i++)
            {
                PickUpItem _item = _picknuts1[i];
                PickItem _node = GameObject.Instantiate(templeteItem) as PickItem;
                _node.SetItem(_item);
                _node.gameObject.SetActive(true);
                // Reparenting resets the local transform, and the repositionNow below lays out the
                // new slots.
                _node.transform.parent = itemUITable.transform;
                _node.transform.localPosition = Vector3.zero;
                _node.transform.localScale = Vector3.one;   
            }
        }
        itemUITable.repositionNow = true;
    }

    /// <summary>
    /// Runs once award_2 has arrived; the model's reply reaches ReceiveStarStateResult.
    /// </summary>
    void AwardEffectFinished2(UITweener tween)
    {
        if (m_fbcard_model != null)
        {
            m_fbcard_model.SendStarStateResult();
        }
    }

    /// <summary>
    /// Shows one condition per call. If no conditions remain, it schedules OpenCardWindow after 2
    /// s. Otherwise it decrements the counter and uses the result as the index, so a star count of
    /// 3 shows indices 2, 1 and 0 in that order. The clone named condition_&lt;index&gt; starts 300
    /// units right and tweens to the shared resting position.
    /// </summary>
    void StartConditionEffect()
    {
        if (m_star_condition_nums <= 0)
        {
            base.Invoke("OpenCardWindow", 2f);
            return;
        }
        m_star_condition_nums--;

        // The counter is already decremented here, and with no template nothing restarts the
        // chain.
        if (null == m_condition)
        {
            return;
        }
        GameObject real_star_obj = FallenTitan.FTFunctionClass.AddObj(
            m_condition.transform.parent.gameObject,
            m_condition.gameObject, 
            Vector3.zero, 
            "condition_" + m_star_condition_nums);

        Vector3 temp_local_pos = real_star_obj.transform.localPosition;
        temp_local_pos.Set(temp_local_pos.x + 300, temp_local_pos.y, temp_local_pos.z);
        real_star_obj.transform.localPosition = temp_local_pos;
        CFbStarState fb_star_state = null != m_fbcard_model ? m_fbcard_model.GetStarState(m_star_condition_nums) : null;
        if (fb_star_state != null)
        {
            // Default icon x, used when the row has no Label child.
            float new_pos_x = 39f;
            Transform child_trans = real_star_obj.transform.Find("Label");
            // 设置label内容
            if (null != child_trans)
            {
                UILabel label = child_trans.GetComponent<UILabel>();
                label.text = fb_star_state.m_condition_name;
                Vector2 label_size = FallenTitan.FTFunctionClass.ComputeLabelSize(label);
                // The icons sit 25 units left of the label's x minus its width; a label at x 200
                // with width 120 puts them at 55.
                new_pos_x = label.transform.localPosition.x - label_size.x - 25;
            }
            // 修改两个图片精灵的位置
            child_trans = real_star_obj.transform.Find("Sprite (icon_14)");
            if (null != child_trans)
            {
                UISprite sprite = child_trans.GetComponent<UISprite>();
                sprite.transform.localPosition = new Vector3(new_pos_x, sprite.transform.localPosition.y, sprite.transform.localPosition.z);
            }

            child_trans = real_star_obj.transform.Find("Sprite_Rotation");
            if (null != child_trans)
            {
                UISprite sprite = child_trans.GetComponent<UISprite>();
                sprite.transform.localPosition = new Vector3(new_pos_x, sprite.transform.localPosition.y, sprite.transform.localPosition.z);
            }

            child_trans = real_star_obj.transform.Find("Sprite (label_4_3)");
            if (null != child_trans)
            {
                UISprite sprite = child_trans.GetComponent<UISprite>();
                // Background width is the icon x plus 30, raised to at least 288, so an icon x of
                // 55 gives 85, which is raised to 288.
                new_pos_x += 30;
                if (new_pos_x < 288f)
                {
                    new_pos_x = 288f;
                }
                sprite.transform.localScale = new Vector3(new_pos_x, sprite.transform.localScale.y, sprite.transform.localScale.z);
            }
        }

        real_star_obj.SetActive(true);
        TweenPosition tween_position = TweenPosition.Begin(real_star_obj, m_star_effect_duration, m_end_localpos);
        tween_position.method = UITweener.Method.BounceIn;
        tween_position.animationCurve = animationCurve1;
        tween_position.onFinished = ConditionEffectFinished0;
    }

    /// <summary>
    /// For the current index, a new star goes into the rotation chain, which later continues
    /// through the timer. A met star only shows Sprite_Rotation. A met or unmet star that is not
    /// new schedules the next condition after 1 s. In every case the row then rises.
    /// </summary>
    void ConditionEffectFinished0(UITweener tween)
    {
        if (null == tween)
        {
            return;
        }

        CFbStarState fb_star_state = null != m_fbcard_model ? m_fbcard_model.GetStarState(m_star_condition_nums) : null;
        bool can_restart_effect = true;
        if (fb_star_state != null)
        {
            if (fb_star_state.m_is_new)
            {
                can_restart_effect = false;
                StartStarRotationEffect(tween);
            }
            else if (fb_star_state.m_is_meet)
            {
                FallenTitan.FTFunctionClass.SetVisible(tween.transform, "Sprite_Rotation", true);
            }
        }

        if (can_restart_effect)
        {
            base.Invoke("RestartConditionEffect", 1f);
        }

        Vector3 temp_local_pos = tween.transform.localPosition;
        // Simplifies to y + 60 × index. With 3 stars, row 2 rises 120, row 1 rises 60, and row 0
        // stays, so the rows stack by index.
        float new_pos_y = temp_local_pos.y + 60 * m_fbcard_model.GetStarNum() - (m_fbcard_model.GetStarNum() - m_star_condition_nums) * 60;
        temp_local_pos.Set(temp_local_pos.x, new_pos_y, temp_local_pos.z);
        float delay = 0.2f;
        TweenPosition tween_position = TweenPosition.Begin(tween.gameObject, m_star_effect_duration * 5, temp_local_pos);
        tween_position.delay = delay;
        tween_position.onFinished = ConditionEffectFinished1;
        tween_position.method = UITweener.Method.EaseInOut;
    }

    /// <summary>
    /// Cancels any still-pending invoke of itself after the next condition has started.
    /// </summary>
    void RestartConditionEffect()
    {
        StartConditionEffect();
        base.CancelInvoke("RestartConditionEffect");
    }

    void ConditionEffectFinished1(UITweener tween)
    {
        if (null == tween)
        {
            return;
        }
    }

    /// <summary>
    /// Shows Sprite_Rotation, spins it from 180° back to about 0° in 0.2 s, shrinks it from scale
    /// 100 to 40, and plays a sound. This path skips the 1 s restart, so the chain continues only
    /// through StarRotationFinished.
    /// </summary>
    void StartStarRotationEffect(UITweener tween)
    {
        if (null == tween)
        {
            return;
        }
        Transform rotation_trans = FallenTitan.FTFunctionClass.SetVisible(tween.transform, "Sprite_Rotation", true);
        if (null != rotation_trans)
        {
            rotation_trans.localEulerAngles = new Vector3(0f, 0f, 180f);
            TweenRotation rotation = TweenRotation.Begin(rotation_trans.gameObject, 0.2f, Quaternion.Euler(new Vector3(0f, 0f, 0.01f)));
            rotation.method = UITweener.Method.BounceOut;
            rotation.onFinished = StarRotationFinished;
            rotation_trans.localScale = new Vector3(100f, 100f, 1f);
            TweenScale tween_scale = TweenScale.Begin(rotation_trans.gameObject, 0.5f, new Vector3(40, 40, 1));
            tween_scale.method = UITweener.Method.BounceOut;
            StartCoroutine(
                AudioManager.singleton().playEff(
                "uieffect/10096.mp3",
                1f,
                0L,
                PlayEffect));
        }
    }

    /// <summary>
    /// The tween belongs to Sprite_Rotation, so that sprite is what gets copied into the star row.
    /// </summary>
    void StarRotationFinished(UITweener tween)
    {
        if (null == tween)
        {
            return;
        }

        StartStarEffect(tween.transform);
    }

    /// <summary>
    /// Copies the rotated sprite into the Stars parent at the same world position and scale. After
    /// 0.1 s the copy flies to AnchorCenter while growing to five times its size, then
    /// StarEffectFinished0 places it in the row.
    /// </summary>
    void StartStarEffect(Transform star)
    {
        if (null == star || null == m_stars_parent || null == m_star_child || null == m_fbcard_model || null == m_center)
        {
            return;
        }
       
        GameObject real_star_obj = GameObject.Instantiate(star.gameObject) as GameObject;
        real_star_obj.transform.localPosition = star.localPosition;
        Transform real_star = real_star_obj.transform;

        Vector3 star_position = star.position;
        Vector3 star_local_scale = star.localScale;

        // Scale and world position are set again after reparenting so the copy starts exactly
        // where the original appeared.
        real_star.parent = m_stars_parent;
        real_star.localScale = star_local_scale;
        real_star.position = star_position;

        float delay = 0.1f;
        // The center is converted into the Stars parent's local space because TweenPosition moves
        // localPosition.
        Vector3 end_position = m_stars_parent.InverseTransformPoint(m_center.position);
        TweenPosition tween_position = TweenPosition.Begin(real_star_obj, m_star_effect_duration, end_position);
        tween_position.method = UITweener.Method.EaseInOut;
        tween_position.delay = delay;
        tween_position.onFinished = StarEffectFinished0;

        TweenScale tween_scale = TweenScale.Begin(real_star_obj, m_star_effect_duration, star_local_scale * 5f);
        tween_scale.method = UITweener.Method.EaseInOut;
        tween_scale.delay = delay;
    }


    /// <summary>
    /// Child count of Stars minus one, or -1 without the parent; with the template and k placed
    /// copies under Stars, this gives k.
    /// </summary>
    int GetStarNums()
    {
        return null != m_stars_parent ? m_stars_parent.childCount - 1 : -1;
    }

    /// <summary>
    /// Moves the copy to its slot in the row. The row length is N × (width + 10), starting half a
    /// length left of the template, with a spacing of length / (N-1) (0 when N is 1). For N=3, a
    /// width of 40 and a template x of 0: length 150, start -75, spacing 75, so the first three
    /// copies land at -75, 0 and 75.
    /// </summary>
    void StarEffectFinished0(UITweener tween)
    {
        if (null == tween || null == m_star_child)
        {
            return;
        }

        Vector3 temp = m_star_child.localPosition;
        int star_nums = m_fbcard_model.GetStarNum();

        float all_star_length = star_nums * (m_star_child.localScale.x + 10);  // m_star_child.localScale.x 表示星星宽度
        float pos_x = temp.x - all_star_length / 2;
        float real_star_distance = star_nums > 1 ? all_star_length / (star_nums - 1) : 0;
        float real_pos_x = pos_x + (GetStarNums() - 1) * real_star_distance;
        temp.Set(real_pos_x, temp.y, temp.z);

        TweenPosition tween_position = TweenPosition.Begin(tween.gameObject, m_star_effect_duration, temp);
        tween_position.delay = 0f;
        tween_position.method = UITweener.Method.EaseInOut;
        tween_position.onFinished = StarEffectFinished1;
    }

    /// <summary>
    /// Starts the blow-up and the timer together; TimerFinished removes its own handler, so each
    /// subscription fires once.
    /// </summary>
    void StarEffectFinished1(UITweener tween)
    {
        StarBlowUpEffect(tween);
        if(m_timer != null)
        {
            m_timer.Start();
            m_timer.tick += TimerFinished;
        }
    }

    void TimerFinished()
    {
        m_timer.tick -= TimerFinished;
        StartConditionEffect();
        m_timer.Stop();
    }

    /// <summary>
    /// Snaps the sprite to pixel size, multiplies x and y by 5, then bounces down to the template's
    /// scale.
    /// </summary>
    void StarBlowUpEffect(UITweener tween)
    {
        if (null == tween || null == m_star_child)
        {
            return;
        }

        UISprite sprite = tween.GetComponent<UISprite>();
        if (null != sprite)
        {
            sprite.MakePixelPerfect();
        }
        Transform trans = tween.transform;
        Vector3 local_scale = trans.localScale;
        trans.localScale = new Vector3(local_scale.x * 5, local_scale.y * 5, local_scale.z);
        TweenScale tween_scale = TweenScale.Begin(trans.gameObject, m_star_effect_duration, m_star_child.localScale);
        tween_scale.method = UITweener.Method.BounceIn;
        tween_scale.onFinished = BlowUpEffectFinished;
    }

    /// <summary>
    /// When the last star was new, both this and the timer path schedule OpenCardWindow; the first
    /// run cancels the other pending invoke.
    /// </summary>
    void BlowUpEffectFinished(UITweener tween)
    {
        if (m_star_condition_nums <= 0)
        {
            base.Invoke("OpenCardWindow", 2f);
        }
    }

    /// <summary>
    /// Resets the counter so further StartConditionEffect calls only schedule another open, then
    /// reveals the continue UI.
    /// </summary>
    void OpenCardWindow()
    {
        m_star_condition_nums = -1;
        bMCEnd = true;
        if (GoOnUI)
            GoOnUI.gameObject.SetActive(true);
        base.CancelInvoke("OpenCardWindow");
    }

    void PanelClick()
    {
        if(bMCEnd)
        {
            NofOpenCardWindow();
        }
    }

    /// <summary>
    /// 摧毁后打开面板
    /// </summary>
    void NofOpenCardWindow()
    {
        // Without a scene nothing happens and this window stays open.
        GTScene scene = FallenTitan.FTCharacterManager.GetManager().GetScene();
        if (scene == null)
        {
            return;
        }

        // 打开武器商店
        ZalveFen.GTWindowManager.OpenWindow(
            scene,
            "ui/scene_fbcardnew/OpenPlateNew",
            GTWindow.WindowLayer.SubWindow,
            typeof(FTWindowSmithy));
        ZalveFen.GTWindowManager.closeWindow(gameObject);
    }
    void ReceiveExtendResult(GM_PostExtendResult result)
    {
        // A null result leaves the whole animation unstarted.
        if (null == result)
        {
            return;
        }

        StartAwardEffect();
    }

    /// <summary>
    /// A star count of 0 goes straight to the delayed OpenCardWindow through StartConditionEffect;
    /// with no model, conditions are skipped entirely.
    /// </summary>
    void ReceiveStarStateResult()
    {
        if (null != m_fbcard_model)
        {
            m_star_condition_nums = m_fbcard_model.GetStarNum();
            StartConditionEffect();
        }
        else
        {
            base.Invoke("OpenCardWindow", 2f);
        }
    }

    void Update()
    {
        // Timer ticks depend on this per-frame update; without it the star chain would stall after
        // the first star.
        if (null != m_timer)
        {
            m_timer.Update();
        }
    }
}
