/*
 * Plays the chest-opening scene. Start orders three cameras and gives them a shared size, then
 * LoadObject loads the chest model and an effect, attaches them under the 3D camera and plays
 * sounds. After 25 frames of the chest clip, loadEffect flies the reward items built by LoadReward
 * into a centered grid of rows of five and pushes the box back. The path must be set and rewards
 * loaded before that point. The last item's move reveals the confirm button.
 */
using UnityEngine;
using System.Collections;
using ZalveFen;
using System.Collections.Generic;
using FallenTitan;
using System;

public class UI_OpenBox : MonoBehaviour
{
    /// <summary>
    /// Reward clones in reward order. StarMoveing indexes this list to place each one in the grid.
    /// </summary>
    List<GameObject> list_obj;
    string boxPrefabPath;
    GameObject box;
    Transform parent;

    void Start()
    {
        Camera cameraBg = transform.Find("boxBg/Camera").GetComponent<Camera>();
        Camera cameraBoxBg = transform.Find("boxBg/Camera3d").GetComponent<Camera>();
        Camera cameraUI = transform.Find("Camera").GetComponent<Camera>();

        // The rising depths draw the background first, then the 3D box, then the UI on top.
        cameraBg.depth = 401f;
        cameraBoxBg.depth = 402f;
        cameraUI.depth = 403f;
        // All three cameras share the size 1 / screenScale so that their content lines up.
        cameraBoxBg.orthographicSize = 1 / FTSceneManager.screenScale;
        cameraBg.orthographicSize = cameraBoxBg.orthographicSize;
        cameraUI.orthographicSize = cameraBoxBg.orthographicSize;

        parent = transform.Find("boxBg/Camera3d/offset");

        StartCoroutine(LoadObject());
    }

    void CloseWindow()
    {
        GTWindowManager.closeWindow(gameObject);
    }

    IEnumerator LoadObject()
    {
        // SetBoxPrefabPath must be called before Start, since this line prefixes that path with
        // the chest model folder.
        string path = boxPrefabPath.Insert(0,"anim/uimodel/baox/");
        GTResourceManager.GameObjectHolder box_obj = new GTResourceManager.GameObjectHolder();
        // Yielding on the loader coroutine makes this routine wait until box_obj.obj has been
        // filled.
        yield return FTSceneManager.GetManager().StartCoroutine(GTResourceManager.CreateGameObjectAsyncFromAssetBundle(box_obj, path, false));
        box = box_obj.obj;

        string path2 = "anim/uimodel/BAOX2/baox_1.prefab";
        GTResourceManager.GameObjectHolder effect_obj = new GTResourceManager.GameObjectHolder();
        yield return FTSceneManager.GetManager().StartCoroutine(GTResourceManager.CreateGameObjectAsyncFromAssetBundle(effect_obj, path2, false));
        
        // A failed load of either the box or the effect ends the sequence, so no reward animation
        // or confirm button appears.
        if (box == null)
        {
            Helper.LogError(path+" is error");
            yield break;
        }

        GameObject effect = effect_obj.obj;

        if (effect == null)
        {
            Helper.LogError("DrawCard_Listen.cs is box null");
            yield break;
        }

        Transform boxTrans = box.transform;
        boxTrans.parent = parent;
        // Puts the box 10 units forward with a fixed tilt and 1.5x scale, on the UI_EFFECT layer.
        boxTrans.localPosition = 10f * Vector3.forward;
        boxTrans.localEulerAngles = new Vector3(27, 226, 22);
        Vector3 boxStartScale = (1.5f) * Vector3.one;
        boxTrans.localScale = boxStartScale;
        NGUITools.SetLayer(box, LayerMask.NameToLayer("UI_EFFECT"));

        Animation show_animation = box.GetComponent<Animation>();
        // The clip is only read for its frame rate, which sets the wait below. If it or the
        // Animation component is missing, the sequence stops.
        AnimationClip clip = show_animation != null ? show_animation.GetClip("Take 001") : null;

        if (show_animation == null || clip == null)
        {
            Helper.LogError("DrawCard_Listen.cs show_animation is null");
            yield break;
        }

        StartCoroutine(AudioManager.singleton().playEff("motion/baoxiang.mp3"));
        StartCoroutine(AudioManager.singleton().playEff("uieffect/10082.mp3"));

        Transform effectTrans = effect.transform;
        effectTrans.parent = boxTrans;
        effectTrans.localPosition = (0.05f) * Vector3.right;
        effectTrans.localEulerAngles = Vector3.zero;
        effectTrans.localScale = Vector3.one;
        NGUITools.SetLayer(effect, LayerMask.NameToLayer("UI_EFFECT"));

        // The offset node is shown only after both the box and the effect are attached under it.
        parent.gameObject.SetActive(true);

        // Waits 25 frames of the clip. At 30 fps, for example, that is about 0.83 s before the
        // second sound and the rewards.
        float waitTime = 25f / clip.frameRate;
        WaitForSeconds wfs = new WaitForSeconds(waitTime);
        yield return wfs;

        StartCoroutine(AudioManager.singleton().playEff("uieffect/10082.mp3"));

        loadEffect();
    }

