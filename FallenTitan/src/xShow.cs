/*
 * Shows one, two or three of the children named "1", "2" and "3" according to a count. The
 * children are found once in Awake.
 */
using UnityEngine;
using PBMessage;

public class xShow:MonoBehaviour
{
    private Transform sprite1;
    private Transform sprite2;
    private Transform sprite3;

    // Use this for initialization
    void Start()
    {
    }

    void Awake()
    {
        sprite1 = this.gameObject.transform.Find("1");
        sprite2 = this.gameObject.transform.Find("2");
        sprite3 = this.gameObject.transform.Find("3");
    }


    // Update is called once per frame
    void Update()
    {
    }

    public void ShowSpot(int count)
    {
        // count % 3 maps 1 to one child shown, 2 to two and 0 to all three. For example, 4 shows
        // only "1" and 6 shows all three. A negative count gives a negative remainder, matches no
        // case and leaves the children unchanged.
        switch (count % 3)
        {
		    case 1:
			    sprite1.gameObject.SetActive(true);
			    sprite2.gameObject.SetActive(false);
			    sprite3.gameObject.SetActive(false);
			    break;
		    case 2:
			    sprite1.gameObject.SetActive(true);
			    sprite2.gameObject.SetActive(true);
			    sprite3.gameObject.SetActive(false);
			    break;
		    case 0:
			    sprite1.gameObject.SetActive(true);
			    sprite2.gameObject.SetActive(true);
			    sprite3.gameObject.SetActive(true);
			    break;
        }
    }
}
