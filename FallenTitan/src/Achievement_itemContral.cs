/*
 * Each frame, sums this item's local position with those of its parent and grandparent and shows
 * the "info" child only while that summed y lies strictly between -1000 and 1000, so list rows far
 * outside the panel are hidden. Start caches the child transforms and both ancestors, so the item
 * must sit at least two levels below another transform.
 */
using UnityEngine;

public class Achievement_itemContral : MonoBehaviour {

	// Use this for initialization
    private Transform m_info;
    private Transform m_icon;
    private Transform m_parent;
    private Transform m_fatherparent;

    private UICheckbox m_checkbox;

    private Vector3 vector_pos;
	void Start () {
        m_icon = transform.Find("info/icon_box/icon");
        m_info = transform.Find("info");

	    m_parent = transform.parent; //tableBox
        m_fatherparent = transform.parent.parent;//The panel that has UIPanel 

        
	}
	
	// Update is called once per frame
	void Update () {
        UpdateItemShow();
	}


    /// <summary>
    /// scrollview对物体的显示 前提是此物体必须包含父物体和父物体的父物体，自身，3层结构 如tableBox（UItable）里面的element（任务项目）  只针对此界面用！！！
    /// </summary>
    private void UpdateIconShow() {
        // Adding local positions ignores ancestor scale and rotation, so the sum equals the
        // panel-space position only when those ancestors are unscaled and unrotated.
        vector_pos = transform.localPosition + m_parent.localPosition + m_fatherparent.localPosition;
        if(vector_pos.y > -270 && vector_pos.y < 270) {
            if(!m_icon.gameObject.activeSelf) {
                m_icon.gameObject.SetActive(true);
            }
        }
        else {
            if(m_icon.gameObject.activeSelf) {
                m_icon.gameObject.SetActive(false);
            }
        }
        
    }


    private void UpdateItemShow() {
        // Example: an item at y = -300 in a table at y = 0 under a panel at y = -800 sums to
        // -1100, which is outside the range, so info is hidden.
        vector_pos = transform.localPosition + m_parent.localPosition + m_fatherparent.localPosition;
        if(vector_pos.y > -1000 && vector_pos.y < 1000) {
            // activeSelf is checked first so that SetActive is called only on a change, not on
            // every frame.
            if(!m_info.gameObject.activeSelf) {
                m_info.gameObject.SetActive(true);
            }
        }
        else {
            if(m_info.gameObject.activeSelf) {
                m_info.gameObject.SetActive(false);
            }
        }
    }

}
