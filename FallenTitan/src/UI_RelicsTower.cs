/*
 * Builds a tower of floors that alternate left and right up the screen, each but the top with a
 * trail of dots toward the next floor, and animates a light point that climbs those dots.
 * CreateAllFloor must run first, because ChangeAllLogo, ChangeFocusFloor and ClimbTower find
 * floors by their generated names, floor_1 to floor_N. ClimbTower puts the point on the floor
 * below and starts it moving. Update then steps it along the dots every few frames and, at the
 * end, calls the stored callback. DragTowerVisibleArea scrolls the content to a given floor.
 */
using UnityEngine;
using System.Collections.Generic;

public class UI_RelicsTower : MonoBehaviour
{
    /// <summary>
    /// Every layout distance is a multiple of unit: dots step 15 across and 15 up, floors sit 90 to
    /// either side and 150 apart, and the logo adds 60.
    /// </summary>
    private const int unit = 5;
    private const int pointNum = 9;
    private const int pointXOffset = 3 * unit;
    private const int pointYOffset = 3 * unit;
    private const int floorXOffset = 18 * unit;
    private const int floorYOffset = 30 * unit;
    private const int logoHalfH = 12 * unit;
    /// <summary>
    /// 箭头每次移动间隔帧数
    /// </summary>
    public int speed;

    private int frameNum;
    private int pointStep;
    private bool left;
    private bool movePoint;
    private Transform trans_lightpoint;
    private Transform trans_lightpoint_sub_a50;
    private Transform trans_lightpoint_sub_a20;
    private OnClimbEnd ClimbTowerEnd;
    private int callbackFloorNum;
    private int currentChapter = 1;

    public delegate void OnClimbEnd(int floorNum);

    void Start()
    {
        trans_lightpoint = transform.Find("content/table/point_light");
        trans_lightpoint_sub_a50 = trans_lightpoint.Find("a50");
        trans_lightpoint_sub_a20 = trans_lightpoint.Find("a30");
        movePoint = false;
        frameNum = 0;
        pointStep = 0;
        // speed is set to 5 here, which replaces any inspector value.
        speed = 5;
    }

    /// <summary>
    /// 创建所有层
    /// </summary>
    /// <param name="totalFloorNum">通天塔的总层数</param>
    public void CreateAllFloor(int totalFloorNum, int chapter = 1)
    {
        currentChapter = chapter;
        Transform trans_table = transform.Find("content/table");
        // Old floor clones are renamed before Destroy, which Unity defers to the end of the frame,
        // so a Find on floor_N in the same frame reaches only the new floors. The template named
        // "floor" is kept because its name is too short to match.
        foreach (Transform trans in trans_table)
        {
            if (trans.name.Length > 6 && trans.name.Substring(0, 6).Equals("floor_"))
            {
                trans.name = string.Empty;
                Destroy(trans.gameObject);
            }
        }
        
        for (int i = 1; i <= totalFloorNum; i++)
        {
            // Only the top floor is built without a trail of dots.
            if (i == totalFloorNum)
            {
                CreateNewFloor(i, false);
            }
            else if (i % 5 == 0)
            {
                CreateNewFloor(i, true);
            }
            else
            {
                CreateNewFloor(i, true);
            }
        }
    }

    private void CreateNewFloor(int floorNum, bool point)
    {
        int x = 1;
        // Odd floors move left and even floors move right; floor 3 has x = 1 and shifts 90 left.
        x = floorNum % 2 == 0 ? -1 : 1;
        Transform mCopy = transform.Find("content/table/floor");
        mCopy.gameObject.SetActive(false);
        Transform newFloor = MathOperation.Clone(mCopy, "floor_" + floorNum).transform;
        newFloor.gameObject.SetActive(true);
        newFloor.localPosition += floorXOffset * Vector3.left * x;
        // The height above the template is floorNum*150 + 60, so floor 3 sits 510 up.
        newFloor.localPosition += (floorNum * floorYOffset + logoHalfH) * Vector3.up;
        
        UILabel num_label = null;
        
        num_label = newFloor.Find("item/num").GetComponent<UILabel>();
        string str = Localization.Localize("Relics words 2");
        str = string.Format(str, floorNum);        
        num_label.text = str;

        if (point)
        {
            Transform point_black = newFloor.transform.Find("point_black");
            point_black.gameObject.SetActive(false);
            // Nine dots lead toward the other side and upward; dot i is 15*i across and 15*i up
            // from the template dot, so dot 9 is 135 by 135 away.
            for (int i = 1; i <= pointNum; i++)
            {
                Transform clone = MathOperation.Clone(point_black, "point_black_" + i).transform;
                clone.gameObject.SetActive(true);
                clone.localPosition += (float)(i* pointXOffset) * Vector3.left * (-x);
                clone.localPosition += (float)(i* pointYOffset) * Vector3.up;
            }
        }
    }

