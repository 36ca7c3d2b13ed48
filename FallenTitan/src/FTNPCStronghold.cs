using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using UnityEngine;
using FallenTitan;
using PBMessage;

/// <summary>
/// A place of the scene where roles come out: an NPC of the city, or the monsters of one small
/// wave of a big wave. When the client runs the battle itself it brings the monsters out, and the
/// wave ends when all of them are dead.
/// </summary>
public class FTNPCStronghold : FTSceneObject
{
    [Serializable]
    [XmlRoot("FTNPCStronghold")]
    public class Attribute : FTSceneObject.ObjectAttribute
    {
        public enum StrongholdType
        {
            NPC,
            Monster,
        }

        [XmlAttribute]
        public StrongholdType type = StrongholdType.Monster;

        [XmlAttribute]
        public string npcId = string.Empty;

        [XmlAttribute]
        public int boxWaveBig;

        [XmlAttribute]
        public int boxWaveSmall;

        [XmlAttribute]
        public bool boxIsMainWave;

        [XmlAttribute]
        public string[] boxMonsterIds = new string[0];
    }

    [HideInInspector]
    public Attribute attribute = new Attribute();

    private List<Character> m_Monsters = new List<Character>();

    public override FTComponent.FTAttribute GetAttribute()
    {
        return UpdateTransform(attribute);
    }

    public override void SetAttribute(FTComponent.FTAttribute attr)
    {
        base.SetAttribute(attr);
        attribute = attr as Attribute;
    }

    /// <summary>
    /// The monsters this stronghold has brought out.
    /// </summary>
    public List<Character> monsters
    {
        get { return m_Monsters; }
    }

    /// <summary>
    /// True once every monster it brought out is dead.
    /// </summary>
    public bool isWaveEnd()
    {
        if (m_Monsters.Count == 0)
        {
            return false;
        }
        foreach (Character monster in m_Monsters)
        {
            if (monster != null && !monster.pIsDie)
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Brings out the monsters of this stronghold on the client's own battle, against the local
    /// player.
    /// </summary>
    public void startWaveMonster()
    {
        FTSceneManager.GetManager().StartCoroutine(createMonsters(false));
    }

    /// <summary>
    /// Loads the monsters' bodies ahead, for the server's monsters of this wave to take over.
    /// </summary>
    public void creatCharacterModel()
    {
        FTSceneManager.GetManager().StartCoroutine(createMonsters(true));
    }

    private IEnumerator createMonsters(bool onlyModel)
    {
        if (attribute.boxMonsterIds == null)
        {
            yield break;
        }
        Vector2 sp = FTCharacterManager.GetManager().PosWorldToServer(transform.position);
        foreach (string monsterId in attribute.boxMonsterIds)
        {
            int typeId = 0;
            if (!int.TryParse(monsterId, out typeId) || typeId == 0)
            {
                continue;
            }
            GM_RoleEntryInfo monsterPack = new GM_RoleEntryInfo();
            monsterPack.posX = sp.x;
            monsterPack.posy = sp.y;
            monsterPack.standPoint = FTPlayerLocal.Instance().standPoint + 1;
            monsterPack.type = (int)CharacterType.CT_Monster;
            monsterPack.typeId = typeId;
            GM_BattleRoleInfo roleInfo = null;
            Character.getLocalMonsterDetails(typeId, out roleInfo);
            if (roleInfo != null)
            {
                roleInfo.camps = monsterPack.standPoint;
                monsterPack.fullInfo.Add(roleInfo);
                monsterPack.name = roleInfo.name;
            }
            if (onlyModel)
            {
                yield return FTSceneManager.GetManager().StartCoroutine(FTCharacterManager.GetManager().addCharacter(monsterPack, null, true));
            }
            else
            {
                yield return FTSceneManager.GetManager().StartCoroutine(FTCharacterManager.GetManager().addCharacter(monsterPack, onMonsterCreate));
            }
        }
    }

    private void onMonsterCreate(Character monster)
    {
        m_Monsters.Add(monster);
        monster.controling = true;
        monster.addAI(FTPlayerLocal.Instance());
        monster.actionSender.setEnable(true);
        monster.actionReciever.setEnable(true);
    }
}
