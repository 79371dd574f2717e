// Small working replacement for the three NGUI widgets the scripts use (not NGUI itself): a label's
// text, a slider's value, and the listener that passes a tap (OnClick) or a press (OnPress) on to
// the handlers set on it.
using System;
using UnityEngine;

public class UILabel : Component
{
	public string text = "";
}

public class UISlider : Component
{
	public float sliderValue;
}

public class UIEventListener : MonoBehaviour
{
	public Action<GameObject> onClick;
	public Action<GameObject, bool> onPress;

	/// <summary>The object's listener, added on first use.</summary>
	public static UIEventListener Get(GameObject go)
	{
		return go.GetComponent<UIEventListener>() ?? go.AddComponent<UIEventListener>();
	}

	void OnClick()
	{
		if (onClick != null) onClick(gameObject);
	}

	void OnPress(bool isPressed)
	{
		if (onPress != null) onPress(gameObject, isPressed);
	}
}