    /// <summary>
    /// Needs box to be loaded already. It starts the item tweens, then eases the box 5 units
    /// further forward over 0.2 s from where it currently sits.
    /// </summary>
    public void loadEffect()
    {
        StarMoveing();

        Vector3 fromPos = box.transform.localPosition;

        TweenPosition tp = box.AddComponent<TweenPosition>();
        tp.method = UITweener.Method.EaseOut;
        tp.animationCurve = Utility.mTweenCurve;
        tp.duration = 0.2f;
        tp.from = fromPos;
        tp.to = fromPos + 5f * Vector3.forward;
        tp.Reset();
        tp.Play(true);
    }
    
    public void SetBoxPrefabPath(string path)
    {
        boxPrefabPath = path;
    }

    /// <summary>
    /// Does nothing for a null or empty list. Each reward is cloned from the template, named by its
    /// index and appended, so later calls add to the same list.
    /// </summary>
    public void LoadReward(List<BoxGood> roList)
    {
        if (roList == null ||  roList.Count <= 0)
        {
            return;
        }

        if (list_obj == null)
        {
            list_obj = new List<GameObject>();
        }

        Transform template = transform.Find("Camera/Panel/top/offset/template");

        for (int i = 0; i < roList.Count; i++)
        {
            RewardObj ro = roList[i].Ro;
            GameObject goodObj = MathOperation.Clone(template, i.ToString());
            list_obj.Add(goodObj);

            Type_Object o = Local_Type_Object.getInstance().GetObj((uint)ro.TypeId);
            int colorValue = 1;
            string desc = string.Empty;
            string name = string.Empty;
            int kind = 0;
            bool isLightEffect = false;

            // An id with no object data shows the raw id as its name, with color 1 and no color
            // prefix.
            if (o == null)
            {
                name = ro.TypeId.ToString();
            }
            else
            {
                colorValue = o.m_color;
                desc = o.s_color;
                name = o.m_name;
                kind = o.m_kind;
                // A "(" after the first character gets a line break put before it. The color
                // prefix desc is added in front when the label is set.
                int n = name.IndexOf("(");

                if (n > 0)
                {
                    name = name.Insert(n, "\n");
                }

                // Subkinds 64 and 67 always get the rotating glow.
                if (o.m_subkind == 64 || o.m_subkind == 67)
                {
                    isLightEffect = true;
                }
            }

            Transform equipTrans = goodObj.transform;
            UITexture icon = equipTrans.Find("icon").GetComponent<UITexture>();
            Utility.SetTexture(o, icon);
            FTFunctionClass.ChangeLabeText(equipTrans, "name", name.Insert(0,desc));

            int level = roList[i].Level;

            // Kind 10 shows a "+level" label and a triangle tinted by ToColor when the level is
            // above 0, and gets the glow at color 5. Other kinds show a count only when it exceeds
            // TotalConstValue.One.
            if (kind == 10)
            {
                if (level > 0)
                {
                    Transform trigonTrans = equipTrans.Find("Sprite (trigon)");
                    UISprite trigon = trigonTrans.GetComponent<UISprite>();
                    trigon.color = ToColor(colorValue);
                    trigon.enabled = true;
                    FTFunctionClass.ChangeLabeText(equipTrans, "Label (level)", level.ToString().Insert(0, "+"));
                }

                if (colorValue == 5)
                {
                    isLightEffect = true;
                }
            }
            else
            {
                if (ro.Count > TotalConstValue.One)
                {
                    FTFunctionClass.ChangeLabeText(equipTrans, "Label (num)", ro.Count.ToString());
                }
            }

            if (isLightEffect)
            {
                AddLightEffect(goodObj);
            }
        }
    }

    /// <summary>
    /// Adds a child sprite, icon_28 from the public atlas, on the item's layer. RotateAperture
    /// spins it at a speed of 120.
    /// </summary>
    void AddLightEffect(GameObject go)
    {
        GameObject lightGo = NGUITools.AddChild(go);
        lightGo.layer = go.layer;
        UIAtlas publicAtlas = Helper.getPublicAtlas();

        UISprite lightSprite = lightGo.AddComponent<UISprite>();
        lightSprite.atlas = publicAtlas;
        lightSprite.spriteName = "icon_28";
        lightSprite.MakePixelPerfect();

        RotateAperture aperture = lightGo.AddComponent<RotateAperture>();
        aperture.speed = 120f;
    }

