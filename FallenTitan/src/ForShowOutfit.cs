/*
 * Fills an equipment panel from the player's dress bag and keeps it in step with bag changes.
 * Awake finds the Ui_Outfit_Cloth on the UI root. Start registers this object with the bag and
 * equip-extras models, then ShowDressedOutfit builds every child "Image Button N": a filled slot
 * gets a drag item with icon, collider, forge badge and ForOutfitDragItem data, and an empty slot
 * shows its label and equip hints. UpdateOneOutfitChange redoes one slot after a change and sums
 * max durability again. Current durability arrives through ReceiveEquipDurable, and WaitForDurable
 * draws it as a label and two fill bars.
 */
using UnityEngine;
using System.Collections;
using FallenTitan;
using System.Collections.Generic;
using PBMessage;

public class ForShowOutfit : MonoBehaviour
{
    EquipExtras_Model eqmodel;
    private bag_info_model bagmodel;
    private Equip_Extra_Info m_equipextra;

    /// <summary>
    /// Sum of the maxdurability column over equipped items, rebuilt from zero by ShowDressedOutfit
    /// and ComputeAllEquipMaxDurable.
    /// </summary>
    private int total_max_durablity;
    /// <summary>
    /// Current durability taken from the last ReceiveEquipDurable result.
    /// </summary>
    private float total_durablity;

    /// <summary>
    /// Set by ReceiveEquipDurable and cleared by WaitForDurable once it has drawn the value.
    /// </summary>
    bool _receive;
    private Create3DModelToShow create3D;
    /// <summary>
    /// Found in InitData; ShowDressedOutfit and UpdateOneOutfitChange use its m_create3D weapon id
    /// and ChangeModel, so it must be present before either of them runs.
    /// </summary>
    Ui_Outfit_Cloth outfit_cloth;


    private static ForShowOutfit m_instance;
    
    #region 1.config
    /// <summary>
    /// Unity runs this constructor when it creates the component, and that records the new
    /// component as the instance getinstance returns.
    /// </summary>
    private ForShowOutfit()
    {
        m_instance = this;
    }


    public float getcurdurablity
    {
        get { return total_durablity; }
    }

    public int getmaxdurablity
    {
        get { return total_max_durablity; }
    }

    public static ForShowOutfit getinstance()
    {
        // When the stored instance is missing or destroyed, an active panel component in the
        // scene is looked up; if none exists, null is returned.
        if (m_instance == null)
        {
            m_instance = FindObjectOfType<ForShowOutfit>();
        }

        return m_instance;
    }

