using UnityEngine;
using FallenTitan;

public class AutoBattleListener : MonoBehaviour
{
	
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
	
	/// <summary>
	/// Each click flips the local player's auto-battle flag, so two clicks restore it.
	/// </summary>
	public void OnClick()
	{
		FTPlayerLocal.Instance ().autoBattle = !FTPlayerLocal.Instance ().autoBattle;
	}
}
