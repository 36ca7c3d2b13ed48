using System.Collections;
using UnityEngine;
using FallenTitan;
using ZalveFen;

/// <summary>
/// An organ of the scene that can be broken, such as a door or a wall: its body is the organ's
/// own object in the ground model, and it stands on no one's side.
/// </summary>
public class Obstacles : Character
{
    private int m_Id = 0;

    public void initMono()
    {
        base.initMono(GTSceneManager.LAYER.OBSTACLES, CharacterType.CT_Obstacles);
    }

    public override int id
    {
        get
        {
            return m_Id;
        }
    }

    protected override void parseData(PBMessage.GM_RoleEntryInfo data)
    {
        base.parseData(data);
        m_Id = data.id;
        m_TypeId = data.typeId;
    }

    /// <summary>
    /// Builds the obstacle an organ of the scene stands for, with one point of life, and fills
    /// holder.ch with it.
    /// </summary>
    public static IEnumerator createObstacle(Character.Holder holder, Transform parent, PrefabOrganCreate data)
    {
        FTObstaleRole role = data.data;
        PBMessage.GM_RoleEntryInfo rei = new PBMessage.GM_RoleEntryInfo();
        rei.id = role.attribute.obstacleId;
        Vector2 vec = FTCharacterManager.GetManager().PosWorldToServer(data.obj.transform.position);
        rei.posX = vec.x;
        rei.posy = vec.y;
        rei.standPoint = 100;
        rei.type = (int)CharacterType.CT_Obstacles;
        rei.typeId = role.attribute.typeId;
        PBMessage.GM_BattleRoleInfo info = new PBMessage.GM_BattleRoleInfo();
        info.maxHp = 1;
        info.hp = 1;
        info.camps = 100;
        rei.fullInfo.Add(info);

        GameObject newChObj = new GameObject("Character");
        Obstacles ch = newChObj.AddComponent<Obstacles>();
        ch.initMono();
        ch.enabled = false;
        ch.parseData(rei);
        yield return FTSceneManager.GetManager().StartCoroutine(ch.setupRole(parent, data.obj));
        ch.init();
        ch.enabled = true;
        holder.ch = ch;
        ClientEvent.singleton().sendEvent(EventId.RoleCreate, new EventBase(ch));
    }
}
