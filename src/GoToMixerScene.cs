/*
 * A backward navigation button that shares GoToPianoScene.sceneNumber as a three-step cycle. Each
 * press makes one of MainBack, Panel or PanelDM opaque and the other two transparent, based on the
 * current number. It then decrements the number, wrapping from 1 to 3. The colours are white with
 * alpha 1 or alpha 0, both built in Start.
 */
using UnityEngine;

public class GoToMixerScene : MonoBehaviour
{
    private Color invisible;
    private Color white;
	void Start () {
        
        invisible.a = 0.0f;
        invisible.b = 1.0f;
        invisible.g = 1.0f;
        invisible.r = 1.0f;

        white.a = 1.0f;
        white.b = 1.0f;
        white.g = 1.0f;
        white.r = 1.0f;
	}

	void Update () {
	
	}

    void OnPress(bool pressed)
    {
        if (pressed)
        {
            gameObject.GetComponent<UISprite>().spriteName = "btn_left-2_normal";

            // The mapping differs from GoToPianoScene: here 1 shows PanelDM, 3 shows MainBack and
            // 2 shows Panel.
            if (GoToPianoScene.sceneNumber == 1)
            {
                GameObject.Find("Panel").GetComponent<UITexture>().color = invisible;
                GameObject.Find("MainBack").GetComponent<UITexture>().color = invisible;
                GameObject.Find("PanelDM").GetComponent<UITexture>().color = white;
            }
            if (GoToPianoScene.sceneNumber == 3)
            {
                GameObject.Find("PanelDM").GetComponent<UITexture>().color = invisible;
                GameObject.Find("Panel").GetComponent<UITexture>().color = invisible;
                GameObject.Find("MainBack").GetComponent<UITexture>().color = white;
            }
            if (GoToPianoScene.sceneNumber == 2)
            {
                GameObject.Find("MainBack").GetComponent<UITexture>().color = invisible;
                GameObject.Find("PanelDM").GetComponent<UITexture>().color = invisible;
                GameObject.Find("Panel").GetComponent<UITexture>().color = white;
            }

            // For example, from 1 the number drops to 0 and then wraps to 3.
            GoToPianoScene.sceneNumber--;

            if (GoToPianoScene.sceneNumber < 1)
                GoToPianoScene.sceneNumber = 3;
        }
        else
        {
            gameObject.GetComponent<UISprite>().spriteName = "btn_left-2_pressed";
        }
    }
}
