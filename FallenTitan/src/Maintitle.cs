/*
 * Shows a localized title from a static name, which set_title must supply before Start runs, then
 * hides the object after a timer. In city and loading scenes the timer waits for
 * EnterSceneFinished; elsewhere it starts at once, registered with FTServerTimer using an argument
 * of 3.
 */
using UnityEngine;
using FallenTitan;

public class Maintitle : MonoBehaviour {

	//标题字符
	static string title_name;
	private UILabel my_title;

	//初始化标题
	public static void set_title(string name){
		title_name = name;
	}

	// Use this for initialization
	void Start () {
		my_title = this.transform.Find("name").GetComponent<UILabel>();
		my_title.text = Localization.Localize(title_name);

        SceneType sceneType = FTSceneManager.GetManager().getMainScene().type;
        if(sceneType == SceneType.ST_City || sceneType == SceneType.ST_Loading)
        {
            ClientEvent.singleton().registerEvent(EventId.EnterSceneFinished, EnterSceneIsFinshied);
        }
        else
        {
            EnterSceneIsFinshied(EventId.EnterSceneFinished, null);
        }
	}

    //场景加载完成
    private void EnterSceneIsFinshied(EventId ID, EventBase data)
    {
        FTServerTimer.Instance().registerClockFun(3, TimeOver);
    }

    private void OnDestroy()
    {
        ClientEvent.singleton().unregisterEvent(EventId.EnterSceneFinished, EnterSceneIsFinshied);
        FTServerTimer.Instance().unregisterClockFun(TimeOver);
    }

    private void TimeOver()
    {
        ClientEvent.singleton().unregisterEvent(EventId.EnterSceneFinished, EnterSceneIsFinshied);
        FTServerTimer.Instance().unregisterClockFun(TimeOver);
        // Unity objects compare equal to null once destroyed, so deactivation is skipped if the
        // component is gone.
        if (this != null)
        {
            this.gameObject.SetActive(false);
        }
    }
}