    /// <summary>
    /// 改变所有标志图
    /// </summary>
    public void ChangeAllLogo(int totalFloorNum, int floor)
    {        
        FloorLogo fl = FloorLogo.bossLock;
        for (int i = 1; i <= totalFloorNum; i++)
        {
            if (i % 5 == 0)
            {
                fl = FloorLogo.bossLock;
            }
            else
            {
                fl = FloorLogo.normalLock;
            }
            ChangeFloorLogo(i, fl);
        }

        // The first loop locks every floor, then this loop opens floors 1 to floor; every fifth
        // floor uses the boss sprites.
        for (int i = 1; i <= floor; i++)
        {
            if (i % 5 == 0)
            {
                fl = FloorLogo.bossOpen;
            }
            else
            {
                fl = FloorLogo.normalOpen ;
            }
            ChangeFloorLogo(i, fl);
        }
    }

    private void ChangeFloorLogo(int floor, FloorLogo fs)
    {
        // Floors outside 0 to 75 are left unchanged.
        if (floor < 0 || floor > 75)
            return;
        UISprite a = transform.Find("content/table/floor_" + floor + "/item/logo").GetComponent<UISprite>();
        a.spriteName = "YJZT-" + (int)fs;
        List<UIAtlas.Sprite> spriteList = a.atlas.spriteList;
        // The logo is scaled to the inner size of the atlas sprite with the same name; if no
        // sprite matches, the scale stays as it was.
        for(int i = 0, j=spriteList.Count; i< j;i++) 
        {
            if (a.spriteName ==  spriteList[i].name)
            {
                Vector3 tmp_scale = a.transform.localScale;
                tmp_scale.x = spriteList[i].inner.width;
                tmp_scale.y = spriteList[i].inner.height;
                a.transform.localScale = tmp_scale;
                break;
            }
        }
        
    }

    void Update()
    {
        if (movePoint)
        {
            // With speed 5 the first step comes on the 5th frame; because frameNum is reset to 1,
            // each later step comes every 4 frames.
            if ((++frameNum) % speed == 0)
            {
                frameNum = 1;
                pointStep++;
                // After the tenth step the climb ends: movement stops, the points are hidden,
                // pointStep resets and the callback gets the target floor.
                if (pointStep > pointNum)
                {
                    movePoint = false;
                    trans_lightpoint.gameObject.SetActive(false);
                    trans_lightpoint_sub_a50.gameObject.SetActive(false);
                    trans_lightpoint_sub_a20.gameObject.SetActive(false);
                    pointStep = 0;
                    ClimbTowerEnd(callbackFloorNum);
                }
                // On steps 2 and 3 one sub-point is shifted against the main point's sideways
                // direction and downward, relative to its parent, so it falls behind.
                if (pointStep == 2)
                {
                    MovePoint(trans_lightpoint_sub_a50, !left, false);
                }
                if(pointStep ==3)
                {
                    MovePoint(trans_lightpoint_sub_a20, !left, false);
                }
                MovePoint(trans_lightpoint , left, true);                
            }
        }
    }

