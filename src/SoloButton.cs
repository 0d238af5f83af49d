using UnityEngine;

/// <summary>
/// Toggles solo on the ButtonEngine of the sibling VerticalSliderB and sets the static
/// ButtonEngine.clickSoloOrMuteButton flag when solo is switched on and also when it is switched
/// off.
/// </summary>
public class SoloButton : MonoBehaviour {

    //button state
	public bool soloButtonPressed;

	//start button for start sound
	private GameObject startSoundButton;

	//for correct manage buttons solo and mute
	private int soloButtonPressedOnce;

	// Use this for initialization
	void Start () {
		Init();
	}

	// Update is called once per frame
	void Update () {
		
	}

	private void Init(){
		soloButtonPressed=false;
	}

	//solo button on press
	void OnPress(bool pressed) 
	{
		if (pressed) {
			// The flag and the sprite always change together, so the sprite name shows the state.
			if(soloButtonPressed==false){//button enable state

				//set button state		   
				soloButtonPressed=true;
				//change button sprite
				GetComponent<UISprite>().spriteName="btn_mx-solo_selected";
				//start solo method for chanel 4
									transform.parent.FindChild("VerticalSliderB").transform.
											FindChild("VerticalSliderB_button").GetComponent<ButtonEngine>().solo=true;
										ButtonEngine.clickSoloOrMuteButton=true;

			}else{//button disable for certain chanel 4

				//unset button state
				soloButtonPressed=false;
				//change button sprite
				GetComponent<UISprite>().spriteName="btn_mx-solo_disabled";
				//stop solo method for chanel 4
									transform.parent.FindChild("VerticalSliderB").transform.
											FindChild("VerticalSliderB_button").GetComponent<ButtonEngine>().solo=false;
										ButtonEngine.clickSoloOrMuteButton=true;
			}
			

		}
	}
}
