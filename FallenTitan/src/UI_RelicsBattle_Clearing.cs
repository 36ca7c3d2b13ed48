/*
 * Shows the result screen after a relics battle. It reads the result, floors and rewards from
 * RelicsManager, shows the win or fail object, and starts loading the player's outfitted model
 * into a preview with its own camera. On a win, the rewards are laid out in a centred row and a
 * 30-second countdown starts. When the countdown runs out, Update calls ReturnRelicsUI, which
 * closes the window, returns to the city and sets RelicsModel.m_open_mj. ShowFinally and ShowFail
 * fill the "special" panel title and items and load the model again.
 */
using UnityEngine;
using FallenTitan;
using ZalveFen;
using PBMessage;
using System.Collections;
using System.Collections.Generic;


public class UI_RelicsBattle_Clearing : MonoBehaviour {
    /// <summary>
    /// Set only for result 1. After a loss, Update never counts down.
    /// </summary>
    private bool isCountdown;
    /// <summary>
    /// Seconds left, starting at 30 and reset to 30 when the countdown ends.
    /// </summary>
    private float totalTime;
    private UILabel uiCountdown;

    public GameObject m_WinObj;
    public GameObject m_FailObj;

    /// <summary>
    /// Layer name that LoadRoleModel assigns to the loaded model.
    /// </summary>
    private string m_player_layer = "Default";

    /// <summary>
    /// Indexed by the profession's base class (Utility.GetProfession), 0 to 3.
    /// </summary>
    private Vector3[] posArr = new Vector3[] { new Vector3(-850, -350, -500), new Vector3(-850, -350, -500), new Vector3(-850, -350, -500), new Vector3(-850, -350, -500) };

    void Start() {
        isCountdown = false;
        totalTime = 30f;
        uiCountdown = transform.Find("Camera/Anchor/Panel/normal/Top/Remaintime").GetComponent<UILabel>();

        GM_RelicsRewardData rewardData = RelicsManager.GetInstance().getRewardData();
        int result = rewardData.result;
        int floors = rewardData.floors;
        List<GM_RelicsReward> reward = rewardData.rewarddata;

        // Model loading starts before the outcome branch, so it runs for both wins and losses.
        StartCoroutine(LoadRoleModel());
        
        if (result == 1) {
            isCountdown = true;
            if (m_WinObj != null) {
                m_WinObj.SetActive(true);
            }
            ShowNormal(reward);
        } else {
            if (m_FailObj != null) {
                m_FailObj.SetActive(true);
            }
        }
    }

    void Update() {
        if (isCountdown) {
            totalTime -= Time.deltaTime;
            // The flag is cleared before ReturnRelicsUI, so the return happens only once.
            if (totalTime <= 0f) {
                totalTime = 30f;
                isCountdown = false;
                ReturnRelicsUI(gameObject);
            } else {
                // Truncated to whole seconds, so 12.7 displays as "00:00:12".
                uiCountdown.text = secondToTimeString((int)totalTime);
            }
        }
    }

