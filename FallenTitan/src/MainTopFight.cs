/*
 * Sets up the main UI for a top-fight battle. A battle stores its UI root in the MainManage
 * singleton and then calls EnterScene on a MainTopFight state. That call hides the regular player
 * portrait and shows the top-fight role panel with an icon chosen from the local player's
 * profession. It also shows the exit button and the right-hand hero panel, attaches
 * Kessen_RightRole and sets is_Topright_Fb on TopFightManage. MainUiObj has to be assigned before
 * EnterScene runs, or nothing is changed.
 */
using PBMessage;
using FallenTitan;
using ZalveFen;
using UnityEngine;

public class MainTopFight : IMainState
{
    private GameObject m_TopRight_hero = null;
    /// <summary>
    /// All three paths go through Transform.Find under MainUiObj, so they are slash-separated child
    /// paths relative to that root.
    /// </summary>
    string image_player_path = "Camera/Panel/Anchor TopLeft/hero/Image Button (player)";
    string hero_right_path = "Camera/Panel/Anchor TopRight/hero";
    string exit_fb_path = "Camera/Panel/fight/topRight/offset/exit_fb";
    GameObject exit_fb = null;

    public MainTopFight()
    {
        
    }

    /// <summary>
    /// Returns without touching anything when the manager or its UI root is missing; otherwise the
    /// left panel is set up first, then the right one, and the component and flag come last.
    /// </summary>
    public void EnterScene(MainManage main)
    {
        if (main == null)
        {
            return;
        }
        if (main.MainUiObj == null)
        {
            return;
        }

        TopLeft_Hero(main, FTPlayerLocal.roleInfo);

        TopRight_Hero(main);
		
        main.MainUiObj.AddComponent<Kessen_RightRole>();
        TopFightManage.GetInterface().is_Topright_Fb = true;
    }

    /// <summary>
    /// 设置左上角的角色信息
    /// </summary>
    void TopLeft_Hero(MainManage main, Role_BaseInfo info)
    {
        //主角头像
        Transform image_object = main.MainUiObj.transform.Find(image_player_path);
        if (image_object != null)
        {
            GameObject player = image_object.gameObject;
            player.gameObject.SetActive(false);
        }

        Transform name = main.MainUiObj.transform.Find("Camera/Panel/Anchor TopLeft/hero/TopFight_Role");
        // Without the role panel there is nothing to put the icon on, so setup stops here, after
        // the portrait has already been hidden.
        if (name == null)
        {
            return;
        }
        name.gameObject.SetActive(true);
        Transform iconTransform = name.Find("icon");

        //主角头像
        UISprite iconSpirit = iconTransform.GetComponent<UISprite>();
        iconSpirit.spriteName = this.getProfessionName((Profession)info.m_profession);
        PakFileManager pakMgr = PakFileManager.getInstance();
        if (pakMgr == null)
        {
            return;
        }
    }

    /// <summary>
    /// Folds the profession value into one of four icon names: 0, 4 and 5 give profession_1; 1, 6
    /// and 7 give profession_2; 2, 8 and 9 give profession_3; 3, 10 and 11 give profession_4. For
    /// example 7 gives profession_2, and a value outside 0 to 11 gives an empty string.
    /// </summary>
    public string getProfessionName(Profession profession)
    {
        int value = (int)profession;
        string ProessionName = string.Empty;
        if (value == 0 || value == 4 || value == 5)
        {
            ProessionName = "profession_1";
        }
        else if (value == 1 || value == 6 || value == 7)
        {
            ProessionName = "profession_2";
        }
        else if (value == 2 || value == 8 || value == 9)
        {
            ProessionName = "profession_3";
        }
        else if (value == 3 || value == 10 || value == 11)
        {
            ProessionName = "profession_4";
        }
        return ProessionName;
    }
    //设置右上角
    void TopRight_Hero(MainManage main)
    {
        Transform name = main.MainUiObj.transform.Find(exit_fb_path);
        if (name != null)
        {
            exit_fb = name.gameObject;
            exit_fb.gameObject.SetActive(true);
            exit_fb.transform.localPosition = new Vector3(0, -7, 0);
        }
        name = main.MainUiObj.transform.Find(hero_right_path);
        if (name != null)
        {
            m_TopRight_hero = name.gameObject;
            m_TopRight_hero.gameObject.SetActive(true);
        }
    }
 }

public class MainManage
{
    private static MainManage m_Instance;
    
    public IMainState m_state = null;

    private GameObject m_main_ui = null;
    public MainManage()
    {
    }

    /// <summary>
    /// Creates the manager on first use; every later call returns that same instance, so the state
    /// and UI root set by one caller are what all others see.
    /// </summary>
    public static MainManage GetInstance()
    {
        if (m_Instance == null)
        {
            m_Instance = new MainManage();
        }
        return m_Instance;
    }

    /// <summary>
    /// Looks up TaskQuickUI on the UI root on every read and gives null while no UI root is set.
    /// </summary>
    public TaskQuickUI Main_Listen
    {
        get
        {
            if (m_main_ui != null)
            {
                 return m_main_ui.GetComponent<TaskQuickUI>();
            }
            return null;
        }
    }

    public GameObject MainUiObj
    {
        get { return m_main_ui; }

        set { m_main_ui = value; }
    }


}
