/*
 * Draws a non-negative integer as one NGUI sprite per digit, taking the sprite name for digit d
 * from spriteName[d]. updateShow clears the old children and rebuilds. setNum(n) rebuilds only on
 * a changed value, while setNum(n, kind) always rebuilds, and kind 1 adds the _w suffix.
 */
using UnityEngine;
using System.Collections.Generic;

public class ImageNum : MonoBehaviour
{

    public enum Align
    {
        Left,//左对齐
        Right,
        Middle,
    }

    public Align align;
    public List<string> spriteName;
    public UIAtlas atlas;
    public int num = -1;
    
    void Start()
    {
        if (num >= 0)
        {
            updateShow(0);
        }
    }

    //0 正常
    //1 对比效果
    private void updateShow(int kind)
    {
        if (num < 0)
        {
            return;
        }
        if (atlas == null)
        {
            return;
        }
        if (spriteName == null)
        {
            return;
        }
        // Ten names are needed because every digit 0 to 9 indexes the list.
        if (spriteName.Count < 10)
        {
            return;
        }
        //release all child
        foreach (Transform child in transform)
        {
            GameObject.Destroy(child.gameObject);
        }

        string s = num.ToString();
        Vector3 p = Vector3.zero;
        float width = 0.0f;//数字宽度
        // Digits are placed from the last to the first. Each is right-pivoted at p, then p moves
        // left by that sprite's localScale.x as set by MakePixelPerfect.
        for (int i = s.Length - 1; i >= 0; --i)
        {
            char c = s[i];
            int n = System.Convert.ToInt32(c.ToString());
            string name = spriteName[n];
            if (kind == 1)
            {
                name += "_w";
            }
            GameObject g = new GameObject(c.ToString());
            g.transform.parent = gameObject.transform;
            g.layer = gameObject.layer;
            UISprite ui = g.AddComponent<UISprite>();
            ui.atlas = atlas;
            ui.pivot = UIWidget.Pivot.Right;
            ui.spriteName = name;
            ui.MakePixelPerfect();
            g.transform.localPosition = p;
            ui.depth = 20;
            width = g.transform.localScale.x;
            p.x -= g.transform.localScale.x;
        }

        if (align == Align.Middle)
        {
            Vector3 localPos = gameObject.transform.localPosition;

            // Only Middle moves the object; Left and Right are handled the same. For "123", x
            // becomes (3/2 + 1) * width = 2 * width, where width is the leftmost digit's scale.
            gameObject.transform.localPosition = new Vector3((s.Length / 2 + 1) * width, localPos.y, localPos.z);

        }
    }

    void Update()
    {

    }

    public void setNum(int n)
    {
        if (n != num)
        {
            num = n;
            updateShow(0);
        }
    }

    public void setNum(int n, int kind)
    {
        num = n;
        updateShow(kind);
    }
}
