using System;

class arena_result
{
};

/// <summary>
/// Single shared holder for the challenged opponent's stats. The values persist until the next
/// InitData call.
/// </summary>
class ChallengerInfo
{
    public static ChallengerInfo m_instance = null;
    public static ChallengerInfo getinstance()
    {
        if (m_instance == null)
        {
            m_instance = new ChallengerInfo();
        }
        return m_instance;
    }

    /// <summary>
    /// The constructor is private so that getinstance is the only way to get the object. All stats
    /// start at zero, so reads before InitData return zero.
    /// </summary>
    private ChallengerInfo() 
    {
        m_roleId = 0;
        typeID = 0;


        m_professionID = 0;	//职业
        m_level = 0;	//等级
        m_maxHp = 0;	//最大生命值
        m_hp = 0;	//生命值
        m_maxMp = 0;	//最大魔法值
        m_mp = 0;	//魔法值
        m_upgradeExp = 0;	//等级提升经验
        m_exp = 0;	//经验
        m_strength = 0;	//力量
        m_intellect = 0;	//智力
        m_stamina = 0;	//耐力
        m_spirit = 0;	//精神
        m_phyattack = 0;	//物理攻击
        m_magattack = 0;	//魔法攻击x
        m_indattack = 0;	//独立攻击x
        m_phydefense = 0;	//物理防御
        m_magdefense = 0;	//魔法防御
        m_phycritical = 0;	//物理暴击
        m_magcritical = 0;	//魔法暴击
        m_hit = 0;	//命中x
        m_dodge = 0;	//闪避x
        m_blocking = 0;	//格挡
        m_attspeed = 0;	//攻击速度
        m_castspeed = 0;	//施法速度
        m_copymovespeed = 0;	//副本移动速度
        m_townmovespeed = 0;	//城镇移动速度
        m_magresistance =0;	//魔法抗性
        m_hprecover = 0;	//生命恢复
        m_mprecover = 0;	//魔法恢复
        m_spasticity = 0;	//硬直x
        m_rigidity = 0;	//僵直x
        m_icereinforce = 0;	//冰强化x
        m_iceresistance = 0;	//冰抵抗
        m_firereinforce = 0;	//火强化x
        m_fireresistance = 0;	//火抵抗
        m_lightreinforce = 0;	//光强化x
        m_lightresistance = 0;	//光抵抗
        m_darkreinforce = 0;	//暗强化x
        m_darkresistance = 0;	//暗抵抗
        m_carryweight = 0;	//负重上限x
        m_superrigidity = 0;	//霸体
        m_bleedresistance = 0;	//出血抵抗
        m_intoxresistance = 0;	//中毒
        m_elecresistance = 0;	//电击抵抗
        m_scorchresistance = 0;	//灼烧抵抗
        m_frozenresistance = 0;	//冰冻
        m_vertigoresistance = 0;	//眩晕抵抗
        m_tieresistance = 0;	//束缚抵抗
        m_sleepresistance = 0;	//睡眠抵抗x
        m_petriresistance = 0;	//石化抵抗x
        m_sensresistance = 0;	//致盲抵抗x
        m_slowresistance = 0;	//减速
        m_chaosresistance = 0;	//混乱抵抗
        m_curseresistance = 0;	//诅咒抵抗
        m_disarmresistance = 0;	//缴械抵抗
        m_sunderresistance = 0;	//破甲抵抗
        m_silentresistance = 0;	//沉默抵抗
        m_dreadresistance = 0;	//恐惧抵抗
        m_ignorephyattack = 0;	//无视物理防御
        m_ignoremagattack = 0;	//无视魔法防御

        m_standPoint = 0;
        m_typeId = 0;

        m_posX = 0; //出生点
        m_posy = 0;
        m_rideId = 0;
        m_equipId = 0;
        m_sceneID = 0;
    }
    public int m_roleId;

    public long typeID;
    public string name;

