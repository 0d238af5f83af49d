using UnityEngine;

/// <summary>
/// Shows the FX panel (buttonCode 1) or hides it (buttonCode 2) by alpha only. The objects stay
/// active.
/// </summary>
public class PanelFXCallScript : MonoBehaviour {

	public int buttonCode;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnPress(bool pressed)
	{
		if (pressed==true) {
			///show PanelFX

			//show panel
			if(buttonCode==1){
				GameObject.Find("PanelFX").GetComponent<UISprite>().alpha=1;
				GameObject.Find("PanelFXButtonBack").GetComponent<UISprite>().alpha=1;
				GameObject.Find("Shadow").GetComponent<UISprite>().alpha=0.7f;
			}

			//close panel
			if(buttonCode==2){
				GameObject.Find("PanelFX").GetComponent<UISprite>().alpha=0;
				GameObject.Find("PanelFXButtonBack").GetComponent<UISprite>().alpha=0;
				GameObject.Find("Shadow").GetComponent<UISprite>().alpha=0;
			}
		}
	}
}
