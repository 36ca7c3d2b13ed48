/*
 * Every 0.5 seconds lights the next Spot; on the tick after the last one is lit, all are turned
 * off and the cycle restarts, so three spots give a 2 second loop.
 */
using UnityEngine;

public class BlendTrans : MonoBehaviour {
	float nowtime = 0f;
	readonly float timet= 0.5f;
	int i = 0;

	public GameObject[] Spot = new GameObject[3];
	// Use this for initialization
	void Start () {
		Spot[0].SetActive(false);
		Spot[1].SetActive(false);
		Spot[2].SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
		nowtime += Time.deltaTime;

		if (nowtime < timet)
			return;

		nowtime = 0f;

		if(i >= Spot.Length)
		{
			for(int k=0;k!=Spot.Length;k++)
			{
				if(Spot[k] != null)
				{
					Spot[k].SetActive(false);	
				}
			}
			i = 0;
		}
		else
		{
			if(Spot[i] != null)
			{
				Spot[i].SetActive(true);
			}
			i++;
		}
	}
}
