/*
 * Runs the union fight result panel. On start it gets the union model, caches the exit countdown
 * label, hides the row template, registers for the fight result notification and requests the
 * result. While star_end is set, Update counts end_time down from 60 once per second and calls
 * ExitFight when it reaches 0. ExitFight resets the camera, then closes the result window if no
 * battle exists, or otherwise returns the player to the city.
 */
using UnityEngine;
using FallenTitan;
using ZalveFen;
using PBMessage;


public class UnionFightResult_Listen : MonoBehaviour
{
    private BaseModel model;
    private GameObject template_obj;
    private float now_time;
    private bool star_end = false;
    private int end_time = 60; //多少秒退出
    private UILabel exit_label;

    // Use this for initialization
    void Start()
    {
        model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Union);
        if (model == null)
        {
            Helper.LogError("UnionFightResult_Listen.cs model is null...");
            return;
        }

        exit_label = transform.Find("exit_time/Label").GetComponent<UILabel>();
        template_obj = transform.Find("combat_gains/table/template").gameObject;
        template_obj.SetActive(false);

        model.RegisterViewObject("returnGangFightResult", gameObject);

        model.notifyfunction("requestGangFightResult", null);
    }

    void Update()
    {
        if (star_end)
        {
            // Measures from the last tick rather than from each frame, so the label changes once
            // per elapsed second whatever the frame rate.
            float delta = Time.time - now_time;
            if (delta >= 1f)
            {
                end_time--;
                exit_label.text = "00:" + end_time.ToString();
                now_time = Time.time;

                if (end_time <= 0)
                {
                    // Cleared before exiting so ExitFight runs only once.
                    star_end = false;
                    ExitFight();
                }
            }
        }
    }

    private void returnGangFightResult()
    {
    }

    private void ExitFight()
    {
        FTCameraControlManage.GetInstance().getState(1);
        FTCameraControlManage.GetInstance().SetCameraVisibleLayer(false);

        if (BattleBase.singleton() == null)
        {
            GTWindow window_result = NGUITools.FindInParents<FTWindowsUnionFightResult>(gameObject);
            GTWindowManager.CloseWindow(ref window_result);

        }
        else
        {
            FTCharacterManager.GetManager().ReturnCity(true);
        }
    }

    private string getTimeSecond(int second)
    {
        // Hours are dropped. For 3725 seconds, 125 seconds remain past the hour, giving 2 minutes
        // and 5 seconds, returned as 02:05.
        int min = (second % 3600) / 60;

        second = second % 60;

        string min_str = min.ToString();
        if (min< 10)
        {
            min_str = "0" + min.ToString();
        }

        string second_str = second.ToString();
        if (second < 10)
        {
            second_str = "0" + second.ToString();
        }

        return min_str + ":" + second_str;
    }
}
