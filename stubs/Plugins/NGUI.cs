// Stand-in for NGUI 2.x (Plugins/NGUI): only the members the game's scripts call. Widgets keep
// what is set on them, tweens move their value while enabled, UIGrid lays out its children and
// UIButtonMessage raises the project's ButtonOnClick flag when clicked. Nothing is drawn.
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public float alpha { get; set; } = 1f;
	public Color color { get; set; } = Color.white;
	public virtual Texture mainTexture { get; set; }
	public virtual Material material { get; set; }
	/// <summary>
	/// Does nothing in this stub, unlike NGUI, which resizes the widget to its texture's or
	/// sprite's pixel size.
	/// </summary>
	public virtual void MakePixelPerfect() { }
}

public class UISprite : UIWidget
{
	public UIAtlas atlas { get; set; }
	public float fillAmount { get; set; } = 1f;
	public string spriteName { get; set; } = string.Empty;
}

public class UILabel : UIWidget
{
	public string text { get; set; } = string.Empty;
}

public class UITexture : UIWidget { }
public class UIAtlas : MonoBehaviour { }

public class UIPanel : MonoBehaviour
{
	public float alpha { get; set; } = 1f;
}

public class UIRoot : MonoBehaviour
{
	public int manualHeight = 720;
}

public class UISlider : MonoBehaviour
{
	public float sliderValue { get; set; }
}

public class UICheckbox : MonoBehaviour
{
	public bool isChecked { get; set; }
}

public class UIDraggablePanel : MonoBehaviour
{
	public UIPanel panel { get { return GetComponent<UIPanel>(); } }
}

public class UIButtonColor : MonoBehaviour { }

public class UIButton : UIButtonColor
{
	public virtual bool isEnabled { get; set; } = true;
}

public class UIImageButton : MonoBehaviour
{
	public UISprite target;
	public string normalSprite = string.Empty;
	public bool isEnabled { get; set; } = true;
}

/// <summary>
/// The project's NGUI UIButtonMessage: a click raises ButtonOnClick, which its users poll and
/// clear, and, as in NGUI, sends functionName to target.
/// </summary>
public class UIButtonMessage : MonoBehaviour
{
	public GameObject target;
	public string functionName;
	public bool ButtonOnClick = false;
	void OnClick()
	{
		ButtonOnClick = true;
		if (target != null && !string.IsNullOrEmpty(functionName)) target.SendMessage(functionName, gameObject, SendMessageOptions.DontRequireReceiver);
	}
}

public class UICamera : MonoBehaviour
{
	public static GameObject hoveredObject;
	public static bool IsHighlighted(GameObject go) { return hoveredObject == go; }
}

public class UIGrid : MonoBehaviour
{
	public int maxPerLine = 0;
	public float cellWidth = 200f;
	public float cellHeight = 200f;

	/// <summary>Lays the active children out in rows of maxPerLine (0: one row), in name order.</summary>
	public void Reposition()
	{
		List<Transform> list = new List<Transform>();
		foreach (Transform t in transform) if (t.gameObject.activeSelf) list.Add(t);
		// Sorts by name on every call, unlike NGUI, which sorts only when the grid's sorted flag
		// is set.
		list.Sort((a, b) => string.CompareOrdinal(a.name, b.name));
		for (int i = 0; i < list.Count; i++)
		{
			int x = maxPerLine > 0 ? i % maxPerLine : i, y = maxPerLine > 0 ? i / maxPerLine : 0;
			list[i].localPosition = new Vector3(cellWidth * x, -cellHeight * y, list[i].localPosition.z);
		}
	}
}

public class UITextList : MonoBehaviour
{
	public List<string> lines = new List<string>();
	public void Add(string text) { lines.Add(text); }
}

public class IgnoreTimeScale : MonoBehaviour { }

public abstract class UITweener : IgnoreTimeScale
{
	public float delay = 0f;
	public float duration = 1f;
	float started = -1f;

	public Transform cachedTransform { get { return transform; } }

	/// <summary>Starts the tween again from its beginning.</summary>
	public void Reset() { started = -1f; OnUpdate(0f, false); }

	/// <summary>
	/// Runs on Time.time, so a time scale of 0 halts it, and plays once with a linear factor;
	/// NGUI's tweens by default ignore the time scale and can also loop, ping-pong or ease.
	/// </summary>
	void Update()
	{
		if (started < 0f) started = Time.time;
		float t = Time.time - started - delay;
		if (t < 0f) return;
		float factor = duration <= 0f ? 1f : Mathf.Clamp01(t / duration);
		OnUpdate(factor, factor >= 1f);
		if (factor >= 1f) enabled = false;
	}

	protected abstract void OnUpdate(float factor, bool isFinished);
}

public class TweenAlpha : UITweener
{
	public float from = 1f;
	public float to = 1f;
	protected override void OnUpdate(float factor, bool isFinished)
	{
		float a = from + (to - from) * factor;
		UIWidget w = GetComponent<UIWidget>();
		if (w != null) w.alpha = a;
		UIPanel p = GetComponent<UIPanel>();
		if (p != null) p.alpha = a;
	}
}

public class TweenPosition : UITweener
{
	public Vector3 from;
	public Vector3 to;
	protected override void OnUpdate(float factor, bool isFinished) { cachedTransform.localPosition = from + (to - from) * factor; }
}

public class TweenScale : UITweener
{
	public Vector3 from = Vector3.one;
	public Vector3 to = Vector3.one;
	protected override void OnUpdate(float factor, bool isFinished) { cachedTransform.localScale = from + (to - from) * factor; }
}

public class TweenRotation : UITweener
{
	public Vector3 from;
	public Vector3 to;
	protected override void OnUpdate(float factor, bool isFinished) { cachedTransform.localRotation = Quaternion.Euler(from + (to - from) * factor); }
}

public static class NGUIMath
{
	/// <summary>The bounds of the child's widgets relative to root: here the child's own box.</summary>
	public static Bounds CalculateRelativeWidgetBounds(Transform root, Transform child)
	{
		return new Bounds(root.InverseTransformPoint(child.position), child.lossyScale);
	}
}

public static class NGUITools
{
	public static Camera FindCameraForLayer(int layer)
	{
		foreach (Camera c in Camera.allCameras) if (c.gameObject.layer == layer) return c;
		return null;
	}

	public static T FindInParents<T>(GameObject go) where T : Component
	{
		for (Transform t = go == null ? null : go.transform; t != null; t = t.parent)
		{
			T c = t.gameObject.GetComponent<T>();
			if (c != null) return c;
		}
		return null;
	}
}