    /// <summary>
    /// Lays items in rows of five, 180 units wide and 190 tall, with the first row at y 190. Full
    /// rows are centered, and the last row is centered on its own count. For example, with 7 items
    /// the first row sits at x -360 to 360 at y 190, and the last two sit at x -90 and 90 at y 0.
    /// With five items or fewer, all of them go in one row at y 190.
    /// </summary>
    void StarMoveing()
    {
        if (list_obj == null)
        {
            return;
        }

        float itemWith = 180f;
        float itemHeight = 190f;

        int goodsCount = list_obj.Count;
        Vector3 posFirstY = itemHeight * Vector3.up;
        int rowCount = 5;
        int lineCount = goodsCount / rowCount;

        if (goodsCount % rowCount != 0)
        {
            lineCount++;
        }

        float startX;
        
        if (lineCount > 1)
        {
            startX = itemWith / 2f * (1 - rowCount);
            for (int i = 0; i < lineCount - 1; i++)
            {
                for (int j = 0; j < rowCount; j++)
                {
                    int idx = i * rowCount + j;
                    GameObject go = list_obj[idx];
                    AddMoveComponent(go, posFirstY + (startX + j * itemWith) * Vector3.right, false);
                    AddSizeComponent(go);
                }

                posFirstY -= itemHeight * Vector3.up;
            }
        }

        int actRow = (lineCount - 1) * rowCount;
        int lastRow = goodsCount - actRow;
        
        startX = itemWith / 2f * (1 - lastRow);

        for (int i = 0; i < lastRow; i++)
        {
            int idx = actRow + i;
            GameObject go = list_obj[idx];
            // Only the final item passes true, so MoveEnd fires once after the last move.
            AddMoveComponent(go, posFirstY + (startX + i * itemWith) * Vector3.right, i + 1 ==lastRow);
            AddSizeComponent(go);
        }
    }

    void ShootGoods()
    {
        if (list_obj == null || list_obj.Count == 0)
        {
            return;
        }
    }

    /// <summary>
    /// Each item moves from the parent's origin to its slot over 1.5 s. It also rotates from 135
    /// degrees about z back to 0 over 1.3 s, so it settles before it stops moving.
    /// </summary>
    void AddMoveComponent(GameObject obj,Vector3 pos,bool isStop)
    {
        TweenPosition tp = obj.AddComponent<TweenPosition>();
        tp.duration = 1.5f;
        tp.from = Vector3.zero;
        tp.to = pos;
        tp.style = UITweener.Style.Once;
        tp.method = UITweener.Method.EaseIn;
        tp.animationCurve = Utility.mTweenCurve;

        TweenRotation tr = obj.AddComponent<TweenRotation>();
        tr.duration = 1.3f;
        tr.from = 135f * Vector3.forward;
        tr.to = Vector3.zero;
        tr.method = UITweener.Method.EaseIn;
        tr.animationCurve = Utility.mTweenCurve;

        if (isStop)
        {
            // The last item's finished move calls MoveEnd to show the confirm button.
            tp.onFinished = MoveEnd;
        }
    }

    /// <summary>
    /// Grows the item from near zero to full size over the same 1.5 s as its move.
    /// </summary>
    void AddSizeComponent(GameObject obj)
    {
        TweenScale ts = obj.AddComponent<TweenScale>();
        ts.duration = 1.5f;
        ts.from = 0.001f * Vector3.one;
        ts.to = Vector3.one;
        ts.style = UITweener.Style.Once;
        ts.method = UITweener.Method.EaseIn;
        ts.animationCurve = Utility.mTweenCurve;
    }

    /// <summary>
    /// The button stays hidden until the last reward has landed, and it gets its localized "chest
    /// sure" label here.
    /// </summary>
    void MoveEnd(UITweener tweener)
    {
        Transform closeTrans = transform.Find("Camera/Panel/bottom/offset/Button");

        if (closeTrans != null)
        {
            FTFunctionClass.ChangeLabeText(closeTrans, "Label", Localization.Localize("chest sure"));
            closeTrans.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Maps a color value to a tint, as labeled for 2 to 5. Any other value, including 1, gives
    /// white. LoadReward uses it for the level triangle.
    /// </summary>
    public static Color ToColor(int color)
    {
        switch (color)
        {
            case 2:          //蓝色
                return Utility.RGBToColor(32, 163, 226);
            case 3:          //紫色
                return Utility.RGBToColor(181, 57, 252);
            case 4:          //粉色
                return Utility.RGBToColor(255, 118, 195);
            case 5:          //橙色
                return Utility.RGBToColor(254, 137, 12);
            default:
                return Color.white;
        }
    }
}