    private void ShowFinally(List<GM_RelicsReward> list) {
        Helper.ChangeLabeText(transform, "Camera/Anchor/Panel/special/background/title", Localization.Localize("Relics words 15"));
        Transform item_list = transform.Find("Camera/Anchor/Panel/special/Page");
        Transform item01 = item_list.Find("Item");
        int currentFloor = RelicsModel.currentFloor;
        // Hides every child, including the "Item" template, then reuses or clones "Item_i" for
        // each reward.
        foreach (Transform ui in item_list) {
            ui.gameObject.SetActive(false);
        }
        for (int i = 0; i < list.Count; i++) {
            Transform child_trans = null;
            string item_name = "Item_" + i;
            child_trans = item_list.Find(item_name);
            if (child_trans == null) {
                child_trans = MathOperation.Clone(item01, item_name).transform;
            }
            child_trans.gameObject.SetActive(true);

            GM_RelicsReward data = list[i];
            int objectid = data.objectid;
            int objectcount = data.objectcount;
            Type_Object type_object = Local_Type_Object.getInstance().GetObj((uint)objectid);
            if (type_object != null) {
                GameObject Label_item = child_trans.Find("Label").gameObject;
                FTFunctionClass.ChangeLabelText(Label_item, type_object.s_color + type_object.m_name + "*" + objectcount);
                FTFunctionClass.ChangeTexture(child_trans, "texture", type_object.m_objecticon);
            }
        }
        UIGrid grid = item_list.GetComponent<UIGrid>();
        if (grid != null) {
            // Replaces the UIGrid with a newly added one before repositioning the items.
            DestroyImmediate(grid);
            grid = item_list.gameObject.AddComponent<UIGrid>();
        }
        grid.Reposition();

        StartCoroutine(LoadRoleModel());
    }

    private void ShowNormal(List<GM_RelicsReward> list) {
        if (m_WinObj != null) {
            Transform item_list = m_WinObj.transform.Find("ItemTable");
            Transform item01 = item_list.Find("Item");
            int currentFloor = RelicsModel.currentFloor;
            foreach (Transform ui in item_list) {
                ui.gameObject.SetActive(false);
            }
            List<Transform> trans_list = new List<Transform>();
            for (int i = 0; i < list.Count; i++) {
                GM_RelicsReward data = list[i];
                int objectid = data.objectid;
                Type_Object type_object = Local_Type_Object.getInstance().GetObj((uint)objectid);

                // Ids missing from the table are logged and take no slot. Names still use i, so
                // the numbering of "Item_" names can have gaps.
                if (type_object == null) {
                    Helper.LogError("GM_RelicsReward item id is not exist in local table:" + objectid);
                    continue;
                }

                Transform child_trans = null;
                string item_name = "Item_" + i;
                child_trans = item_list.Find(item_name);
                if (child_trans == null) {
                    child_trans = MathOperation.Clone(item01, item_name).transform;
                }
                child_trans.gameObject.SetActive(true);

                // Positions are reset here because the layout below sets each item's x directly.
                child_trans.localPosition = Vector3.zero;

                int object_count = data.objectcount;
                if (type_object != null) {
                    GameObject Label_item = child_trans.Find("Label").gameObject;
                    FTFunctionClass.ChangeLabelText(Label_item, type_object.s_color + type_object.m_name + "*" + object_count);
                    FTFunctionClass.ChangeTexture(child_trans, "texture", type_object.m_objecticon);
                }

                trans_list.Add(child_trans);
            }

            // Each slot is 130 wide, 95 plus 35. For 3 items the total is 390, so the start is
            // -195 + 65 = -130, giving x = -130, 0 and 130.
            if (trans_list.Count != 0) {
                float itemWidth = 95;
                float itemIntervalWidth = 35;
                float totalItemWidth = itemWidth + itemIntervalWidth;
                float totalWidth = totalItemWidth * trans_list.Count;
                float startWidth = -totalWidth / 2;
                startWidth += totalItemWidth / 2;
                float tempStart = startWidth;
                for (int i = 0; i != trans_list.Count; ++i) {
                    trans_list[i].localPosition = new Vector3(tempStart, 0, 0);
                    tempStart += totalItemWidth;
                }
            }
        }
    }

    private void ShowFail(int floors) {
        Helper.ChangeLabeText(transform, "Camera/Anchor/Panel/special/background/title", Localization.Localize("Relics words 18"));

        StartCoroutine(LoadRoleModel());
    }

