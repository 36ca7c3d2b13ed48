/*
 * Shows or hides the sixteen segment markers of the experience bar, which are found by name under
 * the scene object named exp.
 */
using UnityEngine;

//exp滚动条有16个小节段,所以只需16个物体即可
public class Exp {
    private GameObject[] cutPoint;
    public Exp()
    {
        cutPoint = new GameObject[16];
        Transform t = GameObject.Find("exp").transform;
        for (int i = 1; i <= 16; i++)
        {
            cutPoint[i - 1] = t.FindChild("cutPoint"+i).gameObject;
        }
    }

    public Exp(int length)
    {
        if (length >= 0) cutPoint = new GameObject[length];
    }
    //按照当前升级经验进行处理
    public void SetEnable(float currentExp) { 
        // Example: 130 experience gives 130/60 = 2.16, truncated to 2, so the second marker is
        // shown.
        int size = (int)(currentExp/60);
        SetEnable(size);
    }
    //size为当前经验所占总长度的整数部分,为0隐藏所有小节点，非0显示部分小节点
    public void SetEnable(int size) {
        if (size == 0)
        {
            for (int i = 0; i < 16; i++) {
                cutPoint[i].SetActive(false);
            }
        }
        else if (size > 0 && size <= 16)
        {
            // Only the marker at index size-1 is turned on; lower markers keep whatever state they
            // already had.
            if (!cutPoint[size-1].activeSelf)
                cutPoint[size-1].SetActive(true);
        }
    }
}
