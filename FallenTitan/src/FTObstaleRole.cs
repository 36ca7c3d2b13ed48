/*
 * Spawns a character for this scene object through the character manager and, once its scene has
 * loaded, asks for an organ built from a matching prefab child. OnLoadedXml registers
 * onSceneLoadEnd. That handler walks from the loaded scene to the current room's ground area and
 * looks up obstacles/<obstacleId> under its area object. If the child is found it raises
 * CE_CREATE_Organ, and in either case it unregisters itself. addSelf sends a role entry built from
 * the attribute, and onLoadComplete turns the spawned character to face this object's forward.
 */
using UnityEngine;
using System.Xml.Serialization;
using System.Collections;
using FallenTitan;

[System.Serializable]
public class EditorMonster
{
    [XmlAttribute]
    public int monsterId;

    [XmlAttribute]
    public int monsterNum;
}

public class FTObstaleRole : FTSceneObject
{

    [HideInInspector]
    public GameObject m_box_parent;

    [System.Serializable]
    [XmlRoot("FTObstaleRole")]
    public class Attribute : FTSceneObject.ObjectAttribute
    {
        [XmlAttribute]
        public int obstacleId;

        [XmlAttribute]
        public int typeId;

        [XmlAttribute]
        public int num;

        [XmlAttribute]
        public int possible;

        [XmlAttribute]
        public string box_pos;

        [XmlAttribute]
        public string box_scale;

        [XmlAttribute]
        public string dieAudio;

        [XmlElement(ElementName = "EditorMonster")]
        public EditorMonster[] monsters;

        [XmlIgnore]
        public GameObject[] monstersParent;
    };

    [HideInInspector]
    public Attribute attribute = new Attribute();

    public override FTComponent.FTAttribute GetAttribute()
    {
        return UpdateTransform(attribute);
    }

    public override void SetAttribute(FTComponent.FTAttribute attr)
    {
        base.SetAttribute(attr);
        attribute = attr as Attribute;
    }

    public void addSelf()
    {
        PBMessage.GM_RoleEntryInfo rei = new PBMessage.GM_RoleEntryInfo();
        rei.id = attribute.obstacleId;
        // attribute.position is parsed into a world point and converted to server coordinates; the
        // resulting Vector2's x and y become posX and posy.
        Vector2 vec = FTCharacterManager.GetManager().PosWorldToServer(Helper.stringToVector3(attribute.position));
        rei.posX = vec.x;
        rei.posy = vec.y;
        rei.standPoint = 100;
        rei.type = 2;
        rei.typeId = attribute.typeId;

        PBMessage.GM_BattleRoleInfo info = new PBMessage.GM_BattleRoleInfo();
        info.maxHp = 1;
        info.hp = 1;
        info.camps = 1;

        rei.fullInfo.Add(info);

        // addCharacter runs as a coroutine on the scene manager, so addSelf returns without
        // waiting for it.
        FTSceneManager.GetManager().StartCoroutine(FTCharacterManager.GetManager().addCharacter(rei, onLoadComplete, false));
    }
    
    void onSceneLoadEnd(EventId eveId, EventBase data)
    {
        var eve = data as SceneEvent;


        // Requires the event's scene to contain an FTGameScene with a current room and a ground
        // area; a missing link throws in this chain.
        FTGameScene gameSceneComponent = eve.scene.GetComponentInChildren<FTGameScene>();

        FTGameRoom room = gameSceneComponent.currentRoom;

        FTGroundArea groundArea = room.GetComponentInChildren<FTGroundArea>();

        GameObject areaObj = groundArea.areaObj;

        Transform gameObstaclesParent = areaObj.transform.Find("obstacles/" + attribute.obstacleId);

        if(gameObstaclesParent != null)
        {
            PrefabOrganCreate poc = new PrefabOrganCreate(gameObstaclesParent.gameObject, this);
            ClientEvent.singleton().sendEvent(EventId.CE_CREATE_Organ, poc);
        }

        // Unregistering after the first call makes the handler run once per registration.
        ClientEvent.singleton().unregisterEvent(EventId.SceneLoadEnd, onSceneLoadEnd);
    }

    void OnDestroy()
    {
        // Unregisters here as well, so a role destroyed before SceneLoadEnd fires leaves no
        // handler registered.
        ClientEvent.singleton().unregisterEvent(EventId.SceneLoadEnd, onSceneLoadEnd);
    }

    void onLoadComplete(Character ch)
    {
        ch.dir = gameObject.transform.forward;
    }

    public override IEnumerator OnLoadedXml()
    {
        ClientEvent.singleton().registerEvent(EventId.SceneLoadEnd, onSceneLoadEnd);
        yield break;
    }

    void Update()
    {
    }
}
