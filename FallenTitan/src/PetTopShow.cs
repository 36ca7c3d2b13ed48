/*
 * Pet name label. After the base init, a Pet's roleName is shown in green through the colour code
 * prefix; any other data leaves the label unchanged.
 */
using UnityEngine;
using System.Text;

public class PetTopShow : TopShow
{	
    public PetTopShow()
		: base()
	{
	}
    public override void init(object dataObj)
	{
		base.init(dataObj);
        Pet _pet = dataObj as Pet;
        if (_pet == null)
        {
            return;
        }
        string color = "[00FF00]"; //青绿色，uifont没有青绿色码
		Transform name = gameObject.transform.Find("name");
		// A missing name child or label skips the text.
		if (name != null)
		{
			UILabel _label = name.GetComponent<UILabel>();
			if (_label != null)
			{
                StringBuilder sb = new StringBuilder();
                sb.Append(color);
                sb.Append(_pet.roleName);
				_label.text = sb.ToString();
			}
		}

	}
}
