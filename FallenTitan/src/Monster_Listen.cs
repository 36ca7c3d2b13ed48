/*
 * Shows a floating HP bar for monsters in battle, using one cloned bar per monster named by its
 * character id so events can find it. Start reads the scene's boss name and registers for create,
 * destroy and HP-change events, which OnDestroy unregisters. On an HP change, the bar of the
 * highest-priority monster hit is shown and the others are hidden; bosses outrank elite or rare
 * monsters, which outrank normal ones. DisplayMonster then sets a start and end fill, and
 * BleedHpEffect, run every Update, animates between them through setHpSprite. Multi-row bars
 * measure fill in rows, and MonsterHpDetail keeps each such bar's last HP and target.
 */
using UnityEngine;
using System.Collections.Generic;
using FallenTitan;

/// <summary>
/// Per-bar state kept on elite, rare and boss bars: max HP, HP when last shown, row count, and the
/// fill the last animation aimed at. A bar can therefore resume from its own values when the
/// display switches back to it.
/// </summary>
public class MonsterHpDetail : MonoBehaviour
{
	public int maxHp;
	public int nowHp;
	public int row;
	public float end_fill;
}

public class Monster_Listen : MonoBehaviour {
    private GameObject template_1;
    private GameObject template_2;
    private GameObject template_3;

    private GameObject now_obj;
    private UISprite now_hp_sprite;
    /// <summary>
    /// Priority of the bar on show: 0 none, 1 normal, 2 elite or rare, 3 boss. Hits on
    /// lower-priority monsters are ignored while a higher one is set.
    /// </summary>
    private int type;
    private float now_time = 0;
    private bool is_update = false;
    private bool is_Bleed = false;
    /// <summary>
    /// Start and target of the fill animation. For multi-row bars they are in rows, where 2.15
    /// means two full rows plus 15% of the third. For single bars they are 0 to 1.
    /// </summary>
    private float star_fill;
    private float end_fill;
    /// <summary>
    /// Seconds before Update hides a non-boss bar.
    /// </summary>
    private float time = 50f;
    /// <summary>
    /// Animation progress from 0 to 1.
    /// </summary>
    private float hp_time = 0.01f;
    List<GameObject> monster_list;
    private string bossName = string.Empty;
    
    private MonsterType monsterType;
    private int now_fbId;
    private int fb_lv;

    private int now_row = 1;
    /// <summary>
    /// Colour tags for the boss name prefix, indexed by fb_lv. There are four entries, so fb_lv
    /// must be 0 to 3.
    /// </summary>
    private string[] fbcolor = new string[] { "[7694FD]", "[C87BFB]", "[F47ABB]", "[E37E84]" };

	// Use this for initialization
	void Start () {

        // In this battle type nothing is registered and the templates stay unset, so no bars
        // appear.
        if (BattleBase.singleton().NowType == BATTLETYPE.BATTLE_LOVEKEEPER)
            return;

        now_fbId = FTCharacterManager.GetManager().GetScene().id;
        fb_lv = ChooseFBModel.fb_lv;

        FBDetail now_fbDetail = FBManage.getInitialize().getNowChooseFBDetail(10, 1, now_fbId);
        if (now_fbDetail != null)
        {
            bossName = now_fbDetail.bossName;
        }

        ClientEvent.singleton().registerEvent(EventId.RoleCreate, onMonsterCreate);
        ClientEvent.singleton().registerEvent(EventId.RoleDestroy, onRoleDestroy);
        ClientEvent.singleton().registerEvent(EventId.HpChange, onHpChange);

        template_1 = this.transform.Find("template_1").gameObject;
        template_2 = this.transform.Find("template_2").gameObject;
        template_3 = this.transform.Find("template_3").gameObject;
        monster_list = new List<GameObject>();

	}

    void OnDestroy()
    {
        ClientEvent.singleton().unregisterEvent(EventId.RoleCreate, onMonsterCreate);
        ClientEvent.singleton().unregisterEvent(EventId.RoleDestroy, onRoleDestroy);
        ClientEvent.singleton().unregisterEvent(EventId.HpChange, onHpChange);
    }

    /// <summary>
    /// For non-boss priority, once time seconds have passed since now_time (which only this block
    /// sets), the shown bar is hidden and the priority is cleared. Boss bars stay.
    /// </summary>
    void Update()
    {
        if (is_update)
        {
            if (type != 3)
            {
                float now_oldTime = Time.time - now_time;
                if (now_oldTime >= time)
                {
                    now_time = Time.time;

                    if (now_obj != null)
                    {
                        type = 0;
                        now_obj.SetActive(false);
                    }
                }
            }
        }

        // Runs every frame, whether or not is_update is set.
        BleedHpEffect();
    }

