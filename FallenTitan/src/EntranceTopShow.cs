/*
 * A TopShow for map entrances: after the base init, it sets the nameIcon child's sprite from the
 * city-scene atlas using the JumpPoint's entranceImageName.
 */
using System;
using FallenTitan;
using UnityEngine;

public class EntranceTopShow : TopShow
{
    public EntranceTopShow()
    {
    }

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public override void init(System.Object dataObj)
    {
        base.init(dataObj);
        Transform nameIcon = transform.Find("nameIcon");
        UISprite sprite = nameIcon.GetComponent<UISprite>();
        sprite.atlas = DamageViewer.getCitySceneUiAtlas();
        // The cast throws if dataObj is not a JumpPoint.
        JumpPoint jumpPoint = (JumpPoint)dataObj;
        sprite.spriteName = jumpPoint.entranceImageName;
        sprite.MakePixelPerfect();
    }
}
