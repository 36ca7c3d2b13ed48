/*
 * Holds rune or item drop settings as comma-separated strings, and keeps the per-rune lists
 * aligned when the attribute is read back. GetAttribute rewrites chances and buffKeepTime so each
 * has one entry per runesIds entry. SetAttribute converts the stored chooseType integer into the
 * ChooseType enum.
 */
using UnityEngine; 
using System;
using System.Xml.Serialization;
using System.Collections.Generic;

public class FTRunes : FTSceneObject
{
    [HideInInspector]
    public Attribute attribute = new Attribute();

#region 符文信息
    [Serializable]
    [XmlRoot("FTRunes")]
    public class Attribute : FTSceneObject.ObjectAttribute
    {
        public enum ChooseItemType
        {
            CIT_Runes = 0,
            CIT_Item = 1,
            CIT_None = 2,//除去
        };

        [XmlAttribute]
        public int chooseType;

        [XmlAttribute]
        public string runesIds;

        [XmlAttribute]
        public string chances;

        [XmlAttribute]
        public string buffKeepTime;

        [XmlAttribute]
        public bool isTeam;

        [XmlAttribute]
        public int refreshTime;

        /// <summary>
        /// counts is not padded or trimmed by GetAttribute.
        /// </summary>
        [XmlAttribute]
        public string counts;

        /// <summary>
        /// Filled only from chooseType in SetAttribute and never copied back, so chooseType is the
        /// value that gets saved.
        /// </summary>
        [XmlIgnore]
        public ChooseItemType ChooseType = ChooseItemType.CIT_None;
    }
#endregion

    public override FTComponent.FTAttribute GetAttribute()
    {
        if (string.IsNullOrEmpty(attribute.runesIds) == false)
        {
            // StringSplitOptions.None keeps empty entries, so "1,,2" counts as three runes.
            string[] runes = attribute.runesIds.Split(new string[] { "," }, StringSplitOptions.None);
            List<string> chances = new List<string>();
            List<string> times = new List<string>();

            if (string.IsNullOrEmpty(attribute.chances) == false)
                chances.AddRange(attribute.chances.Split(new string[] { "," }, StringSplitOptions.None));

            if (string.IsNullOrEmpty(attribute.buffKeepTime) == false)
                times.AddRange(attribute.buffKeepTime.Split(new string[] { "," }, StringSplitOptions.None));

            attribute.chances = string.Empty;
            attribute.buffKeepTime = string.Empty;
            // Pads missing entries with "0" and drops extra ones: runesIds "5,6,7" with chances
            // "40" gives "40,0,0", and with chances "10,20,30,40" gives "10,20,30".
            for (int i = 0; i != runes.Length; ++i)
            {
                if (i != 0)
                {
                    attribute.chances += ",";
                    attribute.buffKeepTime += ",";
                }

                if (chances.Count <= i)
                    chances.Add("0");
                attribute.chances += chances[i];
                if (times.Count <= i)
                    times.Add("0");
                attribute.buffKeepTime += times[i];
            }
        }

        return base.UpdateTransform(attribute);
    }

    public override void SetAttribute(FTComponent.FTAttribute attr)
    {
        base.SetAttribute(attr);
        attribute = attr as Attribute;
        // The cast does not check the range; only chooseType 0, 1 and 2 map to named values.
        attribute.ChooseType = (Attribute.ChooseItemType)attribute.chooseType;
    }

    public override void OnCreateSceneObject()
    {

    }
}
