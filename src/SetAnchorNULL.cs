/*
 * Copies the width of the BG_texture UITexture to this sprite once, at start.
 */
using UnityEngine;

public class SetAnchorNULL : MonoBehaviour 
{
	private GameObject BACKGROUND;

	void Start () 
	{
		BACKGROUND = GameObject.Find("BG_texture");
		gameObject.GetComponent<UISprite>().width = BACKGROUND.GetComponent<UITexture>().width;     
	}

	void Update () 
	{
		
	}
}
