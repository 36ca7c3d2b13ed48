/*
 * A window whose return button plays a close sound, closes all utility dialogs and then closes
 * itself through the window manager.
 */
using ZalveFen;
using UnityEngine;
using FallenTitan;

public class FTWindowTask : GTWindow
{
    GTWindow mUI;


    public void GTUIImageButtonOnClick(GameObject obj)
    {
        // Buttons are told apart by GameObject name, and clicks from any other button are ignored.
        if (obj.name == "Button_Return")
        {
            PlayAudio(false);
            UtilityDialogFactory.CloswAllDialog();

            // This cannot be passed by ref, so a local copy goes to CloseWindow.
            GTWindow windowToClose = this;


            GTWindowManager.CloseWindow(ref windowToClose);
        }

    }

    private void PlayAudio(bool isOpen)
    {
        // The sound effect runs as a coroutine on this window.
        if (isOpen)
        {
            StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        }
        else
        {
            StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
        }
    }
}
