/*
 * Fills one equipment recipe entry from a ComposeGood. It looks up the target object, writes the
 * nonzero stats from its type_equip config row and an unlock-level message into child labels, then
 * sets the icon, name and look. Awake must run before Init, because it finds the compose marker,
 * frame sprite and icon texture by child path. Awake also caches the localized unlock format once,
 * in a static that all instances share. UpdateFacade chooses one of three looks from the level and
 * material checks. ShowProperty switches between showing the stats label and the unlock label.
 */
using UnityEngine;

public class EquipComposeItem : MonoBehaviour
{
    public ComposeGood Goods { get; set; }
    private Type_Object to;

    private UISprite kuangSp;

    private Transform wanTrans;

    private UITexture texture;

    private UILabel nameLabel;

    private static string unlockStr;

    void Awake()
    {
        if (wanTrans == null)
        {
            wanTrans = transform.Find("Sprite (compose)");
        }
        if (kuangSp == null)
        {
            kuangSp = GetSprite("good/Sprite (kuang)");
        }
        if (texture == null)
        {
            texture = GetTexture("good/Texture");
        }
        if (unlockStr == null)
        {
            unlockStr = Localization.Localize("player arrive level unlock");
        }
    }

    public void Init(ComposeGood cg)
    {
        Goods = cg;
        // A null recipe stores null in Goods and leaves every label unchanged, so UpdateFacade
        // must not be called after such an Init because it reads Goods.
        if (cg == null) return;
        to = Local_Type_Object.getInstance().GetObj((uint)cg.typeId);

        localItem item = null;
        LocalConifg.getInstance().getLocalItem("type_equip", (uint)cg.typeId, out item);
        if (item != null)
        {
            if (item.read())
            {
                string str = string.Empty;
                // Each column from index 13 up to, but not including, the last column adds a line
                // only when its value is positive, made of the localized column name and the
                // value. Insert(0, str) on "\n" gives str followed by a newline, so "A 5" then "B
                // 3" becomes "A 5\nB 3".
                for (int i = 13; i < item.ColumnCount - 1; ++i)
                {
                    int t;
                    if ((t = item.getByIndex(i, 0)) > 0)
                    {
                        if (str != string.Empty) str = "\n".Insert(0, str);
                        string key = item.getColumnNameByIndex(i).ToString();
                        str = str + Localization.Localize(key) + " " + t.ToString();
                    }
                }
                FallenTitan.FTFunctionClass.ChangeLabeText(transform, "prop/Label3", str);
            }
            // close runs whether read succeeded or not.
            item.close();
        }
        // The unlock text is the cached format with the recipe's compose level filled in.
        FallenTitan.FTFunctionClass.ChangeLabeText(transform, "prop/Label4", string.Format(unlockStr, cg.composeLevel));
        ShowGoodsInfo();
        UpdateFacade();
    }


    private void ShowGoodsInfo()
    {              
        UI_Smithy_Common.SetTexture(to, texture);
        if (to != null)
        {
            // nameLabel is assigned only here, so UpdateFacade needs the object lookup to have
            // succeeded.
            nameLabel = FallenTitan.FTFunctionClass.ChangeLabeText(transform, "prop/Label (name)", to.m_name);
        }
    }

    /// <summary>
    /// With level and materials both enough: normal shader, equipment color and the compose marker
    /// shown. With level enough but materials short: the same look without the marker. With level
    /// too low: gray name, gray icon shader, and the unlock message in place of the stats.
    /// </summary>
    public void UpdateFacade()
    {
        bool isLevelEnough = Goods.ArriveLevel();
        bool isMaterialEnough = Goods.MaterialIsEnough();
        if (isMaterialEnough && isLevelEnough)
        {
            Utility.SetShader(texture, "Unlit/Transparent Colored");
            nameLabel.color = Utility.StringToColor(Utility.GetEquipColor(to));
            wanTrans.gameObject.SetActive(true);
            ShowProperty(true);
        }
        else
        {
            wanTrans.gameObject.SetActive(false);
            if (isLevelEnough)
            {
                nameLabel.color = Utility.StringToColor(Utility.GetEquipColor(to));
                Utility.SetShader(texture, "Unlit/Transparent Colored");
                ShowProperty(true);
            }
            else
            {
                nameLabel.color = Color.gray;
                Utility.SetShader(texture, "ZalveFen/__GTIcon_Gray");
                ShowProperty(false);
            }
        }
    }

    private UISprite GetSprite(string path)
    {
        Transform temp = transform.Find(path);
        if (temp == null) return null;
        return temp.GetComponent<UISprite>();
    }

    private UITexture GetTexture(string path)
    {
        Transform temp = transform.Find(path);
        if (temp == null) return null;
        return temp.GetComponent<UITexture>();
    }

    private void ShowProperty(bool enable)
    {
        Transform statsLabel = transform.Find("prop/Label3");
        Transform unlockLabel = transform.Find("prop/Label4");

        if (enable)
        {
            unlockLabel.gameObject.SetActive(false);
            statsLabel.gameObject.SetActive(true);
        }
        else
        {
            statsLabel.gameObject.SetActive(false);
            unlockLabel.gameObject.SetActive(true);
        }
    }
}
