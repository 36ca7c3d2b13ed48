/*
 * Top-of-head display for a NoObstacleMonster. It delays hiding until its health bar finishes
 * draining, and at init it hands the monster to the bar and reskins the bar's sprites.
 */
using UnityEngine;

namespace FallenTitan
{
    public class BoxTopShow : TopShow
    {
        NoObstacleMonster m_Monster;

		void Start () {

		}

		void Update () {

		}

        override public void hide()
        {
            // With a BoxBloodShow child, base.hide runs from the bar's drain-end callback, at once
            // if no drain is in progress; without one, it runs now.
            BoxBloodShow bloodShow = this.gameObject.GetComponentInChildren<BoxBloodShow>();
            if (bloodShow != null)
            {
                bloodShow.registerChangeEnd(this.onHpChangeEnd);
            }
            else
            {
                base.hide();
            }
        }

        void onHpChangeEnd()
        {
            // 继续 orignal hide
            base.hide();
        }

        override public void init(object dataObj)
        {
            base.init(dataObj);
            // A data object of any other type gives null here, and that null is passed to the bar
            // as its owner.
            m_Monster = dataObj as NoObstacleMonster;
            BoxBloodShow bloodShow = this.gameObject.GetComponentInChildren<BoxBloodShow>();
            if (bloodShow == null)
            {
                return;
            }
            // The bar's Start reads this owner, so it has to be set before Start runs.
            bloodShow.setOwner(m_Monster);
            // 处理蓝血条：
            UIAtlas atlas = DamageViewer.topShowAtlas();
            GameObject obj = (GameObject)bloodShow.gameObject;
            UISprite[] sprites = obj.GetComponentsInChildren<UISprite>();
            foreach (UISprite tmp in sprites)
            {
                tmp.atlas = atlas;
                // A left pivot keeps each sprite's left edge fixed, so scaling the top and mid
                // children's x shortens them from the right.
                tmp.pivot = UIWidget.Pivot.Left;
                // Sprites are matched by their object's name; any other child gets the atlas and
                // pivot but keeps its sprite name.
                if (tmp.gameObject.name == "buttom")
                {
                    tmp.spriteName = "blood_buttom";
                }
                else if (tmp.gameObject.name == "mid")
                {
                    tmp.spriteName = "blood_middle";
                }
                else if (tmp.gameObject.name == "top")
                {
                    tmp.spriteName = "blood_top";
                }
            }
        }


    }
}
