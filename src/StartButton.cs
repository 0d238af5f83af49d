/*
 * Dims the start button and loads "Scene1" when it is pressed.
 */
using UnityEngine;

public class StartButton : MonoBehaviour 
{
	private Color ghost;
	private Color white;

	void Start () 
	{
		ghost.a = 0.3f;
		ghost.b = 1f;
		ghost.r = 1F;
		ghost.g = 1f;
		
		white.a = 1f;
		white.b = 1f;
		white.r = 1F;
		white.g = 1f;
	}

	void Update () 
	{
	
	}

	void OnPress(bool pressed)
	{
		if(pressed)
		{
			// Shows the button at 30% alpha as press feedback before the scene switch.
			GetComponent<UITexture>().color = ghost;

			Application.LoadLevel("Scene1");
		}
	}
}
