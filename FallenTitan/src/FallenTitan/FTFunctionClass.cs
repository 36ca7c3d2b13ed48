using System;
using UnityEngine;
using ZalveFen;

namespace FallenTitan
{
    /// <summary>
    /// The global Helper under the name that the interface files write, with the helpers only
    /// they use: local table reads, label, texture and button changes, rates of fight attributes,
    /// names and times as text, and whether the player can wear an item.
    /// </summary>
    public class FTFunctionClass : global::Helper
    {
        public static int ReadLocalTable(string sql, ref localItem localitem, string column_name)
        {
            return readLocalTableToInt(sql, ref localitem, column_name);
        }

        /// <summary>
        /// Runs the query and leaves its rows in localitem for the caller to read and close.
        /// </summary>
        public static void ReadLocalTable(string sql, ref localItem localitem)
        {
            readLocalTableToInt(sql, ref localitem, string.Empty);
        }

        public static string ReadLocalTableStr(string sql, ref localItem localitem, string column_name)
        {
            return readLocalTableToStr(sql, ref localitem, column_name);
        }

        /// <summary>
        /// Shows a number on the label at path.
        /// </summary>
        public static UILabel ChangeLabeText(Transform root, string path, long num)
        {
            return ChangeLabeText(root, path, num.ToString());
        }

        public static Vector2 ComputeLabelSize(UILabel label)
        {
            return label == null ? Vector2.zero : ComputeLabelSize(label.transform);
        }

        public static UILabel ChangeLabelText(GameObject obj, string txt)
        {
            if (obj == null)
            {
                return null;
            }
            UILabel label = obj.GetComponent<UILabel>();
            if (label != null)
            {
                label.text = txt;
            }
            return label;
        }

        /// <summary>
        /// Shows the icon of an item type on the texture at root; the icon shown, or null.
        /// </summary>
        public static Texture ChangeTexture(Transform root, int type_id)
        {
            if (root == null)
            {
                return null;
            }
            Type_Object obj = Local_Type_Object.getInstance().GetObj((uint)type_id);
            if (obj == null)
            {
                return null;
            }
            UITexture icon_texture = root.GetComponent<UITexture>();
            Texture2D temTex = GetTexByPath(obj.m_objecticon);
            if (icon_texture == null || temTex == null)
            {
                return null;
            }
            icon_texture.mainTexture = temTex;
            icon_texture.MakePixelPerfect();
            return temTex;
        }

        /// <summary>
        /// The chance in percent that an attribute value gives at a level, by the formulas of the
        /// battle (HurtCalculate): critical, hit, dodge, block and defence.
        /// </summary>
        public static double CalculateRate(int index, float value, int level)
        {
            float rate = 0f;
            switch ((FightAttribute)index)
            {
                case FightAttribute.enPhycritical:
                case FightAttribute.enMagcritical:
                    rate = value / (67.23f * level + 168.07f);
                    break;
                case FightAttribute.enHit:
                    rate = value / (134.45f * level + 336.13f);
                    break;
                case FightAttribute.enDodge:
                    rate = 0.93f * value / (value + 125.41f * level + 313.51f);
                    break;
                case FightAttribute.enBocking:
                    rate = Math.Min(1.6f * value / (value + 145f * level + 362.5f), 0.8f);
                    break;
                case FightAttribute.enPhydefense:
                case FightAttribute.enMagdefense:
                    rate = Math.Min(value / (level * 104f + 260f + value), 0.8f);
                    break;
            }
            return Math.Round(rate * 100f, 2);
        }

        /// <summary>
        /// The rate of the local player's own attribute.
        /// </summary>
        public static double CalculateRate(int index)
        {
            return CalculateRate(index, FTPlayerLocal.roleInfo.GetLocalFightData((FightAttribute)index), FTPlayerLocal.roleInfo.m_Level);
        }

