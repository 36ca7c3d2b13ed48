/*
 * Sets up the overhead health bar for a Character. It hands the owner to the child
 * PlayerBloodShow, then hides the whole bar for the local player outside battle. Otherwise it
 * skins the three child sprites from the top-show atlas and places the bar above the head.
 * Teammates other than the local player get their own top-bar sprite. setIsShow and getIsShow only
 * store and return a flag.
 */
using UnityEngine;
using ZalveFen;
using PBMessage;
using FallenTitan;

public class PlayerBloodTopShow : TopShow {

    private Character m_Monster = null;

    private bool m_ISShow = false;

    void Start()
    {
    }

    void Update()
    {
        
    }

    public override void init(object dataObj)
    {
        base.init(dataObj);

        m_Monster = dataObj as Character;


        bool isTeam = is_team(m_Monster.id);

        PlayerBloodShow show = base.gameObject.GetComponentInChildren<PlayerBloodShow>();

        // The owner is passed before the early return, so the child has it on both paths.
        show.setOwner(m_Monster);

        if (!FTSceneManager.GetManager().getMainScene().isBattle() && dataObj == (object)FTPlayerLocal.Instance())
        {
            transform.gameObject.SetActive(false);
            return;
        }
        UIAtlas atlas = DamageViewer.topShowAtlas();

        GameObject obj = show.gameObject;

        // Sprites are told apart by their GameObject names; the child list is fetched again on
        // every iteration.
        for (int i = 0; i < obj.GetComponentsInChildren<UISprite>().Length; i++)
        {
            UISprite render = obj.GetComponentsInChildren<UISprite>()[i];
            render.atlas = atlas;
            // A left pivot makes changes to x scale grow or shrink the bar from its left edge.
            render.pivot = UIWidget.Pivot.Left;
            if (render.gameObject.name == "buttom")
            {
                render.spriteName = "kuang";
            }
            else if (render.gameObject.name == "mid")
            {
                render.spriteName = "xue1";
            }
            else if (render.gameObject.name == "top")
            {
                render.spriteName = "xue2";
                if (isTeam)
                {
                    render.spriteName = "xue3";
                }
            }
        }

        transform.localPosition = new Vector3(0, 94, 0);
    }


    public void setIsShow(bool show)
    {
        m_ISShow = show;
    }

    public bool getIsShow()
    {
        return m_ISShow;
    }


    /// <summary>
    /// Returns true only for a listed team member whose id matches and who is not the local player;
    /// with no team it returns false.
    /// </summary>
    bool is_team(int roleId)
    {
        GM_TeamInfo team = TeamSystem_TeamList.GetInstance().MyTeamInfo;

        if (null != team)
        {
            for (int i = 0; i < team.players.Count; i++)
            {
                GM_TeamPlayerInfo player = team.players[i];

                if (null == player)
                    continue;

                int serverRoleId = (int)player.roleID;

                if (serverRoleId == roleId && serverRoleId != FTPlayerLocal.roleInfo.m_RoleID)
                    return true;
            }

        }

        return false;
    }
}
