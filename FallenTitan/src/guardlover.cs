/*
 * Client side of a battle mode in which monsters attack a tower. LarfulTowerInfo keeps the tower's
 * hit-point figures in a lazily created singleton. Larful_model exchanges the mode's protobuf
 * messages with the logic server and hands the results to views by method name. Larfull_battle
 * reacts to battle events. When the tower (a TrapMachine whose typeId is in the isLarfull range)
 * is created, the battle stores it in a static field, seeds LarfulTowerInfo and points later
 * monsters' hatred at it. The result pack kept on Larful_model is what UI_LarfulAccount reads.
 */
using UnityEngine;
using FallenTitan;

class LarfulTowerInfo
{
    private uint tower_hp;
    private uint tower_maxhp;
    private uint tower_max_maxhp;

    private static LarfulTowerInfo m_instance;
    private LarfulTowerInfo()
    {

    }

    /// <summary>
    /// Created on first call; every caller shares one instance, and nothing in this class resets
    /// its values.
    /// </summary>
    public static LarfulTowerInfo getinstnce()
    {
        if (m_instance == null)
        {
            m_instance = new LarfulTowerInfo();
        }
        return m_instance;
    }
    public void setMaxhpValue(uint m_hp)
    {
        tower_maxhp = m_hp;
        // Ceiling is the max plus 10000, e.g. 50000 gives 60000; without overflow checking, a max
        // within 10000 of uint.MaxValue wraps to a small value.
        tower_max_maxhp = tower_maxhp + 10000;
    }
    public uint gettowermax_maxhp
    {
        get { return tower_max_maxhp; }
    }
    public void setHpValue(uint m_hp)
    {
        tower_hp = m_hp;
    }

    public uint getHp
    {
        get { return tower_hp; }
    }
    public uint getMaxHp
    {
        get { return tower_maxhp; }
    }
}
public class Larful_model : BaseModel
{
    public Larful_model()
        : base(Model_Type.Model_Larful) { }

    int totalMonster;
    /// <summary>
    /// Server commands this model listens for; the same array registers in Start and unregisters in
    /// OnDestory.
    /// </summary>
    static int[] COMMANDS = { 13951, 13954, 13952, 13955, 13956 };
    public int TotalMonster { get { return totalMonster; } }
    public PBMessage.GM_LoverResultPack LarfulResult { get; set; }
    // Use this for initialization
    private void Start()
    {
        base.Start();
        // Default of 10 until a GM_LOVER_MONSTER_TIMES message replaces it.
        totalMonster = 10;
        this.InitNetWorkCommand();
    }

    private void OnDestory()
    {
        FTGameClient a_client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (a_client == null)
            return;

        a_client.UnRegisterMessageHandler(COMMANDS, new OnRecvMessageDelegate(OnRecvMessage));
    }

    private void InitNetWorkCommand()
    {
        FTGameClient a_client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (a_client == null)
            return;

        a_client.RegisterMessageHandler(COMMANDS, new OnRecvMessageDelegate(OnRecvMessage));

    }

    //发送复活
    private void SendReleiveLarful(int type)
    {
        FTGameClient a_client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        PBMessage.GM_LoverRelive_Request a_request = new PBMessage.GM_LoverRelive_Request();
        a_request.type = type;
        // Relive request goes out as command 13950 carrying only the type; the reply is handled in
        // OnRecvMessage.
        a_client.SendProtoBuf<PBMessage.GM_LoverRelive_Request>(13950, a_request);
    }
    //发送购买药剂
    private void SendBuyLarful(int type)
    {
        FTGameClient a_client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        PBMessage.GM_RequestLover_Buy a_request = new PBMessage.GM_RequestLover_Buy();
        a_request.type = type;
        a_client.SendProtoBuf<PBMessage.GM_RequestLover_Buy>(13953, a_request);
    }
    //接受
    private void OnRecvMessage(FTGameClient client, ZalveFen.GTNetPacket packet)
    {
        // The command is cast to GameMessage; commands without a case are ignored.
        GameMessage msg_id = (GameMessage)packet.command;

        switch (msg_id)
        {
            case GameMessage.GM_RETURN_LOVER_RELIVE://发来是否需要复活
                this.ProcessLoverRelive(packet);
                break;
            case GameMessage.GM_RETURN_LOVER_BUY://购买返回
                this.ProcessLoverBuy(packet);
                break;
            case GameMessage.GM_POST_LOVER_RESULT:
                this.ProcessLoverResult(packet);
                break;
            case GameMessage.GM_BROADCAST_LASTBUY_LAST:
                this.ProcessBroadCastTowerChange(packet);
                break;
            case GameMessage.GM_LOVER_MONSTER_TIMES:
                {
                    PBMessage.GM_Result manager = FTGameClient.DeserializeProtoBuf<PBMessage.GM_Result>(packet);
                    totalMonster = manager.m_Result;
                }
                break;

        }
    }
    private void ProcessLoverRelive(ZalveFen.GTNetPacket packet)
    {
        PBMessage.GM_LoverRelive_Return result = FTGameClient.DeserializeProtoBuf<PBMessage.GM_LoverRelive_Return>(packet);
        if (result != null)
        {
            // The string names the view method that receives the reply; a reply that fails to
            // deserialize is dropped.
            updateView("ShowForRelieveResult", result);
        }

    }
    private void ProcessLoverBuy(ZalveFen.GTNetPacket packet)
    {
        PBMessage.GM_ReturnLover_Buy result = FTGameClient.DeserializeProtoBuf<PBMessage.GM_ReturnLover_Buy>(packet);
        if (result != null)
        {
            updateView("ShowBuyResult", result);
        }

    }

