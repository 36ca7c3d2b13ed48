/*
 * Shows a skill button's cooldown as a shrinking fill sprite and a countdown label. CoolingStar
 * starts it from a total and a remaining time, Update refreshes the fill and seconds each frame,
 * and CoolingEnd runs when time is up; skill_info.is_click stays false for the whole cooldown.
 * After the first two seconds, each whole second divisible by three arms is_play, and the next
 * press during cooldown plays a sound once.
 */
using UnityEngine;
using ZalveFen;
using FallenTitan;

public class CoolingSkill : MonoBehaviour
{
    public int postion = 0;
    public float cooling_time = 0f;
    public bool is_star = false;
    private float now_time = 0f;
    private float remain = 0f;
    public bool is_show = false;
    private UISprite cooling_sprite;
    private UILabel cooling_txt;
    private bool is_play;
    private int now_play_num;
    public SkillInfor skill_info;
    private float m_PastedTime = 0;

    void Start()
    {
        if (postion < PlayerSkillManager.GetManager().Newskillpos.Length)
        {
            bool NewSkill = PlayerSkillManager.GetManager().Newskillpos[postion];
            if (NewSkill == true)
            {
                Vector3 newposion = base.transform.position;
                newposion.z = 0f;
            } 
        }

        cooling_txt = transform.Find("cooling_text").GetComponent<UILabel>();
        if (cooling_txt == null)
        {
            Helper.LogError("CoolingSkill.cs cooling_txt is null....");
            return;
        }
        cooling_txt.gameObject.SetActive(false);
    }
	
	void Update()
    {
        if (is_star)
        {
            if (cooling_sprite == null)
            {
                return;
            }
            float fill = 1f / cooling_time;
            // Elapsed time includes m_PastedTime so that a cooldown resumed partway shows the
            // right fill. For example, with coolTime 10 and leftTime 4, one second later use_time
            // is 7, remain is 3 and the fill is 0.3.
            float use_time = Time.time - now_time + m_PastedTime;

            remain = cooling_time - use_time;

            cooling_sprite.fillAmount = remain * fill;
            int remainSecond = CorrectToSecond(remain);

            // Checking now_play_num makes each qualifying second arm the sound only once, although
            // Update runs many times during it.
            if (use_time >= 2f && remainSecond % 3 == 0 && remainSecond != now_play_num)
            {
                now_play_num = remainSecond;
                is_play = true;
            }
            cooling_txt.text = remainSecond.ToString();

            if (use_time >= cooling_time)
            {
                CoolingEnd();
            }
        }
    }
    
    /// <summary>
    /// A coolTime of 0 gives a 0.3 second cooldown, while m_PastedTime is taken from the raw
    /// coolTime.
    /// </summary>
    public void CoolingStar(float coolTime, float leftTime)
    {
        if (coolTime == 0)
        {
            cooling_time = 0.3f;  //公共CD
        }
        else
        {
            cooling_time = coolTime;
        }
        m_PastedTime = coolTime - leftTime;
        now_time = Time.time;
        skill_info.is_click = false;
        if (cooling_txt != null)
        {
            cooling_txt.gameObject.SetActive(true);
        }
        GameObject obj = transform.Find("cooling").gameObject;
        obj.SetActive(true);
        cooling_sprite = transform.Find("cooling").GetComponent<UISprite>();
        is_star = true;
    }
    public void CoolingEnd()
    {
        is_play = false;
        is_star = false;
        now_time = 0;
        remain = 0;
        skill_info.is_click = true;
        cooling_txt.gameObject.SetActive(false);
        GameObject obj = transform.Find("cooling").gameObject;
        obj.SetActive(false);
    }
    /// <summary>
    /// Truncates to hundredths and then adds one whole second, so 2.999 shows 3, 3.0 shows 4 and
    /// 0.5 shows 1.
    /// </summary>
    private int CorrectToSecond(float time)
    {
        int time_num = (int)(time * 100);
        time = time_num / 100f;
        return (int)time + 1;
    }
    /// <summary>
    /// Runs on a press message from the UI; it plays the sound only if Update has armed it.
    /// </summary>
    void OnPress(bool is_press)
    {
        if (is_press)
        {
            if (is_play)
            {
                is_play = false;
                StartCoroutine(AudioManager.singleton().playEff("uieffect/coolTime.mp3"));
            }
        }
    }
}
