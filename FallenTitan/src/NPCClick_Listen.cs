/*
 * Broadcasts a ClickNpc event carrying the attached NPC on click; OpenWindowCallback passes that
 * NPC's type id to a chart window.
 */
using UnityEngine;
using ZalveFen;
using System;
using FallenTitan;

public class NPCClick_Listen : MonoBehaviour
{
	public  FallenTitan.Npc m_NpcHolder;
	
	public  void OnClick()
	{
		ClientEvent.singleton().sendEvent(EventId.ClickNpc, new EventBase(m_NpcHolder));
    }

    void OpenWindowCallback(GTWindow window)
    {
        FTWindowNPCChart chart = window as FTWindowNPCChart;
		chart.SetNPCID(Convert.ToInt32(m_NpcHolder.typeId));
    }
}
