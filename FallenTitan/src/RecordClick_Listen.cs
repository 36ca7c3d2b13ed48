/*
 * Drives one voice clip button in the chat list. A click adds its recordId to ChannelManage, the
 * brack sprite shows idle, waiting or playing, and the off overlay marks the button unusable. A
 * clip that has stayed the current one for 13 seconds is dropped with a prompt.
 */
using System;
using UnityEngine;
using FallenTitan;
using PBMessage;
using ZalveFen;

public class RecordClick_Listen : MonoBehaviour
{
    public int recordId;
    public enum RecordState
    {
        RecordState_play,
        RecordStae_wait,
        RecordState_Stop,
        RecordState_normal,//正常状态
        RecordState_off,
        RecordState_error,      
    }
    /// <summary>
    /// Only changePlayState with normal or off changes this; play and wait just swap sprites.
    /// </summary>
    public RecordState play_state = RecordState.RecordState_off;//状态为 close 不可用
    private UISprite brack;

    private float time;

    private GameObject off_obj;

    private BaseModel model;
    void Start()
    {
        brack = transform.Find("brack").GetComponent<UISprite>();
        if (brack == null)
        {
            Helper.LogError("VoiceChat_Listen.cs brack is null...");
            return;
        }
        model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_RecordChat);
        if (model == null)
        {
            Helper.LogError("VoiceChat_Listen.cs model is null...");
            return;
        }
        off_obj = transform.Find("off").gameObject;
        if (play_state == RecordState.RecordState_off)
        {
            off_obj.SetActive(true);
        }
        else if (play_state == RecordState.RecordState_normal)
        {
            off_obj.SetActive(false);
        }
    }
    void Update()
    {
        if (ChannelManage.GetInterface().nowPlay_Id == recordId && play_state != RecordState.RecordState_off)
        {
            // time counts seconds while this clip is current. It resets only at the 13-second
            // timeout or on a stop or error state.
            time += Time.deltaTime;
            if (time >= 13.0f)
            {
                time = 0;
                PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("chat time"));
                ChannelManage.GetInterface().removeNowRecordId();
            }
        }

    }
    public void OnClick()
    {
        if (play_state == RecordState.RecordState_off)
            return;

        if (ChannelManage.GetInterface().nowPlay_Id == recordId)
            return;
        //从未播放过
        if (ChannelManage.GetInterface().nowPlay_Id == 0)
        {
            ChannelManage.GetInterface().AddOneRecord(recordId);
        }
        // 当前播放
        else
        {
            // While another clip is current, a button already showing voice_3 is waiting and is
            // not added twice.
            if (!brack.spriteName.Equals("voice_3"))
            {
                brack.spriteName = "voice_3";
                ChannelManage.GetInterface().AddOneRecord(recordId); ;
                changePlayState(RecordState.RecordStae_wait);
            }
        }
    }
    public void changePlayState(RecordState Id)
    {
        if (Id == RecordState.RecordState_play)
        {
            brack.spriteName = "voice_2";
        }
        else if (Id == RecordState.RecordStae_wait)
        {
            brack.spriteName = "voice_3";
        }
        else if (Id == RecordState.RecordState_normal)
        {
            off_obj.SetActive(false);
            play_state = Id;
        }
        else if (Id == RecordState.RecordState_off)
        {
            off_obj.SetActive(true);
            play_state = Id;
        }
        else
        {
            time = 0;
            ChannelManage.GetInterface().is_play_center = false;
            brack.spriteName = "voice_1";
        }
    }
}
