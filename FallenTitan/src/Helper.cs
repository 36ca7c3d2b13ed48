/*
 * Static helpers for a Unity game using NGUI. They cover child lookup and layer setting over
 * transform hierarchies, coroutine loaders that place an asynchronously created object under a
 * parent, and single-value reads from the local config tables. They also do screen-rect and
 * drag-offset arithmetic, small string checks and formatting, and path-based setters for labels,
 * sprites, textures, inputs, checkboxes and buttons. Most UI setters resolve a relative path under
 * a root Transform with Transform.Find and return null or false at the first missing piece. Held
 * state is limited to p_SpacailVector3 and a lazily loaded atlas.
 */
using ZalveFen;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;

public class Helper
{
    public delegate void ChildDelegate(GameObject child, object userData);
    /// <summary>
    /// postAttack's field initializers copy this value into tmpHitSpeed and tmpHitAcceleration as
    /// each instance is built. Because it is a mutable static rather than readonly, assigning it
    /// changes the defaults of later postAttack objects.
    /// </summary>
    public static Vector3 p_SpacailVector3 = new Vector3(-10000f, -10000f, -10000f);
    /// <summary>
    /// Cache for getPublicAtlas; it stays null until the first call loads it.
    /// </summary>
    private static UIAtlas p_PublicAtlas = null;

    /// <summary>
    /// Resolves className with Type.GetType, then asks the owning assembly to create an instance
    /// through a parameterless constructor. Each failure returns null, and only an unresolved type
    /// reaches LogError.
    /// </summary>
    public static object createObjectByString(string className)
    {
        Type ty = Type.GetType(className);
        if (ty == null)
        {
            LogError("Helper::createObjectByString str name class is not exist:" + className);
            return null;
        }
        Assembly ass = Assembly.GetAssembly(ty);
        if (ass == null)
        {
            return null;
        }
        object obj = ass.CreateInstance(className);
        if (obj == null)
        {
            return null;
        }
        return obj;
    }

    /// <summary>
    /// After DeleteNullChar, drops the first and last character and splits the rest on commas, so
    /// "(1.5,2,3)" becomes Vector3(1.5, 2, 3). Null, empty or a part count other than three yields
    /// Vector3.zero, while a non-numeric part throws from Convert.ToSingle.
    /// </summary>
    public static Vector3 stringToVector3(string vector)
    {
        if (string.IsNullOrEmpty(vector))
        {
            return Vector3.zero;
        }
        vector = FTComponent.DeleteNullChar(vector);
        string[] temp = vector.Substring(1, vector.Length - 2).Split(new string[] { "," }, StringSplitOptions.None);
        if (temp.Length == 3)
        {
            return new Vector3(Convert.ToSingle(temp[0]),
                               Convert.ToSingle(temp[1]),
                               Convert.ToSingle(temp[2]));
        }
        return Vector3.zero;
    }

    /// <summary>
    /// GetComponentsInChildren without includeInactive skips inactive objects but includes parent
    /// itself, and del runs once for every matching name, not just the first.
    /// </summary>
    public static void foreachChildRecursive(GameObject parent, string childName, ChildDelegate del, object userData)
    {
        Transform[] transformArr = parent.GetComponentsInChildren<Transform>();
        foreach (Transform child in transformArr)
        {
            if (child.gameObject.name == childName)
            {
                del(child.gameObject, userData);
            }
        }
    }

    /// <summary>
    /// Unlike foreachChildRecursive, this passes includeInactive true, and it returns the first
    /// name match in the array's order, which can be parent itself.
    /// </summary>
    public static GameObject findChild(GameObject parent, string childName)
    {
        Transform[] transformArr = parent.GetComponentsInChildren<Transform>(true);
        foreach (Transform child in transformArr)
        {
            if (child.gameObject.name == childName)
            {
                return child.gameObject;
            }
        }
        return null;
    }

    /// <summary>
    /// Collects decimal digits most significant first by inserting at the front: 407 yields [7],
    /// then [0, 7], then [4, 0, 7], and stops because 10^3 = 1000 &gt; 407. Zero gives an empty
    /// list because 10^0 = 1 already exceeds it, and the sign is discarded.
    /// </summary>
    public static void splitNum(int num, out List<int> outData)
    {
        outData = new List<int>();
        num = Mathf.Abs(num);
        for (int i = 0; Math.Pow(10, i) <= num; i++)
        {
            int n = (int)Math.Pow(10, i);
            int temp = num / n;
            temp %= 10;
            outData.Insert(0, temp);
        }
    }

