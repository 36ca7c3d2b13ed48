/*
 * Teammate portrait used in the death panel list. Awake caches the icon texture, name label and
 * death mask, so SetData right after cloning can draw at once. Start draws again for data set
 * before Awake. The icon comes from the pak file by profession, and the mask shows while the
 * player has the death body state.
 */
using UnityEngine;
using ZalveFen;
using FallenTitan;

public class PlayerPhotoUI : MonoBehaviour
{
	UITexture imgPhoto;
    UILabel  Label_Name;
    UISprite mask;
	RemotePlayer curPlayer; 

	public void SetData(RemotePlayer _curPlayer)
	{
		curPlayer = _curPlayer;
		ShowPlayerInfo();
	}

	void Awake ()
	{
		Transform tranBtn = transform.Find("imgPhoto");
		if (tranBtn != null)
		{
			imgPhoto = tranBtn.GetComponent<UITexture>();
		}

        tranBtn = transform.Find("Label_Name");
        if (tranBtn != null)
        {
            Label_Name = tranBtn.GetComponent<UILabel>();
        }

        tranBtn = transform.Find("mask");
        if (tranBtn != null)
        {
            mask = tranBtn.GetComponent<UISprite>();
        }
	}
	
	void Start ()
	{
		ShowPlayerInfo();
	}

	private void ShowPlayerInfo()
	{
		// Only imgPhoto is checked, so the name label and mask must exist whenever it does.
		if (imgPhoto != null && curPlayer != null)
		{
			Label_Name.text = curPlayer.roleName;
			// The icon file number is the profession value plus 10; for example profession 2 loads
			// "icon/12.png".
			imgPhoto.mainTexture = PakFileManager.getInstance().getTextureFromPak("icon/" + ((int)curPlayer.profession + 10) + ".png");
            mask.gameObject.SetActive(curPlayer.hasBodyState(BodyState.BS_Die));
			
		}
	}
}
