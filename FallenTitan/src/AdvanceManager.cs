/*
 * Lazily created singleton that turns a list of rise entries into a flag for the NPG_RISE
 * function: 1 when every entry's demandcount has reached its maxcount, otherwise 0.
 */
using UnityEngine;
using System.Collections.Generic;
using PBMessage;
using ZalveFen;

/// <summary>
/// 进阶系统管理器
/// </summary>
public class AdvanceManager {

	private static AdvanceManager m_instance;

	private AdvanceManager() { }

	public static AdvanceManager GetInstance()
	{
		if (m_instance == null)
		{
			m_instance = new AdvanceManager();
		}
		return m_instance;
	}	


	/// <summary>
	/// 更新升级红点标记
	/// </summary>
	public void UpdateCorMark(List<GM_Rise> rise_data)
	{
		int finish_count = 0;
		for (int i = 0; i < rise_data.Count; i++)
		{
			GM_Rise rise = rise_data[i];
			int cur = rise.demandcount;
			int max = rise.maxcount;
			// A count above the limit also counts as finished.
			if (cur >= max)//已达到限制
			{
				finish_count++;
			}
		}
		//所有都已经超过了升阶次数限制
		if (finish_count == rise_data.Count)
		{
			NewGuidanceManage.GetInterface().nofitySetFunctionNumber(SYSTEM_UNLOCK_LIST.NPG_RISE, 1);
		}
		else
		{
			NewGuidanceManage.GetInterface().nofitySetFunctionNumber(SYSTEM_UNLOCK_LIST.NPG_RISE, 0);
		}

	}

	
}
