/*
 * When clicked, waits Delay_Time minus 0.05 seconds and then, if there is one, closes the nearest
 * GTWindow among its parents through GTWindowManager.
 */
using UnityEngine;
using System.Collections;
using FallenTitan;
using ZalveFen;

public class FTReturnButton : MonoBehaviour {

    public float Delay_Time;

    private IEnumerator Wait() {
        yield return new WaitForSeconds(this.Delay_Time - 0.05f);
    }

    private IEnumerator OnClick() {
        yield return StartCoroutine(Wait());
        GTWindow wind = NGUITools.FindInParents<GTWindow>(this.gameObject);

        if (wind != null) {
            GTWindowManager.CloseWindow(ref wind);
        }
    }
}
