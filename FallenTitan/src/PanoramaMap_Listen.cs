/*
 * Shows a minimap of the current scene, with the scene's icon, a marker for each character of
 * interest and, outside battle, a clickable list of NPCs and jump points to travel to. Markers are
 * clones of one hidden template under AllPoint. Each is named by NPC typeId or character id and
 * kept in map_list. The event handlers that Start registers and OnDestroy unregisters create, move
 * and remove markers by that name. UpdateMap offsets AllPoint by the negated scene-bounds centre,
 * scales world x/z by `scale`, places the player arrow, and then swaps NPC marker icons for task
 * states. Closing the window destroys every marker and list item.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using FallenTitan;

public class PanoramaMap_Listen : MonoBehaviour {

    /// <summary>
    /// Hidden prototype for map markers. Each marker is an active clone of it, placed under the
    /// same AllPoint parent.
    /// </summary>
    private GameObject template;
    /// <summary>
    /// Live marker clones. Their names are what the create, destroy and move handlers and the
    /// task-icon pass match on.
    /// </summary>
    private List<GameObject> map_list;

    private GameObject smallMap_panel;
    private Bounds smallMap_bounds;
    private GameObject smallMap_sprite;
    private Transform smallMap_pos;
    private float smallMap_angle;
    private GameObject smallMap_obj;
    private GameObject allpoint_obj;
    /// <summary>
    /// Map units per world unit on x and z. Start raises it to 6 for the "City-1_map" scene.
    /// </summary>
    private float scale = 5;
    private Quaternion angel;

    private Main_Listen main_listen;
    private int now_sceneId;

    /// <summary>
    /// Parallel to npcs_name by index. Entry i is the identifier used as the list item's name, and
    /// npcs_name[i] is the label shown for it.
    /// </summary>
    private List<string> npcs;
    private List<GameObject> npcs_list;
    private List<string> npcs_name;

    // Use this for initialization
    void Start() {

        // Without a Main_Listen ancestor, Start sets nothing up and registers no events.
        main_listen = NGUITools.FindInParents<Main_Listen>(gameObject);
        if (main_listen == null)
            return;

        map_list = new List<GameObject>();
        template = transform.Find("map/Panel map/smallmap/AllPoint/red").gameObject;
        // Hidden so the prototype itself never appears as a marker. Clones are activated one by
        // one.
        template.SetActive(false);

        // Has to be read before readFbName, whose query filters type_copy on this id.
        now_sceneId = FallenTitan.FTCharacterManager.GetManager().GetScene().id;

        string icon_name = "icon/" + readFbName();

        UITexture texture =  transform.Find("icon").GetComponent<UITexture>();
        StartCoroutine(setTexture(icon_name, texture));

        // Builds markers for characters already in the scene. The events registered next handle
        // later arrivals, deaths, removals and moves.
        FallenTitan.FTCharacterManager.GetManager().foreachCharacter(CharacterDelegate, null);


        ClientEvent.singleton().registerEvent(EventId.RoleCreate, EventCrateCharacter);
        ClientEvent.singleton().registerEvent(EventId.RoleDie, EventDestroyCharacter);
        ClientEvent.singleton().registerEvent(EventId.RoleDestroy, EventDestroyCharacter);
        ClientEvent.singleton().registerEvent(EventId.RoleMove, EventDelegate);


        string scene_name = FallenTitan.FTCharacterManager.GetManager().GetScene().scene_name;

        UISprite big_map = transform.Find("map/Panel map/smallmap/map").GetComponent<UISprite>();
        if (big_map != null)
        {
            // The map sprite shares its name with the scene, so each scene shows its own
            // background.
            big_map.spriteName = scene_name;
        }

        if (scene_name.Equals("City-1_map"))
        {
            scale = 6;
        }
        // Runs after scale is chosen, so the map sprite and player arrow use the final factor.
        UpdateMap();


        Transform parenttrans = transform.Find("Anchor Right/Anchor Right");

        // The path-finding list is built and shown only when no battle is running. During a battle
        // the right-hand panel stays hidden.
        if (BattleBase.singleton() == null)
        {
            FindPathShow();
            parenttrans.gameObject.SetActive(true);
        }
        else
        {
            parenttrans.gameObject.SetActive(false);
        }

    }

    void OnDestroy()
    {
        // Removes the same four handlers Start registered, so the event hub keeps no callbacks
        // into a destroyed object.
        ClientEvent.singleton().unregisterEvent(EventId.RoleCreate, EventCrateCharacter);
        ClientEvent.singleton().unregisterEvent(EventId.RoleDie, EventDestroyCharacter);
        ClientEvent.singleton().unregisterEvent(EventId.RoleDestroy, EventDestroyCharacter);
        ClientEvent.singleton().unregisterEvent(EventId.RoleMove, EventDelegate);

    }


    // Update is called once per frame
    void Update() {

    }

    /// <summary>
    /// Collects NPC typeIds and then jump-point entranceImageName values into npcs, with display
    /// names in npcs_name. It then clones one list item per entry and lays them out in the table.
    /// </summary>
    private void FindPathShow()
    {
        npcs = new List<string>();
        npcs_list = new List<GameObject>();
        npcs_name = new List<string>();

        foreach (var item in FallenTitan.FTCharacterManager.GetManager().getNpcs())
        {
            npcs.Add( item.typeId.ToString());
            // The label comes from the npcname column of type_npc for this typeId, or null if the
            // lookup fails.
            string name = GetFieldValueByFieldName("npcname", "type_npc", item.typeId);
            npcs_name.Add(name);
        }

        List<JumpPoint> jumppoints = JumpPointManager.singleton().jumpPoints;
        foreach (var item in jumppoints)
        {
            npcs.Add(item.entranceImageName);
            // Jump points use their entranceImageName as both the identifier and the localization
            // key for the label.
            string name = Localization.Localize(item.entranceImageName);
            npcs_name.Add(name);
        }

        Transform tempitem = transform.Find("Anchor Right/Anchor Right/offset/content/table/item");
        tempitem.gameObject.SetActive(false);
        for (int i = 0; i < npcs.Count; ++i )
        {
            string name = npcs[i];
            // The clone is named by the identifier, and OnClick_items reads that name back to
            // choose a destination.
            GameObject obj = MathOperation.Clone(tempitem, name);
            obj.SetActive(true);

            UILabel tempLable = obj.transform.Find("text").GetComponent<UILabel>();

            tempLable.text = npcs_name[i];
            npcs_list.Add(obj);
        }

        UITable table = transform.Find("Anchor Right/Anchor Right/offset/content/table").GetComponent<UITable>();
        if (table != null)
        {
            // Lays out the newly activated clones in rows.
            table.Reposition();
        }
    }


    /// <summary>
    /// Destroys the path-finding list items. It does nothing if FindPathShow never ran, because
    /// npcs_list is then null.
    /// </summary>
    private void ClearAllItem()
    {
        if (npcs_list != null)
        {
            foreach(var item in npcs_list)
            {
                GameObject.Destroy(item);
            }
            npcs_list.Clear();
        }
    }

    void OnClick_items(GameObject go)
    {
        string str = go.name;  
        // A name starting with "110" is parsed as an NPC typeId and handed to the path-finding
        // coroutine. Any other name is compared with each jump point's entranceImageName, and the
        // player is sent to every one that matches.
        if (str.Substring(0, 3).Equals("110"))
        {
            StartCoroutine(FallenTitan.FTPlayerLocal.Instance().FindPathNpc(Convert.ToInt32(go.name)));
        }
        else
        {
            List<JumpPoint> jumppoints = JumpPointManager.singleton().jumpPoints;
            foreach (var item in jumppoints)
            {
                if (item.entranceImageName.Equals(go.name))
                {
                    FallenTitan.FTPlayerLocal.Instance().toPos(item.transform.position);
                }
            }
        }
        // Every selection closes the window, whether or not a target was found.
        CloseWindow();


    }

    void OnClick_return(GameObject go)
    {
        CloseWindow();
    }

    private  void CloseWindow()
    {
        // The sound runs on the scene manager because this GameObject is deactivated on the next
        // line, and a coroutine started on it would stop.
        FTSceneManager.GetManager().StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
        gameObject.SetActive(false);
        // Markers are removed with DestroyImmediate and the list is cleared, then the path-finding
        // items are destroyed too.
        for (int i = 0; i < map_list.Count; i ++ )
        {
            DestroyImmediate(map_list[i]);
        }
        map_list.Clear();
        ClearAllItem();
    }


    /// <summary>
    /// Runs "select * from &lt;tablename&gt; where npcid = &lt;npcid&gt;" against the local config
    /// and returns strFieldName from the first row. It returns null if the query or the read fails,
    /// and passes String.Empty as the column default.
    /// </summary>
    private string GetFieldValueByFieldName( String  strFieldName,String tablename,int npcid)
    {
        String sqlStr = "select * from "+tablename + " where npcid =" + npcid + ";";
        localItem item = null;

        bool bOk = LocalConifg.getInstance().getLocalItem(sqlStr, out item);
        if (!bOk || item == null)
            return null;

        bool bBeOk = item.read();
        if (!bBeOk)
        {
            return null;
        }


        String sValue = item.getByColumnName(strFieldName, String.Empty);

        if (item != null)
        {
            item.close();
        }
        return sValue;


    }
    /// <summary>
    /// 小地图
    /// </summary>
    public void UpdateMap()
    {

        // The minimap is left untouched while the local player has no scene object.
        FallenTitan.FTPlayerLocal player = FallenTitan.FTPlayerLocal.Instance();


        if (player.obj == null)
            return;

        float x = 0;
        float y = 0;

        // The lookups run only once. x and y hold the negated bounds centre only on this first
        // call; on later calls they stay 0 below.
        if (smallMap_panel == null)
        {
            smallMap_panel = transform.Find("map/Panel map").gameObject;
            smallMap_bounds = FallenTitan.FTCharacterManager.GetManager().GetScene().smallMap_bounds;
            smallMap_sprite = smallMap_panel.transform.Find("smallmap/map").gameObject;
            smallMap_pos = transform.Find("map/pos");
            smallMap_obj = transform.Find("map/Panel map/smallmap").gameObject;
            allpoint_obj = transform.Find("map/Panel map/smallmap/AllPoint").gameObject;
            x = -smallMap_bounds.center.x;
            y = -smallMap_bounds.center.z;
            // Example: bounds centre (10, 0, 20) with scale 5 puts AllPoint at (-50, -100, -10),
            // so a marker at world (12, 25) sits at (60, 125) locally, which is (10, 25) on
            // screen.
            Vector3 a = new Vector3(x * scale, y * scale, -10);
            allpoint_obj.transform.localPosition = a;
        }

        // Example: bounds 100 by 80 in x/z with scale 5 stretch the map sprite to 500 by 400.
        smallMap_sprite.transform.localScale = new Vector3(smallMap_bounds.size.x * scale, smallMap_bounds.size.z * scale, 1.0f);

        // Rotation is reset before RotateAround, so the scene's map angle is applied once instead
        // of adding up on every call.
        smallMap_obj.transform.localRotation = Quaternion.identity;
        smallMap_angle = FallenTitan.FTCharacterManager.GetManager().GetScene().smallMap_angle;

        smallMap_obj.transform.RotateAround(smallMap_obj.transform.parent.position, Vector3.forward, smallMap_angle);
        angel = smallMap_obj.transform.localRotation;
        // Example on the first call, with centre (10, 20), scale 5 and player at world (12, 25):
        // (2, 5, -5) * 5 = (10, 25, -25), then rotated by the map angle.
        smallMap_pos.localPosition = angel * new Vector3(player.pos.x + x, player.pos.z + y, -5) * scale;
        // The arrow turns with the map angle and against the player's yaw, with a fixed -60
        // degrees. Example: map angle 0 and yaw 90 give -150.
        smallMap_pos.localEulerAngles = new Vector3(0, 0, smallMap_angle - player.obj.transform.localEulerAngles.y - 60);
        // Passes the negated map angle, so markers counter-rotate and stay upright on the rotated
        // map.
        UpdateTaskNPC(-smallMap_angle);
    }

    /// <summary>
    /// Outside battle and when task data exists, it resets task icons and then, for each task,
    /// tests every marker. A marker named after the accepting NPC of a state-0 task becomes
    /// "question". One named after the committing NPC becomes "task_not" for state 1 and "task_end"
    /// for state 2.
    /// </summary>
    public void UpdateTaskNPC(float angle)
    {
        if (BattleBase.singleton() != null)
        {
            return;
        }

        

        if (TaskModel.m_task_data == null || TaskModel.m_task_data.m_all_task == null)
        {
            return;
        }
        // Puts earlier task icons back to "npc", so only current task states show. It also lets
        // the "npc" checks below accept the first matching task.
        setAllNpc();
        List<PBMessage.GMTask> m_all_task = TaskModel.m_task_data.m_all_task;
        for (int i = 0; i < m_all_task.Count; ++i )
        {
            PBMessage.GMTask task = m_all_task[i];
            // Markers are rotated inside the task loop, so with an empty task list none of them
            // receives the angle.
            for (int ii = 0; ii < map_list.Count; ++ii)
            {
                GameObject obj = map_list[ii];
                UISprite icon = obj.GetComponent<UISprite>();
                if (icon == null)
                {
                    continue;
                }
                //找到此NPC并且接任务状态
                if (obj.name.Equals(task.m_AcceptNPC.ToString()) && task.m_State == 0 && icon.spriteName.Equals("npc"))
                {
                    icon.spriteName = "question";
                }
                else if (obj.name.Equals(task.m_CommitNPC.ToString()) && task.m_State == 1 && icon.spriteName.Equals("npc"))
                {
                    icon.spriteName = "task_not";
                }
                else if (obj.name.Equals(task.m_CommitNPC.ToString()) && task.m_State == 2 && icon.spriteName.Equals("npc"))
                {
                    icon.spriteName = "task_end";
                }


                // Undoes the map rotation for this marker, and MakePixelPerfect resizes it to the
                // possibly changed sprite.
                obj.transform.localEulerAngles = new Vector3(0, 0, angle);
                icon.MakePixelPerfect();
            }
        }
    }
    /// <summary>
    /// Returns true when any task has npcId as its accepting NPC and state 0, and false when task
    /// data is missing.
    /// </summary>
    private bool getNowTaskState_1(uint npcId)
    {
        if (TaskModel.m_task_data == null || TaskModel.m_task_data.m_all_task == null)
        {
            return false;
        }
        List<PBMessage.GMTask> m_all_task = TaskModel.m_task_data.m_all_task;
        for (int i = 0; i < m_all_task.Count; ++i)
        {
            PBMessage.GMTask task = m_all_task[i];
            if (task.m_AcceptNPC == npcId && task.m_State == 0)
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// Returns true when any task has npcId as its committing NPC and state 2, and false when task
    /// data is missing.
    /// </summary>
    private bool getNowTaskState_2(uint npcId)
    {
        if (TaskModel.m_task_data == null || TaskModel.m_task_data.m_all_task == null)
        {
            return false;
        }
        List<PBMessage.GMTask> m_all_task = TaskModel.m_task_data.m_all_task;
        for (int i = 0; i < m_all_task.Count; ++i)
        {
            PBMessage.GMTask task = m_all_task[i];
            if (task.m_CommitNPC == npcId && task.m_State == 2)
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// Turns every marker showing "question", "task_not" or "task_end" back into the plain "npc"
    /// icon.
    /// </summary>
    private void setAllNpc()
    {
        for (int ii = 0; ii < map_list.Count; ++ii)
        {
            GameObject obj = map_list[ii];
            UISprite icon = obj.GetComponent<UISprite>();
            if (icon.spriteName.Equals("question") || icon.spriteName.Equals("task_not") || icon.spriteName.Equals("task_end"))
            {
                icon.spriteName = "npc";
            }
           
        }
    }


    /// <summary>
    /// Adds a marker for a newly created character. It skips the local player, obstacles, machines,
    /// summons, id 0, the listed typeId range, and any type without a marker sprite.
    /// </summary>
    private void EventCrateCharacter(EventId eve, EventBase eveData )
{
	if (eve != EventId.RoleCreate)
		return;
    Character tempCh = eveData.ch;
    if (tempCh.id == FTPlayerLocal.roleInfo.m_RoleID)
        return;
    if (eve != EventId.RoleCreate || eveData.ch.type == CharacterType.CT_Obstacles || eveData.ch.type == CharacterType.CT_Machine || eveData.ch.type == CharacterType.CT_Summoning)
        return;
    if ( ( tempCh.typeId >= 1700055 && tempCh.typeId <= 1700058 ) || tempCh.id == 0)
        return;

    // getPlayerPosition returns an empty name for types other than monster, NPC and player, so
    // those get no marker.
    string texture = getPlayerPosition(tempCh);
    if (texture == string.Empty)
        return;

    GameObject tempobj = (GameObject)GameObject.Instantiate(template);

    tempobj.SetActive(true);

    // Parented under AllPoint, so the local position below is in map units relative to the
    // scene-centre offset.
    tempobj.transform.parent = template.transform.parent;
    tempobj.transform.localScale = template.transform.localScale;
    tempobj.transform.position = template.transform.position;
    // NPCs are named by typeId and everything else by instance id. The destroy and move handlers
    // build the same name to find this marker.
    if (tempCh.type == CharacterType.CT_Npc)
    {
        tempobj.name = tempCh.typeId.ToString();
    }
    else
    {
        tempobj.name = tempCh.id.ToString();
    }

    UISprite tempSprite = tempobj.GetComponent<UISprite>();

        if (tempSprite == null)
        {
            return;
        }
    tempSprite.spriteName = texture;
    
    tempSprite.MakePixelPerfect();

    // Example: a character at world x 12, z 25 with scale 5 lands at local (60, 125).
    Vector3 tempPos = new Vector3(tempCh.pos.x, tempCh.pos.z , 0) * this.scale;

    tempobj.transform.localPosition = tempPos;

    map_list.Add(tempobj);

}

    /// <summary>
    /// Removes every marker named after the dead or destroyed character, using the same
    /// typeId-or-id rule as creation.
    /// </summary>
    private void EventDestroyCharacter(EventId eve, EventBase eveData)
    {
        if (eve != EventId.RoleDie && eve != EventId.RoleDestroy)
            return;


        string id = string.Empty;
        if (eveData.ch.type == CharacterType.CT_Npc)
        {
            id = eveData.ch.typeId.ToString();
        }
        else
        {
            id = eveData.ch.id.ToString();
        }
        for (int i = 0; i < map_list.Count; i++ )
        {
            GameObject obj = map_list[i];
            if (obj != null && obj.name.Equals(id))
            {
                Destroy(obj);
                
                map_list.RemoveRange(i, 1);
            }
        }

    }

    /// <summary>
    /// Callback from foreachCharacter in Start. It applies the same filters as EventCrateCharacter,
    /// and during battle it also skips every character whose exact runtime type is not Monster.
    /// </summary>
    private void CharacterDelegate(Character ch, object userData)
    {
        if (ch.id == FTPlayerLocal.roleInfo.m_RoleID)
            return;
        if (BattleBase.singleton() != null && ch.GetType() != typeof(FallenTitan.Monster))
            return;
        if ((ch.typeId >= 1700055 && ch.typeId <= 1700058) || ch.id == 0)
            return;

        if (ch.type == CharacterType.CT_Obstacles || ch.type == CharacterType.CT_Machine || ch.type == CharacterType.CT_Summoning)
            return;
        

        string texture = getPlayerPosition(ch);

        if (texture == string.Empty)
            return;

        GameObject tempobj = (GameObject)GameObject.Instantiate(template);

        tempobj.SetActive(true);

        tempobj.transform.parent = template.transform.parent;
        tempobj.transform.localScale = template.transform.localScale;
        tempobj.transform.position = template.transform.position;

        if (ch.type == CharacterType.CT_Npc)
        {
            tempobj.name = ch.typeId.ToString();
        }
        else
        {
            tempobj.name = ch.id.ToString();
        }

        UISprite tempSprite = tempobj.GetComponent<UISprite>();

        if (tempSprite == null)
        {
            return;
        }
        tempSprite.spriteName = texture;

        tempSprite.MakePixelPerfect();

        Vector3 tempPos = new Vector3(ch.pos.x, ch.pos.z, 0) * this.scale;

        tempobj.transform.localPosition = tempPos;

        map_list.Add(tempobj);
    }


    /// <summary>
    /// Moves each marker whose name matches the moving character to its new world x/z times scale.
    /// All NPCs sharing a typeId move together.
    /// </summary>
    void EventDelegate(EventId eve, EventBase eveData)
    {
        if (eve != EventId.RoleMove)
            return;
        Vector3 tempPos = eveData.ch.pos;
        string tempid = string.Empty;
        if (eveData.ch.type == CharacterType.CT_Npc)
        {
            tempid = eveData.ch.typeId.ToString();
        }
        else
        {
            tempid = eveData.ch.id.ToString();
        }
        foreach (GameObject item in map_list)
        {
            if (item != null && item.name.Equals(tempid))
            {
                Vector3 tempPos1 = new Vector3(tempPos.x, tempPos.z, 0) * this.scale;
                item.transform.localPosition = tempPos1;
            }
        }
    }

    /// <summary>
    /// Chooses the marker sprite name: "monster" ("boss" for MT_BOSS), "npc" or "player". Other
    /// types get an empty string.
    /// </summary>
    string getPlayerPosition(Character ch)
    {
        CharacterType ct = ch.type;
        string fileName = string.Empty;
        switch (ct)
        {
            case CharacterType.CT_Machine:
                break;
            case CharacterType.CT_Monster:
                fileName =  "monster";
                if (ch.monsterType == MonsterType.MT_BOSS)
                {
                    fileName = "boss";
                }
                break;
            case CharacterType.CT_Npc:
                fileName = "npc";
                break;
            case CharacterType.CT_Obstacles:
                break;
            case CharacterType.CT_Player:
                fileName = "player";
                break;
        }
        return fileName;
    }

    /// <summary>
    /// Opens game.db and reads the copynameicon column of the type_copy row for now_sceneId. It
    /// returns an empty string if the query or read yields nothing.
    /// </summary>
    string readFbName()
    {
        LocalConifg localConfig = LocalConifg.getInstance();
        bool bOk = localConfig.open("game.db");
        if (bOk == false)
        {
            Helper.LogError("open local db failed");
        }

        localItem item = null;
        String sqlStr = "select * from type_copy where id =" + now_sceneId.ToString() + ";";

        bOk = localConfig.getLocalItem(sqlStr, out item);
        if (item == null)
            return string.Empty;

        if (bOk && item != null)
        {

            bool bBeOk = item.read();
            if (bBeOk)
            {
                string fileName = item.getByColumnName("copynameicon", string.Empty);
                return fileName;
            }
        }
        item.close();
        return string.Empty;
    }

    /// <summary>
    /// Loads the named texture from the pak through a coroutine on the scene manager. It then sets
    /// an unlit transparent shader and resizes the UITexture to the image.
    /// </summary>
    IEnumerator setTexture(string texturename, UITexture texture)
    {
        PakFileManager pFileManger = PakFileManager.getInstance();
        if (pFileManger == null)
        {
            yield return 0;
        }
        TextureHolder holder = new TextureHolder();
        yield return FTSceneManager.GetManager().StartCoroutine(pFileManger.getTextureFromPak(texturename, holder));
        texture.shader = Shader.Find("Unlit/Transparent Colored");
        texture.mainTexture = holder.m_Texture;
        texture.MakePixelPerfect();
    }

}