        /// <summary>
        /// Puts a scrolled panel back where it started.
        /// </summary>
        public static void Reset(GameObject panel, Vector3 position, Vector4 clip_range)
        {
            if (panel == null)
            {
                return;
            }
            panel.transform.localPosition = position;
            UIPanel ui_panel = panel.GetComponent<UIPanel>();
            if (ui_panel != null)
            {
                ui_panel.clipRange = clip_range;
            }
        }

        /// <summary>
        /// Whether the last touch fell on the object on screen.
        /// </summary>
        public static bool JudgeIsInWindow(GameObject obj)
        {
            if (obj == null || UICamera.currentCamera == null)
            {
                return false;
            }
            Vector3 center = UICamera.currentCamera.WorldToScreenPoint(obj.transform.position);
            float half_width = obj.transform.localScale.x / 2;
            float half_height = obj.transform.localScale.y / 2;
            Vector2 touch = UICamera.lastTouchPosition;
            return touch.x >= center.x - half_width && touch.x <= center.x + half_width
                && touch.y >= center.y - half_height && touch.y <= center.y + half_height;
        }

        public static void SetButtonTween(Transform root, string path, bool forward)
        {
            if (root == null)
            {
                return;
            }
            Transform button = root.Find(path);
            if (button != null)
            {
                SetButtonTween(button.gameObject, forward);
            }
        }

        /// <summary>
        /// Plays the tweens of a button forward (chosen) or back.
        /// </summary>
        public static void SetButtonTween(GameObject button, bool forward)
        {
            if (button == null)
            {
                return;
            }
            foreach (UITweener tween in button.GetComponentsInChildren<UITweener>())
            {
                tween.Play(forward);
            }
        }

        /// <summary>
        /// Cuts a text to length characters and ends it with dots when it is longer.
        /// </summary>
        public static string ReplaceStrByDots(string str, int length, string dots)
        {
            if (string.IsNullOrEmpty(str) || str.Length <= length)
            {
                return str;
            }
            return str.Substring(0, length) + dots;
        }

        /// <summary>
        /// The length of a text as an input counts it: a wide (e.g. Chinese) character counts 2.
        /// </summary>
        public static int GetStringLength(string str)
        {
            return string.IsNullOrEmpty(str) ? 0 : MathOperation.GetStrBtyeLength(str);
        }

        /// <summary>
        /// Adds a level to a row name, three digits wide, so rows sorted by name come by level.
        /// </summary>
        public static void AddStrNull(ref string str, int level)
        {
            str += level.ToString("D3");
        }

        /// <summary>
        /// Seconds as minutes:seconds, e.g. 125 gives "02:05".
        /// </summary>
        public static string GetTextBySeconds(int seconds)
        {
            if (seconds < 0)
            {
                seconds = 0;
            }
            return string.Format("{0:D2}:{1:D2}", seconds / 60, seconds % 60);
        }

        /// <summary>
        /// Seconds as hours:minutes:seconds, e.g. 3725 gives "01:02:05".
        /// </summary>
        public static string ChangeTime(int seconds)
        {
            if (seconds < 0)
            {
                seconds = 0;
            }
            return string.Format("{0:D2}:{1:D2}:{2:D2}", seconds / 3600, seconds / 60 % 60, seconds % 60);
        }

        /// <summary>
        /// The number after the last separator of a name, e.g. "Player 12" and ' ' give 12; -1
        /// when there is none.
        /// </summary>
        public static int GetSubString(string name, char separator)
        {
            if (string.IsNullOrEmpty(name))
            {
                return -1;
            }
            int value;
            if (int.TryParse(name.Substring(name.LastIndexOf(separator) + 1), out value))
            {
                return value;
            }
            return -1;
        }

        /// <summary>
        /// The item gmid at the end of a row name, after its last underscore: "lv001task_42"
        /// gives 42; -1 when there is none.
        /// </summary>
        public static long GetCheckBoxGMId(string check_name)
        {
            if (string.IsNullOrEmpty(check_name))
            {
                return -1;
            }
            long value;
            if (long.TryParse(check_name.Substring(check_name.LastIndexOf('_') + 1), out value))
            {
                return value;
            }
            return -1;
        }

