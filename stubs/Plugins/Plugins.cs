// Stand-ins for the outside scripts the game keeps under Plugins and Standard Assets: the web
// view plugin, the Android immersive-mode plugin, NGUI's example chat input, the mobile joystick
// asset, Unity 4's image effects and the particle scaler. Only the members the game calls; plain:
// no web page, no device mode, no input, no effect is drawn.
using System;
using UnityEngine;

/// <summary>The web view plugin: keeps the page it is told to show; no browser opens.</summary>
public class WebViewObject : MonoBehaviour
{
	public string url;
	public bool visible;
	public int[] margins = new int[4];
	Action<string> callback;
	public void Init(Action<string> cb) { callback = cb; }
	public void LoadURL(string url) { this.url = url; }
	public void SetMargins(int left, int top, int right, int bottom) { margins = new[] { left, top, right, bottom }; }
	public void SetVisibility(bool v) { visible = v; }
}

/// <summary>The Android immersive-mode plugin: remembers whether the mode is on.</summary>
public static class ImmersiveMode
{
	public static bool On;
	public static bool ContainsCurrentActivity() { On = true; return true; }
	public static bool Clear() { bool was = On; On = false; return was; }
}

/// <summary>NGUI's example chat input: the list the lobby chat writes into.</summary>
public class ChatInput : MonoBehaviour
{
	public UITextList textList;
}

public class UMJDemo_PlayerController : MonoBehaviour
{
	public bool FPSCamera;
	public bool MultiJoyCam;
	public float MoveStrength;
}

public class UMJDemo_Joystick : MonoBehaviour
{
	public void ResetJoystickPosition() { transform.localPosition = Vector3.zero; }
}

public class UMJDemo_JoysticksManager : MonoBehaviour { }

public class PostEffectsBase : MonoBehaviour { }
public class ImageEffectBase : MonoBehaviour { }
public class BloomAndLensFlares : PostEffectsBase { }
public class DepthOfField34 : PostEffectsBase { public float smoothness = 0.5f; }
public class SunShafts : PostEffectsBase { }
public class MotionBlur : ImageEffectBase { public float blurAmount = 0.8f; }
public class GlowEffect : MonoBehaviour { }

public class ParticleScaler : MonoBehaviour
{
	public float particleScale = 1f;
}