    public uint m_professionID;	//职业
    public uint m_level;	//等级
    public uint m_maxHp;	//最大生命值
    public uint m_hp;
    public uint m_maxMp;	//最大魔法值
    public uint m_mp;
    public uint m_upgradeExp;	//等级提升经验
    public uint m_exp;
    public int m_strength;	//力量
    public int m_intellect;	//智力
    public int m_stamina;	//耐力
    public int m_spirit;	//精神
    public int m_phyattack;	//物理攻击
    public int m_magattack;	//魔法攻击x
    public int m_indattack;	//独立攻击x
    public int m_phydefense;	//物理防御
    public int m_magdefense;	//魔法防御
    public int m_phycritical;	//物理暴击
    public int m_magcritical;	//魔法暴击
    public int m_hit;	//命中x
    public int m_dodge;	//闪避x
    public int m_blocking;	//格挡
    public int m_attspeed;	//攻击速度
    public int m_castspeed;	//施法速度
    public int m_copymovespeed;	//副本移动速度
    public int m_townmovespeed;	//城镇移动速度
    public int m_magresistance;	//魔法抗性
    public int m_hprecover;	//生命恢复
    public int m_mprecover;	//魔法恢复
    public int m_spasticity;	//硬直x
    public int m_rigidity;	//僵直x
    public int m_icereinforce;	//冰强化x
    public int m_iceresistance;	//冰抵抗
    public int m_firereinforce;	//火强化x
    public int m_fireresistance;	//火抵抗
    public int m_lightreinforce;	//光强化x
    public int m_lightresistance;	//光抵抗
    public int m_darkreinforce;	//暗强化x
    public int m_darkresistance;	//暗抵抗
    public int m_carryweight;	//负重上限x
    public int m_superrigidity;	//霸体
    public int m_bleedresistance;	//出血抵抗
    public int m_intoxresistance;	//中毒
    public int m_elecresistance;	//电击抵抗
    public int m_scorchresistance;	//灼烧抵抗
    public int m_frozenresistance;	//冰冻
    public int m_vertigoresistance;	//眩晕抵抗
    public int m_tieresistance;	//束缚抵抗
    public int m_sleepresistance;	//睡眠抵抗x
    public int m_petriresistance;	//石化抵抗x
    public int m_sensresistance;	//致盲抵抗x
    public int m_slowresistance;	//减速
    public int m_chaosresistance;	//混乱抵抗
    public int m_curseresistance;	//诅咒抵抗
    public int m_disarmresistance;	//缴械抵抗
    public int m_sunderresistance;	//破甲抵抗
    public int m_silentresistance;	//沉默抵抗
    public int m_dreadresistance;	//恐惧抵抗
    public int m_ignorephyattack;	//无视物理防御
    public int m_ignoremagattack;	//无视魔法防御

    public int m_standPoint;
    public int m_typeId;

    public float m_posX; //出生点
    public float m_posy;
    public int m_rideId;
    public int m_equipId;
    public int m_sceneID;
    

