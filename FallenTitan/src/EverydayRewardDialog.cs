/*
 * Fills a reward-claim notice dialog. A caller stores an EverydayRewardSuccess, and optionally a
 * confirm-button handler, through one of the Init overloads. This must happen before Start, which
 * reads them once. Start sets the localized title and button text, hooks the handler, then shows
 * the description or a default line and lays out one icon per reward centred on the rewards
 * offset.
 */
using UnityEngine;

//领奖操作对话框
public class EverydayRewardDialog : MonoBehaviour
{
    //领奖实体
    private EverydayRewardSuccess ers;

    /// <summary>
    /// Optional; when left null the button's existing onClick is not replaced.
    /// </summary>
    private UIEventListener.VoidDelegate clickSure;

    public void Init(EverydayRewardSuccess ers)
    {
        this.ers = ers;
    }

    /// <summary>
    /// Same as the single-argument Init, but also stores the handler that Start attaches to the
    /// confirm button.
    /// </summary>
    public void Init(EverydayRewardSuccess ers, UIEventListener.VoidDelegate clickSure)
    {
        this.ers = ers;
        this.clickSure = clickSure;
    }

    void Start()
    {
        Transform panel = transform.Find("Camera/Anchor/Panel");

        FallenTitan.FTFunctionClass.ChangeLabeText(panel, "bk/title", Localization.Localize("everyday reward notice"));

        FallenTitan.FTFunctionClass.ChangeLabeText(panel, "Button/Label", Localization.Localize("everyday reward sure"));

        if (clickSure != null)
        {
            Transform btn = panel.Find("Button");
            UIEventListener.Get(btn.gameObject).onClick = clickSure;
        }
        
        // Title and button text are filled even without a result; only the message and the reward
        // row are skipped.
        if (ers == null) return;

        // An empty or null description falls back to the localized default line.
        if (!string.IsNullOrEmpty(ers.Describe))
        {
            FallenTitan.FTFunctionClass.ChangeLabeText(panel, "Label", ers.Describe);
        }
        else
        {
            FallenTitan.FTFunctionClass.ChangeLabeText(panel, "Label", Localization.Localize("get the follow rewards"));
        }

        var RoList = ers.RoList;

        if (RoList != null && RoList.Count > 0)
        {
            Transform reward = panel.Find("reward");
            Transform rewardsOffSet = panel.Find("rewards/offset");

            // Centres the row: icons are 100 apart, so the offset moves left by half the row
            // width, (n - 1) * 50. For 3 rewards it moves 100 left and the icons land at -100, 0
            // and 100.
            rewardsOffSet.localPosition = (RoList.Count - 1) * 50 * Vector3.left;

            for (int i = 0; i < RoList.Count; ++i)
            {
                Transform rewardClone = MathOperation.Clone(reward, rewardsOffSet).transform;

                rewardClone.localPosition += i * 100 * Vector3.right;

                RewardObj obj = RoList[i];

                UITexture objTexture = rewardClone.Find("Texture").GetComponent<UITexture>();
                Utility.SetTexture((uint)obj.TypeId, objTexture);

                // Counts of 1 or less leave the clone's label as cloned from the template.
                if (obj.Count > 1)
                {
                    FallenTitan.FTFunctionClass.ChangeLabeText(rewardClone, "Label", Utility.GetNum(obj.Count));
                }

            }


        }
    }
}
