/*
 * Stores per-player, per-scene trigger completion flags in an XML file under the save path,
 * seeding that file from a bundled text resource on first run. Awake builds the path, copies the
 * resource if no file exists yet, and loads the shared static document. GetTriggerXmlState walks
 * the Player, TriggerGroup and Trigger nodes by namespaced attributes, and SetTriggerXmlState
 * fills in missing nodes by deep-cloning the first sibling as a template, sets the flag and saves
 * the file. Both methods key on the local player's name and the current scene's first room id.
 */
using UnityEngine;
using System.IO;
using System.Xml;

public class TriggerModel : BaseModel
{
    /// <summary>
    /// Static, so every instance reads and writes the same document; both accessors bail out when
    /// it is null.
    /// </summary>
    private static System.Xml.XmlDocument m_doc;

    private string m_str_path;

    public TriggerModel()
        : base(Model_Type.Model_Trigger)
    {

    }

    void Awake()
    {
        m_str_path = ZalveFen.GTResourceManager.GetSavePath() + "/TriggerState.txt";
        FileInfo file_info = new FileInfo(m_str_path);
        // An existing save file is kept as is, so the resource only seeds a first run.
        if (file_info.Exists)
        {
			Helper.Log(file_info.FullName);
        }
        else
        {
            TextAsset asset = Resources.Load("txt/TriggerState") as TextAsset;
            if (asset != null)
            {
                File.WriteAllText(m_str_path, asset.text);
            }
            else
            {
                Helper.Log("failed load txt/TriggerState");
            }
        }
   

        m_doc = new XmlDocument();
        m_doc.Load(m_str_path);
		
		FTTRiggerGroup.GetInstance();
    }

    // Use this for initialization
    void Start()
    {
        base.Start();

    }

    public bool GetTriggerXmlState(int triggerID)
    {
        if (m_doc == null)
        {
            // A missing document counts as finished (true), while a missing Player, TriggerGroup
            // or Trigger node below yields false.
            return true;
        }
        string sceneid = FTGameScene.GetFirstRoomId(); 
        // The second top-level node is taken as the root, so the file's first node must come
        // before the root element, as an XML declaration does.
        XmlNode rootNode = m_doc.FirstChild.NextSibling;


        XmlNamespaceManager nsmanager = new XmlNamespaceManager(m_doc.NameTable);
        // The "tr" prefix has to map to the URI used in the file, or none of the attribute
        // predicates match.
        nsmanager.AddNamespace("tr", "urn:samples");
        string xpath = string.Format("descendant::Player[@tr:playerName='{0}']", FallenTitan.FTPlayerLocal.roleInfo.m_Name);
        XmlNode role_node = rootNode.SelectSingleNode(xpath, nsmanager);
        if (role_node != null)
        {
            xpath = string.Format("descendant::TriggerGroup[@tr:sceneID='{0}']", sceneid);
            XmlNode triggerGroupNode = role_node.SelectSingleNode(xpath, nsmanager);
            if(triggerGroupNode!=null)
            {
                triggerGroupNode.Attributes["tr:sceneID"].Value = sceneid;
                xpath = string.Format("descendant::Trigger[@tr:triggerID='{0}']", triggerID.ToString());
                XmlNode triggerNode = triggerGroupNode.SelectSingleNode(xpath, nsmanager);
                if(triggerNode!=null)
                {
                    // The flag is written by bool.ToString as "True" or "False", which bool.Parse
                    // reads back.
                    bool is_end = bool.Parse(triggerNode.Attributes["tr:isEnd"].Value);
                    return is_end;
                }
            }

        }

        return false;

 
    }

    public void SetTriggerXmlState(TriggerState state)
    {
		if(m_doc == null)
		{
			return;
		}
        string sceneid = FTGameScene.GetFirstRoomId();
        XmlNode rootNode = m_doc.FirstChild.NextSibling;


        XmlNamespaceManager nsmanager = new XmlNamespaceManager(m_doc.NameTable);
        nsmanager.AddNamespace("tr", "urn:samples");
        string xpath = string.Format("descendant::Player[@tr:playerName='{0}']", FallenTitan.FTPlayerLocal.roleInfo.m_Name);
        XmlNode role_node = rootNode.SelectSingleNode(xpath, nsmanager);
        if (role_node == null)
        {
            if (!rootNode.HasChildNodes)
            {
                return;
            }
            XmlNode firstNode = rootNode.FirstChild;
            if (firstNode == null)
            {
                return;
            }
            // The deep clone copies the template player's groups and triggers too: if "Ann" is
            // missing and "Bob" is first, Ann starts with Bob's flags.
            role_node = firstNode.CloneNode(true);
            role_node.Attributes["tr:playerName"].Value = FallenTitan.FTPlayerLocal.roleInfo.m_Name;
        }
        // Appending a node already under rootNode moves it to the end, while a fresh clone is
        // added.
        rootNode.AppendChild(role_node);

        xpath = string.Format("descendant::TriggerGroup[@tr:sceneID='{0}']", sceneid);
        XmlNode triggerGroupNode = role_node.SelectSingleNode(xpath, nsmanager);
        if (triggerGroupNode == null)
        {

            if (!role_node.HasChildNodes)
            {
                return;
            }
            XmlNode firstNode1 = role_node.FirstChild;
            if (firstNode1 == null)
            {
                return;
            }
            triggerGroupNode = firstNode1.CloneNode(true);
            triggerGroupNode.Attributes["tr:sceneID"].Value = sceneid;
        }
        role_node.AppendChild(triggerGroupNode);

 

        xpath = string.Format("descendant::Trigger[@tr:triggerID='{0}']", state.triggerID.ToString());
        XmlNode triggerNode = triggerGroupNode.SelectSingleNode(xpath, nsmanager);

        if (triggerNode == null)
        {
            if (!triggerGroupNode.HasChildNodes)
            {
                return;
            }
            // The clone keeps the template trigger's attributes until the id and flag below
            // overwrite them.
            triggerNode = triggerGroupNode.FirstChild.CloneNode(true);
         	   
            triggerNode.Attributes["tr:triggerID"].Value = state.triggerID.ToString();
        }
        triggerNode.Attributes["tr:isEnd"].Value = state.is_end.ToString();

        triggerGroupNode.AppendChild(triggerNode);


        // Each call rewrites the whole file.
        m_doc.Save(m_str_path);
 
    }

    public void SendMonsterCreate(Character monster)
    {
		// Passes the monster on to the view under the "onTriggerEnd" key.
		updateView("onTriggerEnd", monster);
    }
}
