/*
 * Builds a battle scene from XML. LoadFromXml fetches the scene text from an asset bundle, and
 * ParseXml turns each element into a GameObject that carries the component named by the element,
 * recursing so the object tree mirrors the XML tree. After parsing, the starting room is chosen
 * and every scene object runs its OnLoadedXml coroutine in turn. The local player is then placed
 * at the room's start point, and SerializeXml layers the trigger and light XML over the same
 * objects. The static m_current_instance, m_xml_room and FTSceneObject.m_current_factory carry
 * state between these calls, and each load overwrites them.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Xml.Serialization;
using FallenTitan;
using ZalveFen;
using System.Collections.Generic;
using System.Xml;

// 一场战斗就是一个游戏场景,游戏场景有多个房间，房间就是游戏场景的孩子
public class FTGameScene : FTComponent
{
    [System.Serializable]
    [System.Xml.Serialization.XmlRootAttribute("FTGameScene")]
    public class Attribute : FTComponent.FTAttribute
    {
        /// <summary>
        /// Stored in XML by name; City is 0 and Dungeon is 1.
        /// </summary>
        public enum SceneType
        {
            City = 0,
            Dungeon
        };

        [System.Xml.Serialization.XmlAttributeAttribute]
        public SceneType type;

        /// <summary>
        /// Id of the room entered first; when it is empty, LoadFromXml fills it with the first room
        /// it finds.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute]
        public string firstRoomId;
    }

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


    public enum InputXmlType
    {
        TriggerXmlType,
        LightXmlType,
        AllXml
    }
    [HideInInspector]
    public InputXmlType m_input_xml_type;

    [HideInInspector]
    public FTSceneXmlAbstruct m_abstruct_factory;

    /// <summary>
    /// Set only by LoadFromXml, once a parsed root carries an FTGameScene; GetFirstRoomId reads it.
    /// </summary>
    public static FTGameScene m_current_instance;

    public FTGameRoom currentRoom;

    /// <summary>
    /// Turns one XML element into a component on obj, using the nested Attribute class of the type
    /// named by the element, e.g. an &lt;FTGameRoom&gt; element is read as FTGameRoom+Attribute. A
    /// name that does not resolve to a type is skipped together with its whole subtree.
    /// </summary>
    private static void ParseXml(GameObject obj, XmlNode node)
    {
        XmlElement elem = (XmlElement)node;

        XmlDocument dom = new XmlDocument();
        XmlDeclaration dec = dom.CreateXmlDeclaration("1.0", "utf-8", "yes");
        dom.InsertBefore(dec, dom.DocumentElement);
        // The standalone copy gives XmlSerializer a document whose root is this element, matching
        // the XmlRoot name on each Attribute class.
        XmlNode new_node = dom.ImportNode(elem, true);
  
        dom.AppendChild(new_node);
        System.IO.MemoryStream mem_stream = new System.IO.MemoryStream();
        dom.Save(mem_stream);
        // Rewind after Save, or Deserialize would start reading at the end of the stream.
        mem_stream.Seek(0, System.IO.SeekOrigin.Begin);

        System.Type typecomponent = System.Type.GetType(elem.Name + "+Attribute");
        if (typecomponent != null)
        {
            XmlSerializer component_serializer = new XmlSerializer(typecomponent);
            FTAttribute component_attr = (FTAttribute)component_serializer.Deserialize(mem_stream);
            obj.name = elem.Name;
            // The component is added by the same element name, so element names must equal
            // component class names.
            Component component = obj.AddComponent(elem.Name);
            if (elem.Name == "FTGameRoom")
            {
                // Remembers the most recently parsed room; SerializeXml later runs OnLoadedXml on
                // the objects under it.
                m_xml_room = obj;
            }
            (component as FTComponent).SetAttribute(component_attr);

            XmlNodeList childList = elem.ChildNodes;
            // A new child GameObject is made for each child node before that node's type is
            // checked, so an unresolved child still leaves an empty child object.
            for (int i = 0; i < childList.Count; i++)
            {
                GameObject child = new GameObject();
                child.transform.parent = obj.transform;
                ParseXml(child, childList[i]);
            }
        }
    }

    /// <summary>
    /// 怪物预警用到，怪物是否在这个场景里面
    /// </summary>
    /// <param name="npcId"></param>
    /// <returns></returns>
    public static FallenTitan.Npc IsNpcInScene(int npcId)
    {
        var npcs = FallenTitan.FTCharacterManager.GetManager().getNpcs();

        // Matches on typeId, so when several NPCs share that type the first one in the manager's
        // list is returned; null when none matches.
        foreach (Npc npc in npcs)
        {
            if(npc.typeId == npcId)
                return npc;
        }

        return null;
    }


    /// <summary>
    /// 查询关卡里怪物的位置
    /// </summary>
    public static Vector3 IsNpcInScene(int npcId, string xml)
    {
        XmlDocument xmldom=new XmlDocument();
        xmldom.XmlResolver = null;
        xmldom.LoadXml(xml);

        // Searches in steps: the root's children, then their children whose typeName is
        // FTNPCStronghold, then those strongholds' children of type NPC whose npcId matches when
        // compared as text.
        foreach (XmlNode node in xmldom.DocumentElement.ChildNodes)
        {
            foreach (XmlNode childNode in node.ChildNodes)
            {
                XmlElement elem = childNode as XmlElement;
                if (elem.GetAttribute("typeName") == "FTNPCStronghold")
                {
                    foreach (XmlNode npcNode in elem.ChildNodes)
                    {
                        XmlElement elem_child = npcNode as XmlElement;
                        if (elem_child.GetAttribute("type") == "NPC" && elem_child.GetAttribute("npcId") == npcId.ToString())
			{
                            return Helper.stringToVector3(elem_child.GetAttribute("position"));
			}
                    }
                }
            }
        }
        // No match yields Vector3.zero.
        return Vector3.zero;
    }

    /// <summary>
    /// xml load
    /// </summary>
    /// <param name="obj">Object.</param>
    /// <param name="name">Name.</param>
    public static IEnumerator LoadFromXml(GameObject obj, string name)
    {
        GTResourceManager.ObjectHolder holder = new GTResourceManager.ObjectHolder();

        // Loads the TextAsset at "text/scene xml/<name>"; on failure the coroutine stops before
        // m_current_instance changes and before the finish event is sent.
        yield return FTSceneManager.GetManager().StartCoroutine(GTResourceManager.AssetBundleLoadAsync(holder, "text/scene xml/" + name, typeof(TextAsset)));
        Helper.Log("load xml finsh:" + name);


        if (holder.obj == null)
        {
            Debug.LogError("failed load text/scene xml/" + name);
            yield break;
        }

        Helper.Log("load xml success text/scene xml/" + name);

        TextAsset asset = holder.obj as TextAsset;

        XmlDocument doc = new XmlDocument();
        doc.XmlResolver = null;
        doc.LoadXml(asset.text);

        // The all-in-one factory is installed before parsing; the SerializeXml calls below replace
        // it with their own.
        FTSceneObject.m_current_factory = new FTAllXmlFactory(InputXmlType.AllXml);

	ParseXml(obj, doc.DocumentElement);
        Helper.Log("FTGameScene PaseXM finsh");


        FTGameScene game_scene = obj.GetComponent<FTGameScene>();
        if (game_scene != null)
        {
            FTGameRoom[] rooms = game_scene.GetComponentsInChildren<FTGameRoom>();
            // Example: rooms r1 and r2 with firstRoomId "r2": r1 fails both tests and r2 matches.
            // With firstRoomId empty, r1 is taken and its id is written back. With a non-empty id
            // that no room has, currentRoom stays unset.
            foreach (FTGameRoom r in rooms)
            {
                if (r.attribute.id == game_scene.attribute.firstRoomId)
                {
                    game_scene.currentRoom = r;
                    break;
                }
                else if (string.IsNullOrEmpty(game_scene.attribute.firstRoomId))
                {
                    game_scene.attribute.firstRoomId = r.attribute.id;
                    game_scene.currentRoom = r;
                    break;
                }
            }

            m_current_instance = game_scene;
        }

        FTSceneObject[] objs = obj.GetComponentsInChildren<FTSceneObject>();
        foreach (FTSceneObject o in objs)
        {
            // Each scene object's loader runs to completion before the next one starts, in
            // GetComponentsInChildren order.
            yield return FTSceneManager.GetManager().StartCoroutine(o.OnLoadedXml());
        }

        //根据场景开始位置制定初始化的玩家位置
        if (!string.IsNullOrEmpty(FTSceneManager.GetManager().sceneName))
        {
            FTStartPoint start_point = game_scene.currentRoom.GetComponentInChildren<FTStartPoint>();
            if (start_point != null)
            {
                Bounds bound = game_scene.currentRoom.GetBounds();
                // bound.center minus bound.extents is the room's minimum corner, so pos is the
                // start point measured from that corner. Example: center (10,0,20), extents
                // (5,1,5) and start (12,0,18) give (7,1,3), and the player gets x 7 and z 3.
                Vector3 pos = start_point.transform.position + bound.extents - bound.center;
                FallenTitan.FTPlayerLocal.Instance().initWithServerPos(pos.x, pos.z);
            }       
        }

	FTTRiggerGroup.GetInstance();

	// Triggers are parsed before lights; each call swaps FTSceneObject.m_current_factory, so the
	// light factory is the one left installed.
	yield return FTSceneManager.GetManager().StartCoroutine(FTGameScene.SerializeXml( InputXmlType.TriggerXmlType,name,obj));

	yield return FTSceneManager.GetManager().StartCoroutine(FTGameScene.SerializeXml( InputXmlType.LightXmlType,name,obj));

	// The scene, its triggers and its lights are loaded (or missing): the objects it holds (its
	// triggers too) hear so once, in play mode.
	if (Application.isPlaying)
	    ClientEvent.singleton().sendEvent(EventId.EnterSceneLoadXmlFinished, new EventBase());
    }

    /// <summary>
    /// 序列化配置文件
    /// </summary>
    /// <param name="name"></param>
    /// <param name="obj"></param>
    /// <returns></returns>
    public static IEnumerator SerializeXml( InputXmlType xml_type, string name, GameObject obj )
    {
	// The factory for xml_type supplies both the bundle folder and the file name derived from the
	// scene name.
	FTSceneObject.m_current_factory = FTSceneObject.CreateXmlFactory(xml_type);
	string str_path = FTSceneObject.m_current_factory.GetXmlPath();

	GTResourceManager.ObjectHolder holder = new GTResourceManager.ObjectHolder();
	name = FTSceneObject.m_current_factory.GetXmlName(name);

	// A missing file is an expected case: the scene's own XML is loaded. A file that exists but
	// fails to load only logs a warning.
	if (!System.IO.File.Exists(GTResourceManager.GetDataPath() + str_path + name + ".unity3d"))
	{
	    Helper.Log("failed load trigger file not exist" + GTResourceManager.GetDataPath() + str_path + name +".unity3d");
	    yield break;
	}

	yield return FTSceneManager.GetManager().StartCoroutine(GTResourceManager.AssetBundleLoadAsync(holder, str_path + name, typeof(TextAsset)));

	if (holder.obj == null)
	{
	    Helper.LogWarning("failed load " + GTResourceManager.GetDataPath() + str_path + name );
	    yield break;
	}

	TextAsset asset = holder.obj as TextAsset;

	XmlDocument doc = new XmlDocument();
	doc.XmlResolver = null;
	doc.LoadXml(asset.text);
	
	ParseXml(obj, doc.DocumentElement);


	// m_xml_room is the last FTGameRoom that ParseXml met, in this file or in an earlier parse.
	// Objects named FTGroundArea are skipped because LoadFromXml already ran them, and a second
	// run would attach another skybox.
	FTSceneObject[] objs = m_xml_room.GetComponentsInChildren<FTSceneObject>();
	foreach (FTSceneObject o in objs)
	{
	    if (o != null && o.name != "FTGroundArea")
		yield return FTSceneManager.GetManager().StartCoroutine(o.OnLoadedXml());
	}
    }

    private static GameObject m_xml_room;

    public static string GetFirstRoomId()
    {
        // Returns null when no scene has been loaded yet.
        if (m_current_instance == null)
        {
            return null;
        }
        return m_current_instance.attribute.firstRoomId;
    }
}
