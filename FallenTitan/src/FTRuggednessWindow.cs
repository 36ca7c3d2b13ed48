/*
 * Shows a localized error dialog for a promotion result code and lets the window close itself
 * through the window manager.
 */
using UnityEngine;
using ZalveFen;
using FallenTitan;
using PBMessage;

public class FTRuggednessWindow : GTWindow
{
    public int showflag = 0;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void PromotionReturn(int result)
    {
        // Codes 0, -1, -2 and -3 each map to one localized error text; any other code, such as 1,
        // shows no dialog.
        if (result == 0)
        {

            string _info = Localization.Localize("ruggedness error 3");
            GTDialogManager.DialogBox(_info);
        }
        else if (result == -1)
        {
            string _info = Localization.Localize("ruggedness error 4");
            GTDialogManager.DialogBox(_info);
        }
        else if (result == -2)
        {
            string _info = Localization.Localize("ruggedness error 5");
            GTDialogManager.DialogBox(_info);
        }
        else if (result == -3)
        {
            string _info = Localization.Localize("ruggedness error 12");
            GTDialogManager.DialogBox(_info);
        }
    }

    public void PromotionFlawReturn(int result)
    {
    }

    public void CloseWindow()
    {
        // CloseWindow takes its argument by ref, and this cannot be passed by ref, so a local copy
        // is passed.
        GTWindow windowToClose = this;

        GTWindowManager.CloseWindow(ref windowToClose);
    }

}
