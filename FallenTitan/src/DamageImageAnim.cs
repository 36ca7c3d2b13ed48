/*
 * Maps an AnimType to the static addAnimation of the matching tween set, which attaches that set's
 * tweens to the given object and hooks endDel to its last fade.
 */
using UnityEngine;
using FallenTitan;

class DamageImageAnim
{
    public delegate void AnimEndDelegate(UITweener tween);
	public enum AnimType
	{
		AT_UpAlpha=0,
		AT_Power,
		AT_MorePower,
	}
	
    protected DamageImageAnim() 
	{ 
	
	}


    public static bool addAnim(DamageImageAnim.AnimType type, GameObject obj, UITweener.OnFinished endDel)
    {
        switch (type)
        {
            case DamageImageAnim.AnimType.AT_UpAlpha:
                DamageAnimUpAlpha.addAnimation(obj, endDel);
				return true;
			case DamageImageAnim.AnimType.AT_Power:
                PowerAnim.addAnimation(obj, endDel);
                return true;
			case DamageImageAnim.AnimType.AT_MorePower:
                MorePowerAnim.addAnimation(obj, endDel);
                return true;
            // An unknown type adds no tweens and returns false, so endDel is never called for it.
            default:
				return false;
        }
    }
}