    /// <summary>
    /// Builds a fashion list from the first four fashion entries, adds the equipped weapon and the
    /// profession, and waits for the body to load. It ends without a model if reading the
    /// profession throws, if the Person node is missing, or if the load yields no object.
    /// </summary>
    private IEnumerator LoadRoleModel() {
        int[] count = FTPlayerLocal.Instance().fashion;
        List<int> fashionlist = new List<int> { count[0], count[1], count[2], count[3] };
        int m_weaponId = PlayerBagManager.getInstance().GetPlayerEquipWeaponID();
        Profession profession = Profession.P_WARRIOR;
        try {
            profession = (Profession)(FTPlayerLocal.roleInfo.m_profession);
        } catch {
            yield break;
        }

        Transform modelParent = transform.Find("Camera/Anchor/Panel/special/ModelPerson/Person");
        if (modelParent == null) {
            yield break;
        }

        GTResourceManager.GameObjectHolder holder = new GTResourceManager.GameObjectHolder();
        // Waits for getFashionBody to fill the holder before its object is read.
        yield return StartCoroutine(CharacterFashion.getFashionBody(holder, fashionlist, m_weaponId, profession));

		if ( holder == null ) {
			yield break;
		}

        GameObject m_Player_fbx = holder.obj;
        if (m_Player_fbx == null) {
            yield break;
        }

        // The model is parented and zeroed locally, so only the parent's position, rotation and
        // scale place it.
        m_Player_fbx.transform.parent = modelParent;
        m_Player_fbx.gameObject.name = "role";
        m_Player_fbx.transform.localPosition = Vector3.zero;
        m_Player_fbx.transform.localEulerAngles = Vector3.zero;
        m_Player_fbx.transform.localScale = Vector3.one;

        Vector3 tempPos = posArr[Utility.GetProfession()];
        // Only y is scaled. With screenScale 1.2 the parent sits at (-850, -420, -500).
        modelParent.transform.localPosition = new Vector3(tempPos.x, tempPos.y * FTSceneManager.screenScale, tempPos.z);
        modelParent.transform.localEulerAngles = new Vector3(0, 180, 0);
        modelParent.transform.localScale = new Vector3(300 * FTSceneManager.screenScale, 300 * FTSceneManager.screenScale, 300 * FTSceneManager.screenScale);

        m_Player_fbx.layer = LayerMask.NameToLayer(m_player_layer);
        m_Player_fbx.AddComponent<FTAddAnimationEnent>();

        Camera camera_main = transform.Find("Camera").GetComponent<Camera>();

        Camera camera_sub = transform.Find("Camera/Anchor/Panel/special/ModelPerson/ModelCamera").GetComponent<Camera>();
        // A higher depth makes the model camera render after the main camera, so the model is
        // drawn over the UI.
        camera_sub.depth = camera_main.depth + 1;

        camera_sub.transform.localPosition = new Vector3(-740, 0, 0);
    }

    /// <summary>
    /// Plays the close sound, closes the enclosing window, returns to the city, closes the material
    /// property dialog, and then sets the static RelicsModel.m_open_mj flag.
    /// </summary>
    void ReturnRelicsUI(GameObject go) {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
        CloseWindow();
        FTCharacterManager.GetManager().ReturnCity(false);
        ShowMaterialProperyDialog.getInstance().close();

        RelicsModel.m_open_mj = true;
    }
    private void CloseWindow() {
        GTWindow window = NGUITools.FindInParents<GTWindow>(gameObject);
        if (window != null) {
            GTWindowManager.CloseWindow(ref window);
        }
    }
    /// <summary>
    /// Prefixes "0" to any part whose text is not two digits long, so 75 becomes "00:01:15".
    /// </summary>
    private string secondToTimeString(int s) {
        int hour = s / 3600;
        int min = (s % 3600) / 60;
        int sec = s % 60;
        string hourStr = hour.ToString().Length != 2 ? "0" + hour : hour.ToString();
        string minStr = min.ToString().Length != 2 ? "0" + min : min.ToString();
        string secStr = sec.ToString().Length != 2 ? "0" + sec : sec.ToString();
        return hourStr + ":" + minStr + ":" + secStr;
    }
}
