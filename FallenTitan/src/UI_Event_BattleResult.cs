/*
 * Runs the battle result window. Awake localizes the return button and starts a coroutine that
 * builds the player's fashion model under the ModelPerson node. Start fills the title sprite, the
 * tip labels and a row of reward items from the BattleResultUI singleton, so the singleton must be
 * filled before this window opens. Rewards are cloned from a hidden template and spaced 130 units
 * apart, and the row is centred. CloseWindow runs the singleton's callback, or returns the player
 * to the city if there is none, and then closes the enclosing GTWindow.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using ZalveFen;
using FallenTitan;


public class UI_Event_BattleResult : MonoBehaviour
{
    /// <summary>
    /// Holds the clones made by the last ShowRewards. They are destroyed at the start of the next
    /// call.
    /// </summary>
    private List<GameObject> m_RewardsObj;
    
    string m_player_layer = "Default";

    /// <summary>
    /// Vector positions are indexed by the profession's base class (Utility.GetProfession), 0 to 3.
    /// </summary>
    private float m_autobacktime = 10;
    /// <summary>
    /// Only the y value differs between entries. LoadRoleModel applies the chosen entry to the
    /// model's parent after the model is attached.
    /// </summary>
    Vector3[] posArr = { new Vector3(-22, -210, -500), new Vector3(-22, -162, -500), new Vector3(-22, -132, -500), new Vector3(-22, -201, -500) };

    private void Start()
    {
        UpdateResult();

    }
    

    void InitChinese()
    {
        Helper.ChangeLabeText(transform, "Camera/Anchor/Panel/Btn_return/Label", Localization.Localize("arena_fight_result 4"));
    }

    void Awake()
    {
        InitChinese();

        StartCoroutine(LoadRoleModel());
    }

    IEnumerator LoadRoleModel()
    {
        // The first four fashion slots are copied, so the array needs at least four entries.
        int[] temp_fashionlist = FallenTitan.FTPlayerLocal.Instance().fashion;
        List<int> fashionlist = new List<int>();
        fashionlist.Add(temp_fashionlist[0]);
        fashionlist.Add(temp_fashionlist[1]);
        fashionlist.Add(temp_fashionlist[2]);
        fashionlist.Add(temp_fashionlist[3]);
        int m_weaponId = PlayerBagManager.getInstance().GetPlayerEquipWeaponID();//当前使用的武器id
        Profession profession = Profession.P_WARRIOR;
        // If reading the profession throws, the coroutine ends without loading a model.
        try
        {
            profession = (Profession)FallenTitan.FTPlayerLocal.roleInfo.m_profession;
        }
        catch
        {
            yield break;
        }
        //加载人物形象

        Transform modelParent = transform.Find("Camera/Anchor/Panel/ModelPerson/Person");
        if (modelParent == null)
        {
            yield break;
        }

        ZalveFen.GTResourceManager.GameObjectHolder holder = new ZalveFen.GTResourceManager.GameObjectHolder();
        // Waits for the fashion coroutine, which is expected to set holder.obj.
        yield return StartCoroutine(CharacterFashion.getFashionBody(holder, fashionlist, m_weaponId, profession));

        if (holder == null)
        {
            yield break;
        }
        GameObject m_Player_fbx = holder.obj;

        if (m_Player_fbx == null)
        {
            yield break;
        }
        m_Player_fbx.transform.parent = modelParent;
        m_Player_fbx.gameObject.name = "role";
        m_Player_fbx.transform.localPosition = Vector3.zero;
        m_Player_fbx.transform.localEulerAngles = Vector3.zero;
        m_Player_fbx.transform.localScale = Vector3.one;

        // Position, rotation and scale are set on the parent, while the model itself is kept at
        // identity under it.
        modelParent.transform.localPosition = posArr[Utility.GetProfession()];
        modelParent.transform.localEulerAngles = new Vector3(0, 180, 0);
        modelParent.transform.localScale = new Vector3(215, 215, 215);

        m_Player_fbx.layer = LayerMask.NameToLayer(m_player_layer);
        m_Player_fbx.AddComponent<FTAddAnimationEnent>();
    }

    /// <summary>
    /// clear
    /// </summary>
    void ClearOlderItem()
    {
        if (m_RewardsObj==null)
        {
            m_RewardsObj = new List<GameObject>();
        }
        else
        {
            foreach (var item in m_RewardsObj)
            {
                // DestroyImmediate removes the old clones at once, so they never sit beside the
                // new ones in the same frame.
                DestroyImmediate(item);
            }
            m_RewardsObj.Clear();
        }
    }


    public void UpdateResult()
    {
        ShowTitleInfo();//提示信息
        ShowRewards();//显示奖励
    }

    void ShowTitleInfo()
    {
        //提示信息
        string spri = BattleResultUI.GetInstance().TitleName;
        Helper.ChangeSprite(transform, "Camera/Anchor/Panel/background/WinOrLose", spri);
        Helper.ChangeLabeText(transform, "Camera/Anchor/Panel/Tipscontents/Label1", BattleResultUI.GetInstance().TipsOne);
        Helper.ChangeLabeText(transform, "Camera/Anchor/Panel/Tipscontents/Label2", BattleResultUI.GetInstance().TipsTwo);
    }

    void ShowRewards()
    {
        ClearOlderItem();

        List<BattleReward> m_rewardlist = BattleResultUI.GetInstance().Rewards;

        // With no rewards, nothing is cloned and the method returns.
        if (m_rewardlist == null || m_rewardlist.Count == 0)
        {
            Helper.ChangeLabeText(transform, string.Empty, string.Empty);
            return;
        }

        Transform tran_clone = transform.Find("Camera/Anchor/Panel/Rewards/ItemList/clone");
        if (tran_clone == null)
        {
            Helper.LogError("UI_Event_BattleResult/ShowRewards tran_clone is not find !");
            return;
        }

        int count_max = m_rewardlist.Count;
        float offsetx = 130;

        for (int i = 0; i < count_max; i++)
        {
            BattleReward data = m_rewardlist[i];
            if (data == null)
            {
                continue;
            }
            GameObject goclone = GameObject.Instantiate(tran_clone.gameObject) as GameObject;
            goclone.transform.parent = tran_clone.parent;
            goclone.transform.localScale = Vector3.one;
            goclone.name = data.m_typeid.ToString();
            // Clone i sits at x = 130 * i, so the index counts skipped null entries as well.
            goclone.transform.localPosition = new Vector3(offsetx * i, 0, 0);

            // If no type is found for the id, the clone keeps the template's label and texture.
            Type_Object type = Local_Type_Object.getInstance().GetObj((uint)data.m_typeid);
            if (type != null)
            {
                Helper.ChangeLabeText(goclone.transform, "Label", (type.s_color + type.m_name + " x" + data.m_count).ToString());
                Helper.ChangeTexture(goclone.transform, "show", type.m_objecticon);
            }

            goclone.SetActive(true);
            m_RewardsObj.Add(goclone);
        }

        // Shifting the parent by -(n-1)/2 * 130 centres the row. Example: 3 rewards sit at 0, 130
        // and 260, and the parent moves to -130, so the middle item lands at 0.
        tran_clone.parent.localPosition = new Vector3((count_max - 1) / 2f * -offsetx, 0, 0);
    }


    void CloseWindow()
    {
        //玩家返回主城    
        if (!BattleResultUI.GetInstance().ExeDelege())
        {
            FTCharacterManager.GetManager().ReturnCity(false);
        }

        // The window is found by walking up the parents from this object.
        GTWindow wnd = NGUITools.FindInParents<GTWindow>(gameObject);
        if (wnd != null)
        {
            GTWindowManager.CloseWindow(ref wnd);
        }
    }
}
