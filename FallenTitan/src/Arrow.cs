/*
 * Moves a UI element back and forth between two positions and rotations using the SpringPosition
 * found in its parents, and passes each click on to registered peer arrows. Start records the
 * current local position as one end and the spring's target as the other. Each click enables the
 * spring. When the spring finishes, MoveFinish applies the end rotation, swaps the start and end
 * pairs and points the spring at the new end, so the next click moves back. OnClick also sends
 * OnClick to every registered peer.
 */
using UnityEngine;
using System.Collections.Generic;

public class Arrow : MonoBehaviour {
    private SpringPosition sp;
    private Vector3 startPos;
    private Vector3 endPos;
    private Vector3 startEulerAngles;
    /// <summary>
    /// Swapped with startEulerAngles after each finished move, so it holds the rotation that the
    /// next finish applies.
    /// </summary>
    public Vector3 endEulerAngles;
    private List<Arrow> arrowList;
	// Use this for initialization
	void Start () {
        sp = NGUITools.FindInParents<SpringPosition>(this.gameObject);
        if (sp != null) {
            startPos = sp.transform.localPosition;
            endPos = sp.target;
            // Without this callback the spring would stop at its first target and the two ends
            // would never swap.
            sp.onFinished = MoveFinish;
        }
        startEulerAngles = transform.localEulerAngles;
    }

    public void OnClick() {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        if(sp!=null)
            sp.enabled = true;
        OtherArrowMove();
    }

    void MoveFinish(SpringPosition sp) {
        if (endEulerAngles != startEulerAngles && sp != null) {
            transform.localRotation = Quaternion.Euler(endEulerAngles.x, endEulerAngles.y, endEulerAngles.z);
            // Example: start (0,0,0) and end (0,0,180). The first finish sets the rotation to 180
            // and swaps the pair, so the second finish sets it back to 0.
            ChangeCoord(ref startEulerAngles, ref endEulerAngles);
        }
        if ((endPos != startPos)&&sp!=null) {
            ChangeCoord(ref startPos, ref endPos);
        }
        if(sp!=null)
            sp.target = endPos;
    }

    void ChangeCoord(ref Vector3 v1, ref Vector3 v2) {
        Vector3 temp = v1;        
        v1 = v2;
        v2 = temp;
    }

    public void RegisterArrow(Arrow arrow) {
        if (arrow == null) return;
        if (arrowList == null) arrowList = new List<Arrow>();

        // Duplicates are ignored, so a peer gets one OnClick per click.
        if (arrowList.Contains(arrow)) return;
        arrowList.Add(arrow);
    }

    void OtherArrowMove() {
        if (arrowList != null && arrowList.Count > 0) {
            foreach (Arrow arrow in arrowList) {
                if (arrow != null) {
                    // DontRequireReceiver keeps a peer object that has no OnClick from raising an
                    // error.
                    arrow.gameObject.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
                }
            }
        }
    }
}
