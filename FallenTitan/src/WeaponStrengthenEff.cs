using System.Collections;
using UnityEngine;

/// <summary>
/// The glow of a strengthened weapon on a character model: the weapon effect of the
/// profession's family (the same prefabs as Crate3DEquipTexture shows) put on the model's weapon
/// part. A weapon that is not strengthened (level 0) has none.
/// </summary>
public class WeaponStrengthenEff
{
    private static readonly string[] EFFECT_NAMES = new string[] { "Warrior", "Mage", "Archer", "Pastor" };

    public static IEnumerator staticAddWeaponEff(GameObject character, Profession pro, EquipMotionType mg, int weaponId, int strengthenLevel)
    {
        if (character == null || strengthenLevel <= 0)
        {
            yield break;
        }
        Transform weapon = character.transform.Find(CharacterFashion.FashionPart.weapon.ToString());
        if (weapon == null)
        {
            yield break;
        }
        // Professions 0-3 are the families themselves; 4-11 follow them two by two.
        int profession = (int)pro;
        int family = profession < 4 ? profession : (profession - 4) / 2;
        string resPath = "effect/WeaponEff/EffOnWeaponForUI/Weapon_" + EFFECT_NAMES[family] + ".prefab";
        ZalveFen.GTResourceManager.GameObjectHolder holder = new ZalveFen.GTResourceManager.GameObjectHolder();
        yield return FTSceneManager.GetManager().StartCoroutine(ZalveFen.GTResourceManager.CreateGameObjectAsyncFromAssetBundle(holder, resPath, true));
        if (holder.obj == null)
        {
            Helper.LogError("WeaponStrengthenEff: no effect " + resPath);
            yield break;
        }
        holder.obj.transform.parent = weapon;
        holder.obj.transform.localPosition = Vector3.zero;
        holder.obj.transform.localRotation = Quaternion.identity;
        holder.obj.layer = character.layer;
    }
}
