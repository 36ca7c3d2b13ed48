/*
 * Shows one compose ingredient slot: an icon drawn through UI_Smithy_Common, an optional frame
 * sprite, and a label with owned versus required counts. The label methods do nothing when no
 * label is assigned.
 */
using UnityEngine;
using PBMessage;
using ZalveFen;

//合成模块  道具Icon
public class ComposeItem : MonoBehaviour
{
    public ComposeGood cg { get; set; }
    public UISprite kuangSprite;
    public UITexture texture;
    public UILabel label;


    //设置图标

    public void SetTexture(Type_Object to)
    {
        UI_Smithy_Common.SetTexture(to, this.texture);
    }

    //设置框

    public void SetFrame(Type_Object to)
    {

    }


    //清理icon

    public void ClearIcon()
    {
        UI_Smithy_Common.EmptyTexture(texture);
    }

    //隐藏框

    public void HideFrame()
    {
        if (kuangSprite != null)
        {
            kuangSprite.enabled = false;
        }
    }

    //设置数量

    public void SetNum(uint totalNum, uint needNum)
    {
        if (label == null)
        {
            return;
        }
        // When enough is owned the label reads "total/need"; otherwise NGUI color markup colors
        // only the owned count, e.g. total 3 and need 5 give "[FF0000]3[-]/5".
        if (totalNum >= needNum)
        {
            label.text = string.Join("/", new string[] { totalNum.ToString(), needNum.ToString() });
        }
        else
        {
            label.text = string.Join(string.Empty, new string[] { "[FF0000]", totalNum.ToString(), "[-]" + "/", needNum.ToString() });
        }
    }

    //清除数量

    public void ClearNum()
    {
        if (label == null)
        {
            return;
        }
        label.text = null;
    }
}
