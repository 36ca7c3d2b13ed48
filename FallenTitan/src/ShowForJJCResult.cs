/*
 * Drives the ladder result panel. Awake fills fixed labels and starts loading the local player's
 * fashion model under ModelPerson/Person. Start registers this object with Arena_info_model under
 * the name ShowResult and asks it for GetRewardResult. ShowResult fills either the success or the
 * lose half of Panel with honour, score, rank change and reward count. A success that raises rank
 * by 50 or more also builds a push URL and fetches it in a background coroutine. CloseWindow
 * returns to the city and closes the enclosing GTWindow.
 */
using System.Collections.Generic;
using UnityEngine;
using FallenTitan;

public class ShowForJJCResult : MonoBehaviour
{
    private string m_player_layer = "Default";
    private Arena_info_model arenamodel;

    /// <summary>
    /// Model offsets indexed by the profession's base class (Utility.GetProfession), 0 to 3.
    /// </summary>
    private Vector3[] posArr = { new Vector3(-22, -210, -500), new Vector3(-22, -162, -500), new Vector3(-22, -132, -500), new Vector3(-22, -201, -500) };

    /// <summary>
    /// True when the last shown result had a non-zero riseNum; CloseWindow uses it to decide on
    /// SaveOpen.
    /// </summary>
    private bool m_result = false;
    void Start()
    {
        m_result = false;
        arenamodel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Arena) as Arena_info_model;
        arenamodel.RegisterViewObject("ShowResult", gameObject);
        arenamodel.notifyfunction("GetRewardResult", null);
    }



    /// <summary>
    /// Sets the fixed button and heading labels from localization keys; both Label2 entries use the
    /// same key.
    /// </summary>
    void InitChinese()
    {
        Helper.ChangeLabeText(transform, "Camera/Anchor/Panel/Image Button/Label", Localization.Localize("arena_fight_result 4"));
        Helper.ChangeLabeText(transform, "Camera/Anchor/Panel/success/Label1", Localization.Localize("arena_fight_result 0"));
        Helper.ChangeLabeText(transform, "Camera/Anchor/Panel/success/Label2", Localization.Localize("arena_fight_result 1"));
        Helper.ChangeLabeText(transform, "Camera/Anchor/Panel/lose/Label1", Localization.Localize("arena_fight_result 7"));
        Helper.ChangeLabeText(transform, "Camera/Anchor/Panel/lose/Label2", Localization.Localize("arena_fight_result 1"));
    }

    void Awake()
    {
        InitChinese();
        // Model loading starts in Awake, before Start registers with the arena model, and runs as
        // a coroutine on this object.
        StartCoroutine(LoadRoleModel());
    }
    /// <summary>
    /// 加载模型
    /// </summary>
    /// <returns></returns>
    System.Collections.IEnumerator LoadRoleModel()
    {
        int[] count;
        count = FTPlayerLocal.Instance().fashion;
        List<int> fashionlist = new List<int>();


        // Takes exactly the first four fashion slots; a fashion array with fewer than four entries
        // throws IndexOutOfRangeException.
        fashionlist.Add(count[0]);
        fashionlist.Add(count[1]);
        fashionlist.Add(count[2]);
        fashionlist.Add(count[3]);
        int m_weaponId = PlayerBagManager.getInstance().GetPlayerEquipWeaponID();
        Profession profession = Profession.P_WARRIOR;
        // If reading the profession throws, the coroutine ends without a model.
        try
        {
            profession = (Profession)FallenTitan.FTPlayerLocal.roleInfo.m_profession;
        }
        catch
        {
            yield break;
        }

        Transform modelParent = transform.Find("Camera/Anchor/Panel/ModelPerson/Person");
        if (modelParent == null)
        {
            yield break;
        }

        ZalveFen.GTResourceManager.GameObjectHolder holder = new ZalveFen.GTResourceManager.GameObjectHolder();
        // Waits until getFashionBody has filled holder; a null obj ends the coroutine with no
        // model.
        yield return StartCoroutine(CharacterFashion.getFashionBody(holder, fashionlist ,m_weaponId, profession));

        if (holder == null)
        {
            yield break; 
        }
        GameObject m_Player_fbx = holder.obj;
        if (m_Player_fbx == null)
        {
            yield break;
        }

        // The model is reset to its parent's origin, while the parent takes the per-profession
        // offset from posArr, a 180-degree turn and a scale of 215.
        m_Player_fbx.transform.parent = modelParent;
        m_Player_fbx.gameObject.name = "role";
        m_Player_fbx.transform.localPosition = Vector3.zero;
        m_Player_fbx.transform.localEulerAngles = Vector3.zero;
        m_Player_fbx.transform.localScale = Vector3.one;
        modelParent.transform.localPosition = posArr[Utility.GetProfession()];
        modelParent.transform.localEulerAngles = new Vector3(0, 180, 0);
        modelParent.transform.localScale = new Vector3(215, 215, 215);
        // Puts the model on the layer named by m_player_layer, which is Default.
        m_Player_fbx.layer = LayerMask.NameToLayer(m_player_layer);


        m_Player_fbx.AddComponent<FTAddAnimationEnent>();
    }

    /// <summary>
    /// A null result leaves the panel untouched. Otherwise the countdown and right-hand widgets are
    /// hidden and Panel is activated. A result of 0 selects the success half, and any other value
    /// selects lose.
    /// </summary>
    void ShowResult(PBMessage.LadderResult are_result)
    {
        if (are_result == null)
        {
            return;
        }

        Helper.SetGameobjectActiveState(transform, "Camera/Anchor/Timecount/fightfree", false);
        Helper.SetGameobjectActiveState(transform, "Camera/Anchor/Timecount/show", false);
        Helper.SetGameobjectActiveState(transform, "Camera/Anchor right/right", false);

        // Depends only on riseNum, not on result. For example, riseNum 12 gives true and riseNum 0
        // gives false.
        m_result = (are_result.riseNum == 0)?false:true;
        Transform trans = base.gameObject.transform.Find("Camera/Anchor/Panel");
        trans.gameObject.SetActive(true);


        Transform success = trans.transform.Find("success");
        Transform lose = trans.transform.Find("lose");
        if (are_result.result == 0)
        {

            Helper.ChangeLabeText(transform, "Camera/Anchor/Panel/success/Label prestige", Localization.Localize("arena_fight_result 2") + are_result.honour.ToString());
            Helper.ChangeLabeText(transform, "Camera/Anchor/Panel/success/Label jifen", Localization.Localize("arena_fight_result 6") + are_result.socre.ToString());
            Helper.ChangeLabeText(transform, "Camera/Anchor/Panel/success/Label show", are_result.rivalName);
            // A riseNum of 0 shows the unchanged-rank text. Otherwise the rise is appended after
            // the NGUI colour tag [FFFFFF], so riseNum 60 shows the prefix then [FFFFFF]60。. Since
            // 60 >= 50, it also calls requestPackUrl.
            if (are_result.riseNum == 0)
            {
                Helper.ChangeLabeText(transform, "Camera/Anchor/Panel/success/Label rank", Localization.Localize("arena pk 15"));
            }
            else
            {
                Helper.ChangeLabeText(transform, "Camera/Anchor/Panel/success/Label rank", Localization.Localize("arena_fight_result 5") + "[FFFFFF]" + are_result.riseNum.ToString() + "。");
                if (are_result.riseNum >= 50)
                {
                    requestPackUrl( are_result );
                }
            }

            // An empty reward list hides the count label and its sprite, while a null list blanks
            // the label. For a non-empty list each non-null entry overwrites the same label, so
            // only the last non-null reward's num stays visible.
            if ( are_result.objectReward != null )
            {
                if ( are_result.objectReward.Count == 0 )
                {
                    Helper.SetVisible(transform, "Camera/Anchor/Panel/success/Label count", false);
                    Helper.SetVisible(transform, "Camera/Anchor/Panel/success/bg/sprite2", false);
                }
                else
                {
                    for ( int i=0; i<are_result.objectReward.Count; ++i )
                    {
                        if ( are_result.objectReward[i] != null )
                        {
                            Helper.ChangeLabeText(transform, "Camera/Anchor/Panel/success/Label count",Localization.Localize("arena_fight_result 3") + are_result.objectReward[i].num.ToString());
                        }
                    }
                }
            }
            else
            {
                Helper.ChangeLabeText(transform, "Camera/Anchor/Panel/success/Label count", string.Empty);
            }

            success.gameObject.SetActive(true);
            lose.gameObject.SetActive(false);
        }
        else
        {
            // The lose half handles rewards the same way as success but shows no rank or rival
            // name.
            success.gameObject.SetActive(false);
            lose.gameObject.SetActive(true);
            Helper.ChangeLabeText(transform, "Camera/Anchor/Panel/lose/Label prestige", Localization.Localize("arena_fight_result 2") + are_result.honour.ToString());
            Helper.ChangeLabeText(transform, "Camera/Anchor/Panel/lose/Label jifen", Localization.Localize("arena_fight_result 6") + are_result.socre.ToString());
            if (are_result.objectReward != null)
            {
                if (are_result.objectReward.Count == 0)
                {
                    Helper.SetVisible(transform, "Camera/Anchor/Panel/lose/Label count", false);
                    Helper.SetVisible(transform, "Camera/Anchor/Panel/lose/bg/sprite2", false);
                }
                else
                {
                    for (int i = 0; i < are_result.objectReward.Count; ++i)
                    {
                        if (are_result.objectReward[i] != null)
                        {
                            Helper.ChangeLabeText(transform, "Camera/Anchor/Panel/lose/Label count", Localization.Localize("arena_fight_result 3") + are_result.objectReward[i].num.ToString());
                        }
                    }
                }
            }
            else
            {
                Helper.ChangeLabeText(transform, "Camera/Anchor/Panel/lose/Label count", string.Empty);
            }
        }
    }

    /// <summary>
    /// Fetches url once and acts on the reply only when the language is Language.Koren. It logs any
    /// error; otherwise it parses the text as a string-to-string JSON object, reading flag, content
    /// and accountname. flag defaults to "false", so a reply without a flag key also logs that no
    /// push can be sent. JSON errors are logged, not rethrown.
    /// </summary>
    private System.Collections.IEnumerator testWeb(string url)
    {
        WWW test = new WWW(url);
        yield return test;
        if (GameApplicationInformation.language() == Language.Koren )
        {
            if (test.error != null)
            {
                Helper.Log("error code = " + test.error);
            }
            else
            {
                Helper.Log("request push return = " + test.text);

                string flag = "false";
                string content = string.Empty;
                string accountname = string.Empty;
                try
                {
                    Dictionary<string, string> tmp = Pathfinding.Serialization.JsonFx.JsonReader.Deserialize(test.text, typeof(Dictionary<string, string>)) as Dictionary<string, string>;


                    foreach (KeyValuePair<string, string> par in tmp)
                    {
                        Helper.Log(par.Value);
                        if (par.Key == "flag")
                        {
                            flag = par.Value;
                        }
                        else if (par.Key == "content")
                        {
                            content = par.Value;
                        }
                        else if (par.Key == "accountname")
                        {
                            accountname = par.Value;
                        }

                    }
                    if (flag == "false")
                    {
                        Helper.Log("Cannot Send Push Now!");
                    }
                }
                catch (Pathfinding.Serialization.JsonFx.JsonDeserializationException Ex)
                {
                    Helper.LogError(Ex);

                }
            }


        }
        test.Dispose();

    }
    private string requestPackUrl( PBMessage.LadderResult  are_result)
    {
        string channel = GameApplicationInformation.getInstance().Channel();
        string platform = GameApplicationInformation.getRunTimePlatform().ToString();
        int gameid = GameApplicationInformation.getInstance().GameID();
        int waomaServerId = FTPlayerLocal.areaId;
        string url = UrlKeeper.singleton().pushURL;
        url += "gameid=";
        url += gameid;
        url += "&platform=";
        url += platform;
        url += "&channel=";
        url += channel;
        url += "&winnername=";
        url += WWW.EscapeURL(FTPlayerLocal.roleInfo.m_Name);
        url += "&winnerid=";
        url += FTPlayerLocal.roleInfo.m_RoleID;
        url += "&losername=";
        url += WWW.EscapeURL(are_result.rivalName);
        url += "&loserid=";
        url += are_result.rivalID;
        url += "&serverid=";
        url += waomaServerId;

        url += "&isTest=1";
        Helper.Log("request pack url:" + url);
        System.Net.WebResponse myWebRes = null;
        try
        {
            
             
            XieTongHolder.singleton().StartCoroutine(testWeb(url));
            string strData = string.Empty;
            return strData;
        }
        catch
        {
            return null;
        }
        finally
        {
            if (myWebRes != null) myWebRes.Close();
        }
    }

    /// <summary>
    /// Uses m_result from the last ShowResult, so a non-zero rank rise tells the arena model to
    /// SaveOpen before returning to the city. The enclosing GTWindow is found among this object's
    /// parents and closed if present.
    /// </summary>
    void CloseWindow()
    {
        if (m_result)
        {
            arenamodel.notifyfunction("SaveOpen", true);
        }
        FTCharacterManager.GetManager().ReturnCity(false);
        GTWindow window = NGUITools.FindInParents<GTWindow>(this.gameObject);
        if (window != null)
        {
            ZalveFen.GTWindowManager.CloseWindow(ref window);
        }

    }
    void Return()
    {
    }
}
