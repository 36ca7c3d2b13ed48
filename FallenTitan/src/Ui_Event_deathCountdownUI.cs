/*
 * Shows the revive countdown after death. Start caches the cost label and the three digit sprites,
 * and SetDeadData delivers the revive data, which may arrive before or after Start. Each of them
 * calls ShowDataStartCount, and the countdown begins only when the UI is cached and the data is
 * set. TimerCount then shows one digit sprite per second and finally invokes m_Callback.
 */
using UnityEngine;
using System.Collections;

public class Ui_Event_deathCountdownUI : MonoBehaviour {

    private DeathBattleType m_BattleType;
    private BaseModel deathModel;
    private UILabel Label_CostMoney;
    private UISprite m_NumCountdownSprite;
    private UISprite m_NumCountdownSprite1;
    private UISprite m_NumCountdownSprite0;
    private GameObject m_countdowngameobj;
    private GameObject m_countdowngameobj1;
    private GameObject m_countdowngameobj0;
    public delegate void TimeDownCallBack();
    private TimeDownCallBack m_Callback;
    /// <summary>
    /// Digit sprites in the atlas are this prefix plus a digit from 0 to 9.
    /// </summary>
    private string spritename = "zhandou-";//图集中Sprite名字
	private int m_TimeDown;
    private reLiveData reliveData = null;
    bool bInitUI = false;

	void Start () {
        bInitUI = true;
        deathModel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_DeathCh);
        Transform temptran;
        temptran = this.transform.Find("Camera/Anchor/Panel/BtnRevive/Label-ZuanshiNum");
        if (temptran != null)
        {
            Label_CostMoney = temptran.GetComponent<UILabel>();    
        }
        
        temptran = this.transform.Find("Camera/Anchor/Panel/Sprite-NumCountdown");
        if (temptran != null)
        {
            m_NumCountdownSprite = temptran.GetComponent<UISprite>();
            m_countdowngameobj = temptran.gameObject;
        }
        temptran = this.transform.Find("Camera/Anchor/Panel/Sprite-NumCountdown-1");
        if (temptran != null)
        {
            m_NumCountdownSprite1 = temptran.GetComponent<UISprite>();
            m_countdowngameobj1 = temptran.gameObject;
        }
        temptran = this.transform.Find("Camera/Anchor/Panel/Sprite-NumCountdown-0");
        if (temptran != null)
        {
            m_NumCountdownSprite0 = temptran.GetComponent<UISprite>();
            m_countdowngameobj0 = temptran.gameObject;
        }
        ShowDataStartCount();
	}
    //外部传入数据，在start之后，数据才ok，这里用是否初始化ui了决定是否开始显示倒计时
    public void SetDeadData(reLiveData _reliveData)
    {
        reliveData = _reliveData;
        ShowDataStartCount();
    }
    void ShowDataStartCount()
    {
        // Starts only when both conditions hold, so the order of Start and SetDeadData doesn't
        // matter.
        if (bInitUI && reliveData != null)
        {
            //传入数据
            m_TimeDown = reliveData.costTime;
            if (Label_CostMoney != null)
            {
                Label_CostMoney.text = reliveData.costMoney + string.Empty;
            }
            
            StartCoroutine(TimerCount());
        }

    }
    //复活
    void Revive()
    {
        if (reliveData != null && deathModel != null)
        {
            // Asks the death model to revive, passing the battle type from the revive data.
            deathModel.notifyfunction("SendReliveWhenDie", reliveData.m_Type);
        }

    }
	IEnumerator TimerCount()
	{
		// Counts from m_TimeDown down to 0, which takes m_TimeDown + 1 seconds; 15 shows
		// "zhandou-1" and "zhandou-5", and values below 10 use the single centred sprite.
		for (int i = m_TimeDown; i >= 0 ; i--)
		{
			if(i<10)
			{
				m_countdowngameobj1.SetActive(false);
				m_countdowngameobj0.SetActive(false);
				m_countdowngameobj.SetActive(true);
				m_NumCountdownSprite.spriteName = spritename+i.ToString();
			}
			else
			{
				m_countdowngameobj1.SetActive(true);
				m_countdowngameobj0.SetActive(true);
				m_countdowngameobj.SetActive(false);
				m_NumCountdownSprite1.spriteName = spritename+(i/10).ToString();
				m_NumCountdownSprite0.spriteName = spritename+(i%10).ToString();
			}
			yield return new WaitForSeconds(1);
		}
        // If no callback has been set, the end of the countdown only logs an error.
        if (m_Callback == null)
        {
            Helper.LogError("Ui_Event_deathCountdownUI  TimerCount m_Callback is null");
            yield break;
        }
        m_Callback();
	}
	
}
