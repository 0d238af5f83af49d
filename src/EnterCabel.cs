/*
 * Toggles a cable plug for either the sequencer channel (Line Anchor4) or the piano channel (Line
 * Anchor5). Plugging in does several things: it swaps the parent sprite, sets a GLOBAL_VARIABLES
 * flag, saves the channel's two slider labels and replaces them with system text in a new colour,
 * then locks the channel. Unplugging restores the saved labels, sets the other colour and unlocks
 * the channel's colliders. The on/off state is read from the parent sprite name, so the sprite and
 * the flag must stay in step.
 */
using UnityEngine;

public class EnterCabel : MonoBehaviour {

	public int cabelCode;
	/// <summary>
	/// The pair ending in 1 holds the piano line's labels and the pair ending in 2 the sequencer
	/// line's; each pair is filled only when its cable is plugged in.
	/// </summary>
	string savedLabelSt1;
	string savedLabelPr1;
	string savedLabelSt2;
	string savedLabelPr2;


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Acts only on the press, not the release; which branch runs depends on whether the parent
	/// sprite currently shows the "off" name.
	/// </summary>
	void OnPress(bool pressed)
	{
		if (pressed==true) {

			//cabel for seq(Line 4)
			if(cabelCode==1){
				//turn on cabel
				if(transform.parent.GetComponent<UISprite>().spriteName=="seq-off"){
			        transform.parent.GetComponent<UISprite>().spriteName="seq-on";
					GLOBAL_VARIABLES.cabelSeqOn=true;

					//save old labels
					savedLabelPr2=GameObject.Find("Line Anchor4").transform.FindChild("VerticalSliderB")
						.transform.FindChild("VerticalSliderB_button").transform.FindChild("LabelPr").GetComponent<UILabel>().text;
					savedLabelSt2=GameObject.Find("Line Anchor4").transform.FindChild("VerticalSliderB")
						.transform.FindChild("VerticalSliderB_button").transform.FindChild("LabelSt").GetComponent<UILabel>().text;

					//set system labels
					GameObject.Find("Line Anchor4").transform.FindChild("VerticalSliderB")
						.transform.FindChild("VerticalSliderB_button").transform.FindChild("LabelPr").GetComponent<UILabel>().text="SEQ";

					//set color
					GameObject.Find("Line Anchor4").transform.FindChild("VerticalSliderB").transform.FindChild("VerticalSliderB_button")
						.transform.FindChild("LabelPr").GetComponent<UILabel>().color=new Vector4(0.921568f,0.078431f,0f,1);

					GameObject.Find("Line Anchor4").transform.FindChild("VerticalSliderB")
						.transform.FindChild("VerticalSliderB_button").transform.FindChild("LabelSt").GetComponent<UILabel>().text="INP";

					//set color
					GameObject.Find("Line Anchor4").transform.
						FindChild("VerticalSliderB").transform.FindChild("VerticalSliderB_button")
						.transform.FindChild("LabelSt").GetComponent<UILabel>().color=new Vector4(0.921568f,0.078431f,0f,1);

				    // The channel is locked only after its labels are changed; locking may press
				    // the channel button once through DeactivateChanel.
				    DeactivateChanel(4);

				}else{//close cabel
					transform.parent.GetComponent<UISprite>().spriteName="seq-off";
					GLOBAL_VARIABLES.cabelSeqOn=false;

					//set old labels
					GameObject.Find("Line Anchor4").transform.FindChild("VerticalSliderB")
						.transform.FindChild("VerticalSliderB_button").transform.FindChild("LabelPr").GetComponent<UILabel>().text=savedLabelPr2;
					
					GameObject.Find("Line Anchor4").transform.FindChild("VerticalSliderB")
						.transform.FindChild("VerticalSliderB_button").transform.FindChild("LabelSt").GetComponent<UILabel>().text=savedLabelSt2;

					//set color
					GameObject.Find("Line Anchor4").transform.FindChild("VerticalSliderB").transform.FindChild("VerticalSliderB_button")
						.transform.FindChild("LabelPr").GetComponent<UILabel>().color=new Vector4(0.172549f,1f,0f,1f);
					//set color
					GameObject.Find("Line Anchor4").transform.
						FindChild("VerticalSliderB").transform.FindChild("VerticalSliderB_button")
						.transform.FindChild("LabelSt").GetComponent<UILabel>().color=new Vector4(0.172549f,1f,0f,1f);

					// Unlocking re-enables the colliders only; the channel button is not pressed
					// again, so the channel keeps the state it had while locked.
					ActivateChanel(4);

				}
			}


			//cabel for piano(Line 5)
			if(cabelCode==2){
				//turn on cabel
				if(transform.parent.GetComponent<UISprite>().spriteName=="piano-off"){
					transform.parent.GetComponent<UISprite>().spriteName="piano-on";
					GLOBAL_VARIABLES.cabelPianoOn=true;

					//save old labels
					savedLabelPr1=GameObject.Find("Line Anchor5").transform.FindChild("VerticalSliderB")
						.transform.FindChild("VerticalSliderB_button").transform.FindChild("LabelPr").GetComponent<UILabel>().text;
					savedLabelSt1=GameObject.Find("Line Anchor5").transform.FindChild("VerticalSliderB")
						.transform.FindChild("VerticalSliderB_button").transform.FindChild("LabelSt").GetComponent<UILabel>().text;
 
					//set system labels
						GameObject.Find("Line Anchor5").transform.FindChild("VerticalSliderB")
						.transform.FindChild("VerticalSliderB_button").transform.FindChild("LabelPr").GetComponent<UILabel>().text="PIANO";

					//set color
					GameObject.Find("Line Anchor5").transform.FindChild("VerticalSliderB").transform.FindChild("VerticalSliderB_button")
						.transform.FindChild("LabelPr").GetComponent<UILabel>().color=new Vector4(0.921568f,0.078431f,0f,1);

					GameObject.Find("Line Anchor5").transform.FindChild("VerticalSliderB")
						.transform.FindChild("VerticalSliderB_button").transform.FindChild("LabelSt").GetComponent<UILabel>().text="INP";

					//set color
					GameObject.Find("Line Anchor5").transform.
						FindChild("VerticalSliderB").transform.FindChild("VerticalSliderB_button")
						.transform.FindChild("LabelSt").GetComponent<UILabel>().color=new Vector4(0.921568f,0.078431f,0f,1);

					DeactivateChanel(5);

				}else{//close cabel
					transform.parent.GetComponent<UISprite>().spriteName="piano-off";
					GLOBAL_VARIABLES.cabelPianoOn=false;
					//set save labels
					GameObject.Find("Line Anchor5").transform.FindChild("VerticalSliderB")
						.transform.FindChild("VerticalSliderB_button").transform.FindChild("LabelPr").GetComponent<UILabel>().text=savedLabelPr1;

					GameObject.Find("Line Anchor5").transform.FindChild("VerticalSliderB")
						.transform.FindChild("VerticalSliderB_button").transform.FindChild("LabelSt").GetComponent<UILabel>().text=savedLabelSt1; 

					//set color
					GameObject.Find("Line Anchor5").transform.FindChild("VerticalSliderB").transform.FindChild("VerticalSliderB_button")
						.transform.FindChild("LabelPr").GetComponent<UILabel>().color=new Vector4(0.172549f,1f,0f,1f);
					//set color
					GameObject.Find("Line Anchor5").transform.
						FindChild("VerticalSliderB").transform.FindChild("VerticalSliderB_button")
						.transform.FindChild("LabelSt").GetComponent<UILabel>().color=new Vector4(0.172549f,1f,0f,1f);

						ActivateChanel(5);
				}
			}
		}
	}


