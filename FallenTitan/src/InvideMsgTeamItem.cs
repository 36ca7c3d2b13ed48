/*
 * Shows one team invitation row and lets the player accept it. Start caches the team model, the
 * two labels and the table, sets the localized join caption, then renders whatever invitation is
 * already stored. SetInvideData may run before or after Start; each path calls ShowInvideData,
 * which does nothing until both a label and data exist. ClickAcceptInvide passes the stored team
 * id to the team model as a join request.
 */
using ZalveFen;
using UnityEngine;

/// <summary>
/// TeamChat页索引
/// </summary>
public class InvideMsgTeamItem : MonoBehaviour 
{
	TeamSystem_Model teamModel;
	UILabel Lab_Des;
	UILabel Lab_Btn;
	//预设的动态区域
	UITable table;
	RequestTeamData invideData;

    void Start()
    {
        teamModel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_FbTeam) as TeamSystem_Model;
        Transform temp = transform.Find("Label_Des");
        if (temp != null)
        {
            Lab_Des = temp.GetComponent<UILabel>();
        }
        temp = transform.Find("Label_Btn");
        if (temp != null)
        {
            Lab_Btn = temp.GetComponent<UILabel>();
        }
        table = transform.GetComponent<UITable>();

        if (temp != null)
        {
            Lab_Btn = temp.GetComponent<UILabel>();
        }
        if (Lab_Btn != null)
        {
            Lab_Btn.text = Localization.Localize("TeamUI join");
        }
        // SetInvideData can run before Start has found the labels, so the stored data is rendered
        // again here once they exist.
        ShowInvideData();
    }

    public void SetInvideData(RequestTeamData tempdata)
    {
        invideData = tempdata;
        ShowInvideData();
    }

    void ShowInvideData()
    {
        if (Lab_Des != null && invideData != null)
        {
            // A playerid of -1 means the name is shown as-is, without the colored invitation
            // wording around it.
            if (invideData.playerid == -1)
            {
                Lab_Des.text = invideData.name + string.Empty;
            }
            else
            {
                // NGUI color tags wrap the sender's name, set between two localized brackets, and
                // the fixed invitation text.
                Lab_Des.text = "[5AD8DA]" + Localization.Localize("kuang 0") + invideData.name + Localization.Localize("kuang 1") + ":[-][A4B4B4]邀请您一同抗敌[-]";
            }
        }
        // The new text can change the row's height, so the UITable re-lays out its children on its
        // next update.
        if (table != null) table.repositionNow = true;
    }
	
	void ClickAcceptInvide()
	{
		if(invideData != null)
		{
			// The team model is only set in Start, and team_id is cast to uint for the request.
			teamModel.notifyfunction("SendJoinTeamRequestWhenInAlso",(uint)invideData.team_id);
		}
	}
}
