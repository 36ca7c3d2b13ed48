/*
 * When any collider enters this trigger while a battle exists, sends the server a request to
 * activate wave waveId for that battle's fbId; waveId is sent as set, with a default of 0.
 */
using UnityEngine;
using FallenTitan;
using PBMessage;

public class MonsterTrigger : MonoBehaviour
{
    public int waveId { get; set; }

	// Use this for initialization
	void Start ()
    {

    }
	
	// Update is called once per frame
	void Update ()
    {
	
	}

    void OnTriggerEnter(Collider other)
    {
        if (BattleBase.singleton() == null) return;

        GM_ActiveBigWav temp = new GM_ActiveBigWav();

        temp.m_fbid = BattleBase.singleton().fbId;
        temp.m_BigWav = waveId;

        FTClientManager.GetManager().SendProtoBuf<GM_ActiveBigWav>(GameMessage.GM_ACTIVEBIGWAV, temp);
    }
}