        /// <summary>
        /// Closes the window the object stands in.
        /// </summary>
        public static void CloseWindow(Transform child)
        {
            if (child == null)
            {
                return;
            }
            GTWindow window = NGUITools.FindInParents<GTWindow>(child.gameObject);
            GTWindowManager.closeWindow(window != null ? window.gameObject : child.gameObject);
        }

        /// <summary>
        /// Gives the image button at path one sprite for all its states.
        /// </summary>
        public static void ChangeImageButton(Transform root, string path, string sprite_name)
        {
            if (root == null)
            {
                return;
            }
            Transform button = root.Find(path);
            if (button == null)
            {
                return;
            }
            GTUIImageButton image_button = button.GetComponent<GTUIImageButton>();
            if (image_button == null)
            {
                return;
            }
            image_button.normalSprite = sprite_name;
            image_button.hoverSprite = sprite_name;
            image_button.pressedSprite = sprite_name;
            if (image_button.target != null)
            {
                image_button.target.spriteName = sprite_name;
            }
        }

        /// <summary>
        /// Shows on one sprite the image of another.
        /// </summary>
        public static void ChangeImageBackSprite(Transform sprite, Transform source)
        {
            if (sprite == null || source == null)
            {
                return;
            }
            UISprite target = sprite.GetComponent<UISprite>();
            UISprite from = source.GetComponent<UISprite>();
            if (target == null || from == null)
            {
                return;
            }
            target.atlas = from.atlas;
            target.spriteName = from.spriteName;
        }

        /// <summary>
        /// Whether an equipment type fits the player's profession: made for any profession (-1),
        /// for the player's, or for the profession type the player's belongs to.
        /// </summary>
        public static bool WhetherProfessionSuit(uint type_id)
        {
            localItem item;
            LocalConifg.getInstance().getLocalItem("type_equip", type_id, out item);
            if (item == null)
            {
                return false;
            }
            bool equip = item.read();
            int profession = equip ? item.getByColumnName("profession", 0) : 0;
            item.close();
            // A fashion has no type_equip row: its profession is type_fashion's.
            if (!equip)
            {
                LocalConifg.getInstance().getLocalItem("type_fashion", type_id, out item);
                if (item != null)
                {
                    profession = item.read() ? item.getByColumnName("profession", 0) : 0;
                    item.close();
                }
            }
            if (profession == -1 || profession == FTPlayerLocal.roleInfo.m_profession)
            {
                return true;
            }
            localItem profession_item;
            LocalConifg.getInstance().getLocalItem("type_profession", (uint)FTPlayerLocal.roleInfo.m_profession, out profession_item);
            if (profession_item == null)
            {
                return false;
            }
            int profession_type = profession_item.read() ? profession_item.getByColumnName("professiontype", 0) : 0;
            profession_item.close();
            return profession_type == profession;
        }

        /// <summary>
        /// Whether an item is shown among what the player may wear: it fits the profession.
        /// </summary>
        public static bool JustShowWhetherCanEquip(uint type_id)
        {
            return WhetherProfessionSuit(type_id);
        }

        /// <summary>
        /// Whether the player can put the item on now: it fits the profession and the level.
        /// </summary>
        public static bool WhetherCanEquip(uint type_id)
        {
            if (!WhetherProfessionSuit(type_id))
            {
                return false;
            }
            Type_Object obj = Local_Type_Object.getInstance().GetObj(type_id);
            return obj != null && obj.m_usedlevel <= FTPlayerLocal.roleInfo.m_Level;
        }

        /// <summary>
        /// Whether the equipment bag holds something the player can put on at the place.
        /// </summary>
        public static bool ExistCanEquip(int place)
        {
            Bag bag = PlayerBagManager.getInstance().getBagByType(BagType.BT_Equip);
            if (bag == null)
            {
                return false;
            }
            for (int i = 0; i < bag.GridCount; i++)
            {
                BagObject obj = bag.getGridByIndex(i);
                if (obj != null && obj.GetEquipPlace == place && WhetherCanEquip(obj.ObjetType))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
