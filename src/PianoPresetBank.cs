using UnityEngine;

public class PianoPresetBank : MonoBehaviour {
	
	//audio clip
	public AudioClip preset1;
	public AudioClip preset2;
	public AudioClip preset3;
	//select present
	public static int presetNumber;
	/// <summary>
	/// One-shot request flag, cleared right after ChangePreset runs, so a preset is applied once
	/// per request.
	/// </summary>
	public static bool startPresetMethod;


	void Start () {
		presetNumber = 1;
		startPresetMethod = false;

	}
	

	void Update () {
		//change preset 
		if (startPresetMethod == true) {
			ChangePreset(presetNumber);
			startPresetMethod=false;
		}

		if (GLOBAL_VARIABLES.cabelPianoOn==true){

			//set volume
			if(GameObject.Find("Line Anchor5").transform.FindChild("VerticalSliderB").transform.FindChild("VerticalSliderB_button").GetComponent<ButtonEngine>().chanelHaveSound==true){
				audio.volume=GameObject.Find("Line Anchor5").transform.FindChild("VerticalSliderB").transform.FindChild("VerticalSliderB_slider").GetComponent<UISlider>().value*GameObject.Find("MasterVolume").GetComponent<UISlider>().value;
		    }
		    else
			    audio.volume=0;
			//set pan
			setPan(GameObject.Find("Line Anchor5").transform.FindChild("VerticalSliderB").transform.FindChild("VerticalSliderB_button").transform.FindChild("Pan").GetComponent<UIFader>().value);
			//set pitch
			setPitch(GameObject.Find("Line Anchor5").transform.FindChild("VerticalSliderB").transform.FindChild("VerticalSliderB_button").transform.FindChild("Pitch").GetComponent<UIFader>().value);
		 }
	}

	/// <summary>
	/// Every object tagged "k" must carry its own PianoPresetBank, since each key's clip comes from
	/// that key's fields. PN 2 loads preset1, 1 loads preset2 and 3 loads preset3; other values
	/// change nothing, yet the label still shows the static presetNumber.
	/// </summary>
	public void ChangePreset (int PN)
	{
		if(PN==2){
			GameObject[] keys = GameObject.FindGameObjectsWithTag("k");
			for (int i = 0; i < keys.Length; i++) {
				keys[i].audio.clip=keys[i].GetComponent<PianoPresetBank>().preset1;
			}
		}
		if(PN==1){
			GameObject[] keys = GameObject.FindGameObjectsWithTag("k");
			for (int i = 0; i < keys.Length; i++) {
				keys[i].audio.clip=keys[i].GetComponent<PianoPresetBank>().preset2;
			}
		}
		if(PN==3){
			GameObject[] keys = GameObject.FindGameObjectsWithTag("k");
			for (int i = 0; i < keys.Length; i++) {
				keys[i].audio.clip=keys[i].GetComponent<PianoPresetBank>().preset3;
			}
		}
		//change preset number
		GameObject.Find("PresetLabel").GetComponent<UILabel>().text=""+presetNumber;

	}

	private void setPan(float pn) {
		// Maps the fader's 0..1 onto pan -1..1; for example 0.25 gives 2 * (-0.25) = -0.5.
		audio.pan=2.0f*(pn-0.5f);
	}

	private void setPitch(float pch) {
		// Maps the fader's 0..1 onto pitch 0.5..1.5, so 0.5 gives normal pitch 1.0.
		audio.pitch=pch+0.5f;
	}
}