    private void onMonsterCreate(EventId eveId, EventBase data)
    {
        if (eveId == EventId.RoleCreate)
        {
            Character ch = data.ch;

            // Exact runtime type check, so only characters whose type is exactly Monster get a
            // bar.
            if (ch.GetType() == typeof(FallenTitan.Monster))
            {
                int hpRow = getMonsterHpNum(ch.monsterType);
                GameObject cloneObj;

                // Type 0 and speed-kill monsters use template_2 with a single bar. Elite and rare
                // use template_3, and every other type uses template_1.
                if ((int)ch.monsterType == 0 || ch.monsterType == MonsterType.MT_SPEEDKILL)
                {
                    cloneObj = UnityEngine.Object.Instantiate(template_2) as GameObject;
                    cloneObj.transform.parent = template_2.transform.parent;
                    cloneObj.transform.position = template_2.transform.position;
                }
                else if (ch.monsterType == MonsterType.MT_ELITE || ch.monsterType == MonsterType.MT_RARE)
                {
                    cloneObj = UnityEngine.Object.Instantiate(template_3) as GameObject;
                    cloneObj.transform.parent = template_3.transform.parent;
                    cloneObj.transform.position = template_3.transform.position;
                }
                else
                {
                    cloneObj = UnityEngine.Object.Instantiate(template_1) as GameObject;
                    cloneObj.transform.parent = template_1.transform.parent;
                    cloneObj.transform.position = template_1.transform.position;
                }

                cloneObj.transform.localScale = Vector3.one;
                // The id as name is what DisplayMonster and RemoveOneObj match bars by.
                cloneObj.name = ch.id.ToString();

                UILabel nameLabel = cloneObj.transform.Find("name").GetComponent<UILabel>();
                nameLabel.text = ch.roleName;
                // Only the first monster whose name equals the boss name gets the coloured
                // difficulty prefix, because bossName is cleared afterwards.
                if (ch.roleName.Equals(bossName))
                {
                    bossName = Localization.Localize("goodsBorder 0") + Localization.Localize("hard " + fb_lv) + Localization.Localize("goodsBorder 1");

                    nameLabel.text = fbcolor[fb_lv] + bossName + ch.roleName;
                    bossName = string.Empty;
                }
                

                UILabel levelLabel = cloneObj.transform.Find("level").GetComponent<UILabel>();
                levelLabel.text = "[FFC823]" + ch.lv.ToString();
                UISprite hp_0 = cloneObj.transform.Find("hp_0").GetComponent<UISprite>();
                
                hp_0.fillAmount = 1f;
                // hp_0 sits behind hp_1 and shows the row below. It uses the monsterType field,
                // which is the type last set by DisplayMonster, not ch.monsterType.
                string hpSprite = DisplayThatSprite(hpRow - 1, monsterType);
                hp_0.spriteName = hpSprite;

                // Scales differ per template. Single-bar monsters use only hp_0; the others fill
                // hp_1 on top and keep HP data in a MonsterHpDetail.
                if ((int)ch.monsterType == 0 || ch.monsterType == MonsterType.MT_SPEEDKILL)
                {
                    hp_0.transform.localScale = new Vector3(163, 7, 1);
                }
                else if (ch.monsterType == MonsterType.MT_ELITE || ch.monsterType == MonsterType.MT_RARE)
                {
                    hp_0.transform.localScale = new Vector3(248, 13, 1);
                    UISprite hp_1 = cloneObj.transform.Find("hp_1").GetComponent<UISprite>();
                    hp_1.transform.localScale = new Vector3(248, 13, 1);
                    hp_1.fillAmount = 1f;
                    hp_1.spriteName = DisplayThatSprite(hpRow, monsterType);

                    MonsterHpDetail hpDetailComp = cloneObj.AddComponent<MonsterHpDetail>();
                    if (hpDetailComp != null)
                    {
                        hpDetailComp.maxHp = ch.getAttri(FightAttribute.enHP);
                        hpDetailComp.nowHp = ch.hp;
                        hpDetailComp.row = hpRow;
                    }
                }
                else
                {
                    hp_0.transform.localScale = new Vector3(248, 25, 1);
                    UISprite hp_1 = cloneObj.transform.Find("hp_1").GetComponent<UISprite>();
                    hp_1.transform.localScale = new Vector3(248, 25, 1);
                    hp_1.fillAmount = 1f;
                    hp_1.spriteName = DisplayThatSprite(hpRow, monsterType);

                    MonsterHpDetail hpDetailComp = cloneObj.AddComponent<MonsterHpDetail>();
                    if (hpDetailComp != null)
                    {
                        hpDetailComp.maxHp = ch.getAttri(FightAttribute.enHP);
                        hpDetailComp.nowHp = ch.hp;
                        hpDetailComp.row = hpRow;
                    }
                }

                monster_list.Add(cloneObj);
            }
        }
    }

