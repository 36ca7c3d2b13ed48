/*
 * Shows a low-health warning: four copies of one sprite at the screen corners, with alpha pulsing
 * between 0.3 and 1. The warning stays hidden until the watched character's health is low. In the
 * BATTLE_LOVEKEEPER battle type, characters whose type passes TrapMachine.isLarful are watched as
 * RoleCreate reports them; otherwise the local player is watched. onHpChange turns hp into a rate
 * where 1 means 20% of max hp. Above that rate the warning stops; otherwise it shows with a pulse
 * that slows from 0.2 s at zero hp to 0.8 s at the threshold. destory unregisters the four
 * handlers and destroys the root.
 */
using System.Collections.Generic;
using FallenTitan;
using UnityEngine;

class DieWarningUI
{
    GameObject m_Object;
    private List<TweenAlpha> m_AlphaControler = new List<TweenAlpha>();
    public DieWarningUI(GameObject parent)
    {
        m_Object = new GameObject("DieWarning");
        m_Object.transform.parent = parent.transform;
        m_Object.transform.localPosition = new Vector3(0, 0, -10);
        m_Object.transform.localRotation = Quaternion.identity;
        m_Object.transform.localScale = Vector3.one;
        m_Object.AddComponent<UIPanel>();

        UIAtlas atlas = DamageViewer.getAtlas();
        // The UI camera converts screen corners into UI world positions for the corner sprites.
        Camera uiCamera = FTSceneManager.GetManager().getMainScene().getUICamera();
        Vector3 temp;

        // left top
        GameObject topLeftObj = new GameObject("LeftTop");
        topLeftObj.transform.parent = m_Object.transform;
        topLeftObj.transform.localPosition = Vector3.zero;
        topLeftObj.transform.localRotation = Quaternion.identity;
        topLeftObj.transform.localScale = Vector3.one;

        UISprite sprite = topLeftObj.AddComponent<UISprite>();
        sprite.atlas = atlas;
        sprite.spriteName = "xue";
        sprite.MakePixelPerfect();

        // Doubling the scale after MakePixelPerfect draws the sprite at twice its pixel-perfect
        // size.
        topLeftObj.transform.localScale = topLeftObj.transform.localScale * 2;
        // The top-left pivot puts the sprite's top-left corner at the position, so it extends
        // right and down from the screen's top-left corner.
        sprite.pivot = UIWidget.Pivot.TopLeft;
        temp.x = 0;
        temp.y = Screen.height;
        // Unity screen y runs up from the bottom, so (0, Screen.height) is the top-left corner.
        temp = uiCamera.ScreenToWorldPoint(new Vector3(temp.x, temp.y, 0));
        topLeftObj.transform.position = new Vector3(temp.x, temp.y, temp.z);
        // The nudge is in the parent's frame, so every corner shifts by -1 on x and +1 on y, with
        // z reset to 0.
        topLeftObj.transform.localPosition = new Vector3(topLeftObj.transform.localPosition.x - 1, topLeftObj.transform.localPosition.y + 1, 0);
        TweenAlpha alpha = topLeftObj.AddComponent<TweenAlpha>();
        alpha.from = 0.3f;
        alpha.to = 1;
        alpha.duration = 0.6f;
        alpha.delay = 0;
        // PingPong runs back and forth between from and to, and duration is the length of one leg.
        alpha.style = UITweener.Style.PingPong;
        alpha.method = UITweener.Method.Linear;
        m_AlphaControler.Add(alpha);


        // right top
        topLeftObj = new GameObject("RightTop");
        topLeftObj.transform.parent = m_Object.transform;
        topLeftObj.transform.localPosition = Vector3.zero;
        topLeftObj.transform.localRotation = Quaternion.identity;
        topLeftObj.transform.localScale = Vector3.one;

        sprite = topLeftObj.AddComponent<UISprite>();
        sprite.atlas = atlas;
        sprite.spriteName = "xue";
        sprite.MakePixelPerfect();

        topLeftObj.transform.localScale = topLeftObj.transform.localScale * 2;
        // A 180° turn about y mirrors the sprite, so from its top-left pivot at the top-right
        // corner it extends left into the screen.
        topLeftObj.transform.Rotate(new Vector3(0, 180, 0));
        sprite.pivot = UIWidget.Pivot.TopLeft;
        temp.x = Screen.width;
        temp.y = Screen.height;
        temp = uiCamera.ScreenToWorldPoint(new Vector3(temp.x, temp.y, 0));
        topLeftObj.transform.position = new Vector3(temp.x, temp.y, temp.z);
        topLeftObj.transform.localPosition = new Vector3(topLeftObj.transform.localPosition.x - 1, topLeftObj.transform.localPosition.y + 1, 0);
        alpha = topLeftObj.AddComponent<TweenAlpha>();
        alpha.from = 0.3f;
        alpha.to = 1;
        alpha.duration = 0.6f;
        alpha.delay = 0;
        alpha.style = UITweener.Style.PingPong;
        alpha.method = UITweener.Method.Linear;
        m_AlphaControler.Add(alpha);

        // right buttom
        topLeftObj = new GameObject("RightButtom");
        topLeftObj.transform.parent = m_Object.transform;
        topLeftObj.transform.localPosition = Vector3.zero;
        topLeftObj.transform.localRotation = Quaternion.identity;
        topLeftObj.transform.localScale = Vector3.one;

        sprite = topLeftObj.AddComponent<UISprite>();
        sprite.atlas = atlas;
        sprite.spriteName = "xue";
        sprite.MakePixelPerfect();

        topLeftObj.transform.localScale = topLeftObj.transform.localScale * 2;
        // Turning 180° about both x and y equals a half turn about z, so the sprite extends left
        // and up from the bottom-right corner.
        topLeftObj.transform.Rotate(new Vector3(180, 180, 0));
        sprite.pivot = UIWidget.Pivot.TopLeft;
        temp.x = Screen.width;
        temp.y = 0;
        temp = uiCamera.ScreenToWorldPoint(new Vector3(temp.x, temp.y, 0));
        topLeftObj.transform.position = new Vector3(temp.x, temp.y, temp.z);
        topLeftObj.transform.localPosition = new Vector3(topLeftObj.transform.localPosition.x - 1, topLeftObj.transform.localPosition.y + 1, 0);
        alpha = topLeftObj.AddComponent<TweenAlpha>();
        alpha.from = 0.3f;
        alpha.to = 1;
        alpha.duration = 0.6f;
        alpha.delay = 0;
        alpha.style = UITweener.Style.PingPong;
        alpha.method = UITweener.Method.Linear;
        m_AlphaControler.Add(alpha);


        // left buttom
        topLeftObj = new GameObject("LeftButtom");
        topLeftObj.transform.parent = m_Object.transform;
        topLeftObj.transform.localPosition = Vector3.zero;
        topLeftObj.transform.localRotation = Quaternion.identity;
        topLeftObj.transform.localScale = Vector3.one;

        sprite = topLeftObj.AddComponent<UISprite>();
        sprite.atlas = atlas;
        sprite.spriteName = "xue";
        sprite.MakePixelPerfect();

        topLeftObj.transform.localScale = topLeftObj.transform.localScale * 2;
        // A 180° turn about x flips the sprite vertically, so it extends up from the bottom-left
        // corner.
        topLeftObj.transform.Rotate(new Vector3(180, 0, 0));
        sprite.pivot = UIWidget.Pivot.TopLeft;
        temp.x = 0;
        temp.y = 0;
        temp = uiCamera.ScreenToWorldPoint(new Vector3(temp.x, temp.y, 0));
        topLeftObj.transform.position = new Vector3(temp.x, temp.y, temp.z);
        topLeftObj.transform.localPosition = new Vector3(topLeftObj.transform.localPosition.x - 1, topLeftObj.transform.localPosition.y + 1, 0);
        alpha = topLeftObj.AddComponent<TweenAlpha>();
        alpha.from = 0.3f;
        alpha.to = 1;
        alpha.duration = 0.6f;
        alpha.delay = 0;
        alpha.style = UITweener.Style.PingPong;
        alpha.method = UITweener.Method.Linear;
        m_AlphaControler.Add(alpha);

        // Starts hidden; only showWarning activates it.
        m_Object.SetActive(false);

        // The battle type is checked once, at construction. A null BattleBase.singleton() takes
        // the local-player branch.
        if(BattleBase.singleton() != null && BattleBase.singleton().NowType == BATTLETYPE.BATTLE_LOVEKEEPER)
        {
            ClientEvent.singleton().registerEvent(EventId.RoleCreate, onRoleCreate);
        }
        else
        {
            ClientEvent.singleton().registerEvent(EventId.HpChange, onHpChange, FTPlayerLocal.Instance());
            ClientEvent.singleton().registerEvent(EventId.RoleDie, onRoleDie, FTPlayerLocal.Instance());
            ClientEvent.singleton().registerEvent(EventId.MaxHpChange, onHpChange, FTPlayerLocal.Instance());
        }
    }

