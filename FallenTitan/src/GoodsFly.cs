using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Rides on the icon that flies into the bag (Utility.MoveToBag) and, once the icon has arrived
/// and is destroyed, tells the player each reward it stands for ("get good", as ActiveModel does).
/// </summary>
public class GoodsFly : MonoBehaviour
{
    public List<RewardObj> list;

    void OnDestroy()
    {
        if (list == null)
        {
            return;
        }
        string perfix = Localization.Localize("special symbol");
        string replaceText = Localization.Localize("get good");
        for (int i = 0; i < list.Count; i++)
        {
            RewardObj obj = list[i];
            Type_Object type = obj == null ? null : Local_Type_Object.getInstance().GetObj((uint)obj.TypeId);
            if (type == null)
            {
                continue;
            }
            // The item name goes after the first character of the localized prefix.
            string color = String.Join(string.Empty, new string[] { Utility.GetEquipColor(type), perfix.Insert(1, type.m_name), "[-]" });
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, string.Format(replaceText, color, obj.Count));
        }
    }
}
