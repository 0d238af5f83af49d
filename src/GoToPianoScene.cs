/*
 * A forward navigation button that cycles three views with the static sceneNumber, which
 * GoToMixerScene also steps backward. Each press shows one view and hides the other two by alpha,
 * then increments the number, wrapping 3 back to 1. Start resets the number to 1, so the first
 * press shows Panel.
 */
using UnityEngine;

public class GoToPianoScene : MonoBehaviour
{

    private Color invisible;
    private Color white;
    /// <summary>
    /// Static, so both navigation buttons read and write the same position; values stay within 1 to
    /// 3.
    /// </summary>
    public static int sceneNumber;
	void Start () {
        sceneNumber = 1;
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


            // 1 shows Panel, 2 shows PianoBackground and 3 shows PanelDM; Panel uses UIPanel
            // alpha, while the others use sprite or texture colour alpha.
            if (sceneNumber == 1)
            {
                GameObject.Find("PianoBackground").GetComponent<UISprite>().color = new Vector4(1.0f, 1.0f, 1.0f, 0.0f);
                GameObject.Find("PanelDM").GetComponent<UITexture>().color = new Vector4(1.0f, 1.0f, 1.0f, 0.0f);
                GameObject.Find("Panel").GetComponent<UIPanel>().alpha = 1.0f;
            }
            if (sceneNumber == 2)
            {

                GameObject.Find("Panel").GetComponent<UIPanel>().alpha = 0.0f;
                GameObject.Find("PianoBackground").GetComponent<UISprite>().color = new Vector4(1.0f, 1.0f, 1.0f, 1.0f);
                GameObject.Find("PanelDM").GetComponent<UITexture>().color = new Vector4(1.0f, 1.0f, 1.0f, 0.0f);
            }
            if (sceneNumber == 3)
            {
                GameObject.Find("Panel").GetComponent<UIPanel>().alpha = 0.0f;

                GameObject.Find("PanelDM").GetComponent<UITexture>().color = new Vector4(1.0f, 1.0f, 1.0f, 1.0f);
                GameObject.Find("PianoBackground").GetComponent<UISprite>().color = new Vector4(1.0f, 1.0f, 1.0f, 0.0f);
            }

            sceneNumber++;

            if (sceneNumber > 3)
                sceneNumber = 1;
        }
        else
        {
            gameObject.GetComponent<UISprite>().spriteName = "btn_left-2_pressed";
        }
    }
}
