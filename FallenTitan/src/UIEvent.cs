/*
 * Forwards the message methods OnPress, OnClick and OnDrag, plus Unity's per-frame Update, to
 * delegates held in mDelegate, each call passing this GameObject. The add and sub methods combine
 * or remove click, press and drag handlers. The update delegate has no helper and must be set on
 * mDelegate directly. Every forwarder does nothing while mDelegate or the matching delegate is
 * null.
 */
using UnityEngine;

public class UIEvent : MonoBehaviour {
    /// <summary>
    /// If this is set to null, every add and sub call returns without effect and no events are
    /// forwarded.
    /// </summary>
    public Delegate mDelegate = new Delegate();

    public class Delegate {
        public delegate void OnPress(GameObject obj, bool pressed);

        public delegate void OnClick(GameObject obj);

        public delegate void OnDrag(GameObject obj, Vector2 delta);

        public delegate void Update(GameObject obj);

        public OnPress onPress;
        public OnClick onClick;
        public OnDrag onDrag;
        public Update update;
    }

    /*
     * Add Or Sub Event Function
     */
    public void addOnClickFun(Delegate.OnClick fun) {
        if (mDelegate == null) {
            return;
        }

        // Assigning when null and combining otherwise ends the same as combining alone, because
        // combining null with fun yields fun.
        if (mDelegate.onClick == null) {
            mDelegate.onClick = fun;
        }
        else {
            mDelegate.onClick += fun;
        }
    }

    public void subOnClickFun(Delegate.OnClick fun) {
        if (mDelegate == null) {
            return;
        }

        // Removing the last handler leaves the field null, so OnClick stops calling anything.
        if (mDelegate.onClick != null) {
            mDelegate.onClick -= fun;
        }
    }

    public void addOnPressFun(Delegate.OnPress fun) {
        if (mDelegate == null) {
            return;
        }

        if (mDelegate.onPress == null) {
            mDelegate.onPress = fun;
        }
        else {
            mDelegate.onPress += fun;
        }
    }

    public void subOnPressFun(Delegate.OnPress fun) {
        if (mDelegate == null) {
            return;
        }

        if (mDelegate.onPress != null) {
            mDelegate.onPress -= fun;
        }
    }

    public void addOnDragFun(Delegate.OnDrag fun) {
        if (mDelegate == null) {
            return;
        }

        if (mDelegate.onDrag == null) {
            mDelegate.onDrag = fun;
        }
        else {
            mDelegate.onDrag += fun;
        }
    }

    public void subOnDragFun(Delegate.OnDrag fun) {
        if (mDelegate == null) {
            return;
        }

        if (mDelegate.onDrag != null) {
            mDelegate.onDrag -= fun;
        }
    }


    /*
     * Make Event Controller Update, Trigger
     */
    void Awake() {
    
    }
    
    void Start() {
    
    }

    void Update() {
        if (mDelegate != null && mDelegate.update != null) {
            mDelegate.update(gameObject);
        }
    }

    void OnPress(bool pressed) {
        if (mDelegate != null && mDelegate.onPress != null) {
            mDelegate.onPress(gameObject, pressed);
        }
    }

    void OnClick() {
        if (mDelegate != null && mDelegate.onClick != null) {
            mDelegate.onClick(gameObject);
        }
    }

    void OnDrag(Vector2 delta) {
        if (mDelegate != null && mDelegate.onDrag != null) {
            mDelegate.onDrag(gameObject, delta);
        }
    }
}
