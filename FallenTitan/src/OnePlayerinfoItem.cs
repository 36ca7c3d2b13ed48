/*
 * One row of a player list showing name, level and profession, with a checkbox for selection.
 * Start caches the child labels and the checkbox, then draws the current data. SetPlayerInfo and
 * SetSelectedState store their values and redraw at once; called before Start they only store, and
 * Start draws them later. curPlayer returns the stored player so callers can tell which row was
 * picked.
 */
using UnityEngine;

public class OnePlayerInfoItem : MonoBehaviour
{
    private UILabel Lab_Name;
    private UILabel Lab_Level;
    private UILabel Lab_Career;
    private UICheckbox btnBox;
    private PlayerInfo player;

    private bool bSelected;
    
    void Start()
    {
        Transform tranBtn = this.transform.Find("Label_Career");
        if (tranBtn != null)
        {
            Lab_Career = tranBtn.GetComponent<UILabel>();
        }

        tranBtn = this.transform.Find("Label_Level");
        if (tranBtn != null)
        {
            Lab_Level = tranBtn.GetComponent<UILabel>();
        }

        tranBtn = this.transform.Find("Label_Name");
        if (tranBtn != null)
        {
            Lab_Name = tranBtn.GetComponent<UILabel>();
        }

        tranBtn = this.transform.Find("selectBtn");
        if (tranBtn != null)
        {
            btnBox = tranBtn.GetComponent<UICheckbox>();
        }

        ShowDatToUI();
        ShowBtnStatus();
    }


    public PlayerInfo curPlayer()
    {
        return player;
    }

    public void SetPlayerInfo(PlayerInfo _player)
    {
        player = _player;
        ShowDatToUI();
    }

    private void ShowDatToUI()
    {
        // All three labels and a player are needed; otherwise nothing is drawn until the missing
        // part arrives.
        if (Lab_Name != null && Lab_Level != null && Lab_Career != null && player != null )
        {
            // The profession number picks a localization key, such as "professional 2".
            Lab_Career.text = Localization.Localize("professional " + player.profession);
            Lab_Level.text = player.level + string.Empty;
            Lab_Name.text = player.name + string.Empty;
        } 
    }


    public void SetSelectedState(bool _bSelected)
    {
        bSelected = _bSelected;
        ShowBtnStatus();
    }

    private void ShowBtnStatus()
    {
        // Skipped until Start has found the checkbox; Start calls this again.
        if (btnBox != null)
        {
            btnBox.isChecked = bSelected;
        }
    }
}
