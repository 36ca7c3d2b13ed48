/*
 * Static helpers for NGUI-based UI code: reading the system clipboard by reflection, loading item
 * icons from the pak archive by item type, colour tags and colour parsing, grouping professions,
 * short number text, phone-number checks, layer masks and StringBuilder reuse. MoveToBag builds a
 * temporary panel that copies an item's texture, label or sprite and tweens it toward the bag
 * button, destroying it when the position tween ends. The class keeps two pieces of static state:
 * a lazily created GUIUtility instance and a cached localized suffix for large numbers.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using UnityEngine;
using FallenTitan;
using System.Linq;


public class Utility
{
    /// <summary>
    /// Created on first use by GetInstance and kept for the lifetime of the app; GetyClipboard uses
    /// it to get the GUIUtility type.
    /// </summary>
    private static GUIUtility guiUtilityInstance;

    /// <summary>
    /// Empty until the first GetNum call with a value of 10000 or more, then it holds the localized
    /// suffix for reuse.
    /// </summary>
    private static string myriad;    //占时处理万

    public static GUIUtility GetInstance()
    {
        if (guiUtilityInstance == null)
        {
            guiUtilityInstance = new GUIUtility();
        }

        return guiUtilityInstance;
    }
    /// <summary>
    /// Get the user's copy buffer
    /// </summary>
    public static string GetyClipboard()
    {
        BindingFlags bindingFlags = BindingFlags.Static | BindingFlags.NonPublic;

        GetInstance();

        Type t = guiUtilityInstance.GetType();
        // The lookup asks only for static non-public members, so a public or instance property
        // named the same is not found.
        PropertyInfo propertyInfo = t.GetProperty("systemCopyBuffer", bindingFlags);

        // For a static property the instance argument is ignored, so the value is read from the
        // type itself.
        string s = (string)propertyInfo.GetValue(guiUtilityInstance, null);

        return s;
    }
    /// <summary>
    /// 用反射方式调用所调用对象的私有方法
    /// </summary>
    /// <param name="instance">对象实例</param>
    /// <param name="methodName">方法名</param>
    /// <param name="paramters">参数</param>
    public static void InvokePrivateMethod(object instance, string methodName, params object[] paramters)
    {
        // Only non-public instance methods are searched, so public or static methods with this
        // name are not matched.
        MethodInfo methodInfo = instance.GetType().GetMethod(methodName,
            System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
        methodInfo.Invoke(instance, paramters);
    }
    /// <summary>
    /// 清空贴图
    /// </summary>
    public static void EmptyTexture(UITexture texture)
    {
        if (texture != null)
        {
            // Both the texture and the material are cleared so the widget shows nothing rather
            // than a leftover material.
            texture.mainTexture = null;
            texture.material = null;
        }
    }

    /// <summary>
    /// 添加贴图
    /// </summary>
    public static void SetTexture(uint typeId, UITexture texture)
    {
        if (texture == null)
        {
            return;
        }
        // Looks up the item definition for the id; a null result is handled by the overload below,
        // which shows a fallback icon.
        Type_Object to = Local_Type_Object.getInstance().GetObj(typeId); 
        SetTexture(to, texture);
    }
    /// <summary>
    /// 添加贴图
    /// </summary>
    public static void SetTexture(Type_Object to, UITexture texture)
    {
        if (texture == null)
        {
            return;
        }
        if (to == null)
        {
            Helper.Log("not find typeid");
            // A missing definition falls back to a fixed placeholder icon instead of leaving the
            // widget empty.
            texture.mainTexture = PakFileManager.getInstance().getTextureFromPak("icon/titu.png");
        }
        else
        {
            // The icon name is prefixed with the pak folder, e.g. "sword.png" becomes
            // "icon/sword.png"; Insert returns a new string and leaves the definition unchanged.
            texture.mainTexture = PakFileManager.getInstance().getTextureFromPak(to.m_objecticon.Insert(0, "icon/"));
        }
    }

    public static void SetShader(UITexture texture, String name)
    {
        if (texture != null)
        {
            Shader shader = Shader.Find(name);
            texture.shader = shader;
        }
    }

    public static Vector2 ComputeLabelSize(UILabel label)
    {
        if (label == null)
        {
            return Vector2.zero;
        }
        // Relative size times local scale gives the size in the parent's units, e.g. relativeSize
        // (2,1) with scale (20,20) gives (40,20).
        Vector2 size = label.relativeSize;
        size.x *= label.transform.localScale.x;
        size.y *= label.transform.localScale.y;
        return size;
    }

    //tweener curve
    public static readonly AnimationCurve mTweenCurve =
    new AnimationCurve(new Keyframe(0f, 0f, 0f, 3f), new Keyframe(1f, 1f, 0f, 0f));

    public static bool IsEquipOrFashion(Type_Object to)
    {
        if (to == null)
        {
            return false;
        }

        // Only these two kind values count as equipment or fashion; every other kind returns
        // false.
        if (to.m_kind == 10 || to.m_kind == 12)
        {
            return true;
        }

        return false;
    }
    /// <summary>
    /// 获取装备物品颜色对应颜色字符
    /// </summary>
    /// <returns></returns>
    public static string GetEquipColor(Type_Object to)
    {
        if (to == null)
        {
            return string.Empty;
        }
        return GetEquipColor(to.m_color);
    }
    /// <summary>
    /// 获取装备物品颜色对应颜色字符
    /// </summary>
    /// <returns></returns>
    public static string GetEquipColor(int color)
    {
        string str = string.Empty;
        // Returns an NGUI colour tag to put in front of label text; colours 2 to 5 get their own
        // tag and any other value, including 0 and 1, gets white.
        switch (color)
        {
            case 2:
                str = "[00FFFF]";
                break;
            case 3:
                str = "[C832FF]";
                break;
            case 4:
                str = "[FF57AE]";
                break;
            case 5:
                str = "[EF7139]";
                break;
            default:
                str = "[FFFFFF]";
                break;
        }
        return str;
    }

    public static void MoveToBag(Transform textureTrans, Transform labelTrans, Transform spriteTrans, uint typeId)
    {
        MoveToBag(textureTrans, labelTrans, spriteTrans, typeId, null);
    }
    /// <summary>
    /// 背包物品飞行效果
    /// </summary>
    public static void MoveToBag(Transform textureTrans, Transform labelTrans, Transform spriteTrans, uint typeId, List<RewardObj> list)
    {
        // Any missing scene object (main scene, bag icon or prompt anchor) ends the effect
        // silently, before anything is created.
        GTScene scene = FTSceneManager.GetManager().getMainScene();
        if (scene == null)
        {
            return;
        }

        GameObject bagBtnIcon = Main_Listen.GetMainViewIcon(scene, 4);
        if (bagBtnIcon == null)
        {
            return;
        }

        Transform anchorTrans = scene.transform.Find("prompt/Camera/Panel/Anchor");
        if (anchorTrans == null)
        {
            return;
        }

        // The start point comes from the first non-null source, in the order texture, label,
        // sprite; a sprite uses its parent's position, and with no source the origin is used.
        Vector3 pos = Vector3.zero;
        if (textureTrans != null)
        {
            pos = textureTrans.position;
        }
        else if (labelTrans != null)
        {
            pos = labelTrans.position;
        }
        else if (spriteTrans != null)
        {
            pos = spriteTrans.parent.position;
        }

        //创造UIpanel
        GameObject vainPanel = NGUITools.AddChild(anchorTrans.gameObject);
        vainPanel.layer = anchorTrans.gameObject.layer;
        Transform panelTrans = vainPanel.transform;
        panelTrans.position = pos;
        // The world position is turned into a local one, and z is clamped to at most -10 so the
        // panel sits in front, e.g. z 0 becomes -10 while z -20 stays.
        pos = panelTrans.localPosition;
        if (pos.z > -10f)
        {
            pos.z = -10f;
            panelTrans.localPosition = pos;
        }
        // The flying copies get their own UIPanel so they draw independently of the panel they
        // were copied from.
        vainPanel.AddComponent<UIPanel>();

        if (textureTrans != null)
        {
            GameObject texture = NGUITools.AddChild(vainPanel);
            texture.layer = vainPanel.layer;
            texture.transform.localPosition = textureTrans.localPosition;
            texture.transform.localScale = textureTrans.localScale;
            UITexture uitexture = texture.AddComponent<UITexture>();
            // With a type id the icon is loaded from the item definition; otherwise the source's
            // current texture is reused, which needs a UITexture on textureTrans.
            if (typeId > 0)
            {
                UI_Smithy_Common.SetTexture(typeId, uitexture);
            }
            else
            {
                UITexture tempTexture = textureTrans.GetComponent<UITexture>();
                uitexture.mainTexture = tempTexture.mainTexture;
            }
            uitexture.shader = Shader.Find("Unlit/Transparent Colored"); ;
        }

        if (labelTrans != null)
        {
            // The label and sprite are cloned under the new panel so they fly together with the
            // texture.
            MathOperation.Clone(labelTrans, panelTrans);
        }

        if (spriteTrans != null)
        {
            MathOperation.Clone(spriteTrans, panelTrans);
        }

        // GoodsFly is only added when there are rewards to pass on; an empty list is treated the
        // same as null.
        if (list != null && list.Count > 0)
        {
            GoodsFly script = vainPanel.AddComponent<GoodsFly>();
            script.list = list;
        }
        TweenPosition tweenPosition = vainPanel.AddComponent<TweenPosition>();
        TweenAlpha tweenAlpha = vainPanel.AddComponent<TweenAlpha>();
        TweenScale tweenScale = vainPanel.AddComponent<TweenScale>();
        // The shared curve has an out-tangent of 3 at the start and a flat end, so motion starts
        // fast and settles into the target.
        tweenPosition.animationCurve = mTweenCurve;
        tweenPosition.method = UITweener.Method.EaseInOut;
        tweenPosition.duration = 2f;
        tweenPosition.from = panelTrans.localPosition;
        Vector3 endVector = bagBtnIcon.transform.position;
        // The bag icon's world position is converted into the panel parent's space and raised 15
        // units, while the panel keeps its own z.
        Vector3 tempV = panelTrans.parent.InverseTransformPoint(endVector) + 15f * Vector3.up;    //加15f调整到图标中心位置
        tweenPosition.to = new Vector3(tempV.x, tempV.y, panelTrans.localPosition.z);
        tweenAlpha.animationCurve = mTweenCurve;
        tweenAlpha.method = UITweener.Method.EaseOut;
        // Alpha begins fading after 1 s over 6 s, but the panel is destroyed at 2 s when the
        // position tween ends, so it only partly fades.
        tweenAlpha.delay = 1f;
        tweenAlpha.duration = 6f;
        tweenAlpha.from = 1f;
        tweenAlpha.to = 0f;
        // Scale shrinks from full size to 0.2 between 1 s and 2 s, ending as the panel reaches the
        // bag icon.
        tweenScale.delay = 1f;
        tweenScale.from = Vector3.one;
        tweenScale.to = 0.2f * Vector3.one;
        tweenScale.duration = 1f;
        tweenPosition.Play(true);
        // The callback destroys the whole temporary panel, with its copies and the tweens on it.
        tweenPosition.onFinished = MoveToBagFinish;
    }

    /// <summary>
    /// Destroys the object that owns the finished tween, which in MoveToBag is the temporary panel.
    /// </summary>
    static void MoveToBagFinish(UITweener tween)
    {
        GameObject.Destroy(tween.gameObject);
    }

    /// <summary>
    /// 获取主角职业
    /// </summary>
    public static int GetProfession()
    {
        // Advanced classes are folded into their base group 0 to 3, e.g. P_ICEMAGE gives 1; any
        // value not listed is returned unchanged.
        int profession = FTPlayerLocal.roleInfo.m_profession;
        Profession pro = (Profession)profession;
        switch (pro)
        {
            case Profession.P_WARRIOR://考虑转职后职业还是一样的处理
            case Profession.P_FIGHTGOD:
            case Profession.P_MADWARRIOR:
                profession = 0;
                break;
            case Profession.P_MAGE:
            case Profession.P_ICEMAGE:
            case Profession.P_FIREMAGE:
                profession = 1;
                break;
            case Profession.P_ARCHER:
            case Profession.P_MAGICMAN:
            case Profession.P_RANGER:
                profession = 2;
                break;
            case Profession.P_SAINTS:	//圣职
            case Profession.P_LIGHTKNIGHTS:	//光骑士
            case Profession.P_DARKKNIGHTS:	//暗骑士
                profession = 3;
                break;
        }
        return profession;
    }

    /// <summary>
    /// 获取职业美文字
    /// </summary>
    public static Profession GetProfession(int profession)
    {
        try
        {
            // The raw number is returned as a Profession value.
            Profession pro = (Profession)profession;
            return pro;
        }
        catch (ArgumentException ex)
        {
            Helper.LogError(ex.Message);
            return Profession.P_ProfessionCount;
        }
    }

    /// <summary>
    /// 当前副本是否由灵引指向
    /// </summary>
    public static bool IsFbByGuide(GuideEnum guide)
    {
        // Only these three guide values point at a dungeon; all others return false.
        if (guide == GuideEnum.findFb || guide == GuideEnum.eliteFb || guide == GuideEnum.devilFb)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// 颜色字符串转换颜色
    /// </summary>
    public static Color StringToColor(string str)
    {
        // Expects the 8-character tag form made by GetEquipColor, e.g. "[FF8000]" gives r 1, g
        // 128/255 ≈ 0.502, b 0; the first and last characters are skipped and alpha stays 1.
        if (str.Length != 8)
        {
            return Color.white;
        }
        Color color = Color.white;
        // Convert.ToInt32 with base 16 throws a FormatException when a pair is not hex.
        color.r = Convert.ToInt32(str.Substring(1, 2), 16) * 1f / 255;
        color.g = Convert.ToInt32(str.Substring(3, 2), 16) * 1f / 255;
        color.b = Convert.ToInt32(str.Substring(5, 2), 16) * 1f / 255;
        return color;
    }
    /// <summary>
    /// rgb颜色转换颜色
    /// </summary>
    public static Color RGBToColor(int r, int g, int b)
    {
        Color color = Color.white;
        // Each channel from 0 to 255 is scaled to 0 to 1, and alpha stays at 1.
        color.r = r * 1f / 255;
        color.g = g * 1f / 255;
        color.b = b * 1f / 255;
        return color;
    }
    /// <summary>
    /// 32位格式的数字
    /// </summary>
    public static string GetNum(int num)
    {
        // Values below 10000, including all negative ones, are printed in full.
        if (num < 10000)
        {
            return num.ToString();
        }
        if (string.IsNullOrEmpty(myriad))
        {
            myriad = Localization.Localize("billion 0");
        }
        // Larger values are divided by 10000 with the remainder dropped and put in front of the
        // suffix, e.g. 123456 gives "12" followed by the suffix.
        return myriad.Insert(0, (num / 10000).ToString());
    }
    /// <summary>
    /// 判断手机号是否正确
    /// </summary>
    public static bool PhoneIsRight(string phone)
    {
        // A valid number has exactly 11 characters, all ASCII digits 0 to 9; null or empty input
        // is rejected.
        if (string.IsNullOrEmpty(phone) || phone.Length != 11)
        {
            return false;
        }
        for (int i = 0; i < phone.Length; i++)
        {
            if (phone[i] < '0' || phone[i] > '9')
            {
                return false;
            }
        }
        return true;
    }
    /// <summary>
    /// Returns a mask with the specified layers included.
    /// </summary>

    static public int OnlyIncluding(params int[] layers)
    {
        return MakeMask(layers);
    }

    /// <summary>
    /// Returns a mask with all but specified layers included.
    /// </summary>

    static public int EverythingBut(params int[] layers)
    {
        // Bitwise NOT of the mask built from the listed layers.
        return ~MakeMask(layers);
    }
    /// <summary>
    /// Create a bitmask from the specified set of layers.
    /// </summary>

    static private int MakeMask(params int[] layers)
    {
        int val = 0;

        for (int i = 0; i < layers.Length; ++i)
        {
            // Masking with 0x1F keeps the shift between 0 and 31, e.g. layers 8 and 9 give 0x300;
            // a repeated layer sets the same bit again.
            val |= 1 << (layers[i] & 0x1F);
        }
        return val;
    }
    /// <summary>
    /// 初始化string builder
    /// </summary>
    public static void InitStringBuilder(ref StringBuilder builder, params object[] array)
    {
        // Passed by ref so a null builder can be replaced with a new one; an existing builder is
        // cleared and reused.
        if (builder == null)
        {
            builder = new StringBuilder();
        }
        else
        {
            builder.Remove(0, builder.Length);
        }
        if (array != null && array.Length > 0)
        {
            // Each item is appended in order through Append(object), which uses the item's
            // ToString.
            for (int i = 0; i < array.Length; i++)
            {
                builder.Append(array[i]);
            }
        }
    }
}
