/*
 * Shows the game notice panel, either fading it in or showing it at once. Each time it is enabled
 * it either opens the notice page in a native web view placed over the panel or writes a welcome
 * line instead. The notice URL is built and kept once per component. While it is alive, each
 * EnterSceneFinished event blocks the main scene's UI camera from receiving input.
 */
using UnityEngine;
using System;
using ZalveFen;
using FallenTitan;

public class UI_SystemNotice : MonoBehaviour
{
    /// <summary>
    /// Read in Awake to choose between starting the TweenAlpha and setting the panel's alpha
    /// straight to 1.
    /// </summary>
    public static bool isFadeIn;
    private string URL;
	private UICamera mainCamera;
    void Awake()
    {
        Transform panel = transform.Find("Camera/Panel");
        // Sets SystemSetting.OpenNoticeNum to 1 each time this window wakes.
        SystemSetting.GetInstance().OpenNoticeNum = 1;
        FTFunctionClass.ChangeLabeText(panel, "bk/title", Localization.Localize("notice title"));
        if (isFadeIn)
        {
            TweenAlpha tweenAlpha = panel.GetComponent<TweenAlpha>();
            tweenAlpha.enabled = true;
        }
        else
        {
            UIPanel up = panel.GetComponent<UIPanel>();
            up.alpha = 1;
        }

		// The main camera is found once here; without a scene or camera, UpdateMainUI does
		// nothing.
		FTSceneMain scene = FTCharacterManager.GetManager().GetScene();
		if(scene != null)
		{
			Transform tran = scene.transform.Find("ui/Camera");
			if(tran != null)
			{
				mainCamera = tran.GetComponent<UICamera>();
			}
		}
        ClientEvent.singleton().registerEvent(EventId.EnterSceneFinished, UpdateMainUI);
    }

	private void UpdateMainUI(EventId eve, EventBase eveData)
	{
		if(mainCamera == null)
			return;
		// A mask of 0 stops the main UI camera from receiving events after each scene entry while
		// this notice exists.
		if(mainCamera.eventReceiverMask != 0)
		{
			mainCamera.eventReceiverMask = 0;
		}
	}
    void OnDestroy()
    {
        ClientEvent.singleton().unregisterEvent(EventId.EnterSceneFinished, UpdateMainUI);
        // Also stops the wait named "send".
        Wait.stopWait("send");
    }

    void OnEnable()
    {
        ClickNotice();
    }

    /// <summary>
    /// The web view is native and not part of this object, so it is closed explicitly here.
    /// </summary>
    void OnDisable()
    {
        GameApplicationInformation.getInstance().CloseWebview();
    }

    /// <summary>
    /// Closes the nearest parent GTWindow, then runs the token time check even if no window was
    /// found.
    /// </summary>
    void CloseWindow(GameObject go)
    {
        GTWindow root = NGUITools.FindInParents<GTWindow>(gameObject);
        if (root != null)
        {
            GTWindowManager.CloseWindow(ref root);
        }
        GToken.GTokenController.GetInstance().TimeCheckExchange();
    }

    void ClickNotice()
    {
		// With no login model, the notice is always requested; otherwise the model's RequestNotice
		// flag decides.
		LoginModel loginModel = (LoginModel)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Login);
		if(loginModel != null)
		{
			if (loginModel.RequestNotice)
			{
				RequestNotice();
			}
			else
			{
				FTFunctionClass.ChangeLabeText(transform, "Camera/Panel/Label", Localization.Localize("system welcome"));
			}
		}
		else
		{
			RequestNotice();
		}
    }

    private void RequestNotice()
    {
        float aspect = FTScreen.FTAspect;
        // Centres an 828 by 576 frame scaled by aspect and insets it by 15 and 80. For example,
        // with aspect 1 and a 1136 by 640 start size, x = 154 + 15 = 169 and y = 32 + 80 = 112,
        // for an 800 by 480 view.
        float x = (FTScreen.StartWidth - 828f * aspect) / 2f + 15f * aspect;
        float y = (FTScreen.StartHeight - 576f * aspect) / 2f + 80f * aspect;

        GameApplicationInformation.getInstance().ShowWebView(GetNoticeUrl(), 
            x, 
            y, 
            800f * aspect, 
            480f * aspect, 
            false);
    }

    private string GetNoticeUrl()
    {
        // Built only once per component, so the ticks value stays fixed for this instance.
        if (string.IsNullOrEmpty(URL))
        {
            string platform = GameApplicationInformation.getRunTimePlatform().ToString();
            string channel = GameApplicationInformation.getInstance().Channel();

            URL = UrlKeeper.singleton().noticServerIp + "/notice/{0}/{1}/{2}/{3}/{4}/notice.html?v={5}";
            Helper.Log(URL);
            URL = string.Format(URL, 5, platform, channel, 0, 1, System.DateTime.Now.Ticks);
        }
        return URL;
    }
}