    private void onRoleDestroy(EventId eveId, EventBase data)
    {
        if (eveId == EventId.RoleDestroy)
        {
            Character ch = data.ch;

            if (ch.GetType() == typeof(FallenTitan.Monster))
            {
                // Clearing the priority lets the next hit on any monster show its bar.
                RemoveOneObj(ch.id);
                type = 0;
            }
        }


    }

    private void onHpChange(EventId eveId, EventBase data)
    {
        Character ch = data.ch;

        if (ch.GetType() == typeof(FallenTitan.Monster))
        {
            // Boss types always take the display. Elite or rare monsters take it only while no
            // boss is shown, and others only while nothing of higher priority is.
            if(ch.monsterType == MonsterType.MT_BOSS || ch.monsterType == MonsterType.MT_BOSSSTATE
                || ch.monsterType == MonsterType.MT_ELITEBOSS || ch.monsterType == MonsterType.MT_MAGICBOSS
                || ch.monsterType == MonsterType.MT_WORLDBOSS)
            {
                type = 3;
                DisplayMonster(ch);
            }
            else if ((ch.monsterType == MonsterType.MT_ELITE || ch.monsterType == MonsterType.MT_RARE) && type != 3)
            {
                type = 2;
                DisplayMonster(ch);
            }
            else if (type != 3 && type != 2)
            {
                type = 1;
                DisplayMonster(ch);
            }
        }
    }

    /// <summary>
    /// Switches the visible bar to ch's, then prepares a fill animation from the bar's previous
    /// value to its current HP.
    /// </summary>
    private void DisplayMonster(Character ch) {

        if (now_obj != null)
        {
            if (now_obj.name.Equals(ch.id.ToString()))
            {
                if (now_obj.activeSelf == false)
                {
                    now_obj.SetActive(true);
                }
            }
            else
            {
                // Before switching, an unfinished animation on the old bar jumps to its target so
                // that bar is not left half-drained.
                if (now_obj != null && now_obj.activeSelf && is_Bleed)
                {
                    is_Bleed = false;
                    setHpSprite(end_fill);
                }
                for (int i = 0; i < monster_list.Count; i++)
                {
                    if (monster_list[i].name.Equals(ch.id.ToString()))
                    {
                        monster_list[i].SetActive(true);
                        now_obj = monster_list[i];
                    }
                    else
                    {
                        monster_list[i].SetActive(false);
                    }
                }
            }
        }
        else
        {
            for (int i = 0; i < monster_list.Count; i++)
            {
                if (monster_list[i].name.Equals(ch.id.ToString()))
                {
                    monster_list[i].SetActive(true);
                    now_obj = monster_list[i];
                }
                else
                {
                    monster_list[i].SetActive(false);
                }
            }
        }

        // No bar matched ch's id, so nothing is animated.
        if (now_obj == null)
        {
            return;
        }

		monsterType = ch.monsterType;

		int hpRow = getMonsterHpNum(ch.monsterType);
		// Fill in rows is rows divided by max HP, times HP. Example: a boss with 5 rows, max 10000
		// and HP 4300 gives 2.15. Single-row monsters get a 0 to 1 fraction.
		end_fill = (float)hpRow / ch.getAttri(FightAttribute.enHP) * ch.hp;
		
		if ((int)monsterType == 0 || monsterType == MonsterType.MT_SPEEDKILL)
		{
			now_hp_sprite = now_obj.transform.Find("hp_0").GetComponent<UISprite>();
			// Single bars start from whatever fill they currently show.
			star_fill = now_hp_sprite.fillAmount;
		}
		else
		{
            now_hp_sprite = now_obj.transform.Find("hp_1").GetComponent<UISprite>();

            MonsterHpDetail hpDetailComp = now_obj.GetComponent<MonsterHpDetail>();
            if (hpDetailComp != null)
            {
                // Either way, the start is where the previous hit on this bar was aiming. That is
                // its stored end_fill while that animation still runs, or otherwise the fill
                // computed from the stored HP. The stored values are then replaced with this
                // hit's.
                if (is_Bleed)
                {
                    is_Bleed = false;
                    star_fill = hpDetailComp.end_fill;
                }
                else
                {
                    star_fill = (float)hpDetailComp.row / hpDetailComp.maxHp * hpDetailComp.nowHp;
                }
                hpDetailComp.nowHp = ch.hp;
                hpDetailComp.end_fill = end_fill;
            }

            UILabel rowLabel = now_obj.transform.Find("row").GetComponent<UILabel>();
            int nr = (int)star_fill;
            // Shows the row count for the start fill; 2.15 gives X3.
            rowLabel.text = "X" + (nr + 1).ToString();
		}
		// is_update arms the hide timer in Update, and hp_time 0 restarts the animation.
		is_update = true;
		is_Bleed = true;
		hp_time = 0f;
    }

