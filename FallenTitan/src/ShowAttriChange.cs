/*
 * Queues attribute value changes and shows them one at a time as floating sprite rows above the
 * local player's character, in UI space. showChange only adds to the queue. update must run every
 * frame: it takes at most one entry per 0.25 seconds, builds its sprites under the root object and
 * tweens the row upward. showFinish destroys finished rows and hides the root once nothing is
 * queued or moving. The root follows the player's screen position on role creation and camera
 * moves; while idle, that move waits for a flag. destroy tears everything down and unregisters
 * both handlers.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
class ShowAttriChange
{
    /// <summary>
    /// Pairs NGUI color tag strings with a name; the one-argument constructor fills both color and
    /// reduceColor with fixed tags.
    /// </summary>
    private class ShowInfo
    {
        public string color;
        public string name;
        public string reduceColor;
        public ShowInfo(string c, string n)
        {
            color = c;
            name = n;
        }
        public ShowInfo(string n)
        {
            color = "[0000FF]";
            reduceColor = "[FF0000]";
            name = n;
        }

    }
    /// <summary>
    /// One queued change: the attribute type goes into the sprite name, and val carries the sign
    /// and the magnitude.
    /// </summary>
    private class ShowBuff
    {
        public int type;
        public int val;
        public ShowBuff(int t, int v)
        {
            type = t;
            val = v;
        }
    }
    /// <summary>
    /// Number of rows still tweening; when it reaches zero and the queue is empty, showFinish hides
    /// the root.
    /// </summary>
    private int m_ShowCount = 0;
    private GameObject m_Object = null;
    private List<ShowBuff> m_ShowBuff = null;
    /// <summary>
    /// -1 means no cooldown is running; any other value is the seconds since the last row appeared.
    /// </summary>
    private float m_ShowSpaceTime = -1.0f;
    /// <summary>
    /// Set when the camera moves while nothing is shown, so update repositions the root before the
    /// next row.
    /// </summary>
    private bool m_CacheAdjust = false;
    public ShowAttriChange(GameObject parent)
    {
        m_Object = new GameObject("AttriChangeShow");
        m_Object.transform.parent = parent.transform;
        m_Object.transform.localRotation = Quaternion.identity;
        m_Object.transform.localScale = Vector3.one;
        // The UIPanel lets NGUI widgets under the root render; the root stays inactive until
        // update shows the first row.
        m_Object.AddComponent<UIPanel>();

        m_ShowBuff = new List<ShowBuff>();

        // destroy must unregister these same two handlers.
        ClientEvent.singleton().registerEvent(EventId.RoleCreate, onPlayerLocalCreate, FallenTitan.FTPlayerLocal.Instance());
        ClientEvent.singleton().registerEvent(EventId.SceneCameraMoveByPlayerLocal, onCameraMove);

        m_Object.SetActive(false);
    }

    void onCameraMove(EventId eveId, EventBase eveData)
    {
        if (m_ShowBuff == null)
            return;
        if (m_Object == null)
            return;
        // While idle, skip the projection work and mark the root for a later reposition.
        if (m_ShowBuff.Count == 0 && m_Object.transform.childCount == 0)
        {
            if (!m_CacheAdjust)
                m_CacheAdjust = true;
            return;
        }
        this.adjustParentPos();
    }
    void onPlayerLocalCreate(EventId eveId, EventBase eveData)
    {
        // Reacts only to creation of the local player.
        if (eveData.ch != FallenTitan.FTPlayerLocal.Instance())
            return;
        if (m_Object == null)
            return;

        this.adjustParentPos();
    }
    /// <summary>
    /// Projects the player's world position to screen space with the scene camera, zeroes z, then
    /// maps it back to world space through the UI camera, so rows start over the character. Returns
    /// without moving the root if the scene or either camera is missing.
    /// </summary>
    void adjustParentPos()
    {
        Character localCharacter = FallenTitan.FTPlayerLocal.Instance();
        FTSceneMain scene = FTSceneManager.GetManager().getMainScene();
        if (scene == null)
            return;

        Camera sceneCamera = scene.getSceneCamera();
        if (sceneCamera == null)
            return;

        Camera uiCamera = scene.getUICamera();
        if (uiCamera == null)
            return;

        Vector3 charWorldPos = localCharacter.pos; ;
        Vector3 charScreenPos = sceneCamera.WorldToScreenPoint(charWorldPos);
        charScreenPos.z = 0;

        Vector3 charUiWorldPos = uiCamera.ScreenToWorldPoint(charScreenPos);
        m_Object.transform.position = charUiWorldPos;
    }
    /// <summary>
    /// Only enqueues; nothing appears until update dequeues the entry.
    /// </summary>
    public void showChange(int attri, int val)
    {
        m_ShowBuff.Add(new ShowBuff(attri,val));
    }

    /// <summary>
    /// Unregistering stops ClientEvent from calling handlers that use the destroyed root.
    /// </summary>
    public void destroy()
    {
        m_ShowBuff.Clear();
        UnityEngine.Object.Destroy(m_Object);

        ClientEvent.singleton().unregisterEvent(EventId.RoleCreate, onPlayerLocalCreate);
        ClientEvent.singleton().unregisterEvent(EventId.SceneCameraMoveByPlayerLocal, onCameraMove);
    }

    void registerShowInfo()
    {
        
    }

    /// <summary>
    /// 更新
    /// </summary>
    public void update()
    {
        // Cooldown ticks in scaled time; for example, three queued entries appear at about 0, 0.25
        // and 0.5 seconds, rounded to frame boundaries.
        if (m_ShowSpaceTime != -1.0f)
        {
            m_ShowSpaceTime += Time.deltaTime;
            if (m_ShowSpaceTime >= 0.25f)
                m_ShowSpaceTime = -1.0f;
        }
        if (m_ShowSpaceTime == -1.0f && m_ShowBuff.Count != 0)
        {
            if (!m_Object.activeSelf)
                m_Object.SetActive(true);
            // Applies the reposition deferred by onCameraMove.
            if (m_CacheAdjust)
            {
                this.adjustParentPos();
                m_CacheAdjust = false;
            }
            ShowBuff buff = m_ShowBuff[0];
            GameObject panel = new GameObject("PanelShow");
            panel.transform.parent = m_Object.transform;
            panel.transform.localPosition = Vector3.zero;
            panel.transform.localRotation = Quaternion.identity;
            panel.transform.localScale = Vector3.one;

            string color;
            string sprite_style_begin;
            string sprite_style_end;

            // Values of zero or more use yellow sprites with a plus sprite, and negative values
            // use blue sprites with a minus sprite; digits show only the magnitude. Example: type
            // 2, val -35 gives "blue_attribute2", "blue_-", then "blue_3" and "blue_5".
            if (buff.val >= 0)
            {
                color = "yellow_attribute" + buff.type;
                sprite_style_begin = "yellow_+";
                sprite_style_end = "yellow_";
            }
            else
            {
                color = "blue_attribute" + buff.type;
                sprite_style_begin = "blue_-";
                sprite_style_end = "blue_";
            }
           
            string val_str = Mathf.Abs(buff.val).ToString();

            // Matches the row's layer to the root so the same camera renders it.
            ZalveFen.GTSceneManager.SetLayerRecursively(panel, m_Object.layer);
            ShowAttributeInfo(panel, sprite_style_end, color, sprite_style_begin, val_str);
            TweenPosition tween = panel.AddComponent<TweenPosition>();
            tween.style = UITweener.Style.Once;
            tween.duration = 1.0f;
            tween.from = panel.transform.localPosition;
            // Subtracting (0,-150,0) raises the row 150 units, linearly over one second;
            // showFinish then destroys it.
            tween.to = panel.transform.localPosition - new Vector3(0, -150, 0);
            tween.method = UITweener.Method.Linear;
            tween.onFinished = showFinish;

            // Removes the first matching reference, which is the head that was just shown.
            m_ShowBuff.Remove(buff);
            m_ShowCount++;
            m_ShowSpaceTime = 0.0f;
        }
    }
    /// <summary>
    /// Matched by position, the arguments are: color is the digit sprite prefix, sp1 the attribute
    /// sprite and sp2 the sign sprite. Sprites are laid out left to right from one atlas loaded
    /// from Resources.
    /// </summary>
    void ShowAttributeInfo(GameObject parent, string color, string sp1, string sp2, string val)
    {
        UIAtlas atlas = Resources.Load("ui/scene_main/attribute/attribute", typeof(UIAtlas)) as UIAtlas;
        GameObject sprite1 = new GameObject("SP1");
        sprite1.transform.parent = parent.transform;
        sprite1.transform.localPosition = Vector3.zero;
        sprite1.transform.localScale = Vector3.one;
        sprite1.transform.localRotation = Quaternion.identity;

          ZalveFen.GTSceneManager.SetLayerRecursively(sprite1, sprite1.transform.parent.gameObject.layer);

        UISprite sp1Script = sprite1.AddComponent<UISprite>();
        sp1Script.atlas = atlas;
        sp1Script.spriteName = sp1;
        sp1Script.MakePixelPerfect();

        GameObject sprite2 = new GameObject("SP2");
        sprite2.transform.parent = parent.transform;
        // The offset comes from sprite1's local scale x after MakePixelPerfect, plus 20 units.
        sprite2.transform.localPosition = new Vector3(sprite1.transform.localScale.x / 2 + 20, 0, 0);
        sprite2.transform.localScale = Vector3.one;
        sprite2.transform.localRotation = Quaternion.identity;

          ZalveFen.GTSceneManager.SetLayerRecursively(sprite2, sprite2.transform.parent.gameObject.layer);

        UISprite sp2Script = sprite2.AddComponent<UISprite>();
        sp2Script.atlas = atlas;
        sp2Script.spriteName = sp2;
        sp2Script.MakePixelPerfect();

        // Each character becomes its own sprite, spaced 10 units apart to the right of the sign
        // sprite.
        for (int i = 0; i < val.Length; i++)
        {
            char c = val[i];
            GameObject sprite3 = new GameObject("num" + c);
            sprite3.transform.parent = parent.transform;
            sprite3.transform.localPosition = new Vector3(sprite2.transform.localPosition.x + (i + 1) * 10, 0, 0);
            sprite3.transform.localScale = Vector3.one;
            sprite3.transform.localRotation = Quaternion.identity;

            ZalveFen.GTSceneManager.SetLayerRecursively(sprite3, sprite3.transform.parent.gameObject.layer);

            UISprite sp3Script = sprite3.AddComponent<UISprite>();
            sp3Script.atlas = atlas;
            sp3Script.spriteName = color + c;
            sp3Script.MakePixelPerfect();
        }

        
    }
    void ShowChangeInfo(ShowBuff showBuff)
    {
        GameObject panel = new GameObject("PanelShow");
        panel.transform.parent = m_Object.transform;
        panel.transform.localPosition = Vector3.zero;
        panel.transform.localRotation = Quaternion.identity;
        panel.transform.localScale = Vector3.one;

        GameObject spShow = new GameObject("spriteshow");
        spShow.transform.parent = panel.transform;
        spShow.transform.localPosition = Vector3.zero;
        spShow.transform.localRotation = Quaternion.identity;
        spShow.transform.localScale = Vector3.one;

        GameObject sprite_att = new GameObject("sprite_att");
        sprite_att.transform.parent = spShow.transform;
    }

    /// <summary>
    /// Clamps a negative count to zero, and hides the root only when no rows remain and nothing is
    /// queued.
    /// </summary>
    void showFinish(UITweener tween)
    {
        GameObject.Destroy(tween.gameObject);
        m_ShowCount--;
        if (m_ShowCount <= 0)
        {
            if (m_ShowCount < 0)
                m_ShowCount = 0;
            if (m_ShowBuff.Count == 0)
            {
                m_Object.SetActive(false);
            }
        }
    }
}
