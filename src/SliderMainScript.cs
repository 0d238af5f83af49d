/*
 * Turns the slider's 0..1 position into Value each frame. It either gives a squared volume that is
 * forced to 0 by the button's mute state, or a two-part linear map through a middle point. Start
 * must configure the button mode first.
 */
using UnityEngine;

public  class SliderMainScript : MonoBehaviour 
{
	
	public bool isMute;	//Тут будет лежать тру, если этот слайдер для Мьютинга (0 в 1)
	public Texture Tex_mute_off;
	public float V_other_midle;	
	public float V_other_value = 0.5f;	//Значение указателя для других слайдеров
	public float V_other_min = -1f;	//Минимальное положение других слайдеров(-инф - 0)
	public float V_other_max = 1f;	//Максимальное положение других слайдеров(1 - 2)
		
		
	public float Value;
		
	void Start () 
	{
		if(isMute)
		{
			transform.FindChild("VerticalSliderB_button").GetComponent<SliderButtonScript>().ScrInitMute(Tex_mute_off);
		}
		else
		{
			transform.FindChild("VerticalSliderB_button").GetComponent<SliderButtonScript>().ScrInitOther(V_other_value);
		}	
	}
	
	void Update () 
	{
		if(isMute)
		{
			// Squaring gives a softer low end, for example 0.5 becomes 0.25.
			Value = Mathf.Pow(transform.FindChild("VerticalSliderB_slider").GetComponent<UISlider>().value,2);
			if(transform.FindChild("VerticalSliderB_button").GetComponent<SliderButtonScript>().isMuteStat_sv)
			{
				Value = 0;
			}
		}
		else
		{
			// Positions below V_other_value map from V_other_min to V_other_midle, and the rest
			// maps from midle to V_other_max. With the defaults -1, 0 (midle) and 1, a slider
			// value of 0.25 gives -0.5 and 0.75 gives 0.5.
			if(transform.FindChild("VerticalSliderB_slider").GetComponent<UISlider>().value < V_other_value)
			{
				Value = V_other_min + (V_other_midle - V_other_min)*(transform.FindChild("VerticalSliderB_slider").GetComponent<UISlider>().value/V_other_value);
			}
			else
			{
				Value = V_other_midle + (V_other_max - V_other_midle)*((transform.FindChild("VerticalSliderB_slider").GetComponent<UISlider>().value - V_other_value)/(1 - V_other_value));
			}
		}
	}
}