    private void ProcessLoverResult(ZalveFen.GTNetPacket packet)
    {
        PBMessage.GM_LoverResultPack result_pack = FTGameClient.DeserializeProtoBuf<PBMessage.GM_LoverResultPack>(packet);
        // Stored before the null check, so a failed decode clears any earlier pack and
        // UI_LarfulAccount would then read null.
        LarfulResult = result_pack;
        if (result_pack != null)
        {
            updateView("SHowLarfulResult", result_pack);
        }
    }
    private void ProcessBroadCastTowerChange(ZalveFen.GTNetPacket packet)
    {
    }
}
class Larfull_battle : BattleBase
{
    bool m_result;
    public delegate void OnEnemyChange(uint hp, uint hpmax);
    /// <summary>
    /// Static, like both callbacks, so the tower and listeners are shared by every battle instance
    /// until replaced.
    /// </summary>
    public static Character m_tower;
    public static OnEnemyChange enemy_change;
    bool m_start = false;
    public delegate void OnNotifyEnd();
    public static OnNotifyEnd notifywaveend;
    public Larfull_battle(int fBId)
    : base(fBId, BATTLETYPE.BATTLE_LOVEKEEPER)
    {
        // Every hit-point change in the battle is routed to onHpChange.
        ClientEvent.singleton().registerEvent(EventId.HpChange, onHpChange);
        m_start = false;
    }
    public static bool isLarfull(int typeId)
    {
        // Strict bounds admit exactly 1700055 to 1700058; onRoleCreate repeats the same test
        // inline.
        if (typeId > 1700054 && typeId < 1700059)
        {
            return true;
        }
        return false;
    }
    public static void ReigisterEnemyChange(OnEnemyChange del)
    {
        // Assignment replaces any earlier listener, so only one receiver gets tower updates.
        enemy_change = del;
    }
    public Character gettower
    {
        get { return m_tower; }
    }
    public static void RegisterNotifyEnd(OnNotifyEnd del)
    {
        notifywaveend = del;
    }
    public override void onLoadUI(GameObject obj)
    {
        base.onLoadUI(obj);

        GTScene pScene = FTCharacterManager.GetManager().GetScene();

        ZalveFen.GTWindowManager.OpenWindow(pScene, "ui/scene_guard_lover/TestGuard", GTWindow.WindowLayer.Window, typeof(openLarful), null);
    }

    public override void onBigWaveEnd(int big_wave_num)
    {
        base.onBigWaveEnd(big_wave_num);
    }

    public override BattleUiPlugType[] allUiPlugs()
    {
        // A new array each call, listing seven plug types.
        BattleUiPlugType[] plugs = { BattleUiPlugType.BUP_AutoBattle, BattleUiPlugType.BUP_BloodBottle, BattleUiPlugType.BUP_SelfHp, BattleUiPlugType.BUP_MonsterHp, BattleUiPlugType.BUP_Pause,BattleUiPlugType.BUP_LarfulShow, BattleUiPlugType.BUP_petshow };
        return plugs;
    }

    public override void onSmallWaveEnd(int small_wave_num)
    {
        base.onSmallWaveEnd(small_wave_num);
        if (notifywaveend != null)
            notifywaveend();
        

    }



