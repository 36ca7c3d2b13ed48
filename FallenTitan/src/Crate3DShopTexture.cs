using System.Collections;

/// <summary>
/// The role model shown in the mall, drawn to a texture like the other role views; the mall
/// puts the fashion to try on into fashion_list and makes the model again.
/// </summary>
public class Crate3DShopTexture : Crate3DTextrue
{
    public IEnumerator ChangeModel(Profession profession)
    {
        return ChangeMode(profession);
    }
}
