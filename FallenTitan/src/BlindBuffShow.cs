/*
 * Draws a blind effect on the fight UI: a hole sprite kept over the local player and four black
 * sprites stretched to cover the rest of the screen. onBuffTrigger builds these objects under a
 * new root, and update re-tracks the player and resizes the black sprites around the hole every
 * frame. onBuffEnd destroys the root along with its children, and update does nothing until
 * onBuffTrigger has created the hole sprite.
 */
using UnityEngine;
using FallenTitan;

class BlindBuffShow : BuffShow
{
    private GameObject  m_BlindShowObj; //BUFF根节点
    private GameObject  m_blindSpriteObj; //洞最前方的 不变换位置的 资源

    private GameObject[] m_blackSpriteArr;  //四个变换中的black 数组
    public BlindBuffShow()
    {

    }

    public override void onBuffTrigger()
    {
        // If the fight UI is missing, no objects are made and update then does nothing,
        // so this show should only run in battle.
        Transform fightUI = FTSceneManager.GetManager().transform.Find("FTSceneMain/ui/Camera/FightUi");

        if (fightUI == null)
        {
            return;
        }

        // A root left by an earlier blind show under the same fight UI is destroyed first, so only
        // one is shown at a time.
        Transform oldShow = fightUI.Find("BlindShowObj");
        if (oldShow != null)
        {
            GameObject.Destroy(oldShow.gameObject);
        }

        //blind 的根
        m_BlindShowObj = new GameObject("BlindShowObj");
        m_BlindShowObj.transform.parent = fightUI;
        m_BlindShowObj.transform.localPosition = new Vector3(0, 0, 40);
        m_BlindShowObj.transform.localRotation = Quaternion.identity;
        m_BlindShowObj.transform.localScale = Vector3.one;
        m_BlindShowObj.layer = LayerMask.NameToLayer( "MYUI");
        m_BlindShowObj.AddComponent<UIPanel>();
        //blind
        m_blindSpriteObj = new GameObject("blindSprite");
        m_blindSpriteObj.transform.parent = m_BlindShowObj.transform;
        m_blindSpriteObj.transform.localPosition = Vector3.zero;
        m_blindSpriteObj.transform.localRotation = Quaternion.identity;
        m_blindSpriteObj.transform.localScale = Vector3.one;
        UISprite var = m_blindSpriteObj.AddComponent<UISprite>();
        var.atlas = DamageViewer.getAtlas();
        var.spriteName = "blindBuffShow";
        var.MakePixelPerfect();
        m_blindSpriteObj.AddComponent<FTSpriteScreenScale>();

        // Indices 0 and 1 become the bars above and below the hole, and 2 and 3 the bars on either
        // side; all start at the root's origin and are sized in update.
        m_blackSpriteArr = new GameObject[4];
        for (int i = 0; i < 4; i++ )
        {
            m_blackSpriteArr[i] = new GameObject("blackSprite_" + i);
            m_blackSpriteArr[i].transform.parent = m_BlindShowObj.transform;
            m_blackSpriteArr[i].transform.localPosition = Vector3.zero;
            m_blackSpriteArr[i].transform.localRotation = Quaternion.identity;
            m_blackSpriteArr[i].transform.localScale = Vector3.one;
            UISprite sprite = m_blackSpriteArr[i].AddComponent<UISprite>();
            sprite.atlas = DamageViewer.getAtlas();
            sprite.spriteName = "black";
            sprite.MakePixelPerfect();
        }
        
    }

    public override void onBuffEnd()
    {
        if (null != m_BlindShowObj)
        {
            GameObject.Destroy(m_BlindShowObj);
        }
    }

