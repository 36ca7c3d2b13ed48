/*
 * Holds an item's id and level and builds its final property values: GetEquipProp refreshes epList
 * from the refine table, then scales each raw value by a ratio from the forge level looked up by
 * id.
 */
using System.Collections.Generic;
using PBMessage;
using UnityEngine;

public class EquipInfo
{
	long gmid;
	int level;   //强化等级
     List<EquipProperty> epList;
     List<float> totalPropList;

	public EquipInfo(long gmid)
	{
		this.gmid = gmid;
	}

	public long Gmid
	{
		get 
		{ 
			return gmid;
		}
	}

	public int Level
	{
		get
		{
			return level;
		}

		set
		{
			// Negative input is stored as 0.
			level = Mathf.Max(0, value);
		}
	}

	public void UpdateGmid(long gmid)
	{
		this.gmid = gmid;
	}

	public int GetReinforceLevel()
	{
		return Forge_Info.GetInstance().GetForgeLevelByGmid(gmid);
	}


	public List<float> GetEquipProp(uint typeId, Profession profession)
	{
		GetEpList(typeId, profession);
		int reinforceLevel = GetReinforceLevel();
		float propertyRatio = 0;
		Forge_Local.GetPropertyRatio(typeId, reinforceLevel, ref propertyRatio);

		// The list is reused, so each call clears the result an earlier caller still holds.
		if (totalPropList == null)
			totalPropList = new List<float>();
		else
			totalPropList.Clear();

		for (int i = 0; i < epList.Count; i++)
		{
			float hello = epList[i].rawVlue;
			// A ratio of 0.1 with a raw value of 200 passes 20 as the bonus.
			int hi = Smithy_LocalTable.GetEquipProp(hello, epList[i].refineValue, propertyRatio * hello);
			totalPropList.Add(hi);
		}
		return totalPropList;
	}

     public List<EquipProperty> GetEpList()
     {
         return epList;
     }


	public List<EquipProperty> GetEpList(uint typeId, Profession profession)
	{
		Smithy_LocalTable.GetEquipRefineProp(typeId, level, profession, ref epList);
		return epList;
	}
}
