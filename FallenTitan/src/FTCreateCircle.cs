/*
 * Builds a ring of UISprite bars around a centre point and greys them one at a time as a repeating
 * countdown. Awake creates the inactive sprites once, named bar00 upward. ResetCircle whitens and
 * shows them and starts the coroutine that greys them at a fixed interval. Update restarts the
 * cycle whenever Reset is set and the previous cycle has finished. StopCircle whitens and hides
 * the bars and clears Reset, which ends the repetition. All lookups find bars by the names that
 * AddStrNull produces, so creation and lookup must build names the same way.
 */
using UnityEngine;
using System.Collections;
public class FTCreateCircle : MonoBehaviour
{
    /// <summary>
    /// Holds the most recently awakened instance.
    /// </summary>
    public static FTCreateCircle current;

    public delegate void OnFinished(GameObject obj);
    /// <summary>
    /// Invoked with this GameObject each time a full greying cycle completes.
    /// </summary>
    public OnFinished m_on_finished;

    private Transform m_circle;
    public Vector3 m_center_pos = Vector3.zero;
    public float m_interval_seconds = 0.2f;
    /// <summary>
    /// Update watches this flag: while it is true, each finished cycle immediately starts another.
    /// </summary>
    public bool Reset;
    /// <summary>
    /// Starts true so that the first Update with Reset set can begin a cycle.
    /// </summary>
    private bool m_is_finished = true;
    public float m_radius = 0;
    private int m_bar_nums;
    public UIAtlas public_atlas; //子弹条的原子图集

    private readonly float pi = 3.14f;
    private readonly float Interval_Angle = 30;

    /// <summary>
    /// The sprites are built here, so public_atlas and m_radius must already be set, for example
    /// from the inspector. Without an atlas CreateSprite creates nothing.
    /// </summary>
    void Awake()
    {
        m_circle = transform;
        // 360 / 30 = 12, so the loops below run for indices 0 to 12 inclusive.
        m_bar_nums = 360 / (int)Interval_Angle;
        CreateCircle();
        current = this;
    }

    /// <summary>
    /// 创建子弹条 
    /// </summary>
    private void CreateCircle()
    {
        if (m_circle == null)
            return;
        Vector3 a_pos = m_center_pos;
        float angle = 0;
        // Angle 0 lies straight up from the centre and grows toward +x. For example, i = 3 gives
        // angle 90, about 1.57 radians, so the bar sits at (centre.x + radius, centre.y).
        for (int i = 0; i <= m_bar_nums; i++)
        {
            angle = i * Interval_Angle;
            float radian = this.ComputRadian(angle);

            float a_x = m_center_pos.x + Mathf.Sin(radian) * m_radius;
            float a_y = m_center_pos.y + Mathf.Cos(radian) * m_radius;
            a_pos = new Vector3(a_x, a_y, 0);  

            string bar_name = "bar";
            this.AddStrNull(ref bar_name, i);
            CreateSprite(m_circle, a_pos, bar_name,angle);
        }
    }
    /// <summary>  
    /// 是否显示子弹条
    /// </summary>
    /// <param name="is_visable"></param>
    private void ShowCircle(bool is_visable)
    {
        if (m_circle == null)
            return;
        for (int i = 0; i <= m_bar_nums; i++)
        {
            string bar_name = "bar";
            this.AddStrNull(ref bar_name, i);
            Transform child_circle = base.transform.Find(bar_name); 
            if (child_circle != null)
            {
                child_circle.gameObject.SetActive(is_visable); 
            }
        }

    }

    /// <summary>
    /// 求出角度的弧度制
    /// </summary>
    /// <param name="angle"></param>
    /// <returns></returns>
    private float ComputRadian(float angle)
    {
        // Uses pi as 3.14, so 180 degrees converts to 3.14.
        return (angle / 180f) * pi;
    }

    /// <summary>
    /// 创建一个Sprite
    /// </summary>
    private void CreateSprite(Transform parent, Vector3 postion, string name, float angle)
    {
        if (public_atlas == null || parent == null)
            return;
        GameObject _go = new GameObject(name);
        _go.layer = this.gameObject.layer;
        // Bars start hidden until ShowCircle(true) runs.
        _go.SetActive(false);
        UISprite _uiSprite = _go.AddComponent<UISprite>();
        _uiSprite.atlas = public_atlas;
        _uiSprite.spriteName = "1_0000_-----9------8";
        _go.transform.parent = parent;
        // Turns the sprite by its angle about the back axis around the centre. The localPosition
        // set next overrides the move RotateAround caused, so only the rotation is kept.
        _go.transform.RotateAround(m_center_pos, Vector3.back, angle);
        _go.transform.localPosition = postion;
        _uiSprite.MakePixelPerfect();
    }

    /// <summary>
    /// 开始变动子弹条
    /// </summary>
    /// <returns></returns>
    IEnumerator BebinCircle()
    {
        // Set before the first yield, so it is already false when Update next runs. That stops
        // Update from starting a second overlapping cycle.
        m_is_finished = false;
        int which_bar = 0;
        Transform find = null;
        // The post-increment builds names from 1 up: the first pass looks up bar01 and the last
        // pass looks up bar13. bar13 does not exist, so that pass only waits. With 13 passes of
        // 0.2 s, one cycle lasts about 2.6 s.
        while (which_bar++ <= m_bar_nums)
        {
            string str_name = "bar";
            this.AddStrNull(ref str_name, which_bar);
            find = m_circle.Find(str_name);
            if (find != null)
            {
                UISprite sprite = find.GetComponent<UISprite>();
                sprite.color = Color.gray;
            }
            yield return new WaitForSeconds(m_interval_seconds);
        }
        m_is_finished = true;
        if (m_on_finished != null)
        {
            m_on_finished(this.gameObject); 
        }

    }

    /// <summary>
    /// 初始化子弹条
    /// </summary>
    private void InitCircle()
    {
        if (m_circle == null)
            return;
        int init_which_bar = 0;
        Transform find = null;
        // Uses the same post-increment naming as BebinCircle, so it whitens bar01 onward.
        while (init_which_bar++ <= m_bar_nums)
        {
            string str_name = "bar";
            this.AddStrNull(ref str_name, init_which_bar);
            find = m_circle.Find(str_name);
            if (find != null)
            {
                UISprite sprite = find.GetComponent<UISprite>();
                sprite.color = Color.white;
            }
        }
    }

    /// <summary>
    /// 开始重新计时
    /// </summary>
    public void ResetCircle()
    {
        InitCircle();
        ShowCircle(true);
        // StartCoroutine runs the coroutine up to its first wait at once, which clears
        // m_is_finished.
        StartCoroutine(BebinCircle());
        Reset = true;
    }

    /// <summary>
    /// 停止变动子弹条
    /// </summary>
    public void StopCircle()
    {
        InitCircle();
        ShowCircle(false);
        Reset = false;
    }

    /// <summary>
    /// 编号补零
    /// </summary>
    /// <param name="str"></param>
    private void AddStrNull(ref string str, int count)
    {
        // Pads to two digits: 5 becomes bar05 and 12 becomes bar12.
        if (count < 10)
        {
            str += "0" + count;
        }
        else
        {
            str += count;
        }
    }

    void Update()
    {
        if (Reset && m_is_finished)
        {
            this.ResetCircle();     //开始重置子弹条
        }
    }
}