    public override void update()
    {
        base.update();
        if (m_blindSpriteObj == null)
        {
            return;
        }
        FTSceneMain curScene = FTSceneManager.GetManager().getMainScene();
        if (curScene == null)
        {
            return;
        }
        Camera camera = curScene.getSceneCamera();
        if (null == camera)
        {
            return;
        }
        Camera uiCamera = curScene.getUICamera();
        if (null == uiCamera)
        {
            return;
        }
        Vector3 playerPos = FTPlayerLocal.Instance().pos;
        // The hole is centred one unit above the player, projected to the screen by the scene
        // camera and then back to world space by the UI camera.
        var holeCentre = new Vector3(playerPos.x, playerPos.y + 1, playerPos.z);
        var tempPos = camera.WorldToScreenPoint(holeCentre);

        tempPos.z = 0;//屏幕坐标是三维数据，为了提高转换精确性，z坐标存的是主角到摄像机平面的距离

        // Only x and y of the converted point are applied to the hole below; the hole keeps its
        // own z.
        Vector3 pos = uiCamera.ScreenToWorldPoint(tempPos);

        //锁定住中间图片的位置
        m_blindSpriteObj.transform.position = new Vector3(pos.x, pos.y, m_blindSpriteObj.transform.position.z);

        //调整黑色图片的位置
        //上
        {
            // These must be read after the hole has been moved, because every bar is sized from
            // the hole's new localPosition and localScale.
            Vector3 localPos = m_blindSpriteObj.transform.localPosition;
            Vector3 localScale = m_blindSpriteObj.transform.localScale;
            // Screen edges sit at ±Screen.height/2 and ±Screen.width/2 in the root's local space,
            // and each bar is centred halfway between a hole edge and a screen edge, sized to that
            // gap plus 100. With a 720-high screen, hole y 0 and hole height 200: ypos = 180 + 0 +
            // 50 = 230 and yscale = 360 - 100 = 260, covering 100 to 360.
            int ypos = (int)Screen.height / 4 + (int)localPos.y / 2 + (int)(localScale.y / 4);
            int yscale = (int)Screen.height / 2 - (int)(localPos.y + localScale.y / 2);
            m_blackSpriteArr[0].transform.localPosition = new Vector3(m_blackSpriteArr[0].transform.position.x, ypos, 0);
            m_blackSpriteArr[0].transform.localScale = new Vector3( (int) Screen.width + 100,  yscale + 100, m_blackSpriteArr[0].transform.localScale.z);

            //下
            ypos = (int)localPos.y / 2 - (int)(localScale.y / 4) - Screen.height / 4;
            // The lower bar gets the height left after the upper bar and the hole: 720 - 260 - 200
            // = 260 in the same example, centred at 0 - 50 - 180 = -230.
            yscale = Screen.height - yscale - (int)localScale.y;
            m_blackSpriteArr[1].transform.localPosition = new Vector3(m_blackSpriteArr[1].transform.position.x, ypos, 0);
            m_blackSpriteArr[1].transform.localScale = new Vector3((int)Screen.width + 100, yscale + 100, m_blackSpriteArr[1].transform.localScale.z);

            //左
            int xpos = Screen.width / 4 + (int)localPos.x / 2 + (int)(localScale.x / 4);
            // Index 3 spans from the hole's +x edge to +Screen.width/2, and index 2 from
            // -Screen.width/2 to the hole's -x edge; each term is truncated to int separately.
            int xscale = Screen.width / 2 - (int)(localPos.x + localScale.x / 2);
            m_blackSpriteArr[3].transform.localPosition = new Vector3(xpos, m_blackSpriteArr[3].transform.position.y, 0);
            m_blackSpriteArr[3].transform.localScale = new Vector3( xscale + 100, (int)Screen.height + 100, m_blackSpriteArr[3].transform.localScale.z);

            //右
            xpos = (int)localPos.x / 2 - (int)localScale.x / 4 - Screen.width / 4;
            xscale = Screen.width - xscale - (int)localScale.x;
            m_blackSpriteArr[2].transform.localPosition = new Vector3(xpos , m_blackSpriteArr[2].transform.position.y, 0);
            m_blackSpriteArr[2].transform.localScale = new Vector3( xscale + 100, (int)Screen.height + 100, m_blackSpriteArr[2].transform.localScale.z);
        }
        
    }
}