    void Start()
    {
        bagmodel =
            (bag_info_model)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Bag);
        eqmodel =
            (EquipExtras_Model)
                ModelManager.GetModelManager().GetModelByName(Model_Type.Model_EquipExtras);
        // The registered strings are the names of this class's handlers UpdateOneOutfitChange and
        // ReceiveEquipDurable, so renaming either method means changing its string here.
        bagmodel.RegisterViewObject("UpdateOneOutfitChange", gameObject);
        eqmodel.RegisterViewObject("ReceiveEquipDurable", gameObject);
        // The title and all slots are built right after registration, from the bag as it is at
        // that moment.
        UpdateTitleInfo();
        ShowDressedOutfit();

    }

    void InitData()
    {
        _receive = false;
        // The cloth view is taken from the nearest UIRoot above this object; if none is found,
        // outfit_cloth stays null.
        UIRoot tempRoot = NGUITools.FindInParents<UIRoot>(gameObject);
        if (tempRoot != null)
        {
            outfit_cloth = tempRoot.gameObject.GetComponent<Ui_Outfit_Cloth>();
        }

    }

    void Awake()
    {
        // InitData runs in Awake so outfit_cloth is ready before Start builds the slots.
        InitData();
        eqmodel =
            (EquipExtras_Model)
                ModelManager.GetModelManager().GetModelByName(Model_Type.Model_EquipExtras);
    }

    #endregion

    #region 2.1 ShowDressedOutfit

    void Update()
    {
    }

    public void ShowDressedOutfit()
    {
        // The sum restarts at zero and is rebuilt from the filled slots visited below.
        total_max_durablity = 0;
        Bag tempBag = PlayerBagManager.getInstance().getBagByType(BagType.BT_Dress);

        if (tempBag == null)
        {
            return;
        }
        if (tempBag != null)
        {
            // Indices 0 to 11 are visited: 9 and 10 are skipped and 11 only refreshes the title,
            // so slots 0 to 8 are built; for example, i = 4 handles the child "Image Button 4".
            for (int i = 0; i < 12; i++)
            {
                if (i == 9 || i == 10)
                {
                    continue;
                }
                else if (i == 11)
                {
                    UpdateTitleInfo();
                }
                else
                {
                    BagObject tempBagObject = tempBag.getGridByIndex(i);

                    // An empty slot loses its drag item, shows its label and gets its equip hints
                    // refreshed.
                    if (tempBagObject == null)
                    {
                        Transform emptyButton = gameObject.transform.Find("Image Button " + i);
                        Transform emptyDragItem = emptyButton.transform.Find("dragitem");
                        if (emptyDragItem != null)
                        {
                            // DestroyImmediate removes the child at once, so a later Find for
                            // "dragitem" in the same frame no longer sees it; Destroy would leave
                            // it in place until the frame ends.
                            DestroyImmediate(emptyDragItem.gameObject);
                        }
                        Transform findLabel = emptyButton.transform.Find("Label");
                        if (findLabel != null)
                        {
                            findLabel.gameObject.SetActive(true);
                        }
                        UpdateEquipEncompose(i);
                        // Slot 0 drives the weapon shown on the 3D model; an empty slot 0 sets the
                        // id to 0.
                        if (i == 0)
                        {
                            outfit_cloth.m_create3D.SetWeaponId = 0;
                        }
                        continue;
                    }

                    uint tempObjId = tempBagObject.ObjetType;
                    if (i == 0)
                    {
                        outfit_cloth.m_create3D.SetWeaponId = (int)tempObjId;
                    }
                    localItem tempItem;
                    // Adds the maxdurability value from the item's type_equip row, so slots
                    // holding 100 and 80 give 180. close runs whenever the item exists, whether
                    // read succeeds or not.
                    LocalConifg.getInstance().getLocalItem("type_equip", tempObjId, out tempItem);
                    if (tempItem != null)
                    {
                        if (tempItem.read())
                        {
                            total_max_durablity =
                                total_max_durablity +
                                tempItem.getByColumnName("maxdurability", 0);
                        }
                        tempItem.close();
                    }


                    PakFileManager pFileManger = PakFileManager.getInstance();

                    // A missing pak manager or type object breaks out of the whole loop and leaves
                    // later slots as they were, but ChangeModel still runs after the loop.
                    if (pFileManger == null)
                    {
                        break;
                    }
                    #region 属性
                    Type_Object tempObject = Local_Type_Object.getInstance().GetObj(tempObjId);
                    if (tempObject == null)
                    {
                        Helper.LogError("Game.db error .Please checkout");
                        break;
                    }


                    //show icon
                    string tempIcon = "icon/" + tempObject.m_objecticon;

                    Transform findButton = gameObject.transform.Find("Image Button " + i);
                    Transform find_label = findButton.transform.Find("Label");
                    if (find_label != null)
                    {
                        find_label.gameObject.SetActive(false);
                    }

                    // A drag item already in the slot is reused and moved to z -2; otherwise the
                    // template "dragitem" under "Image Button parent" is cloned into the slot.
                    Transform findDragItem = findButton.transform.Find("dragitem");
                    if (findDragItem != null)
                    {
                        findDragItem.gameObject.layer = LayerMask.NameToLayer("MYUI");
                        findDragItem.transform.localPosition = new Vector3(0, 0, -2);
                    }
                    else
                    {
                        Transform find_Father =
                           gameObject.transform.Find("Image Button parent"); ;
                        findDragItem = find_Father.transform.Find("dragitem");

                        GameObject temp_gameobj =
                             Instantiate(findDragItem.gameObject) as GameObject;
                        temp_gameobj.transform.parent = findButton.transform;
                        temp_gameobj.transform.localPosition = new Vector3(0, 0, -2);
                        temp_gameobj.transform.localScale = Vector3.one;
                        // The clone is renamed "dragitem" so the lookup right after this and later
                        // refreshes find it.
                        temp_gameobj.gameObject.name = "dragitem";
                        temp_gameobj.layer = LayerMask.NameToLayer("MYUI");
                    }

                    // Looked up again so that findDragItem points at the slot's own item,
                    // whichever branch ran.
                    findDragItem = findButton.transform.Find("dragitem");

                    Transform temp_icon = findDragItem.transform.Find("icon");
                    if (temp_icon != null)
                    {
                        UITexture tempIcontexture = temp_icon.GetComponent<UITexture>();
                        tempIcontexture.mainTexture = pFileManger.getTextureFromPak(tempIcon);
                        tempIcontexture.shader = Shader.Find("Unlit/Transparent Colored");
                    }
                    else
                    {
                        // With no icon child, one is created at a 75 by 75 scale, the same size
                        // the collider gets below.
                        GameObject gameobject = new GameObject("icon");
                        gameobject.gameObject.name = "icon";
                        gameobject.gameObject.SetActive(true);
                        gameobject.transform.parent = findDragItem.transform;
                        gameobject.transform.localScale = new Vector3(75, 75, 1);
                        gameobject.transform.localPosition = new Vector3(0, 0, -2);
                        UITexture temp_icontexture = gameobject.AddComponent<UITexture>();
                        temp_icontexture.mainTexture = pFileManger.getTextureFromPak(tempIcon);

                        temp_icontexture.shader = Shader.Find("Unlit/Transparent Colored");
                    }


                    ForOutfitDragItem tempDragItemScript =
                        findDragItem.gameObject.GetComponent<ForOutfitDragItem>();
                    if (tempDragItemScript == null)
                    {
                        tempDragItemScript = findDragItem.gameObject.AddComponent<ForOutfitDragItem>();
                    }
                    // The drag script gets the object type, the bag GMID and -1, and is tied to
                    // this panel as its drag root and to the slot's OutfitGrid.
                    tempDragItemScript.setUserData((int)tempObjId, (int)tempBagObject.GMID, -1);
                    tempDragItemScript.m_DragRootObject = gameObject;
                    OutfitGrid tempGrid = findButton.GetComponent<OutfitGrid>();
                    tempDragItemScript.Grid = tempGrid;


                    BoxCollider temp_boxcollider =
                        findDragItem.gameObject.GetComponent<BoxCollider>();
                    if (temp_boxcollider == null)
                    {
                        temp_boxcollider = findDragItem.gameObject.AddComponent<BoxCollider>();
                    }
                    temp_boxcollider.size = new Vector3(75, 75, 1);
                    #endregion
                    // The forge badge and score are set last, once the drag item is complete.
                    AddSpriteForGoods(tempBagObject, findDragItem);
                }
            }
        }
        // The 3D model is rebuilt once, after all slots are done.
        outfit_cloth.ChangeModel();
    }

    void UpdateOneOutfitChange(ChangeBag changebag)
    {

        #region //. Begin Updata Only One Outfit
        string tempIcon = "";
        PakFileManager pFileManger = PakFileManager.getInstance();
        if (pFileManger == null)
        {
            return;
        }

        int tempEquipPlace = 0;
        // The changed object is found by GMID; if it is not in the bag, the place stays 0 and slot
        // 0 is the one updated.
        BagObject tempBagObj = PlayerBagManager.getInstance().GetObjectByGmid(changebag.gmid);
        if (tempBagObj != null)
        {
            tempEquipPlace = tempBagObj.GetEquipPlace;
        }

        Transform tempImgBtn = gameObject.transform.Find("Image Button " + tempEquipPlace);
        Transform tempDragItem = tempImgBtn.transform.Find("dragitem");

        Transform tempCanEquip = tempImgBtn.transform.Find("CanEquip");
        Transform tempCanEncompose = tempImgBtn.transform.Find("CanEncompose");
        Transform tempCanbeCompose = tempImgBtn.transform.Find("Canbecompose");
        Transform tempLabelTransform = tempImgBtn.transform.Find("Label");
        // Only add_goods fills the slot, and every other operation is handled as a removal. The
        // add branch dereferences tempBagObj, so the object must still be in the bag.
        if (changebag.opera == (int)UiEvent_Bag.Operation.add_goods)
        {
            #region //. Icon, Name, Flower
            uint tempObjId = tempBagObj.ObjetType;
            if (tempEquipPlace == 0)
            {
                outfit_cloth.m_create3D.SetWeaponId = (int)tempObjId;
            }
            tempCanEquip.gameObject.SetActive(false);
            tempCanEncompose.gameObject.SetActive(false);
            tempCanbeCompose.gameObject.SetActive(false);
            tempLabelTransform.gameObject.SetActive(false);
            Type_Object tempObject = Local_Type_Object.getInstance().GetObj(tempObjId);
            tempIcon = "icon/" + tempObject.m_objecticon;
            // Same clone-from-template step as in ShowDressedOutfit, so a newly filled slot gets
            // its own "dragitem".
            if (tempDragItem == null)
            {
                Transform find_Father =
                               gameObject.transform.Find("Image Button parent"); ;
                tempDragItem = find_Father.transform.Find("dragitem");

                GameObject temp_gameobj =
                     Instantiate(tempDragItem.gameObject) as GameObject;
                temp_gameobj.transform.parent = tempImgBtn.transform;
                temp_gameobj.transform.localPosition = new Vector3(0, 0, -2);
                temp_gameobj.transform.localScale = Vector3.one;
                temp_gameobj.gameObject.name = "dragitem";
                temp_gameobj.layer = LayerMask.NameToLayer("MYUI");
            }

            tempDragItem = tempImgBtn.transform.Find("dragitem");


            ForOutfitDragItem tempDragItemScript =
                tempDragItem.gameObject.GetComponent<ForOutfitDragItem>();
            if (tempDragItemScript == null)
            {
                tempDragItemScript = tempDragItem.gameObject.AddComponent<ForOutfitDragItem>();
            }
            tempDragItemScript.setUserData((int)tempObjId, (int)tempBagObj.GMID, -1);
            tempDragItemScript.m_DragRootObject = gameObject;
            OutfitGrid tempGrid = tempImgBtn.GetComponent<OutfitGrid>();
            tempDragItemScript.Grid = tempGrid;

            BoxCollider temp_boxcollider =
                tempDragItem.gameObject.GetComponent<BoxCollider>();
            if (temp_boxcollider == null)
            {
                temp_boxcollider = tempDragItem.gameObject.AddComponent<BoxCollider>();
            }
            temp_boxcollider.size = new Vector3(75, 75, 1);
            #endregion
            AddSpriteForGoods(tempBagObj, tempDragItem);

            // The drag item must already have an "icon" child with a UITexture, because none is
            // created here.
            Transform tempIconTransform = tempDragItem.transform.Find("icon");
            UITexture tempIcontexture = tempIconTransform.GetComponent<UITexture>();
            tempIcontexture.mainTexture = pFileManger.getTextureFromPak(tempIcon);
            tempIcontexture.shader = Shader.Find("Unlit/Transparent Colored");
        }
        else
        {
            #region //. Different CanBe Show
            // On removal the drag item is destroyed at once, and the slot's CanEquip list is shown
            // and rebuilt for this place along with its label.
            if (tempDragItem != null)
            {
                DestroyImmediate(tempDragItem.gameObject);
            }

            tempCanEquip.gameObject.SetActive(true);
            tempCanEncompose.gameObject.SetActive(false);
            tempCanbeCompose.gameObject.SetActive(false);
            tempLabelTransform.gameObject.SetActive(true);

            CanEquipList tempCanEquipList = tempCanEquip.GetComponent<CanEquipList>();
            tempCanEquipList.Init(tempEquipPlace);

            if (tempEquipPlace == 0)
            {
                outfit_cloth.m_create3D.SetWeaponId = 0;
            }
            #endregion
        }
        // Only a change in the weapon slot rebuilds the 3D model.
        if (tempEquipPlace == 0)
        {
            outfit_cloth.ChangeModel();
        }

        #endregion
        // Max durability is then summed again over all GridCount grids of the dress bag, with no
        // slots skipped.
        ComputeAllEquipMaxDurable();
    }

    void AddSpriteForGoods(BagObject bagobject, Transform dragitem_obj)
    {
        if (dragitem_obj == null)
        {
            Helper.LogError("ForShowOutfit Error ! Can't find  dratitem_obj");
            return;
        }

        // Both children must exist on the drag item. They are shown first, and then the forge
        // level below decides whether they stay shown.
        Transform tempBadge = dragitem_obj.transform.Find("Sprite forge");
        tempBadge.gameObject.SetActive(true);
        Transform tempScore = dragitem_obj.transform.Find("Label score");
        tempScore.gameObject.SetActive(true);

        Type_Object type_obj = Local_Type_Object.getInstance().GetObj(bagobject.ObjetType);
        if (type_obj == null)
        {
            Helper.LogError("ForShowOutfit Error ! type_obj of " + bagobject.ObjetType + " is null ! ");
            return;
        }
        Forge_Info forge_info = Forge_Info.GetInstance();
        // A forge level of 3, for example, shows the badge tinted by the item's color value and
        // the label "+3"; a level of 0 or less hides both.
        int forge_level = forge_info.GetForgeLevelByGmid(bagobject.GMID);
        if (forge_level > 0)
        {
            tempBadge.gameObject.SetActive(true);
            UISprite temp_Sprite = tempBadge.GetComponent<UISprite>();
            temp_Sprite.color = ToColor(type_obj.m_color);
          
            tempScore.gameObject.SetActive(true);
            UILabel temp_label = tempScore.GetComponent<UILabel>();
            temp_label.text = "+"+forge_level.ToString();
        }
        else
        {
            tempBadge.gameObject.SetActive(false);
            tempScore.gameObject.SetActive(false);
        }
    }

     /// <summary>
     /// Color values 2 to 5 map to fixed RGB tints, and any other value, 0 and 1 included, gives
     /// white.
     /// </summary>
     Color ToColor(int color)
     {
         switch (color)
         {
             case 2:
                 return Utility.RGBToColor(32, 163, 226);
             case 3:
                 return Utility.RGBToColor(181, 57, 252);
             case 4:
                 return Utility.RGBToColor(255, 118, 195);
             case 5:
                 return Utility.RGBToColor(254, 137, 12);
         }
         return Color.white;
     }

    private void UpdateEquipEncompose(int i)
    {
        Transform tempImgBtn = gameObject.transform.Find("Image Button " + i);
        Transform tempCanEquip = tempImgBtn.transform.Find("CanEquip");
        Transform tempCanEncompose = tempImgBtn.transform.Find("CanEncompose");
        // If something can be equipped in slot i, the CanEquip list is shown and built for that
        // slot and both compose markers are hidden. Otherwise only CanEquip is hidden, and the
        // compose markers keep their state. CanEquip may be missing, but the two compose markers
        // must exist.
        Transform tempCanbeCompose = tempImgBtn.transform.Find("Canbecompose");
        //如果现在有可以穿的装备
        if (FallenTitan.FTFunctionClass.ExistCanEquip(i))
        {
            if (tempCanEquip != null)
            {
                tempCanEquip.gameObject.SetActive(true);
                CanEquipList tempCanEquipList = tempCanEquip.GetComponent<CanEquipList>();
                tempCanEquipList.Init(i);
            }

            tempCanEncompose.gameObject.SetActive(false);
            tempCanbeCompose.gameObject.SetActive(false);
        }
            // 没有可以穿的装备
        else
        {
            if (tempCanEquip != null)
            {
                tempCanEquip.gameObject.SetActive(false);
            }
        }
    }

    private void ComputeAllEquipMaxDurable()
    {
        // Works out the same total as ShowDressedOutfit from the bag alone, without touching the
        // UI.
        total_max_durablity = 0;
        Bag tempBag = PlayerBagManager.getInstance().getBagByType(BagType.BT_Dress);
        if (tempBag != null)
        {
            for (int i = 0; i < tempBag.GridCount; i++)
            {
                BagObject temptempbagobj = tempBag.getGridByIndex(i);
                if (temptempbagobj != null)
                {
                    localItem tempItem;
                    LocalConifg.getInstance().getLocalItem("type_equip",
                                          temptempbagobj.ObjetType, out tempItem);
                    if (tempItem != null)
                    {
                        if (tempItem.read())
                        {
                            total_max_durablity =
                                total_max_durablity +
                                tempItem.getByColumnName("maxdurability", 0);
                        }
                        tempItem.close();
                    }
                }
            }
        }
    }

    IEnumerator WaitForDurable()
    {
        // Polls up to 100 times, 0.2 seconds apart, so it gives up after about 20 seconds without
        // a result; once _receive is set, it draws the value once and stops.
        for (int i = 0; i < 100; i++)
        {
            if (_receive == false)
            {
                yield return new WaitForSeconds(0.2f);
            }
            else
            {
                Helper.Log(total_durablity + "total_durablitytotal");
                Transform find_repair = gameObject.transform.Find("Sprite durable1");
                Transform find_repairfor = gameObject.transform.Find("Sprite durable2");
                Transform find_durablelabel = gameObject.transform.Find("Label durable");
                UILabel dudrable_label = find_durablelabel.GetComponent<UILabel>();
                dudrable_label.text = total_durablity.ToString() + "/" +
                                                  total_max_durablity.ToString();
                UISprite repair_sprite = find_repair.GetComponent<UISprite>();
                UISprite repair_spritefor = find_repairfor.GetComponent<UISprite>();
                Helper.Log(total_max_durablity + "total_max_durablity");
                // Float division: 150 current over 200 max gives a fill of 0.75, and UpdateSprite
                // draws any ratio above 1 as full.
                float scale = total_durablity / total_max_durablity;
                UpdateSprite(repair_sprite, scale);
                UpdateSprite(repair_spritefor, scale);
                // The flag is cleared so that the next wait needs a new result.
                _receive = false;
                break;
            }
        }
    }

    /// <summary>
    /// Draws the bars as full and the label as max over max, e.g. "200/200", without waiting for a
    /// result; total_durablity is left unchanged.
    /// </summary>
    public void FillDurable()
    {
        Transform find_repair = gameObject.transform.Find("Sprite durable1");
        Transform find_repairfor = gameObject.transform.Find("Sprite durable2");
        Transform find_durablelabel = gameObject.transform.Find("Label durable");
        UILabel dudrable_label = find_durablelabel.GetComponent<UILabel>();
        UISprite repair_sprite = find_repair.GetComponent<UISprite>();
        UISprite repair_spritefor = find_repairfor.GetComponent<UISprite>();
        dudrable_label.text = total_max_durablity.ToString() + "/" +
                                          total_max_durablity.ToString();
        UpdateSprite(repair_sprite, 1);
        UpdateSprite(repair_spritefor, 1);
    }

    private void UpdateTitleInfo()
    {
        Transform tempTitle = gameObject.transform.Find("Label title");
        if (tempTitle != null)
        {
            UILabel tempTitLabel = tempTitle.GetComponent<UILabel>();
            if (tempTitLabel != null)
            {
                // The title text comes from Advance_Local for the current AdvanceModel level.
                tempTitLabel.text = Advance_Local.AdvanceTitle(AdvanceModel.curLevel);
            }
        }
    }

    void ReceiveEquipDurable(GM_Result result)
    {
        // Handler registered in Start: it ends the "send" wait, stores the result as current
        // durability and raises the flag that WaitForDurable polls.
        Wait.stopWait("send");
        _receive = true;
        total_durablity = result.m_Result;
    }




    /// <summary>
    /// Adds a UISprite using the color atlas when none exists. Colors 1 to 5 pick the sprite
    /// "kuang-" plus the number, e.g. 3 gives "kuang-3", and other values leave the sprite
    /// unchanged.
    /// </summary>
    void AddColor(Transform find_color, int color)
    {
        UISprite temp_sprite_color = find_color.GetComponent<UISprite>();
        if (temp_sprite_color == null)
        {
            temp_sprite_color = find_color.gameObject.AddComponent<UISprite>();
            UIAtlas temp_atlas_color =
                  Resources.Load("ui/public/color atlas", typeof(UIAtlas)) as UIAtlas;
            temp_sprite_color.atlas = temp_atlas_color;
        }
        if (color > 0 && color < 6)
        {
            temp_sprite_color.spriteName = "kuang-" + color;
            temp_sprite_color.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Caps the fill at 1; values of 1 or less are used as given.
    /// </summary>
    void UpdateSprite(UISprite sprite, float scale)
    {
        if (sprite == null)
        {
            return;
        }
        if (scale > 1)
        {
            sprite.fillAmount = 1;
            return;
        }
        sprite.fillAmount = scale;
    }

    void ForeachMaterialbag()
    {
        // For slots 0 to 8, stores the first ComposeGood in the bag model's allocation list whose
        // materials suffice. The break keeps it to one entry per slot, so Add never sees a
        // duplicate key, and the map starts empty on every call.
        m_cancompose = new Dictionary<int, ComposeGood>();
        for (int i = 0; i < 9; i++)
        {
            if (bagmodel.getallocate.ContainsKey(i))
            {
                List<ComposeGood> goodlist = new List<ComposeGood>();
                // TryGetValue replaces the list allocated on the line above with the stored one.
                bagmodel.getallocate.TryGetValue(i, out goodlist);
                for (int j = 0; j < goodlist.Count; j++)
                {
                    if (goodlist[j].MaterialIsEnough())
                    {
                        m_cancompose.Add(i, goodlist[j]);
                        break;
                    }
                }
            }
        }
    }









    /// <summary>
    /// Maps a slot index to its first composable good; filled by ForeachMaterialbag.
    /// </summary>
    System.Collections.Generic.Dictionary<int, ComposeGood> m_cancompose;
    #endregion
}
