/*
 * Holds the settings of a timed or untimed play mode for a scene and copies its XML-read arrays
 * into lists. Attribute is what the XML serializer reads and writes: the arrays are stored as XML
 * attributes, and the matching underscore lists are ignored by it. SetAttribute takes a
 * deserialized Attribute and passes it to the base class. It then appends each element of every
 * non-null, non-empty array to its list, keeping the order. GetAttribute returns the same object
 * after the base class updates its transform data.
 */
using UnityEngine;
using System;
using System.Xml.Serialization;
using System.Collections.Generic;

public class FTNewPlayWay : FTSceneObject
{
    [HideInInspector]
    public Attribute attribute = new Attribute();

    /// <summary>
    /// The underscore lists are not copied back to the arrays here, so a value changed only in a
    /// list is not part of the returned attribute's XML form.
    /// </summary>
    public override FTComponent.FTAttribute GetAttribute()
    {
        return base.UpdateTransform(attribute);
    }

    public override void SetAttribute(FTComponent.FTAttribute attr)
    {
        
        base.SetAttribute(attr);
        // attr must be an FTNewPlayWay.Attribute; for any other type the as cast yields null and
        // the next line dereferences it.
        attribute = attr as Attribute;
        // Each array is appended to a list, not assigned to it, and a freshly built Attribute
        // starts with empty lists, so after one call each list holds just its array's items; e.g.
        // monsterID {101, 102} gives monsterID_ [101, 102]. A null or empty array leaves its list
        // empty.
        if (attribute.killMonsterNum != null && attribute.killMonsterNum.Length > 0)
        {
            foreach (var item in attribute.killMonsterNum)
            {
                attribute.killMonsterNum_.Add(item);
            }
        }
        if (attribute.monsterID != null && attribute.monsterID.Length > 0)
        {
            foreach (var item in attribute.monsterID)
            {
                attribute.monsterID_.Add(item);
            }
        }
        if (attribute.npcID != null && attribute.npcID.Length > 0)
        {
            foreach (var item in attribute.npcID)
            {
                attribute.npcID_.Add(item);
            }
        }
        if (attribute.specialMonsterID != null && attribute.specialMonsterID.Length > 0)
        {
            foreach (var item in attribute.specialMonsterID)
            {
                attribute.specialMonsterID_.Add(item);
            }
        }
        if (attribute.specialMonsterNum != null && attribute.specialMonsterNum.Length > 0)
        {
            foreach (var item in attribute.specialMonsterNum)
            {
                attribute.specialMonsterNum_.Add(item);
            }
        }
        if (attribute.otherMonsterID != null && attribute.otherMonsterID.Length > 0)
        {
            foreach (var item in attribute.otherMonsterID)
            {
                attribute.otherMonsterID_.Add(item);
            }
        }
        if (attribute.otherMonsterNum != null && attribute.otherMonsterNum.Length > 0)
        {
            foreach (var item in attribute.otherMonsterNum)
            {
                attribute.otherMonsterNum_.Add(item);
            }
        }
        if (attribute.playModelChoose != null && attribute.playModelChoose.Length > 0)
        {
            foreach (var item in attribute.playModelChoose)
            {
                attribute.playModelChoose_.Add(item);
            }
        }
        if (attribute.playModelType != null && attribute.playModelType.Length > 0)
        {
            foreach (var item in attribute.playModelType)
            {
                attribute.playModelType_.Add(item);
            }
        }
    }

    
    [Serializable]
    [XmlRoot("FTNewPlayWay")]
    public class Attribute : FTSceneObject.ObjectAttribute
    {
        /// <summary>
        /// Values start at 1, and XmlSerializer writes them by name in the playTypeChoose
        /// attribute; the default is None_In_Time.
        /// </summary>
        public enum play_type
        {
            Kill_In_Time = 1,  //1 在制定时间内杀死制定怪物     
            Go_Point_In_Time = 2,//2 在指定时间内到达某个点
            Live_In_Time = 3,//3 在指定时间内存活
            KeepNpc_In_Time = 4,//4 在指定时间内保护指定NPC到达某个点
            KillAndNot_In_Time = 5,//5 在指定时间内杀死指定怪物,且不能杀死指定怪物
            None_In_Time = 6,//6 不设定时间限制，指定怪物杀死即可。
        }

        /// <summary>
        /// playType is a separate integer from playTypeChoose; nothing in this class converts
        /// between them.
        /// </summary>
        [XmlAttribute]
        public int playType;


        [XmlAttribute]
        public play_type playTypeChoose = play_type.None_In_Time;

        [XmlAttribute]
        public float limitTime = 0;
        /// <summary>
        /// XmlSerializer writes an array marked XmlAttribute as one attribute of space-separated
        /// values, e.g. monsterID="101 102".
        /// </summary>
        [XmlAttribute]
        public int[] killMonsterNum;

        [XmlAttribute]
        public int[] monsterID;

        [XmlAttribute]
        public int[] npcID;

        [XmlAttribute]
        public int[] specialMonsterID;

        [XmlAttribute]
        public int[] specialMonsterNum;

        [XmlAttribute]
        public int[] otherMonsterID;

        [XmlAttribute]
        public int[] otherMonsterNum;

        [XmlAttribute]
        public string limitSkill = string.Empty;

        //play_model
        public enum play_model
        {
            PM_LimitView = 1,//有限制的视野
            PM_Chost = 2,//幽灵模式
            PM_LimitSkill = 3,//技能受限
            PM_none = 4
        }

        [XmlAttribute]
        public int needCount = 0;

        [XmlAttribute]
        public int modelCount = 0;

        /// <summary>
        /// Written as space-separated enum names, in the same way as the int arrays.
        /// </summary>
        [XmlAttribute]
        public play_model[] playModelChoose;

        [XmlAttribute]
        public int[] playModelType;//0,关闭，1 开起

        [XmlAttribute]
        public float limitRange = 0;

        [XmlAttribute]
        public float limitIntervalTime = 0;//视野限制的时间间隔

        [XmlAttribute]
        public float limitLastTime = 0;

        [XmlAttribute]
        public float chostIntervalTime = 0;

        [XmlAttribute]
        public float chostLastTime = 0;


        /// <summary>
        /// Runtime copies of the arrays above, filled only by SetAttribute; XmlIgnore keeps them
        /// out of the XML.
        /// </summary>
        [XmlIgnore]
        public List<int> killMonsterNum_ = new List<int>();

        [XmlIgnore]
        public List<int> monsterID_ = new List<int>();

        [XmlIgnore]
        public List<int> npcID_ = new List<int>();

        [XmlIgnore]
        public List<int> specialMonsterID_ = new List<int>();

        [XmlIgnore]
        public List<int> specialMonsterNum_ = new List<int>();

        [XmlIgnore]
        public List<int> otherMonsterID_ = new List<int>();

        [XmlIgnore]
        public List<int> otherMonsterNum_ = new List<int>();

        [XmlIgnore]
        public List<play_model> playModelChoose_ = new List<play_model>();

        [XmlIgnore]
        public List<int> playModelType_ = new List<int>();

    }
}