    /// <summary>
    /// Copies the opponent's stats from the server message. Fields cast to UInt32 are unchecked by
    /// default, so a negative value wraps, for example -1 becomes 4294967295. typeID, m_upgradeExp,
    /// position, ride, equipment and scene are not set here and keep their earlier values.
    /// </summary>
    public void InitData(PBMessage.GM_CheckRoleInfo challengeinfo)
    {
        m_roleId = challengeinfo.id;
        name = challengeinfo.name;

        m_professionID = (UInt32)challengeinfo.profession;	//职业
        m_level = (UInt32)challengeinfo.level;	//等级
        m_maxHp = (UInt32)challengeinfo.hpfull;	//最大生命值
        m_hp = (UInt32)challengeinfo.hp;	//生命值
        m_maxMp = (UInt32)challengeinfo.mpfull;	//最大魔法值
        m_mp = (UInt32)challengeinfo.mp;	//魔法值
        m_exp = (UInt32)challengeinfo.exp;	//经验
        m_strength = challengeinfo.strength;	//力量
        m_intellect = challengeinfo.intellect;	//智力
        m_stamina = challengeinfo.stamina;	//耐力
        m_spirit = challengeinfo.spirit;	//精神
        m_phyattack = challengeinfo.phyattack;	//物理攻击
        m_magattack = challengeinfo.magattack;	//魔法攻击
        m_indattack = challengeinfo.indattack;	//独立攻击
        m_phydefense = challengeinfo.phydefense;	//物理防御
        m_magdefense = challengeinfo.magdefense;	//魔法防御
        m_phycritical = challengeinfo.phycritical;	//物理暴击
        m_magcritical = challengeinfo.magcritical;	//魔法暴击
        m_hit = challengeinfo.hit;	//命中
        m_dodge = challengeinfo.dodge;	//闪避
        m_blocking = challengeinfo.blocking;	//格挡
        m_attspeed = challengeinfo.attspeed;	//攻击速度
        m_castspeed = challengeinfo.castspeed;	//施法速度
        m_copymovespeed = challengeinfo.copymovespeed;	//副本移动速度
        m_townmovespeed = challengeinfo.townmovespeed;	//城镇移动速度
        m_magresistance = challengeinfo.magresistance;	//魔法抗性
        m_hprecover = (int)challengeinfo.hprecover;	//生命恢复
        m_mprecover = (int)challengeinfo.mprecover;	//魔法恢复
        m_spasticity = challengeinfo.spasticity;	//硬直
        m_rigidity = challengeinfo.rigidity;	//僵直
        m_icereinforce = challengeinfo.icereinforce;	//冰强化
        m_iceresistance = challengeinfo.iceresistance;	//冰抵抗
        m_firereinforce = challengeinfo.firereinforce;	//火强化
        m_fireresistance = challengeinfo.fireresistance;	//火抵抗
        m_lightreinforce = challengeinfo.lightreinforce;	//光强化
        m_lightresistance = challengeinfo.lightresistance;	//光抵抗
        m_darkreinforce = challengeinfo.darkreinforce;	//暗强化
        m_darkresistance = challengeinfo.darkresistance;	//暗抵抗
        m_carryweight = challengeinfo.carryweight;//负重上限
        m_superrigidity = challengeinfo.superrigidity;	//霸体
        m_bleedresistance = challengeinfo.bleedresistance;	//出血抵抗
        m_intoxresistance = challengeinfo.intoxresistance;	//中毒
        m_elecresistance = challengeinfo.elecresistance;	//电击抵抗
        m_scorchresistance = challengeinfo.scorchresistance;	//灼烧抵抗
        m_frozenresistance = challengeinfo.frozenresistance;	//冰冻
        m_vertigoresistance = challengeinfo.vertigoresistance;	//眩晕抵抗
        m_tieresistance = challengeinfo.tieresistance;	//束缚抵抗
        m_sleepresistance = challengeinfo.sleepresistance;	//睡眠抵抗
        m_petriresistance = challengeinfo.petriresistance;	//石化抵抗
        m_sensresistance = challengeinfo.sensresistance;	//致盲抵抗
        m_slowresistance = challengeinfo.slowresistance;	//减速
        m_chaosresistance = challengeinfo.chaosresistance;	//混乱抵抗
        m_curseresistance = challengeinfo.curseresistance;	//诅咒抵抗
        m_disarmresistance = challengeinfo.disarmresistance;	//缴械抵抗
        m_sunderresistance = challengeinfo.sunderresistance;	//破甲抵抗
        m_silentresistance = challengeinfo.silentresistance;	//沉默抵抗
        m_dreadresistance = challengeinfo.dreadresistance;	//恐惧抵抗
        m_ignorephyattack = challengeinfo.ignorephyattack;	//无视物理防御
        m_ignoremagattack = challengeinfo.ignoremagattack;	//无视魔法防御

        // Stand point and type id are always set to 1, whatever the message contains.
        m_standPoint = 1;
        m_typeId = 1;
    }
  
};
