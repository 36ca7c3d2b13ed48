/*
 * Each frame moves the child named redlight to the summed local positions of the target, its
 * parent and its grandparent. When isshowhide is set, it also hides that child while its y lies
 * outside Min_y to Max_y.
 */
using UnityEngine;
using FallenTitan;

public class FollowTargetMove : MonoBehaviour {

    public Transform TargetMove;
    public float Min_y;
    public float Max_y = 500;
    public bool isshowhide = false;     
    private Transform m_tran;
   
	void Start () 
	{
        m_tran = transform.Find("redlight");
	}
	// Update is called once per frame
	void Update () 
	{	
        if (m_tran != null)
        {
            if (TargetMove != null)
            {
                // Requires the target to have both a parent and a grandparent.
                m_tran.localPosition = TargetMove.localPosition + TargetMove.parent.localPosition+TargetMove.parent.parent.localPosition;
            }
            if (isshowhide)
            {
                if (m_tran.localPosition.y < Min_y || m_tran.localPosition.y > Max_y)
                {
                    m_tran.gameObject.SetActive(false);
                }
                else
                {
                    m_tran.gameObject.SetActive(true);
                }
            }
        }
	}
    public void SetTarget(Transform tran)
    {
        TargetMove = tran;
    }	
}
