/*
 * Swaps the image shown by the UITexture on this GameObject between a normal and a pressed
 * texture, driven by NGUI press events.
 */
using UnityEngine;

public class TextureButton : MonoBehaviour
{
    private UITexture texture;
    public Texture2D normalTexture;
    public Texture2D pressTexture;

    // Use this for initialization
    void Start() 
    {
        if(normalTexture == null || pressTexture == null)
        {
            Helper.LogError("texture null.....");
        }

        texture = transform.GetComponent<UITexture>();
        if(texture == null)
        {
            Helper.LogError("texture null.....");
        }
        texture.mainTexture = normalTexture;
        texture.shader = UnityEngine.Shader.Find("Unlit/Transparent Colored");
    }

    // Update is called once per frame
    void Update () 
    {
    }

    void OnPress(bool is_press)
    {
        // NGUI passes true while the button is held and false on release, so releasing always
        // restores the normal image.
        texture.mainTexture = is_press ? pressTexture : normalTexture;
    }

    void OnClick() 
    {

    }
}
