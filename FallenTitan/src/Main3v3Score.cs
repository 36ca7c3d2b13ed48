/*
 * Shows one team's 3v3 score as 'team name:score/150' in that team's red or blue. The team comes
 * from the local player's standPoint on each refresh. The label refreshes on enable and on every
 * ScoreChange3v3 event for that team, and the listener is removed on disable and destroy.
 */
using UnityEngine;
using System.Text;

/// <summary>
/// 3v3对战血量显示
/// </summary>
public class Main3v3Score : MonoBehaviour
{
    
    readonly Color m_RedColor = new Color(0.875F, 0.11F, 0.102F);
    readonly Color m_BlueColor = new Color(0.224F, 0.659F, 0.937F);
    public UILabel m_ScoreLabel;
    private TeamType3v3 m_Team;
    /// <summary>
    /// True shows the local player's side, false the opposing side.
    /// </summary>
    public bool m_IsSelfScore = true;
    readonly int m_MaxScore = 150;
	// Use this for initialization
	void Start ()
    {
	    
	}

    void OnEnable()
    {
        updateScoreShow();
        ClientEvent.singleton().registerEvent(EventId.ScoreChange3v3, onScoreChange);
    }

    void onScoreChange(EventId eveId, EventBase data)
    {
        CharacterIntEvent cie = data as CharacterIntEvent;
        // The event's int is the team whose score changed; changes for other teams are ignored.
        if (cie.i == (int)m_Team)
        {
            updateScoreShow();
        }
    }

    /// <summary>
    /// The side is read each time the score is shown: the role's side comes with its fight info,
    /// after the widget is switched on.
    /// </summary>
    void updateScoreShow()
    {
        if (m_IsSelfScore)
        {
            // standPoint 0 is the red side: the own score shows red, and with m_IsSelfScore false
            // the other side shows blue.
            m_Team = FallenTitan.FTPlayerLocal.Instance().standPoint == 0 ? TeamType3v3.TT3_Red : TeamType3v3.TT3_Blue;
        }
        else
        {
            m_Team = FallenTitan.FTPlayerLocal.Instance().standPoint == 0 ? TeamType3v3.TT3_Blue : TeamType3v3.TT3_Red;
        }
        if (m_ScoreLabel != null)
        {
            if (m_Team == TeamType3v3.TT3_Red)
            {
                m_ScoreLabel.color = m_RedColor;
            }
            else
            {
                m_ScoreLabel.color = m_BlueColor;
            }
        }
        if (m_ScoreLabel != null)
        {
            StringBuilder builder = new StringBuilder();
            builder.AppendFormat("{0}:{1}/{2}",getTeamName(), getScore(), m_MaxScore);
            m_ScoreLabel.text = builder.ToString();
        }
    }

    void OnDestroy()
    {
        ClientEvent.singleton().unregisterEvent(EventId.ScoreChange3v3, onScoreChange);
    }

    void OnDisable()
    {
        ClientEvent.singleton().unregisterEvent(EventId.ScoreChange3v3, onScoreChange);
    }

    /// <summary>
    /// Returns 0 when the team is neither red nor blue.
    /// </summary>
    int getScore()
    {
        if (m_Team == TeamType3v3.TT3_Red)
        {
             return BattleUiDataHolder.singleton().redScore3v3;
        }
        if (m_Team == TeamType3v3.TT3_Blue)
        {
             return BattleUiDataHolder.singleton().blueScore3v3; 
        }
        return 0;
    }

    string getTeamName()
    {
        if (m_Team == TeamType3v3.TT3_Red)
        {
            return Localization.Localize("PK3V3 UI Red");
        }
        if (m_Team == TeamType3v3.TT3_Blue)
        {
            return Localization.Localize("PK3V3 UI Blue");
        }
        return string.Empty;
    }
}
