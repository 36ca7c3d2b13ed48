/*
 * Plain public record holding a battle type plus four integer fields, each starting at zero.
 */
using UnityEngine;

public class reLiveData {
	
	public BATTLETYPE m_Type;
	
	public  int costMoney = 0;
	
	public  int costTime = 0;
	
	public int remainLive = 0;
	
	public int MaxLive = 0;
	
}
