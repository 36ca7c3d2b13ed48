/*
 * A popup that shows one sprite from the damage atlas, chosen either from a ShowType or from a
 * given sprite name. Both constructors build the same centred child sprite and start the
 * AT_UpAlpha animation with animFinish as callback. Both then apply the layer of m_Owner's object
 * to the whole popup.
 */
using UnityEngine;
using ZalveFen;
using FallenTitan;

class SingleImageDamage : DamageImageShow
{
    public SingleImageDamage(DamageViewer parent, DamageImageShow.ShowType type, Character owner)
        : base(parent, type, owner)
    {
        UIAtlas p_Atlas = DamageViewer.getAtlas();
        GameObject imageObj = new GameObject("Image" + type);
        imageObj.transform.parent = m_Object.transform;
        GTSceneManager.SetLayerRecursively(imageObj, parent.obj.layer);
        imageObj.transform.localScale = Vector3.one;
        imageObj.transform.localPosition = Vector3.zero;
        imageObj.transform.localRotation = Quaternion.identity;
        UISprite sprite = imageObj.AddComponent<UISprite>();
        sprite.atlas = p_Atlas;
        // Only ST_Block and ST_Miss have names; any other type gets an empty sprite name.
        sprite.spriteName = getImageName(type);
        sprite.MakePixelPerfect();

        DamageImageAnim.addAnim(DamageImageAnim.AnimType.AT_UpAlpha, m_Object, animFinish);

        // Runs after the child exists, so the layer reaches the child too and replaces the
        // parent.obj layer set on it above.
        GTSceneManager.SetLayerRecursively(m_Object, m_Owner.obj.layer);
    }

    public SingleImageDamage(DamageViewer parent, string spriteName, Character owner, DamageImageShow.ShowType type)
        : base(parent, type, owner)
    {
        UIAtlas p_Atlas = DamageViewer.getAtlas();
        GameObject imageObj = new GameObject("Image" + spriteName);
        imageObj.transform.parent = m_Object.transform;
        GTSceneManager.SetLayerRecursively(imageObj, parent.obj.layer);
        imageObj.transform.localScale = Vector3.one;
        imageObj.transform.localPosition = Vector3.zero;
        imageObj.transform.localRotation = Quaternion.identity;
        UISprite sprite = imageObj.AddComponent<UISprite>();
        sprite.atlas = p_Atlas;
        // The caller's name is used as given, with no colour prefix or mapping.
        sprite.spriteName = spriteName;
        sprite.MakePixelPerfect();

        DamageImageAnim.addAnim(DamageImageAnim.AnimType.AT_UpAlpha, m_Object, animFinish);

        GTSceneManager.SetLayerRecursively(m_Object, m_Owner.obj.layer);
    }

    /// <summary>
    /// Maps ST_Block to "block" and ST_Miss to "miss"; every other type returns an empty string.
    /// </summary>
    string getImageName(DamageImageShow.ShowType type)
    {
        switch (type)
        {
            case DamageImageShow.ShowType.ST_Block:
                return "block";
            case DamageImageShow.ShowType.ST_Miss:
                return "miss";
            default:
                return string.Empty;
        }
    }
}
