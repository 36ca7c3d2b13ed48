/*
 * Shows the HP fill and wave count for the character TrapMachine.isLarful recognizes. OnEnable
 * searches existing characters for one. If found, it listens for that character's HpChange;
 * otherwise it waits on RoleCreate, then swaps that listener for HpChange once a match appears.
 * LarfulWaveChange events update the wave label, whose total comes from the cached Larful_model.
 * OnDisable and OnDestroy unregister all three handlers.
 */
using UnityEngine;
using FallenTitan;
using System.Text;

public class MainLarfulShow : MonoBehaviour {
    Character m_Larful;
    public UISprite m_HpBar;
    public UILabel m_WaveShow;

    Larful_model m_LarfulModel;
	// Use this for initialization
	void Start () {
	}
	
    void OnEnable()
    {
        // The holder carries the result out of foreachCharacter; getLarful fills it with the first
        // match only.
        Character.Holder holder = new Character.Holder();
        FTCharacterManager.GetManager().foreachCharacter(getLarful, holder);
        if (holder.ch != null)
        {
            m_Larful = holder.ch;
            ClientEvent.singleton().registerEvent(EventId.HpChange, onHpChange, m_Larful);
            updateHpShow();
        }
        else
        {
            ClientEvent.singleton().registerEvent(EventId.RoleCreate, onRoleCreate);
        }
        ClientEvent.singleton().registerEvent(EventId.LarfulWaveChange, onWaveChange);
        // The wave text starts at 0 on each enable until a wave event arrives.
        updateWaveShow(0);
    }

    void OnDisable()
    {
        ClientEvent.singleton().unregisterEvent(EventId.RoleCreate, onRoleCreate);
        ClientEvent.singleton().unregisterEvent(EventId.HpChange, onHpChange);
        ClientEvent.singleton().unregisterEvent(EventId.LarfulWaveChange, onWaveChange);
    }

    void OnDestroy()
    {
        ClientEvent.singleton().unregisterEvent(EventId.RoleCreate, onRoleCreate);
        ClientEvent.singleton().unregisterEvent(EventId.HpChange, onHpChange);
        ClientEvent.singleton().unregisterEvent(EventId.LarfulWaveChange, onWaveChange);
    }
	// Update is called once per frame
	void Update () {
	}

    void onRoleCreate(EventId eveId, EventBase data)
    {
        // Once a match is kept, later RoleCreate events do not replace it.
        if (m_Larful == null && TrapMachine.isLarful(data.ch.typeId))
        {
            m_Larful = data.ch;
        }
        if (m_Larful != null)
        {
            ClientEvent.singleton().unregisterEvent(EventId.RoleCreate, onRoleCreate);
            ClientEvent.singleton().registerEvent(EventId.HpChange, onHpChange, m_Larful);
            updateHpShow();
        }
    }
    void onWaveChange(EventId eveId, EventBase data)
    {
        if (m_WaveShow == null)
        {
            return;
        }
        // The current wave arrives in the event's integer field i.
        CharacterIntEvent cEvent = data as CharacterIntEvent;
        updateWaveShow(cEvent.i);
    }

    void updateWaveShow(int wave)
    {
        if (m_WaveShow == null)
        {
            return;
        }
        StringBuilder sb = new StringBuilder();
        Larful_model model = getLarfulModel;
        // Without a loaded Larful_model the total shown is 15; e.g. wave 3 with TotalMonster 20
        // reads "3/20" followed by the localized "wave" text.
        int totalWace = 10;
        if (model != null)
        {
            totalWace = model.TotalMonster;
        }
        else
        {
            totalWace = 15;
        }
        sb.AppendFormat("{0}/{1}{2}",wave,totalWace, Localization.Localize("wave"));
        m_WaveShow.text = sb.ToString();
    }

    void onHpChange(EventId eveId, EventBase data)
    {
        // HP changes of any other character are ignored.
        if (data.ch != m_Larful)
        {
            return;
        }
        updateHpShow();
    }

	void updateHpShow(){
        if (m_HpBar == null)
        {
            return;
        }
        if (m_Larful == null)
        {
            m_HpBar.fillAmount = 1;
            return;
        }       
        // Fill is current HP over the HP attribute, e.g. 300 of 1200 gives 0.25; a zero attribute
        // or no character yet shows a full bar.
        float attriHp = m_Larful.getAttri(FightAttribute.enHP);
        float currentHpVal = m_Larful.hp;
        if (attriHp != 0)
        {
            float hpRate = currentHpVal / attriHp;
            m_HpBar.fillAmount = hpRate;
        }
        else
        {
            m_HpBar.fillAmount = 1;
        }
	}

    private void getLarful(Character ch, object data)
    {
        Character.Holder chHolder = data as Character.Holder;
        if (chHolder.ch != null)
        {
            return;
        }
        if (TrapMachine.isLarful(ch.typeId))
        {
            chHolder.ch = ch;
        }
    }

    Larful_model getLarfulModel
    {
        get
        {
            // The lookup is retried on each access until it returns a model, which is then cached.
            if (m_LarfulModel == null)
            {
                BaseModel model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Larful);
                if (model != null)
                {
                    m_LarfulModel = model as Larful_model;
                }
            }
            return m_LarfulModel;
        }
    }
}