    /// <summary>
    /// Compares exact runtime types, so an instance of a subclass of T returns false; obj must be
    /// non-null for GetType.
    /// </summary>
    public static bool equalType<T>(object obj) where T : class
    {
        if (obj.GetType() == typeof(T))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Coroutine. The created object is handed back through holder.obj because an iterator cannot
    /// return a value, and holder is left untouched on failure. The nested StartCoroutine on the
    /// scene manager makes this coroutine wait until the load finishes.
    /// </summary>
    public static IEnumerator loadObject(string resName, GTResourceManager.GameObjectHolder holder, GameObject parent)
    {
        if (parent == null)
        {
            yield break;
        }
        GTResourceManager.GameObjectHolder tmpHolder = new GTResourceManager.GameObjectHolder();
        yield return FTSceneManager.GetManager().StartCoroutine(GTResourceManager.CreateGameObjectAsyncFromAssetBundle(tmpHolder, resName, true));
        if (tmpHolder.obj == null)
        {
            yield break;
        }
        // Unity reports a destroyed object as null, so this recheck after the load catches a
        // parent destroyed in the meantime, and the new object is destroyed instead of left
        // without a parent.
        if (parent == null)
        {
            UnityEngine.Object.Destroy(tmpHolder.obj);
            yield break;
        }
        holder.obj = tmpHolder.obj;
        // Local position, rotation and scale are reset after parenting so the object sits at the
        // parent's origin, then SetLayerRecursively applies the parent's layer.
        Transform tran = holder.obj.transform;
        tran.parent = parent.transform;
        tran.localPosition = Vector3.zero;
        tran.localRotation = Quaternion.identity;
        tran.localScale = Vector3.one;
        GTSceneManager.SetLayerRecursively(holder.obj, parent.layer);
    }

    /// <summary>
    /// Same flow as loadObject, but the object is created from Resources instead of an asset
    /// bundle.
    /// </summary>
    public static IEnumerator loadObjectFromResource(string resName, GTResourceManager.GameObjectHolder holder, GameObject parent)
    {
        if (parent == null)
        {
            yield break;
        }
        GTResourceManager.GameObjectHolder tmpHolder = new GTResourceManager.GameObjectHolder();
        yield return FTSceneManager.GetManager().StartCoroutine(GTResourceManager.CreateGameObjectAsyncFromResource(tmpHolder, resName, true));
        if (tmpHolder.obj == null)
        {
            yield break;
        }
        if (parent == null)
        {
            UnityEngine.Object.Destroy(tmpHolder.obj);
            yield break;
        }
        holder.obj = tmpHolder.obj;
        Transform tran = holder.obj.transform;
        tran.parent = parent.transform;
        tran.localPosition = Vector3.zero;
        tran.localRotation = Quaternion.identity;
        tran.localScale = Vector3.one;
        GTSceneManager.SetLayerRecursively(holder.obj, parent.layer);
    }

    public static void setAnimSpeed(AnimationState state, float speed)
    {
        // Requested speeds are multiplied by the global p_AnimSpeedUp factor, so a speed of 1 with
        // a factor of 2 plays at 2.
        state.speed = speed * GTResourceManager.p_AnimSpeedUp;
    }

    /// <summary>
    /// Returns a bracketed color tag for grades 1 to 5; any other grade logs and falls back to the
    /// grade 1 tag.
    /// </summary>
    public static string getGradeColorStr(int grade)
    {
        switch (grade)
        {
            case 1: return "[FFFFFF]";
            case 2: return "[4FE0FF]";
            case 3: return "[9E48FF]";
            case 4: return "[FF9191]";
            case 5: return "[FF4D24]";
            default:
                LogError("Helper::getGradeColorStr error: no exist grade = " + grade);
                return "[FFFFFF]";
        }
    }
    /// <summary>
    /// With is_angle, each negative component gets 360 added once, so -90 compared with 270 becomes
    /// 270 against 270 and matches. Every axis must then differ by at most judge_range, measured as
    /// the absolute difference modulo 360.
    /// </summary>
    public static bool JudgeIsEnd(Vector3 start, Vector3 end, bool is_angle, float judge_range)
    {
        if (is_angle)
        {
            start.x = start.x < 0 ? start.x + 360 : start.x;
            start.y = start.y < 0 ? start.y + 360 : start.y;
            start.z = start.z < 0 ? start.z + 360 : start.z;
            end.x = end.x < 0 ? end.x + 360 : end.x;
            end.y = end.y < 0 ? end.y + 360 : end.y;
            end.z = end.z < 0 ? end.z + 360 : end.z;
        }
        bool isEndX = Mathf.Abs(start.x - end.x) % 360 <= judge_range;
        bool isEndY = Mathf.Abs(start.y - end.y) % 360 <= judge_range;
        bool isEndZ = Mathf.Abs(start.z - end.z) % 360 <= judge_range;
        return isEndX && isEndY && isEndZ;
    }
    /// <summary>
    /// Sets the named layer on each object the search returns; inactive objects are skipped by
    /// GetComponentsInChildren.
    /// </summary>
    public static void SetLayer(Transform root, string layer_name)
    {
        if (root == null)
        {
            return;
        }
        Transform[] transform_arr = root.GetComponentsInChildren<Transform>();
        foreach (Transform child in transform_arr)
        {
            child.gameObject.layer = LayerMask.NameToLayer(layer_name);
        }
    }

    /// <summary>
    /// The enum value is cast straight to a Unity layer index, so LAYER members must carry the
    /// matching layer numbers.
    /// </summary>
    public static void SetLayer(GameObject root, GTSceneManager.LAYER layer)
    {
        if (root == null)
        {
            return;
        }
        Transform[] transform_arr = root.GetComponentsInChildren<Transform>();
        foreach (Transform child in transform_arr)
        {
            child.gameObject.layer = (int)layer;
        }
    }

    /// <summary>
    /// The query result replaces localitem through the out call only when the LocalConifg singleton
    /// exists; otherwise the item the caller passed in is read. Only the first row is read, and 0
    /// is returned when there is no row or column_name is empty. The item comes back through ref so
    /// the caller can close it, as GetSkillCommandByID does.
    /// </summary>
    public static int readLocalTableToInt(string sql, ref localItem localitem, string column_name)
    {
        if (LocalConifg.getInstance() != null)
        {
            LocalConifg.getInstance().getLocalItem(sql, out localitem);
        }
        if (localitem != null && !string.IsNullOrEmpty(column_name))
        {
            if (localitem.read())
            {
                return localitem.getByColumnName(column_name, 0);
            }
        }
        return 0;
    }

    /// <summary>
    /// String version of readLocalTableToInt with the same lookup and ref rules, returning
    /// string.Empty where that one returns 0.
    /// </summary>
    public static string readLocalTableToStr(string sql, ref localItem localitem, string column_name)
    {
        if (LocalConifg.getInstance() != null)
        {
            LocalConifg.getInstance().getLocalItem(sql, out localitem);
        }
        if (localitem != null && !string.IsNullOrEmpty(column_name))
        {
            if (localitem.read())
            {
                return localitem.getByColumnName(column_name, string.Empty);
            }
        }
        return string.Empty;
    }

    public static CharacterCommand GetSkillCommandByID(int skill_id)
    {
        localItem cd = null;
        string cmd = "SELECT skillaction FROM type_skill where id = " + skill_id;
        string temp = readLocalTableToStr(cmd, ref cd, "skillaction");
        try
        {
            // The skillaction text must equal a CharacterCommand member name; an empty or unknown
            // value lands in the catch, which also closes cd.
            CharacterCommand com = (CharacterCommand)Enum.Parse(typeof(CharacterCommand), temp);
            if (cd != null)
            {
                cd.close();
            }
            return com;
        }
        catch (ArgumentException e)
        {
            if (cd != null)
            {
                cd.close();
            }
            Debug.LogException(e);
            // If the column value is null, Enum.Parse throws ArgumentNullException, which derives
            // from ArgumentException and so also ends here as CC_None.
            return CharacterCommand.CC_None;
        }
    }

    /// <summary>
    /// Measures each edge gap as an absolute distance: left and up come from the first corner pair,
    /// right and down from the second. Big (0,0)-(100,80) and small (10,5)-(90,70) give (10, 10, 5,
    /// 10).
    /// </summary>
    public static Vector4 ComputeRectsBounds(Vector2 BigLeft, Vector2 BigRight, Vector2 SmallLeft, Vector2 SmallRight)
    {
        float left_offect = Mathf.Abs(BigLeft.x - SmallLeft.x);
        float right_offect = Mathf.Abs(BigRight.x - SmallRight.x);
        float up_offect = Mathf.Abs(BigLeft.y - SmallLeft.y);
        float down_offect = Mathf.Abs(BigRight.y - SmallRight.y);
        return new Vector4(left_offect, right_offect, up_offect, down_offect);
    }

    /// <summary>
    /// x左，y右，z上，w下
    /// </summary>
    public static Vector4 ComputeRectsBounds(Vector4 big, Vector4 small)
    {
        Vector2 TopLeft = new Vector2(big.x, big.y);
        Vector2 BottomRight = new Vector2(big.z, big.w);
        float top = Screen.width;
        float right = Screen.height;
        Vector2 BottomLeft = new Vector2(0, right);
        Vector2 TopRight = new Vector2(top, 0);
        return ComputeRectsBounds(TopLeft, BottomRight, BottomLeft, TopRight);
    }

    /// <summary>
    /// Projects the node's world position through the current UI camera and uses half its
    /// localScale as half extents, returning (left, top, right, bottom) with y growing upward.
    /// Center (400, 300) and scale (100, 50) give (350, 325, 450, 275). A missing root, node or
    /// camera gives Vector4.zero.
    /// </summary>
    public static Vector4 GetScreenPos(Transform root, string path)
    {
        if (root == null)
        {
            return Vector4.zero;
        }
        Transform tranMask = root.Find(path);
        if (tranMask == null)
        {
            return Vector4.zero;
        }
        if (UICamera.currentCamera == null)
        {
            return Vector4.zero;
        }
        Vector3 center = UICamera.currentCamera.WorldToScreenPoint(tranMask.position);
        Vector2 temLeftTop = Vector2.zero;
        Vector2 temRightDown = Vector2.zero;
        float half_width = tranMask.transform.localScale.x / 2;
        float half_height = tranMask.transform.localScale.y / 2;
        temLeftTop.x = center.x - half_width;
        temLeftTop.y = center.y + half_height;
        temRightDown.x = center.x + half_width;
        temRightDown.y = center.y - half_height;
        return new Vector4(temLeftTop.x, temLeftTop.y, temRightDown.x, temRightDown.y);
    }

    /// <summary>
    /// Uses the left bound for a non-negative x step and the right bound otherwise, and the down
    /// bound for a non-negative y step and the up bound otherwise. Each axis keeps its step only
    /// while the bound's magnitude is strictly larger: bounds (20, 5, 8, 3) with step (10, -4) give
    /// (10, -4), while step (30, -4) zeroes x and gives (0, -4).
    /// </summary>
    public static Vector2 ComputeMoveOffect(/*left,right,up,down*/Vector4 bounds, Vector2 step)
    {
        Vector2 bound = Vector2.zero;
        if (step.x >= 0)
        {
            if (step.y >= 0)
            {
                bound.Set(bounds.x, bounds.w);
            }
            else
            {
                bound.Set(bounds.x, bounds.z);
            }
        }
        else
        {
            if (step.y >= 0)
            {
                bound.Set(bounds.y, bounds.w);
            }
            else
            {
                bound.Set(bounds.y, bounds.z);
            }
        }

        float left = Math.Abs(bound.x) > Math.Abs(step.x) ? step.x : 0.0f;
        float up = Math.Abs(bound.y) > Math.Abs(step.y) ? step.y : 0.0f;
        Vector2 off = Vector2.zero;
        off.Set(left, up);
        return off;
    }
    /// <summary>
    /// Sets the UILabel text at path and calls MarkAsChangedLite; returns null if the root, the
    /// node or the label is missing.
    /// </summary>
    public static UILabel ChangeLabeText(Transform root, string path, string txt)
    {
        if (root == null)
        {
            return null;
        }
        Transform tran_label = root.Find(path);
        if (tran_label == null)
        {
            return null;
        }
        UILabel label = tran_label.GetComponent<UILabel>();
        if (label == null)
        {
            return null;
        }
        label.text = txt;
        label.MarkAsChangedLite();
        return label;
    }
    /// <summary>
    /// Same as the three-argument overload, but also sets lineWidth to length before the text.
    /// </summary>
    public static UILabel ChangeLabeText(Transform root, string path, string txt, int length)
    {
        if (root == null)
        {
            return null;
        }
        Transform tran_label = root.Find(path);
        if (tran_label == null)
        {
            return null;
        }
        UILabel label = tran_label.GetComponent<UILabel>();
        if (label == null)
        {
            return null;
        }
        label.lineWidth = length;
        label.text = txt;
        label.MarkAsChangedLite();
        return label;
    }

    /// <summary>
    /// Prefixes "icon/", so "hero/a" is requested from the pak file as "icon/hero/a"; null means
    /// the manager or the texture is missing.
    /// </summary>
    public static Texture2D GetTexByPath(string path)
    {
        string full_path = "icon/" + path;
        if (PakFileManager.getInstance() == null)
        {
            return null;
        }
        Texture2D texture = PakFileManager.getInstance().getTextureFromPak(full_path);
        if (texture == null)
        {
            return null;
        }
        return texture;
    }
    /// <summary>
    /// root具体路径上的Icon图标
    /// </summary>
    /// <param name="icon_path">完整的Icon路径，用于寻找图标</param>
    public static Transform ChangeTexture(Transform root, string path, string icon_path)
    {
        if (root == null || string.IsNullOrEmpty(icon_path))
        {
            return null;
        }
        Transform icon_tra = root.Find(path);
        if (icon_tra == null)
        {
            return null;
        }
        UITexture icon_texture = icon_tra.GetComponent<UITexture>();
        Texture2D temTex = GetTexByPath(icon_path);
        if (temTex == null)
        {
            return null;
        }
        icon_texture.mainTexture = temTex;
        icon_texture.MakePixelPerfect();
        return icon_texture.transform;
    }
    /// <summary>
    /// Root下面所有的UIChickBox，复选框
    /// </summary>
    public static void SetCheckBoxState(Transform root, bool is_check)
    {
        if (root == null)
        {
            return;
        }
        UICheckbox[] cks = root.GetComponentsInChildren<UICheckbox>();
        foreach (UICheckbox ck in cks)
        {
            ck.isChecked = is_check;
        }
    }

    /// <summary>
    /// path下的所有UIChickBox
    /// </summary>
    public static void SetCheckBoxState(Transform root, string path, bool is_check)
    {
        if (root == null)
        {
            return;
        }
        Transform tran = root.Find(path);
        if (tran == null)
        {
            return;
        }
        UICheckbox[] cks = tran.GetComponentsInChildren<UICheckbox>();
        foreach (UICheckbox ck in cks)
        {
            ck.isChecked = is_check;
        }
    }
    /// <summary>
    /// 获得输入框内的文本
    /// </summary>
    public static string GetInputTxt(Transform root, string path)
    {
        if (root == null || string.IsNullOrEmpty(path))
        {
            return string.Empty;
        }
        Transform input_tran = root.Find(path);
        if (input_tran != null)
        {
            UIInput input = input_tran.GetComponent<UIInput>();
            if (input != null)
            {
                path = input.text;
                input_tran = input.transform.FindChild("Label");
                if (string.IsNullOrEmpty(input.text) && input_tran != null)
                {
                    UILabel temLe = input_tran.GetComponent<UILabel>();
                    if (temLe != null)
                    {
                        temLe.password = false;
                    }
                }
                return path;
            }
        }
        return string.Empty;
    }
    /// <summary>
    /// 改变输入框的内容
    /// </summary>
    public static UIInput ChangeInputText(Transform root, string path, string content)
    {
        if (root == null)
        {
            return null;
        }
        Transform label_tran = root.Find(path);
        if (label_tran == null)
        {
            return null;
        }
        UIInput input = label_tran.GetComponent<UIInput>();
        if (input != null)
        {
            input.text = content;
            return input;
        }
        return null;
    }
    /// <summary>
    /// 可见性
    /// </summary>
    public static Transform SetVisible(Transform root, string path, bool is_visible)
    {
        if (root == null)
        {
            return null;
        }
        Transform tran_label = root.Find(path);
        if (tran_label != null)
        {
            tran_label.gameObject.SetActive(is_visible);
            return tran_label;
        }
        return null;
    }

    /// <summary>
    /// 克隆obj为parent的子物体
    /// </summary>
    /// <param name="name">设定的新名称</param>
    /// <param name="postion">本地坐标系下的位置</param>
    public static GameObject AddObj(GameObject parent, GameObject target, Vector3 postion, string name)
    {
        if (target == null || parent == null)
            return null;
        Vector3 scale = target.transform.localScale;
        GameObject obj = UnityEngine.Object.Instantiate(target) as GameObject;
        obj.layer = LayerMask.NameToLayer("MYUI");
        obj.transform.parent = parent.transform;
        obj.transform.localScale = scale;
        obj.name = name;
        obj.transform.localPosition = postion;
        obj.SetActive(true);
        return obj;
    }

    /// <summary>
    /// 获得Checkbox的编号
    /// </summary>
    public static int GetCheckBoxId(string check_name)
    {
        if (string.IsNullOrEmpty(check_name))
        {
            return -1;
        }
        try
        {
            int index = check_name.IndexOf('_');
            int len = check_name.Length - index - 1;
            int layer = -1;
            if (len > 0)
            {
                layer = int.Parse(check_name.Substring(check_name.Length - len, len));
            }
            return layer;
        }
        catch (Exception ex)
        {
            LogError("Cannot Convert  " + check_name + ex);
        }
        return -1;
    }
    /// <summary>
    /// 改变label的文字后，重新设置一下尺寸，跟着会改变对象的size
    /// </summary>
    public static Vector2 ComputeLabelSize(GameObject obj)
    {
        if (obj == null)
        {
            return Vector2.zero;
        }
        return ComputeLabelSize(obj.transform);
    }
    /// <summary>
    /// 改变label的文字后，重新设置一下尺寸，跟着会改变对象的size
    /// </summary>
    public static Vector2 ComputeLabelSize(Transform obj)
    {
        if (obj == null)
        {
            return Vector2.zero;
        }
        UILabel temLe = obj.GetComponent<UILabel>();
        if (temLe != null)
        {
            Vector2 size = temLe.relativeSize;
            if (!string.IsNullOrEmpty(temLe.text))
            {
                return new Vector2(obj.localScale.x * size.x, obj.localScale.y * size.y);
            }
            return Vector2.zero;
        }
        return Vector2.zero;
    }
    /// <summary>
    /// 改变精灵的图，让图片以原始比例呈现,并且需要手动启动一下精灵
    /// </summary>
    public static UISprite ChangeSprite(GameObject obj, string pic_name)
    {
        if (obj == null)
        {
            return null;
        }
        UISprite icon = obj.GetComponent<UISprite>();
        if (icon == null)
        {
            return null;
        }
        icon.spriteName = pic_name;
        icon.MakePixelPerfect();
        icon.gameObject.SetActive(true);
        return icon;
    }
    /// <summary>
    /// 改变精灵的图，让图片以原始比例呈现,并且需要手动启动一下精灵
    /// </summary>
    public static UISprite ChangeSprite(Transform root, string path, string pic_name)
    {
        if (root == null)
        {
            return null;
        }
        Transform tran = root.Find(path);
        if (tran == null)
        {
            return null;
        }
        return ChangeSprite(tran.gameObject, pic_name);
    }
    /// <summary>
    /// 设定该游戏物体的激活状态
    /// </summary>
    public static GameObject SetGameobjectActiveState(Transform parent, string path, bool isable)
    {
        if (parent == null)
        {
            return null;
        }
        Transform trans = parent.Find(path);
        if (trans != null)
        {
            if (!(trans.gameObject.activeSelf && isable))
            {
                trans.gameObject.SetActive(isable);
            }
            return trans.gameObject;
        }
        return null;
    }
    public static void Log(object str)
    {
    }
    public static void Log(object str, UnityEngine.Object obj)
    {
    }
    public static void LogError(object str)
    {
    }
    public static void LogError(object str, UnityEngine.Object obj)
    {
    }
    public static void LogWarning(object str)
    {
    }
    public static void LogWarning(object str, UnityEngine.Object obj)
    {
    }

    /// <summary>
    /// Matches any single character from U+4E00 to U+9FA5, inside the CJK Unified Ideographs block;
    /// a null content throws from Regex.IsMatch.
    /// </summary>
    public static bool HasChinese(string content)
    {
        string pattern = @"[\u4e00-\u9fa5]"; //汉字
        if (Regex.IsMatch(content, pattern))
        {
            Log("HasChinese");
            return true;
        }
        Log("Has Not Chinese");
        return false;
    }


    /// <summary>
    /// Char.IsNumber accepts any Unicode numeric character, not only ASCII digits, and rejects
    /// signs, so "-5" is false; the empty string is also false.
    /// </summary>
    public static bool isInterger(string str)
    {
        if (str == string.Empty)
        {
            return false;
        }
        foreach (char i in str)
        {
            if (Char.IsNumber(i))
            {
                continue;
            }
            return false;
        }
        return true;
    }
    /// <summary>
    /// Accepts ASCII letters and digits only, and at least one of them; the empty string fails the
    /// + quantifier.
    /// </summary>
    public static bool isIntergerOrLetter(string content)
    {
        Regex rx = new Regex("^[A-Za-z0-9]+$");
        return rx.IsMatch(content);
    }

    /// <summary>
    /// Loads the atlas on first use; if loading fails, the cache stays null and the next call tries
    /// again.
    /// </summary>
    public static UIAtlas getPublicAtlas()
    {
        if (p_PublicAtlas == null)
        {
            p_PublicAtlas = Resources.Load("ui/public/NormAtlas", typeof(UIAtlas)) as UIAtlas;
        }
        return p_PublicAtlas;
    }

    /// <summary>
    /// Level 3 gives "TopDeul_3"; negative levels give string.Empty.
    /// </summary>
    public static string getDeulLvSprite(int lv)
    {
        if (lv < 0)
        {
            return string.Empty;
        }
        return "TopDeul_" + lv;
    }

    /// <summary>
    /// N0 inserts the current culture's group separators with no decimals, e.g. 1234567 as
    /// "1,234,567" under en-US; negative amounts return "0".
    /// </summary>
    public static string MoneyFormatInput(long num)
    {
        string money = "0";
        if (num >= 0)
        {
            money = string.Format("{0:N0}", num);
        }
        return money;
    }
    /// <summary>
    /// Appends the millisecond component after a colon to the default string form of the local
    /// time.
    /// </summary>
    public static string GetCurrentTimeWithMillisecond()
    {
        return DateTime.Now.ToString() + ":" + DateTime.Now.Millisecond.ToString();
    }

    /// <summary>
    /// Isgray true sets the color to (0, 0, 0) with alpha 1 and false sets white; returns true only
    /// when a UISprite at path was recolored.
    /// </summary>
    public static bool ChangeSpriteColor(Transform root, string path, bool Isgray)
    {
        Color temColor = Color.white;
        if (Isgray)
        {
            temColor = new Color(0, 0, 0);
        }
        if (root != null)
        {
            Transform tran_sprite = root.Find(path);
            if (tran_sprite != null)
            {
                UISprite sprite = tran_sprite.GetComponent<UISprite>();
                if (sprite != null)
                {
                    sprite.color = temColor;
                    return true;
                }
            }
        }
        return false;
    }
    public static bool ChangeSpriteColor(Transform tran_sprite, bool Isgray)
    {
        Color temColor = Color.white;
        if (Isgray)
        {
            temColor = new Color(0, 0, 0);
        }
        if (tran_sprite != null)
        {
            UISprite sprite = tran_sprite.GetComponent<UISprite>();
            if (sprite != null)
            {
                sprite.color = temColor;
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Enables or disables the BoxCollider according to State and recolors every active UISprite
    /// under the button, including its own, passing !State as the gray flag.
    /// </summary>
    public static void SetButtonClickState(Transform Btn_tran, bool State)
    {
        if (Btn_tran != null)
        {
            BoxCollider box_collider = Btn_tran.GetComponent<BoxCollider>();
            if (box_collider != null)
            {
                box_collider.enabled = State;
            }
            UISprite[] sprites = Btn_tran.GetComponentsInChildren<UISprite>();
            if (sprites != null)
            {
                foreach (UISprite sp in sprites)
                {
                    Helper.ChangeSpriteColor(sp.transform, !State);
                }
            }
        }
    }
    /// <summary>
    /// Resolves path under Parent and applies the Transform overload; does nothing if either one is
    /// missing.
    /// </summary>
    public static void SetButtonClickState(Transform Parent, string path, bool State)
    {
        if (Parent != null)
        {
            Transform Btn_tran = Parent.Find(path);
            if (Btn_tran != null)
            {
                SetButtonClickState(Btn_tran, State);
            }
        }
    }
}
