/*
 * Reads the equipment compose recipes from the local game.db table into a static cache once, and
 * finds a recipe by piece ID.
 */
using UnityEngine;
using System.Collections.Generic;

public class ComposeEquipInfo
{
	public int composeType;		//合成类型ID 
	public int pieceID;			//碎片的ID
	public int pieceNum;		//碎片的数量
	public int objectID;		//合成成功之后产出的物品ID
}

public class EquipComposeSet 
{
	protected static List<ComposeEquipInfo> listInfo;
	
	public EquipComposeSet(){}

	protected static List<ComposeEquipInfo> GetAllBaseComposeList()
	{
		// The cache is filled on the first call. If game.db fails to open, the empty list stays
		// cached and the table is never read.
		if(listInfo == null)
		{
			listInfo = new List<ComposeEquipInfo>();

			LocalConifg localConfig = LocalConifg.getInstance();
			if(!localConfig.open("game.db"))
			{
				Helper.LogError("open local game.db failed");
				return listInfo;
			}

			localItem item;
			//获取select  * 
			string sqlstring = "select * from type_equip_compose";
			localConfig.getLocalItem(sqlstring, out item);
			//读取每一行的数据
			while (item.read())
			{
				ComposeEquipInfo compose = new ComposeEquipInfo();
				compose.composeType = item.getByColumnName("id",0);
				compose.pieceID = item.getByColumnName("pieceid",0);
				compose.pieceNum = item.getByColumnName("piecenum",0);
				compose.objectID = item.getByColumnName("objectid",0);

				listInfo.Add(compose);
			}
			item.close();
		}

		return listInfo;
	}

	public static ComposeEquipInfo GetEquipComposeNum(int pieceID)
	{
		// With no match this returns a new object whose fields are all 0. A match returns the
		// cached instance itself, which every caller shares.
		ComposeEquipInfo info = new ComposeEquipInfo();

		List<ComposeEquipInfo> list = GetAllBaseComposeList();
		for(int i=0; i<list.Count; i++)
		{
			ComposeEquipInfo comp = list[i];
			if(comp != null)
			{
				//找到对应的碎片ID的合成类型
				if(comp.pieceID == pieceID)
				{
					info = comp;
					break;
				}
			}
		}


		return info;
	}
}