    //怪物攻击塔，或者怪抵塔变化
    void onHpChange(EventId eveid, EventBase data)
    {

        Character ch = data.ch;
        // Exact type comparison, so subclasses of TrapMachine or Monster match neither branch.
        if (ch.GetType() == typeof(TrapMachine))
        {

            if (isLarfull(ch.typeId) && enemy_change != null)
            {

                // Passes current hp and the enHP attribute as the maximum.
                enemy_change((uint)(ch.hp), (uint)(ch.getAttri(FightAttribute.enHP)));

            }

        }
        else
        {
            if (ch.GetType() == typeof(Monster))
            {
                // Once a tower exists, a monster whose hp changes switches its target to the local
                // player.
                if (m_tower != null)
                    ch.ai.target = FTPlayerLocal.Instance();
            }
        }
    }
    public override void onRecieveBattleResult(PBMessage.GM_BattleResult result)
    {
        base.onRecieveBattleResult(result);
        Helper.Log("onRecieveBattleResult     larful_battle");
        // Stops control of every character except the local player and the tower before the result
        // window opens.
        FTCharacterManager.GetManager().foreachCharacter(SetMonsterNotHitTower, null);
        // Must be set before OpenWindow, since the BattleResult callback reads it.
        m_result = result.battleResult;
        FightSceneUI.singleton().slowPlay(5f);

        GTScene pScene = FTCharacterManager.GetManager().GetScene();


        ZalveFen.GTWindowManager.OpenWindow(pScene, "ui/scene_fb_battle/battle_result_ui", GTWindow.WindowLayer.Dialog, typeof(foropengoodswindow), new ZalveFen.GTWindowManager.OpenWindowCallback(BattleResult));
    }
    public override void onLocalPlayerDie()
    {
        base.onLocalPlayerDie();

        UiEvent_guardlover_ui instance = UiEvent_guardlover_ui.getinstance();
        if (instance == null)
            return;

        // The buy window is closed only while the instance reports it has not started.
        if (instance.getIfStart)
            return;

        instance.CloseBuyForLarful();
    }
    public override void onLocalPlayerRelive()
    {
        base.onLocalPlayerRelive();
    }
    public override void onRoleCreate(Character ch)
    {
        base.onRoleCreate(ch);
        if (ch != null)
        {
            if (ch.GetType() == typeof(TrapMachine) && ch.typeId > 1700054 && ch.typeId < 1700059)
            {
                // From here on, new monsters are aimed at the tower; monsters spawned before the
                // tower get no hatred toward it.
                m_start = true;
               
                m_tower = (TrapMachine)ch;
                LarfulTowerInfo tower_info = LarfulTowerInfo.getinstnce();
                tower_info.setMaxhpValue((uint)ch.getAttri(FightAttribute.enHP));

                if (enemy_change != null)
                {
                    // Reports the tower at full health, using enHP for both values.
                    enemy_change((uint)(ch.getAttri(FightAttribute.enHP)), (uint)(ch.getAttri(FightAttribute.enHP)));
                }
            }

            //怪物瞄准城堡
            if (m_start && ch.GetType() == typeof(Monster))
            {
                ch.ai.addHatred(m_tower, 1f);
                // Starts hatred at 1 toward the tower and lets the AI grow it by 0.5.
                ch.ai.registerHatredAutoGrowth(m_tower, 0.5f);
                // Static value shared by all monsters; destory sets it back to 15.
                Monster.p_VisibleScope = 500;
            }
        }
    }
    void SetMonsterTarget(Character ch, object data)
    {
        if (ch == FTPlayerLocal.Instance())
            return;
        if (ch == m_tower)
            return;

        ch.ai.target = m_tower;
    }

    void SetMonsterNotHitTower(Character ch, object data)
    {
        if (ch == FTPlayerLocal.Instance())
            return;
        if (ch == m_tower)
            return;

        ch.controling = false;


    }

    void BattleResult(GTWindow wind)
    {
        if (wind == null)
            return;

        Battle_result result = wind.GetComponent<Battle_result>();
        if (result != null)
        {
            // Shows the outcome saved in onRecieveBattleResult.
            result.Show(m_result);
        }

    }
    override protected void destory()
    {
        base.destory();
        Monster.p_VisibleScope = 15;
    }
    void UpdateSprite(UISprite sprite, float scale)
    {
        if (sprite == null)
            return;
        // Values above 1 empty the fill rather than clamping: 1.2 gives 0, while 0.4 gives 0.4.
        if (scale > 1.0f)
        {
            sprite.fillAmount = 0;
            return;
        }
        sprite.fillAmount = scale;
    }
}
