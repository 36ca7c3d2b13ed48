/*
 * Shows one rank's row in a top-fight reward list. Start looks up the child widgets once.
 * SetRewardData fills the item icons, counts and rank display, and SetBSelfLoc tints the title
 * green for the player's own row. Either setter may run before Start: bInit makes ShowReward wait,
 * and Start replays both displays from the stored values.
 */
using UnityEngine;
using System.Collections.Generic;

public class rewardUI :MonoBehaviour {
    UILabel labelTitle;
    UISprite imgRank;

    /// <summary>
    /// Filled in the order img_1 to img_3 and Label_1 to Label_3, skipping missing children, so
    /// slot i serves the i-th reward entry.
    /// </summary>
    List<UILabel> labelList = new List<UILabel>();
    List<UISprite> spriteList = new List<UISprite>();

    /// <summary>
    /// Set first in Start so that Start's own call to ShowReward passes its guard.
    /// </summary>
    bool bInit = false;

    PBMessage.GM_TopfightReward reward = null;

    /// <summary>
    /// Each id is matched to the sprite name declared below it when ShowReward picks an icon.
    /// </summary>
    int goldID = (int)StableGoodsId.Silver;
    int bindDianmodID = (int)StableGoodsId.Diamond;
    int sourceID = (int)StableGoodsId.SoulStone;

    string goldStr = "icon_5";
    string bindDiamondStr = "icon_4";
    string sourceStr = "shitou";
    bool bMyLoc = false;

    // Use this for initialization
    void Start () {

        bInit = true;

        Transform child_labeltitle = this.transform.Find("Labeltitle");
        if(child_labeltitle != null){
            labelTitle = child_labeltitle.GetComponent<UILabel>();
        }

        Transform child_imgRank = this.transform.Find("Rank");
        if (child_imgRank != null) {
            imgRank = child_imgRank.GetComponent<UISprite>();
        }

        for (int i = 1; i <= 3; ++i) {
            Transform child_img = this.transform.Find("img_" + i);
            if (child_img != null) {
                spriteList.Add(child_img.GetComponent<UISprite>());
            }

            Transform child_label = this.transform.Find("Label_" + i);
            if (child_label != null) {
                labelList.Add(child_label.GetComponent<UILabel>());
            }
        }
        ShowReward();

        ShowColorIfMy();

	
	}

    public void SetRewardData(PBMessage.GM_TopfightReward _reward) {
        reward = _reward;
        ShowReward();
    }

    public void SetBSelfLoc(bool _bMyLoc) {
        bMyLoc = _bMyLoc;
        ShowColorIfMy();
    }
	
    void ShowReward() {
        if (bInit && reward != null) {
            for (int i = 0; i < reward.objectID.Count; ++i) {

                // objectID and count are parallel lists: entry i gives an item and its amount.
                int objectid = reward.objectID[i];
                uint cnt = reward.count[i];

                UISprite img = spriteList[i];
                UILabel label = labelList[i];

                if (img != null) {
                    // An id matching none of the three keeps the sprite name already on the
                    // widget.
                    if (objectid == goldID) {
                        img.spriteName = goldStr;
                    }
                    if (objectid == bindDianmodID) {
                        img.spriteName = bindDiamondStr;
                    }
                    if (objectid == sourceID) {
                        img.spriteName = sourceStr;
                    }

                    img.gameObject.SetActive(true);
                }
                if (label != null) {
                    label.text = cnt + "";
                    label.gameObject.SetActive(true);
                }

            }
           


            // Only legend rewards update the rank display; otherwise the title and rank image stay
            // as they were.
            if (reward.legend) {
                // Ranks 1 to 3 show an image instead of text; for example begin 2 gives
                // label_GH_10.
                if (reward.begin <= 3) {


                    if (imgRank != null) {
                        imgRank.spriteName = "label_GH_" +(8+reward.begin);
                        imgRank.gameObject.SetActive(true);

                        labelTitle.gameObject.SetActive(false);
                    }
                }
                else {
                    labelTitle.text = reward.begin +"";

                    imgRank.gameObject.SetActive(false);
                    labelTitle.gameObject.SetActive(true);
                }

            }
            else {

            }

        }
    }

    void ShowColorIfMy() {
        if (labelTitle != null) {
            labelTitle.color = bMyLoc ? Color.green : Color.white;
        }
    }
}