    /// <summary>
    /// Every created character is checked, and each one whose typeId passes TrapMachine.isLarful
    /// gets its own three handler registrations.
    /// </summary>
    void onRoleCreate(EventId eveId, EventBase data)
    {
        // 只能看守护的血量
        if(TrapMachine.isLarful(data.ch.typeId))
        {
            ClientEvent.singleton().registerEvent(EventId.HpChange, onHpChange, data.ch);
            ClientEvent.singleton().registerEvent(EventId.RoleDie, onRoleDie, data.ch);
            ClientEvent.singleton().registerEvent(EventId.MaxHpChange, onHpChange, data.ch);
        }
    }

    public void destory()
    {
        ClientEvent.singleton().unregisterEvent(EventId.HpChange, onHpChange);
        ClientEvent.singleton().unregisterEvent(EventId.RoleDie, onRoleDie);
        ClientEvent.singleton().unregisterEvent(EventId.MaxHpChange, onHpChange);
        ClientEvent.singleton().unregisterEvent(EventId.RoleCreate, onRoleCreate);
        GameObject.Destroy(m_Object);
    }

    void onHpChange(EventId eveId, EventBase data)
    {
        // Reads the character from the event instead of a stored field, so the same handler serves
        // every watched character.
        int nowHp = data.ch.hp;
        int maxHp = data.ch.getAttri(FightAttribute.enHP);

        // For hp 300 of 3000 the rate is 0.1 / 0.2 = 0.5, so during is 0.6 × 0.5 + 0.2 = 0.5 s. A
        // rate of exactly 1 still shows the warning, with 0.8 s.
        float rate = CalculateBloodRate(nowHp, maxHp);
        if (rate > 1)
        {
            stop();
        }
        else
        {
            float until = 0.8f;
            float from = 0.2f;
            float during = (until - from) * rate + from;
            showWarning(during);
        }
    }