    private void BleedHpEffect() {
        if(is_Bleed && now_obj != null)
        {
            // Progress grows at twice real time, so one animation lasts half a second. Example:
            // start 2.5 and target 2.15 give 2.325 after 0.25 s, at progress 0.5. The result is
            // clamped at 0.
            hp_time += Time.deltaTime * 2;
            float now_fill = (1 - hp_time) * star_fill + hp_time * end_fill;

			if(now_fill < 0)
				now_fill = 0;

            setHpSprite(now_fill);
            if (hp_time >= 1)
            {
                hp_time = 0;
                is_Bleed = false;
            }
            
        }
    }
    /// <summary>
    /// Single bars take the fill directly. Multi-row bars split it: hp_1 uses row i+1's sprite
    /// filled by the fraction, and hp_0 shows row i behind it or is emptied when i is 0. With 2.15,
    /// hp_1 gets row 3's sprite at 0.15, hp_0 gets row 2's sprite, and the label reads X3.
    /// </summary>
    private void setHpSprite(float fill) {
        if (now_obj == null)
            return;

        if ((int)monsterType == 0 || monsterType == MonsterType.MT_SPEEDKILL)
        {
            now_hp_sprite.fillAmount = fill;
        }
        else
        {
            int i = (int)fill;
            now_hp_sprite.spriteName = DisplayThatSprite(i + 1, monsterType);
            now_hp_sprite.fillAmount = fill - i;


            if (i > 0)
            {
                UISprite hp_0 = now_obj.transform.Find("hp_0").GetComponent<UISprite>();
                hp_0.spriteName = DisplayThatSprite(i, monsterType);
            }
            else
            {
                UISprite hp_0 = now_obj.transform.Find("hp_0").GetComponent<UISprite>();
                hp_0.fillAmount = 0f;
            }

            UILabel rowLabel = now_obj.transform.Find("row").GetComponent<UILabel>();
            now_row = i + 1;
            rowLabel.text = "X" + now_row.ToString();
        }

    }

    /// <summary>
    /// Bar rows per monster type. Any type not listed, including normal monsters, gets 1.
    /// </summary>
    private int getMonsterHpNum(MonsterType type) {
        int hpRow = 1;
        if (type == MonsterType.MT_ELITE)
        {
            hpRow = 2;
        }
        else if (type == MonsterType.MT_RARE)
        {
            hpRow = 3;
        }
        else if (type == MonsterType.MT_BOSS)
        {
            hpRow = 5;
        }
        else if (type == MonsterType.MT_BOSSSTATE) {
            hpRow = 7;
        }
        else if (type == MonsterType.MT_ELITEBOSS) {
            hpRow = 9;
        }
        else if (type == MonsterType.MT_MAGICBOSS) {
            hpRow = 11;
        }
        else if (type == MonsterType.MT_WORLDBOSS) {
            hpRow = 13;
        }

        return hpRow;
    }

    /// <summary>
    /// Single-bar types and row 0 use boss0, and row 1 uses bossHp. Higher rows cycle through boss1
    /// to boss10 by (row - 1) % 10, with 0 read as 10. Example: row 3 gives boss2, row 11 gives
    /// boss10, row 12 gives boss1.
    /// </summary>
    private string DisplayThatSprite(int row, MonsterType type) {

        if ((int)type == 0 || type == MonsterType.MT_SPEEDKILL || row == 0)
        {
            return "boss0";
        }
        else if (row == 1)
        {
            return "bossHp";
        }
        else 
        {
            row--;
            int sum = row % 10;
            sum = (sum == 0) ? 10 : sum;
            string hpSprite = "boss" + sum.ToString();
            return hpSprite;
        }
    }

    /// <summary>
    /// Destroys and unlists the first bar named with the role id. now_obj is not cleared, but
    /// Unity's overloaded null comparison treats the destroyed object as null, so later now_obj
    /// checks see it as gone.
    /// </summary>
    private void RemoveOneObj(int roleId) {
        for (int i = 0; i < monster_list.Count; i++)
        {
            if (monster_list[i].name.Equals(roleId.ToString()))
            {

                UnityEngine.GameObject.DestroyImmediate(monster_list[i]);
                monster_list.RemoveRange(i, 1);
                break;
            }
        }
    }
}
