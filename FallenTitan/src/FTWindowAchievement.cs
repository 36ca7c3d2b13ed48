/*
 * Declares the achievement window as a GTWindow whose constructor and OnDestroy only defer to the
 * base class.
 */
using UnityEngine;
/**
 * 成就类 
 * **/
public class FTWindowAchievement : GTWindow
{
    public FTWindowAchievement():base()
    {
      
    }

        protected override void OnDestroy()
        {
            base.OnDestroy();
        }
}