    private void MovePoint(Transform trans, bool left, bool up)
    {
        if (left)
        {
            trans.localPosition += Vector3.left * pointXOffset;
        }
        else
        {
            trans.localPosition += Vector3.right * pointXOffset;
        }
        if (up)
        {
            trans.localPosition += Vector3.up * pointYOffset;
        }
        else
        {
            trans.localPosition += Vector3.down * pointYOffset;
        }
    }

    /// <summary>
    /// 改变通灵读塔中的背景颜色
    /// </summary>
    /// <param name="floor">第几层</param>
    public void ChangeFocusFloor(int floor)
    {
        GameObject goFloorRed = transform.Find("content/table/red_floor").gameObject;
        GameObject goFloorBlue = transform.Find("content/table/blue_floor").gameObject;
        goFloorRed.SetActive(false);
        goFloorBlue.SetActive(false);

        GameObject goFloorRedBlack = transform.Find("content/table/red").gameObject;
        GameObject goFloorBlueBlack = transform.Find("content/table/blue").gameObject;
        goFloorRedBlack.SetActive(false);
        goFloorBlueBlack.SetActive(false);

        // The floor must already exist. Boss floors (multiples of 5) get the red highlight pair
        // and the other floors get the blue pair.
        Transform desTrans = transform.Find("content/table/floor_" + floor);
        if (floor % 5 == 0)
        {
            goFloorRed.SetActive(true);
            goFloorRed.transform.localPosition = new Vector3(desTrans.localPosition.x, desTrans.localPosition.y, desTrans.localPosition.z);

            goFloorRedBlack.SetActive(true);
            goFloorRedBlack.transform.localPosition = new Vector3(desTrans.localPosition.x, desTrans.localPosition.y, desTrans.localPosition.z);
        }
        else
        {
            goFloorBlue.SetActive(true);
            goFloorBlue.transform.localPosition = new Vector3(desTrans.localPosition.x, desTrans.localPosition.y, desTrans.localPosition.z);

            goFloorBlueBlack.SetActive(true);
            goFloorBlueBlack.transform.localPosition = new Vector3(desTrans.localPosition.x, desTrans.localPosition.y, desTrans.localPosition.z);
        }
    }

    public void DragTowerVisibleArea(int floor, bool isPlayAni)
    {
        Transform trans_content = transform.Find("content");
        
        Vector3 contentPos = trans_content.localPosition;
        // Content y is -(floor-1)*150, so floor 4 gives -450 and floor 1 gives 0.
        contentPos.Set(contentPos.x, (floor -1) * floorYOffset * -1, contentPos.z);

       
        if (isPlayAni)
        {
            SpringPanel.Begin(trans_content.gameObject, contentPos, 4);
        }
        else
        {
            // Without animation the content moves directly and the clip center shifts the opposite
            // way (450 for floor 4), so the 580 by 570 window stays over the same screen area.
            trans_content.localPosition = contentPos;
            UIPanel panel = trans_content.GetComponent<UIPanel>();
            panel.clipRange = new Vector4(0, -contentPos.y , 580, 570 );            
        }
    }

    public void ClimbTower(int floor, OnClimbEnd callback)
    {
        callbackFloorNum = floor;
        ClimbTowerEnd = callback;
        // Floor 1 has no floor below to climb from, so the callback runs at once with no
        // animation.
        if (floor == 1)
        {
            ClimbTowerEnd(callbackFloorNum);
            return;
        }
        movePoint = true;
        trans_lightpoint.gameObject.SetActive(true);
        trans_lightpoint_sub_a50.gameObject.SetActive(true);
        trans_lightpoint_sub_a20.gameObject.SetActive(true);
        int newFloor = floor - 1;
        // The point starts at the floor below. A floor below with an even number sits on the
        // right, so its dots run left and so does the point; for an odd floor both run right.
        left = newFloor % 2 == 0 ? true : false;
        Transform tf_to = transform.Find("content/table/floor_" + newFloor);
        trans_lightpoint.localPosition = new Vector3(tf_to.localPosition.x, tf_to.localPosition.y, tf_to.localPosition.z);
        trans_lightpoint_sub_a50.localPosition = Vector3.zero;
        trans_lightpoint_sub_a20.localPosition = Vector3.zero;
    }
}
