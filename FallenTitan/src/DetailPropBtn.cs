/*
 * A chat-panel button that plays the open-window sound on click and then calls the assigned
 * Handler with its own game object, if one is set.
 */
using UnityEngine;

/// <summary>
/// 聊天输入界面，玩家表情，玩家宠物，玩家道具，玩家技能等按钮
/// </summary>
public class DetailPropBtn : MonoBehaviour
{

    public FunctionButton functionBtn;
    public EventHandler Handler;
    public bool showState = false;
    public int index;

    void OnClick()
    {
        /********添加声音*********/
        string sound_path = "uieffect/openWindow.mp3";
        StartCoroutine(AudioManager.singleton().playEff(sound_path));
        if (Handler != null)
        {
            Handler(gameObject);
        }       
    }
}//end class
