/*
 * Fills one row of a team list. Start fetches the shared team model from ModelManager, caches
 * three labels and renders. SetTeamInfo stores a team and renders again. Rendering reads the
 * copy's name from the "type_copy" config table by fbtypeID. It adds a localized difficulty except
 * for DevilFB and UnionFB team types, then shows the player count out of 4 and the leader name. A
 * null team clears all three labels.
 */
using UnityEngine;
using PBMessage;

public class TeamOneUIItem : MonoBehaviour
{
    PBMessage.GM_TeamInfo team;
    TeamSystem_Model teamModel;

    UILabel Lab_Name;
    UILabel Lab_Num;
    UILabel Lab_Point;

	// Use this for initialization
	void Start () {
        teamModel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_FbTeam) as TeamSystem_Model;
        Transform child = transform.Find("Label_Name");
        if (child != null)
        {
            Lab_Name = child.GetComponent<UILabel>();
        }
        child = transform.Find("Label_Num");
        if (child != null)
        {
            Lab_Num = child.GetComponent<UILabel>();
        }
        child = transform.Find("Label_Point");
        if (child != null)
        {
            Lab_Point = child.GetComponent<UILabel>();
        }
        ShowDataToUI();
	}

    public PBMessage.GM_TeamInfo GetCurTeam()
    {
        return team;
    }

    public void SetTeamInfo(PBMessage.GM_TeamInfo _team)
    {
        team = _team;
        ShowDataToUI();
    }

    void ShowDataToUI()
    {
        if (Lab_Name != null && Lab_Point != null && Lab_Num != null)
        {
            if (team != null)
            {
				string fbName = string.Empty;

                localItem lo;
                LocalConifg.getInstance().getLocalItem("type_copy", team.fbtypeID, out lo);
                // Every row is read, so the last row's "name" wins. If no row is read, fbName
                // stays empty.
                while (lo != null && lo.read())
                {
                    fbName = lo.getByColumnName("name", "0");
                }
                // The reader is closed after reading, whether or not any row matched.
                if (lo != null)
                {
                    lo.close();
                }

                // The team type comes from the shared model, not from this row's team.
                if (teamModel.TeamType == teamType.DevilFB || teamModel.TeamType == teamType.UnionFB)
                {
                    Lab_Name.text = fbName;
                }
                else
                {
                    // The difficulty is wrapped in white colour markup. For example, hardlevel 2
                    // looks up the key "hard 2".
                    Lab_Name.text = fbName + "[FFFFFF]( " + Localization.Localize("hard " + team.hardlevel) + " )[-]";
                }
                // With three players, this gives the localized prefix followed by "3/4".
                Lab_Num.text = Localization.Localize("TeamUI num") + team.players.Count+ "/4";
                // Concatenating with string.Empty turns a null leader name into an empty string.
                Lab_Point.text = team.teamLaderName + string.Empty;
            }
            else
            {
                Lab_Name.text = string.Empty;
                Lab_Num.text = string.Empty;
                Lab_Point.text = string.Empty;
            }
        }
    }

}
