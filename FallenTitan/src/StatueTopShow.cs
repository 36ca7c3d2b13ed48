/*
 * Fills a statue's overhead display with a name icon sprite chosen by the statue's profession ID.
 * Data that is not a Statue leaves the icon untouched.
 */
using System;
using UnityEngine;

/// <summary>
/// 雕像的血条
/// </summary>
public class StatueTopShow : TopShow
{
    public StatueTopShow()
    {
    }
    void Start()
    { 
    
    }
    // Update is called once per frame
    void Update()
    {

    }
    public override void init(object dataObj)
    {
        base.init(dataObj);
        Statue info = dataObj as Statue;
        if (info == null)
        {
            return;
        }

        //名称
        Transform name = this.transform.Find("nameIcon");

        UISprite t = name.GetComponent<UISprite>();
        t.atlas = DamageViewer.getCitySceneUiAtlas();
        t.spriteName = GetStatueSpriteName(info.ProfessionID);
        t.MakePixelPerfect();
        name.gameObject.SetActive(true);
    }
    /// <summary>
    /// Maps profession IDs 0 through 3 to their sprite names; any other ID returns an empty string.
    /// </summary>
    String GetStatueSpriteName(int professionID)
    {
        string spriteName = string.Empty;
        switch (professionID)
        { 
                case 0:
                    spriteName = "Statuename_0";
                    break;
                case 1:
                    spriteName = "Statuename_1";
                    break;
                case 2:
                    spriteName = "Statuename_2";
                    break;
                case 3:
                    spriteName = "Statuename_3";
                    break;

                default:
                    break;

        };
        return spriteName;

    }
    
}
