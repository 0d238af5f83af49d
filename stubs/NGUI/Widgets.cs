// Replacement for the NGUI 3 widgets the scripts use: widgets, panel, slider, UI camera and button message.
using System;
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public class AnchorPoint
	{
		public float relative;

		public override string ToString ()
		{
			return "relative " + relative;
		}
	}

	public Color color = new Color(1f, 1f, 1f, 1f);
	public int width;
	public AnchorPoint topAnchor = new AnchorPoint();

	public float alpha
	{
		get { return color.a; }
		set { color.a = value; }
	}
}

public class UISprite : UIWidget
{
	public string spriteName;
}

public class UILabel : UIWidget
{
	public string text;
}

public class UITexture : UIWidget
{
	public Texture mainTexture;
}

public class UIPanel : MonoBehaviour
{
	public float alpha = 1f;
}

public class UISlider : MonoBehaviour
{
	float mValue = 1f;

	public float value
	{
		get { return mValue; }
		set { mValue = Math.Max(0f, Math.Min(1f, value)); }
	}
}

public class UICamera : MonoBehaviour
{
	public static Camera mainCamera;

	void Awake ()
	{
		mainCamera = GetComponent<Camera>();
	}
}

public class UIButtonMessage : MonoBehaviour
{
	public GameObject target;
	public string functionName;

	void OnClick ()
	{
		// Only clicks send here; NGUI's UIButtonMessage has other triggers and falls back to its
		// own object without a target.
		target.SendMessage(functionName);
	}
}
