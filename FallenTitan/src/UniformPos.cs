/*
 * Scrolls this object toward negative local x at Speed units per second and restarts it in a loop.
 * Start records the starting x. Reset runs when m_reset is set or the timer ticks: Init measures
 * the travel distance, then StartMove sets a Timer whose length is that distance divided by the
 * speed. Update advances the timer and shifts the object while m_start is true.
 */
using UnityEngine;

/// <summary>
/// 移动控制
/// </summary>
public class UniformPos : MonoBehaviour
{
    public Vector3 m_to;//要移动的目标点
    public float Speed = 5f;//移动的速度
    private float m_x;
    private bool m_start = false;//是否开始移动
    public bool m_reset = false;
    
    public float m_start_x;//初始位置
    private float m_label_size = 0;

    // 时间
    private float m_all_time = 0;
    private Timer m_timer;

    // 最大移动range 
    public float m_max_length;


    public bool IsStart
    {
        get
        {
            return m_start;
        }
    }

    // Use this for initialization
    void Start()
    {
        m_x = this.transform.localPosition.x;
        m_start_x = this.transform.localPosition.x;
    }

    void Init()
    {
        m_label_size = Helper.ComputeLabelSize(this.transform).x;
        Transform back_sprite = this.transform.parent.Find("Sprite right");
        if (back_sprite != null)
        {
            // The distance is the label width plus twice the x scale of the "Sprite right"
            // sibling. If that sibling is absent, the old m_max_length is kept.
            m_max_length = m_label_size + back_sprite.localScale.x * 2;
        } 
    }

    public void StartMove(float speed)
    {
        this.transform.localPosition.Set(m_start_x, this.transform.localPosition.y, this.transform.localPosition.z);
        m_x = m_start_x;
        Speed = speed;
        // 时间计量
        m_all_time = Mathf.Abs(m_max_length) / Speed;
        m_timer = new Timer(m_all_time);
        m_timer.tick += TimerFinished;
        m_timer.Start();
      

        m_start = true;
    }

    public void Reset()
    {
        Init();
        StartMove(Speed);
        m_reset = false;

        if (m_timer != null)
        {
            m_timer.Restart();
        }

    }

	// Update is called once per frame
	void Update () 
    {
        if (m_timer != null)
        {
            m_timer.Update();
        }

        if(m_reset)
        {
            Reset();
        }


        if(m_start)
        {
            // Multiplying by deltaTime keeps the speed independent of frame rate.
            m_x -= Speed * Time.deltaTime;
            this.transform.localPosition = new Vector3(m_x, this.transform.localPosition.y, this.transform.localPosition.z);
		}
		else
		{
			m_start = false;
		}
	}

    private void TimerFinished()
    {
        Reset();
    }
}