    /// <summary>
    /// Uses the same 20% threshold as onHpChange: returns true when the character exists and its hp
    /// is at most 20% of max.
    /// </summary>
    public static bool CalculateBloodRate(EventBase data)
    {
        Character ch = data.ch;
        if(ch == null)
        {
            return false;
        }
        int nowHp = ch.hp;
        int maxHp = ch.getAttri(FightAttribute.enHP);

        float rate = CalculateBloodRate(nowHp, maxHp);
        if (rate > 1)
        {
            return false;
        }
        return true;
    }

    static float CalculateBloodRate(int nowHp, int maxHp)
    {
        // Float division, so a zero maxHp gives infinity or NaN instead of throwing.
        float rate = (float)nowHp / (float)maxHp;
        // Dividing by 0.2 maps 20% of max hp to a rate of 1.
        rate = rate / 0.2f;
        return rate;
    }

    void onRoleDie(EventId eveId, EventBase data)
    {
        // Registered above only for RoleDie, which takes the else branch and hides the warning. A
        // RoleMove event would instead show the fastest 0.2 s pulse.
        if (eveId == EventId.RoleMove)
        {
            showWarning(0.2f);
        }
        else
        {
            stop();
        }
    }

    /// <summary>
    /// Activates the root, sets each tween's duration, and re-enables any tween that is disabled.
    /// </summary>
    void showWarning(float during)
    {
        if(m_Object.activeSelf == false)
        {
            m_Object.SetActive(true);
        }
        foreach(TweenAlpha item in m_AlphaControler)
        {
            if (item.duration != during)
            {
                item.duration = during;
            }
            if (item.enabled == false)
            {
                item.enabled = true;
            }
        }
    }

    void stop()
    {
        // A destroyed Unity object compares equal to null, so stop returns quietly after destory.
        if (m_Object == null)
        {
            return;
        }
        if (m_Object.activeSelf == true)
        {
            m_Object.SetActive(false);
        }
    }
}
