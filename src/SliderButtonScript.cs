/*
 * Runs the button on a vertical slider in one of two modes set up by SliderMainScript. In mute
 * mode, presses toggle a mute state and the texture follows mute and slider zero. In the other
 * mode, a press resets the slider to a preset value.
 */
using UnityEngine;

public class SliderButtonScript : MonoBehaviour 
{
	
	Texture		Tex_on;
	Texture		Tex_off;
	Texture		Tex_new;
	bool isMute;
	bool isMuteStat;
	float V_value;
	
	public bool isMuteStat_sv {
		get {
			return isMuteStat;
		}
	}

	/// <summary>
	/// Calling this switches the script into mute mode; without it, presses only reset the slider.
	/// </summary>
	public void ScrInitMute(Texture T_off)
	{
		Tex_off = T_off;
		isMute = true;
	}
	
	public void ScrInitOther(float V_val)
	{
		V_value = V_val;
	}
	
	void Start () 
	{
		Tex_on = GetComponent<UITexture>().mainTexture;
	}


	/// <summary>
	/// Only chooses the texture; a zero slider shows the off texture even when not muted. Tex_on is
	/// the texture present at Start.
	/// </summary>
	void Update () 
	{
		if(isMute)
		{
			 if(isMuteStat)
			{
				if(GetComponent<UITexture>().mainTexture != Tex_off)
				Tex_new = Tex_off;
			}
			else
			{
				if(transform.parent.FindChild("VerticalSliderB_slider").GetComponent<UISlider>().value == 0)
				{
					if(GetComponent<UITexture>().mainTexture != Tex_off)
					Tex_new = Tex_off;
				}
				if(transform.parent.FindChild("VerticalSliderB_slider").GetComponent<UISlider>().value != 0)
				{
					if(GetComponent<UITexture>().mainTexture != Tex_on)
					Tex_new = Tex_on;
				}
			}
		}
	}
	
	
	/// <summary>
	/// The choice made in Update is applied here, so the visible texture may lag by up to one
	/// physics step.
	/// </summary>
	void FixedUpdate()
	{
		if(isMute)
		{
			if(Tex_new != null)
				GetComponent<UITexture>().mainTexture = Tex_new;
		}
	}
	
	void OnPress(bool pressed) 
	{
		if(pressed)
		{
			if(isMute)
			{
				// Mute can be toggled only while the slider is above zero.
				if(transform.parent.FindChild("VerticalSliderB_slider").GetComponent<UISlider>().value != 0)
				{
					isMuteStat=!isMuteStat;
				}
			}
			else
			{
				// V_value comes from ScrInitOther; before that call it is 0.
				transform.parent.FindChild("VerticalSliderB_slider").GetComponent<UISlider>().value = V_value;
			}
		}
	}
}