	/// <summary>
	/// The channel is found by name concatenation, so chanelNum must match an existing "Line
	/// Anchor" object. When the button's chanelActive flag is set, ButtonEngine.OnPress(true) is
	/// called once.
	/// </summary>
	private void DeactivateChanel (int chanelNum)
	{
		GameObject chObj=GameObject.Find("Line Anchor"+chanelNum).transform.FindChild("VerticalSliderB")
												.transform.FindChild("VerticalSliderB_button").gameObject;

				if(chObj.GetComponent<ButtonEngine>().chanelActive==true)
                 	chObj.GetComponent<ButtonEngine>().OnPress(true);


			// Disabling the button and both arrow colliders stops any further presses on the
			// channel while the cable is plugged in.
			chObj.GetComponent<BoxCollider>().enabled=false;
			chObj.transform.FindChild("arrow_right").GetComponent<BoxCollider>().enabled=false;
			chObj.transform.FindChild("arrow_left").GetComponent<BoxCollider>().enabled=false;

	}

	/// <summary>
	/// This mirrors DeactivateChanel but only turns the three colliders back on.
	/// </summary>
	private void ActivateChanel (int chanelNum)
	{
		GameObject chObj=GameObject.Find("Line Anchor"+chanelNum).transform.FindChild("VerticalSliderB")
												.transform.FindChild("VerticalSliderB_button").gameObject;


		chObj.GetComponent<BoxCollider>().enabled=true;
		chObj.transform.FindChild("arrow_right").GetComponent<BoxCollider>().enabled=true;
		chObj.transform.FindChild("arrow_left").GetComponent<BoxCollider>().enabled=true;
		
	}
}
