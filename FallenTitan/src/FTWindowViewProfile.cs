/*
 * Handles a window's image-button clicks with one handler and looks up the bag model once started.
 * Pressing the return button closes the window and then calls the bag model's notifyfunction with
 * "GetTradeOpenValue" and false.
 */
using ZalveFen;
using UnityEngine;
using FallenTitan;

public class FTWindowViewProfile : GTWindow 
{
    private GTWindow mUI;
    private BaseModel m_localmodel = null;

    private GTUIImageButton.Delegate imageButtonDelegate = new GTUIImageButton.Delegate();

    public FTWindowViewProfile()
    {
    }

    public void GTUIImageButtonOnClick(GameObject obj)
    {
        if (obj.name == "button_return")
        {
            // CloseWindow takes its argument by ref, and C# cannot pass this by ref inside a
            // class, so a local copy of the reference is passed.
            GTWindow wind = this;
            GTWindowManager.CloseWindow(ref wind);

            // The bag model is looked up in Start, after LoadUI has wired the click handler, so
            // this check skips the notify while the lookup has not run or found nothing.
            if (m_localmodel != null)
            {
                m_localmodel.notifyfunction("GetTradeOpenValue", false);
            }
        }
    }

    void Start()
    {
        LoadUI();
        m_localmodel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Bag);
    }

    //创建UI
    private void LoadUI()
    {
        imageButtonDelegate.onClick = this.GTUIImageButtonOnClick;

        mUI = this;
        mUI.SetImageButtonDelegate(imageButtonDelegate);
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
    }
}
