using UnityEngine;

/// <summary>
/// The game's image button. GTWindowManager puts it in place of every NGUI UIImageButton of a
/// window; it shows the normal, hover and pressed sprites like that one and hands the button's
/// events on to the delegate its window sets (GTWindow.SetImageButtonDelegate).
/// </summary>
public class GTUIImageButton : MonoBehaviour
{
    public class Delegate
    {
        public delegate void OnClick(GameObject obj);
        public delegate void OnPress(GameObject obj, bool pressed);
        public delegate void OnDrag(GameObject obj, Vector2 delta);
        public delegate void Update(GameObject obj);

        public OnClick onClick;
        public OnPress onPress;
        public OnDrag onDrag;
        public Update update;
    }

    public UISprite target;
    public string normalSprite;
    public string hoverSprite;
    public string pressedSprite;
    /// <summary>
    /// With false the button hands no press or click on.
    /// </summary>
    public bool isEnabled = true;

    private Delegate mDelegate;
    private bool mAnim = true;

    public void SetDelegate(Delegate del)
    {
        mDelegate = del;
    }

    /// <summary>
    /// With false the button keeps its sprite when hovered or pressed.
    /// </summary>
    public void EnableAnim(bool enable)
    {
        mAnim = enable;
    }

    void OnEnable()
    {
        SetSprite(normalSprite);
    }

    void OnHover(bool isOver)
    {
        SetSprite(isOver ? hoverSprite : normalSprite);
    }

    void OnPress(bool pressed)
    {
        SetSprite(pressed ? pressedSprite : normalSprite);
        if (isEnabled && mDelegate != null && mDelegate.onPress != null)
        {
            mDelegate.onPress(gameObject, pressed);
        }
    }

    void OnClick()
    {
        if (isEnabled && mDelegate != null && mDelegate.onClick != null)
        {
            mDelegate.onClick(gameObject);
        }
    }

    void OnDrag(Vector2 delta)
    {
        if (mDelegate != null && mDelegate.onDrag != null)
        {
            mDelegate.onDrag(gameObject, delta);
        }
    }

    void Update()
    {
        if (mDelegate != null && mDelegate.update != null)
        {
            mDelegate.update(gameObject);
        }
    }

    private void SetSprite(string sprite)
    {
        if (mAnim && target != null && !string.IsNullOrEmpty(sprite))
        {
            target.spriteName = sprite;
            target.MakePixelPerfect();
        }
    }
}
