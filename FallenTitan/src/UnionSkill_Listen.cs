/*
 * Runs the union skill screen. Start registers this object with the union model under three of its
 * method names, asks for skill data, and hides the row template. updateUnionSkill builds one row
 * per skill from the template, with name, icon and description read from the local game.db tables.
 * Clicking a row opens Skill_panel with the current and next level text and the upgrade price. The
 * upgrade button checks that price against the player's contribution before asking the model to
 * send the request. upgradeUnionSkillPromotion parses the reply and refreshes the matching row and
 * the open panel. Update closes the panel when a press lands outside the area of its brack_3
 * child.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using PBMessage;
using System;
using FallenTitan;

/// <summary>
/// 仙盟 技能脚本
/// 功能
/// 1.打开技能面板
/// 2.关闭技能更新面板
/// 3.在技能面板中点击技能
/// </summary>

public class UnionSkill_Listen : MonoBehaviour {
    /// <summary>
    /// model
    /// </summary>
    private BaseModel model = null;
    /// <summary>
    /// 技能块
    /// </summary>
    private GameObject template_obj = null;
    /// <summary>
    /// 玩家等级
    /// </summary>
    int player_lv;
    /// <summary>
    /// 天赋列表
    /// </summary>
    private List<GameObject> skill_list = null;
    /// <summary>
    /// 玩家帮派的技能面板
    /// </summary>
    private GameObject skill_panel = null;
    /// <summary>
    /// 价格
    /// </summary>
    long m_price = 0;


	// Use this for initialization
	void Start () {
        // The contribution label, skill list and model registration are set up before the skill
        // request is sent.
        NotifyGangRichChange();
        skill_list = new List<GameObject>();
        model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Union);
        model.RegisterViewObject("updateUnionSkill", gameObject);
        model.RegisterViewObject("upgradeUnionSkillPromotion", gameObject);
        model.RegisterViewObject("NotifyGangRichChange", gameObject);
        model.notifyfunction("SendRequestUnionSkill", null);
        skill_panel = transform.Find("Skill_panel").gameObject;

        // The template row stays inactive. updateUnionSkill clones it, and FindSkill copies its
        // button sprites.
        template_obj = transform.Find("Panel/Table/template").gameObject;
        if (template_obj == null)
        {
            return;
        }
        template_obj.SetActive(false);
        // The player level is read once here. Both updateUnionSkill and FindSkill derive add_lv
        // from it.
        player_lv = FTPlayerLocal.roleInfo.m_Level;
	}
	
	
    /// <summary>
    /// 点击技能面板以外时关闭面板
    /// </summary>
	void Update () {
        // Any key or mouse press while the panel is open runs the hit test. A press inside the
        // area keeps the panel open.
        if (Input.anyKeyDown && skill_panel.activeSelf)
        {
            colliderSpace();
        }
	}

    /// <summary>
    /// 帮贡修改
    /// </summary>
    public void NotifyGangRichChange()
    {
        Helper.ChangeLabeText(transform, "valuenum", FTPlayerLocal.roleInfo.m_gangrich.ToString());
    }
    /// <summary>
    /// 碰撞空间检查
    /// </summary>
    private void colliderSpace()
    {
        Vector3 mousepos = Input.mousePosition;
        GameObject go_collider = transform.Find("Skill_panel/brack_3").gameObject;  
        // The screen position of brack_3 is taken as the area's top-left corner, and its
        // localScale times screenScale gives the width and height. For example, position (100,500)
        // with size (300,200) spans x 100 to 400 and y 300 to 500.
        Vector3 ui_pos = UICamera.currentCamera.WorldToScreenPoint(go_collider.transform.position); 
        Vector3 ui_scale = go_collider.transform.localScale * FTSceneManager.screenScale;
        Vector3 ui_pos_corner = new Vector3(ui_pos.x + ui_scale.x, ui_pos.y - ui_scale.y, 0);
        // The comparisons are strict, so a press exactly on an edge counts as outside and closes
        // the panel.
        if (mousepos.x > ui_pos.x && mousepos.x < ui_pos_corner.x && mousepos.y < ui_pos.y && mousepos.y > ui_pos_corner.y)
        {
            return;
        }   
        skill_panel.SetActive(false); 
    }

    /// <summary>
    /// show all Union skill.
    /// </summary>
    /// <param name="skill">Skill.</param>
    private void updateUnionSkill(GM_GangSkill skill)
    {
        // Builds one row per entry of skill.id. skill.lv is read at the same index, so it needs at
        // least as many entries.
        for (int i = 0; i < skill.id.Count; i++)
        {
            GameObject newobj = GameObject.Instantiate(template_obj) as GameObject;
            newobj.SetActive(true);
            // Names are padded to ten digits, so 3 becomes "0000000003". This keeps name order the
            // same as index order.
            newobj.name = i.ToString("D10");
            newobj.transform.parent = template_obj.transform.parent;
            newobj.transform.position = template_obj.transform.position;
            newobj.transform.localScale = template_obj.transform.localScale;
            // The row's UnionButton carries the skill id and level. ClickAddSkill finds it from a
            // clicked child, and FindSkill matches rows by it.
            UnionButton union_objecteff = newobj.AddComponent<UnionButton>();
            union_objecteff.lv = skill.lv[i];
            union_objecteff.skillId = skill.id[i];
            GTUIImageButton skill_btn = newobj.transform.Find("skill_btn").GetComponent<GTUIImageButton>();
            skill_btn.EnableAnim(false);
            // A level of 0 or below shows the "skill_no" sprite in every button state.
            if (skill.lv[i] <= 0)
            {
                skill_btn.target.spriteName = "skill_no";
                skill_btn.hoverSprite = "skill_no";
                skill_btn.normalSprite = "skill_no";
                skill_btn.pressedSprite = "skill_no";
            } 
            // add_lv is the player level divided by 5, rounded down. For example, player level 23
            // gives (23-3)/5 = 4, so the Add marker shows for a skill below level 4.
            int add_lv = (player_lv - player_lv % 5) / 5;
            GameObject add_flag = newobj.transform.Find("Add").gameObject;
            add_flag.SetActive(false);
            if (add_lv > skill.lv[i])
            {
                add_flag.SetActive(true);
            }
            // The button is named "level_id", for example "2_105". FindSkill looks it up again by
            // the previous level.
            skill_btn.name = skill.lv[i].ToString() + "_" + skill.id[i].ToString();
            UILabel lv_label = newobj.transform.Find("lv").GetComponent<UILabel>();
            lv_label.text = skill.lv[i].ToString();
            UILabel detail_label = newobj.transform.Find("detail").GetComponent<UILabel>();
            // readDetail returns the description and the upgrade cost. readName returns the name
            // and the icon file.
            detail_label.text = readDetail(skill.id[i], skill.lv[i])[0];
            UILabel name_label = newobj.transform.Find("name").GetComponent<UILabel>();
            string[] Strgroup = readName(skill.id[i]);
            name_label.text = Strgroup[0];
            UITexture icon_texture = newobj.transform.Find("icon").GetComponent<UITexture>();
            string textureName = "icon/" + Strgroup[1];
            // The icon is loaded in a coroutine and appears after the pak read finishes.
            StartCoroutine(setTexture(textureName, icon_texture));
            skill_list.Add(newobj);
        }
        UITable table = transform.Find("Panel/Table").GetComponent<UITable>();
        table.repositionNow = true;
        // After positioning, every active UIPanel component under the table, the table's own
        // included, is destroyed. The GameObjects stay.
        deletePlane();
    }

    /// <summary>
    /// 贴图加载
    /// </summary>
    /// <param name="texturename"></param>
    /// <param name="texture"></param>
    /// <returns></returns>
    public IEnumerator setTexture(string texturename, UITexture texture)
    {
        PakFileManager pFileManger = PakFileManager.getInstance();
        if (pFileManger == null)
        {
            yield return 0;
        }
        TextureHolder holder = new TextureHolder();
        // Waits for the pak loader to fill the holder before assigning its texture and shader.
        yield return StartCoroutine(pFileManger.getTextureFromPak(texturename, holder));
        texture.mainTexture = holder.m_Texture;
        texture.shader = Shader.Find("Unlit/Transparent Colored");
    }
    /// <summary>
    /// 声效
    /// </summary>
    /// <param name="isOpen">If set to <c>true</c> is open.</param>
    private void PlayAudio(bool isOpen)
    {
        if (isOpen)
        {
            StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        }
        else
        {
            StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
        }
    }
    /// <summary>
    /// 点击增加Skill
    /// </summary>
    /// <param name="obj_btn">Object button.</param>
    private void ClickAddSkill(GameObject obj_btn)
    {
        PlayAudio(true);
        // The clicked object is a child of the row, so the row's UnionButton is searched for up
        // the hierarchy.
        UnionButton union_button = NGUITools.FindInParents<UnionButton>(obj_btn);
        if (union_button == null)
        {
            return;
        }
        int skillid = union_button.skillId;
        int lv = union_button.lv;
        ShowSkillPanel(skillid, lv);
    }
    /// <summary>
    /// Shows the skill panel.
    /// </summary>
    private void ShowSkillPanel(int skillid, int lv)
    {
        skill_panel.SetActive(true);

        UILabel name_label = transform.Find("Skill_panel/skill/name").GetComponent<UILabel>();
        string[] namegroup = readName(skillid);
        name_label.text = namegroup[0];
        UILabel grade_label = transform.Find("Skill_panel/skill/grade").GetComponent<UILabel>();
        grade_label.text = lv.ToString();
        UITexture icon_texture = transform.Find("Skill_panel/skill/icon").GetComponent<UITexture>(); 
        string textureName = "icon/" + namegroup[1];
        StartCoroutine(setTexture(textureName, icon_texture));
        string[] namegroup1 = readDetail(skillid, lv);
        string now_detail = namegroup1[0];
        string next_detail = string.Empty;
        // m_price is the upgrade cost stored for the current level. ClickUpSKillGrade later
        // compares it with the player's contribution.
        m_price = long.Parse(namegroup1[1]);

        int skillMaxLevel = 0;
        // The maximum is the highest skill_level listed for the skill. It stays 0 if no row is
        // read, and then every level counts as maxed.
        ReadUnionSkillMaxLevel(skillid, ref skillMaxLevel);
        // At the maximum, for example lv 10 with a maximum of 10, a localized message replaces the
        // next-level description.
        if (lv >= skillMaxLevel)
        {
            next_detail = Localization.Localize("union skill error 2");
        }
        else
        {
            string[] namegroup2 = readDetail(skillid, lv + 1);
            next_detail = namegroup2[0];
        }

        UILabel price_label = transform.Find("Skill_panel/diamond/price").GetComponent<UILabel>();
        price_label.text = m_price.ToString();
        UILabel nowdetail_label = transform.Find("Skill_panel/now_detail").GetComponent<UILabel>();
        nowdetail_label.text = now_detail;
        UILabel nextdetail_label = transform.Find("Skill_panel/next_detail").GetComponent<UILabel>();
        nextdetail_label.text = next_detail;
        GameObject upgrade_btn = transform.Find("Skill_panel/upgrade_btn").gameObject;
        // Any UnionButton already on the upgrade button is replaced by a new one carrying only the
        // current skill id.
        UnionButton button_union = upgrade_btn.GetComponent<UnionButton>();
        if (button_union != null)
        {
            GameObject.Destroy(button_union);
        }
        button_union = upgrade_btn.AddComponent<UnionButton>();    
        button_union.skillId = skillid;
    }
    /// <summary>
    /// 提升等级
    /// </summary>
    /// <param name="obj_btn">Object button.</param>
    private void ClickUpSKillGrade(GameObject obj_btn)
    {
        PlayAudio(true);
        // When the price exceeds the contribution, a warning is shown and no request is sent.
        if (m_price > FTPlayerLocal.roleInfo.m_gangrich)
        {
            string strInfoText = Localization.Localize("union warn 12");
            PromptMessage.GetInterface().notifyOneEvent(strInfoText);
            return;
        }
        UnionButton union_button = obj_btn.GetComponent<UnionButton>();
        if (union_button == null)
        {
            Helper.LogError("union_btn is null!~!!!");
            return;        
        }
        int skillid = union_button.skillId;

        // Only the skill id goes to the model.
        model.notifyfunction("SendRequestUpgradeUnionSill", skillid);
    }

    /// <summary>
    /// Closes the update panel.
    /// </summary>
    private void CloseUpdatePanel()
    {
        PlayAudio(false);
        skill_panel.SetActive(false);
    }
    /// <summary>
    /// Upgrades the union skill promotion.
    /// </summary>
    /// <param name="result">Result.</param>
    private void upgradeUnionSkillPromotion(GM_Result result)
    {
        string info = string.Empty;
        // For a non-negative result, userData holds "id,level". For example, "105,3" gives skill
        // 105 at level 3, which FindSkill applies to the rows.
        if (result.m_Result >= 0)
        {
            int index = result.userData.IndexOf(",");
            int skillId = Int32.Parse(result.userData.Substring(0, index));
            string str_lv = result.userData.Remove(0, index + 1);
            int lv = Int32.Parse(str_lv);
            info = Localization.Localize("union upgrade error 1");
            FindSkill(skillId, lv);
        }
        else if (result.m_Result == -1) // 帮贡不足
        {
            info = Localization.Localize("union warn 12");
        }
        else if (result.m_Result == -2) // 技能达到最大等级
        {
            info = Localization.Localize("union warn 13");
        }
        else if (result.m_Result == -3) // 帮派技能不存在！
        {
            info = Localization.Localize("union tickout error 2");
        }

        // A negative code other than -1, -2 and -3 leaves info empty, but the prompt is still
        // raised.
        PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, info); 
    }

    /// <summary>
    /// Finds the skill.
    /// </summary>
    /// <param name="skillId">Skill identifier.</param>
    private void FindSkill(int skillId, int lv)
    {
        // Updates every row whose UnionButton has this skill id, then refreshes the panel.
        for (int i = 0; i < skill_list.Count; i++)
        {
            GameObject go = skill_list[i];
            UnionButton union = go.GetComponent<UnionButton>();
            int skillid = union.skillId;
            if (skillid == skillId)
            {
                union.lv = lv;
                int add_lv = (player_lv - player_lv % 5) / 5;     
                // The button still carries the name of the previous level. For example, an upgrade
                // to 3 for skill 105 looks up "2_105" and then renames it "3_105".
                string target_obj = (lv - 1).ToString() + "_" + skillId.ToString();
                GameObject delete_obj = go.transform.Find(target_obj).gameObject;
                // At a positive level, the template's sprites replace the "skill_no" sprites set
                // for unlearned skills.
                if (lv > 0)
                {
                    GTUIImageButton skill_btn = delete_obj.GetComponent<GTUIImageButton>();
                    GTUIImageButton template_btn = template_obj.transform.Find("skill_btn").GetComponent<GTUIImageButton>();
                    skill_btn.target.spriteName = template_btn.target.spriteName;
                    skill_btn.hoverSprite = template_btn.hoverSprite;
                    skill_btn.normalSprite = template_btn.normalSprite;
                    skill_btn.pressedSprite = template_btn.pressedSprite;
                }
                GameObject add_flag = go.transform.Find("Add").gameObject;
                add_flag.SetActive(false);
                if (add_lv > lv)
                {
                    add_flag.SetActive(true);
                }
                delete_obj.name = lv.ToString() + "_" + skillId.ToString();
                UILabel lv_label = go.transform.Find("lv").GetComponent<UILabel>();
                lv_label.text = lv.ToString();
                UILabel detail_label = go.transform.Find("detail").GetComponent<UILabel>();
                detail_label.text = readDetail(skillId, lv)[0];
                UILabel name_label = go.transform.Find("name").GetComponent<UILabel>();
                name_label.text = readName(skillId)[0];
            }
        }
        updateSkillPanel(skillId, lv);
    }

    /// <summary>
    /// Updates the skill panel.
    /// </summary>
    /// <param name="lv">Lv.</param>
    private void updateSkillPanel(int skillid, int lv)
    {
        // The panel is only rebuilt when it is already open.
        if (!skill_panel.activeSelf)
        {
            return;
        }
        ShowSkillPanel(skillid, lv);
    }

    /// <summary>
    /// 破坏引起注释之界面失真
    /// </summary>
    private void deletePlane()
    {
        // GetComponentsInChildren skips inactive objects, so the hidden template keeps its panels.
        UIPanel[] panel_group = transform.Find("Panel/Table").GetComponentsInChildren<UIPanel>();
        foreach (UIPanel panel in panel_group)
        {
            GameObject.Destroy(panel);
        }
    }
    /// <summary>
    /// 读坊名Name Of the skill.
    /// </summary>
    /// <returns>The name_.</returns>
    /// <param name="skillid">Skillid.</param>
    private string[] readName(int skillid)
    {
        // Both entries stay empty when no row is read.
        string[] stringgroup = new string[] { string.Empty, string.Empty };
        LocalConifg lc = LocalConifg.getInstance();
        bool success = lc.open("game.db");

        if (!success)
        {
            Helper.LogError("open local db failed");
        }
        localItem item = null;
        // The skill id is put straight into the SQL text. type_gangskill gives the name and the
        // icon file.
        string query = "select skill_name,skill_icon from type_gangskill where skill_id=" + skillid + ";";
        success = lc.getLocalItem(query, out item);
        if (success)
        {
            if (item != null && item.read())
            {
                stringgroup[0] = item.getByColumnName("skill_name", string.Empty);
                stringgroup[1] = item.getByColumnName("skill_icon", string.Empty);
            }
        }
        item.close();
        return stringgroup;
    }

    /// <summary>
    /// 读坊细节Detail Of the skill
    /// </summary>
    /// <returns>The detail.</returns>
    /// <param name="skillid">Skill identifier.</param>
    /// <param name="lv">Lv.</param>
    private string[] readDetail(int skillid, int lv)
    {
        // Returns two empty strings when no row for this id and level is read. Otherwise the cost
        // column is read as a number, default 0, and turned into a string.
        string[] stringgroup = new string[] { string.Empty, string.Empty };
        LocalConifg lc = LocalConifg.getInstance();
        bool success = lc.open("game.db");

        if (!success)
        {
            Helper.LogError("open local db failed");
        }
        localItem item = null;
        string query = "select skill_describe,skill_upgradecost from type_gangskill_describe where skill_id=" + skillid + " and skill_level=" + lv + ";";
        success = lc.getLocalItem(query, out item);
        if (success && item != null && item.read())
        {
            stringgroup[0] = item.getByColumnName("skill_describe", string.Empty);
            stringgroup[1] = item.getByColumnName("skill_upgradecost", 0).ToString();
        }
        else
        {
            return stringgroup;
        }
        item.close();
        return stringgroup;
    }

    /// <summary>
    /// maxLevel is written only when a row is read. Otherwise it keeps the value the caller passed
    /// in.
    /// </summary>
    void ReadUnionSkillMaxLevel(int skillId, ref int maxLevel)
    {
        LocalConifg lc = LocalConifg.getInstance();
        lc.open("game.db");

        localItem item = null;
        // {0} receives the skill id, and max(skill_level) is aliased back to skill_level so the
        // column can be read by name.
        string query = "select max(skill_level) as skill_level from type_gangskill_describe where skill_id = {0}";
        lc.getLocalItem(string.Format(query, skillId), out item);

        if (item != null)
        {
            if (item.read())
            {
                maxLevel = item.getByColumnName("skill_level", 0);
            }
            item.close();
        }
    }
}
