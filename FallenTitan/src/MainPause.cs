/*
 * Closes the pause panel when a battle result arrives, listening only while the panel is enabled;
 * OnDestroy unregisters again.
 */
using UnityEngine;

public class MainPause : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
    void OnEnable()
    {
        ClientEvent.singleton().registerEvent(EventId.BattleResult, onBattleResult);
    }

    void OnDisable()
    {
        ClientEvent.singleton().unregisterEvent(EventId.BattleResult, onBattleResult);
    }

    void OnDestroy()
    {
        ClientEvent.singleton().unregisterEvent(EventId.BattleResult, onBattleResult);
    }

    void onBattleResult(EventId eveId, EventBase data)
    {
        this.gameObject.SetActive(false);
    }
}
