// Stand-in for the NGUI widgets the game uses (NGUI isn't available here): labels and sprites keep
// their text, sprite name, colour/alpha and size; panels fade and clip; sliders, scroll views and
// buttons keep their state; TweenScale/TweenRotation animate their transform in their own Update.
// Nothing is drawn. Global namespace, like NGUI.
using System.Collections.Generic;
using UnityEngine;

/// <summary>Base of the drawable widgets: colour (alpha = color.a), size and visibility.</summary>
public class UIWidget : MonoBehaviour
{
    public Color color = Color.white;
    public int width = 100, height = 100;
    public float alpha { get => color.a; set => color.a = Mathf.Clamp01(value); }

    /// <summary>Would be drawn: enabled, active in the hierarchy, alpha above 0 and no enclosing
    /// UIPanel disabled or faded to 0.</summary>
    public bool isVisible
    {
        get
        {
            if (!enabled || !gameObject.activeInHierarchy || alpha <= 0f) return false;
            for (Transform t = transform; t != null; t = t.parent)
            {
                UIPanel p = t.GetComponent<UIPanel>();
                if (p != null && (!p.enabled || p.alpha <= 0f)) return false;
            }
            return true;
        }
    }

    /// <summary>No atlas here, so the size stays; snaps the position to whole pixels and the scale to 1.</summary>
    public virtual void MakePixelPerfect()
    {
        Vector3 p = transform.localPosition, s = transform.localScale;
        transform.localPosition = new Vector3(Mathf.RoundToInt(p.x), Mathf.RoundToInt(p.y), p.z);
        transform.localScale = new Vector3(Mathf.Sign(s.x), Mathf.Sign(s.y), 1f);
    }
}

public class UILabel : UIWidget { public string text = ""; }

public class UISprite : UIWidget
{
    public string spriteName = "";
    float fill = 1f;
    public float fillAmount { get => fill; set => fill = Mathf.Clamp01(value); }
}

public class UITexture : UIWidget { public Texture mainTexture; }

/// <summary>Groups widgets: its alpha and enabled state apply to every widget below it.</summary>
public class UIPanel : MonoBehaviour
{
    float a = 1f;
    public float alpha { get => a; set => a = Mathf.Clamp01(value); }
    public Vector4 clipRange;
}

/// <summary>Value 0..1 (NGUI 2 name sliderValue, NGUI 3 name value); a foreground sprite shows it as its fill.</summary>
public class UISlider : MonoBehaviour
{
    public UIWidget foregroundWidget;
    float v = 1f;
    public float value
    {
        get => v;
        set { v = Mathf.Clamp01(value); if (foregroundWidget is UISprite s) s.fillAmount = v; }
    }
    public float sliderValue { get => value; set => this.value = value; }
}

/// <summary>Dragging moves this transform and shifts the clip region of the panel on it the other way.</summary>
public class UIScrollView : MonoBehaviour
{
    public void MoveRelative(Vector3 relative)
    {
        transform.localPosition = transform.localPosition + relative;
        UIPanel p = GetComponent<UIPanel>();
        if (p != null) { Vector4 c = p.clipRange; c.x -= relative.x; c.y -= relative.y; p.clipRange = c; }
    }
}

/// <summary>A clickable button: state sprites swap the UISprite on the same object (normalSprite
/// defaults to that sprite's name when first needed); onClick runs on a click (see UICamera.Click).</summary>
public class UIButton : MonoBehaviour
{
    public List<EventDelegate> onClick = new List<EventDelegate>();
    public string hoverSprite, pressedSprite;
    string normal;

    UISprite Sprite => GetComponent<UISprite>();

    public string normalSprite
    {
        get { if (normal == null && Sprite != null) normal = Sprite.spriteName; return normal; }
        set { normal = value; if (Sprite != null) Sprite.spriteName = value; }
    }

    void Awake() { var _ = normalSprite; }

    /// <summary>Enabled and, if it has a collider, the collider is enabled. Setting it switches the
    /// collider (or the component when there is none).</summary>
    public bool isEnabled
    {
        get { Collider c = GetComponent<Collider>(); return enabled && (c == null || c.enabled); }
        set { Collider c = GetComponent<Collider>(); if (c != null) c.enabled = value; else enabled = value; }
    }

    /// <summary>A touch: pressed sprite while down, and the normal sprite again on release.</summary>
    internal void PressAndRelease() { string n = normalSprite; if (Sprite != null && !string.IsNullOrEmpty(n)) Sprite.spriteName = n; }
}

/// <summary>Base of NGUI's tweens: runs a factor 0..1 forward or back over duration seconds
/// (unscaled time by default), then disables itself. An enabled tween plays on its own.</summary>
public abstract class UITweener : MonoBehaviour
{
    public float duration = 1f;
    public bool ignoreTimeScale = true;
    float factor, dir = 1f;
    public float tweenFactor => factor;

    public void Play(bool forward = true) { dir = forward ? 1f : -1f; enabled = true; }
    public void PlayForward() => Play(true);
    public void PlayReverse() => Play(false);
    public void ResetToBeginning() { factor = dir > 0 ? 0f : 1f; Sample(factor); }

    void Update()
    {
        float dt = ignoreTimeScale ? Time.unscaledDeltaTime : Time.deltaTime;
        factor = Mathf.Clamp01(duration > 0f ? factor + dir * dt / duration : (dir > 0 ? 1f : 0f));
        Sample(factor);
        if (dir > 0 ? factor >= 1f : factor <= 0f) enabled = false;
    }

    protected abstract void Sample(float f);
}

public class TweenScale : UITweener
{
    public Vector3 from = Vector3.one, to = Vector3.one;
    protected override void Sample(float f) => transform.localScale = Vector3.Lerp(from, to, f);
}

/// <summary>Euler angles lerped per axis (so a tween may turn more than 180 degrees).</summary>
public class TweenRotation : UITweener
{
    public Vector3 from, to;
    protected override void Sample(float f) => transform.localRotation = Quaternion.Euler(Vector3.Lerp(from, to, f));
}
