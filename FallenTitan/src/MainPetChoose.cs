/*
 * Drives the two pet slots of a battle HUD, which are the child objects pet1 and pet2, each with a
 * blood slider, an icon, a level label and a couldtime overlay. Start looks up the pet-info model
 * and fills the slots from the fight-pet list. Each pet's isfight value picks its slot, and its
 * maximum hp comes from the local game.db plus any advance bonus. Those stored maxima turn
 * hp-change events into slider fractions, death events gray a slot out, and a relive event
 * rebuilds both slots. A slot click asks the model to switch pets, and the switch response starts
 * a countdown on the other slot.
 */
using System.Collections.Generic;
using FallenTitan;
using PBMessage;
using UnityEngine;

public class MainPetChoose : MonoBehaviour
{
    /// <summary>
    /// Pet-info model from ModelManager; it can be null, so every use below is checked first.
    /// </summary>
    private BaseModel m_model;

    //宠物1的最大血量
    private int pet1_maxhp;

    //宠物2的最大血量
    private int pet2_maxhp;

    //开始调用
    private void Start()
    {
        m_model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_pet_info);
        if (m_model != null)
        {
            // OnEnable runs before Start on first activation, while m_model is still null, so the
            // first registration happens here; later re-enables register from OnEnable.
            m_model.RegisterViewObject("NotifyPetSwitchResult", gameObject);
        }
        InitEquipPet();
    }

    //更新宠物血量
    private void UpdateCurrentPetHp(EventId id, EventBase data)
    {
        // Any pet's hp change triggers a refresh, but the value shown is the local player's own
        // pet hp, placed in the slot named by that pet's isfight value.
        if (data.ch.type != CharacterType.CT_Pet)
            return;
        Pet info = FTPlayerLocal.Instance().pet;
        if (info == null)
            return;
        int petHp = FTPlayerLocal.Instance().pet.hp;
        PetInfo pi = PetInfoManager.GetInstance().GetPetInfoBypetID(info.typeId);
        if (pi == null)
            return;
        int postion = pi.isfight;
        SetCurrentPetHp(postion, petHp);
    }

    //更新宠物是否死亡
    private void UpdateCurrentPetDie(EventId id, EventBase data)
    {
        if (data == null || data.ch == null)
        {
            return;
        }
        if (data.ch.type == CharacterType.CT_Pet)
        {
            Pet p = data.ch as Pet;
            // Skips pets of other players by comparing the pet's owner with the local player's
            // battle id.
            if (p.ownerId != FTPlayerLocal.Instance().battleId)
            {
                return;
            }

            PetInfo petInfo = PetInfoManager.GetInstance().GetPetInfoBypetID(data.ch.typeId);
            if (petInfo != null)
            {
                SetPetDieState(petInfo.isfight);
            }
        }
    }

    private void ListenRoleRelive(EventId id, EventBase data)
    {
        // Reviving rebuilds both slots, which restores the normal icon shader and a full bar after
        // SetPetDieState.
        InitEquipPet();
    }

    //设置当前宠物的血量
    private void SetCurrentPetHp(int pos, int cur)
    {
        // Only positions 1 and 2 choose a max hp and a slider path; for example, cur 450 with
        // pet1_maxhp 900 gives a slider value of 0.5.
        int maxhp = 0;
        float percent = 0f;
        string path = string.Empty;
        if (pos == 1)
        {
            maxhp = pet1_maxhp;
            path = "pet1/blood";
        }
        if (pos == 2)
        {
            maxhp = pet2_maxhp;
            path = "pet2/blood";
        }
        percent = (float)cur / maxhp;
        Transform trans = transform.Find(path);
        if (trans != null)
        {
            UISlider slider = trans.GetComponent<UISlider>();
            if (slider != null)
            {
                slider.sliderValue = percent;
            }
        }
    }

    //设置宠物死亡
    private void SetPetDieState(int pos)
    {
        // Shows the couldtime overlay without its countdown label, empties the bar and swaps the
        // icon to a gray shader.
        Helper.SetVisible(transform, "pet" + pos + "/couldtime", true);
        Helper.SetVisible(transform, "pet" + pos + "/couldtime/Label", false);
        SetCurrentPetHp(pos, 0);
        Transform t = transform.Find("pet" + pos + "/icon");
        if (t != null)
        {
            UITexture ut = t.GetComponent<UITexture>();
            if (ut != null)
            {
                ut.shader = Shader.Find("ZalveFen/__GTIcon_Gray");
            }
        }
    }

    //通过配置加载装备的宠物
    private void InitEquipPet()
    {
        List<int> pets = PetInfoManager.GetInstance().GetFightPet();
        if (pets == null || pets.Count == 0)
            return;
        int length = pets.Count;
        for (int i = 0; i < pets.Count; i++)
        {
            int id = pets[i];
            PetInfo pi = PetInfoManager.GetInstance().GetPetInfoBypetID(id);
            if (pi != null)
            {
                int maxHp = GetPetMaxHp(pi);
                // The slot comes from isfight, so a pet whose isfight is neither 1 nor 2 stores no
                // max hp and only shows if a child with that number exists.
                if (pi.isfight == 1)
                {
                    pet1_maxhp = maxHp;
                }
                if (pi.isfight == 2)
                {
                    pet2_maxhp = maxHp;
                }
                Transform item = transform.Find("pet" + pi.isfight);
                if (item == null)
                    continue;
                item.gameObject.SetActive(true);
                // The label is re-enabled and the overlay hidden, undoing the state that
                // SetPetDieState leaves.
                Helper.SetVisible(item, "couldtime/Label", true);
                Helper.SetVisible(item, "couldtime", false);
                string icon = string.Empty;
                // The icon name comes from the object table by pet id; if no entry is found, an
                // empty name is passed to ChangeTexture.
                Type_Object type = Local_Type_Object.getInstance().GetObj((uint)id);
                if (type != null)
                    icon = type.m_objecticon;
                Transform trans = Helper.ChangeTexture(item, "icon", icon);
                if (trans != null)
                {
                    trans.localScale = new Vector3(70, 70, 1);
                    UITexture t = trans.GetComponent<UITexture>();
                    if (t != null)
                    {
                        // Puts back the normal shader in case an earlier death set the gray one.
                        t.shader = Shader.Find("Unlit/Transparent Colored");
                    }
                }
                //设置血量
                SetCurrentPetHp(pi.isfight, maxHp);

                // A pet at level 12 shows "Lv.12".
                Helper.ChangeLabeText(item, "level", "Lv." + pi.level);
            }
        }
    }

    //设置可以选中状态
    private void SetCheckState(int pos)
    {
        Transform trans = transform.Find("pet" + pos);
        if (trans != null)
        {
            UICheckbox check = trans.GetComponent<UICheckbox>();
            if (check != null)
            {
                check.isChecked = true;
            }
        }
    }

    #region 注册事件方法
    void OnEnable()
    {
        // Registers the three battle events each time the panel becomes active; OnDisable and
        // OnDestroy remove the same handlers.
        ClientEvent.singleton().registerEvent(EventId.HpChange, UpdateCurrentPetHp);
        ClientEvent.singleton().registerEvent(EventId.RoleDie, UpdateCurrentPetDie);
        ClientEvent.singleton().registerEvent(EventId.RoleRelive, ListenRoleRelive);
        if (m_model != null)
        {
            m_model.RegisterViewObject("NotifyPetSwitchResult", gameObject);
        }
    }

    void OnDisable()
    {
        if (m_model != null)
        {
            m_model.UngisterViewObject(gameObject);
        }
        ClientEvent.singleton().unregisterEvent(EventId.HpChange, UpdateCurrentPetHp);
        ClientEvent.singleton().unregisterEvent(EventId.RoleDie, UpdateCurrentPetDie);
        ClientEvent.singleton().unregisterEvent(EventId.RoleRelive, ListenRoleRelive);
    }

    void OnDestroy()
    {
        if (m_model != null)
        {
            m_model.UngisterViewObject(gameObject);
        }
        ClientEvent.singleton().unregisterEvent(EventId.HpChange, UpdateCurrentPetHp);
        ClientEvent.singleton().unregisterEvent(EventId.RoleDie, UpdateCurrentPetDie);
        ClientEvent.singleton().unregisterEvent(EventId.RoleRelive, ListenRoleRelive);
    }
    #endregion


    //宠物点击事件
    private void ChoosePetOnclicked(GameObject item)
    {
        int oper = 0;

        string str = "0";
        try
        {
            // Slot objects are named like "pet2", so dropping the first three characters gives "2"
            // and a switch request for position 2. A name shorter than three characters throws and
            // ends the click, and a name that leaves no number sends nothing.
            str = item.name.Substring(3);
        }
        catch
        {
            return;
        }
        bool tryState = int.TryParse(str, out oper);
        if (tryState && m_model != null)
        {
            m_model.notifyfunction("SendSwitchPetRequest", oper);
        }
    }

    //设置碰撞器状态
    private void SetColiderState(int pos, bool flag)
    {
        // Shows or hides the slot's couldtime child; a slot without that child is ignored.
        Transform trans = transform.Find("pet" + pos + "/couldtime");
        if (trans == null)
        {
            return;
        }
        trans.gameObject.SetActive(flag);
    }

    //设置可呼唤倒计时
    private void SetCouldTime(int pos, float times)
    {
        Transform trans = transform.Find("pet" + pos + "/couldtime");
        if (trans == null)
        {
            return;
        }
        Transform tab = transform.Find("pet" + pos + "/couldtime/Label");
        if (tab == null)
        {
            return;
        }
        // A slot with no countdown component gets a new one holding the time; an existing one
        // takes the new time and then Reset is called. Both the couldtime child and its Label must
        // exist, or nothing happens.
        UI_CounDown c = trans.GetComponent<UI_CounDown>();
        if (c == null)
        {
            trans.gameObject.AddComponent<UI_CounDown>();
            c = trans.gameObject.GetComponent<UI_CounDown>();
            c.m_second = times;
        }
        else
        {
            c.m_second = times;
            c.Reset();
        }
    }

    //计算宠物最大的血量
    private int GetPetMaxHp(PetInfo info)
    {
        // Returns 0 for a null pet or when game.db cannot be opened.
        int ret = 0;
        if (info == null)
        {
            return ret;
        }
        LocalConifg l = LocalConifg.getInstance();
        if (!l.open("game.db"))
        {
            Helper.LogError("open local game.db failed");
            return ret;
        }
        localItem item;
        // Joins the pet type to its property table by petpropertytype and picks the row for the
        // pet's level; only the first row's hp column is read, with 0 as the default.
        string sql = "select * from type_pet_property,type_pet " +
                     "where type_pet.id =" + info.typeid +
                     " and type_pet_property.petpropertytype=type_pet.petpropertytype " +
                     " and type_pet_property.level=" + info.level + " ;";
        if (l.getLocalItem(sql, out item))
        {
            if (item.read())
            {
                ret = item.getByColumnName("hp", 0);

                item.close();
            }
        }
        // An advance level above 0 adds a bonus from PetInfoManager on top of the base hp.
        if (info.advance > 0)
        {
            ret = ret + PetInfoManager.GetInstance().ReadPetPropetyValue(info.typeid, info.advance, 1);
        }
        return ret;
    }

    //宠物状态改变
    private void UpdatePetState(int pos, float times)
    {
        // The response names one slot and the countdown goes on the other: position 1 locks slot 2
        // and position 2 locks slot 1; any other value changes nothing.
        switch (pos)
        {
            case 1:
                SetColiderState(2, true);
                SetCouldTime(2, times);
                break;
            case 2:
                SetColiderState(1, true);
                SetCouldTime(1, times);
                break;
        }
    }

    //宠物切换响应
    private void NotifyPetSwitchResult(GM_SwitchPetReturn acr)
    {
        if (acr == null) return;
        // A result of 0 starts the countdown. When type is 1, the result code is also shown as a
        // localized prompt, so result 3 looks up PetChangeResult_3.
        if (acr.result == 0)
        {
            UpdatePetState(acr.position, acr.remaintime);
        }
        if (acr.type == 1)
        {
            PromptMessage.GetInterface().notifyOneEvent(Localization.Localize("PetChangeResult_" + acr.result));
        }
    }
}
