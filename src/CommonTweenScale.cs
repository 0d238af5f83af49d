/*
 * Handles the button that shows all three elements at once. A press switches the sprite to the
 * pressed look for its scene and minimizes the mixer, drum machine and piano panels with tweens.
 * It also arms the shared fade timer with a positive delta and flags the three BackToElementWindow
 * colliders to appear. It then makes the panels and cables fully visible and publishes sceneCode,
 * while a release only restores the disabled sprite. BackToElementWindow undoes all this by
 * playing the same tweens in reverse.
 */
using UnityEngine;


///<summary>
///Швыдкий tween в нужную позицию.
///</summary>
public class CommonTweenScale : MonoBehaviour
{
    public float alphaValue = 0.0f;
    public float deltaAlpha = 0.0f;
    /// <summary>
    /// Set per button instance; it picks the sprite names and becomes GLOBAL_VARIABLES.sceneCode.
    /// </summary>
    public int sceneCode = 0; //1 - mixer scene, 2 - piano scene, 3 - sequencer scene

    void Start()
    {

    }
    void Update()
    {

    }


    void OnPress(bool pressed)
    {
        if (pressed)
        {
            if (sceneCode == 3)
                gameObject.GetComponent<UISprite>().spriteName = "btn_seq-sw-all_pressed";

            if (sceneCode == 2)
                gameObject.GetComponent<UISprite>().spriteName = "btn_pi-sw-all_pressed";

            if (sceneCode == 1)
                gameObject.GetComponent<UISprite>().spriteName = "btn_mx-sw-all_pressed";

            GLOBAL_VARIABLES.deltaAlpha = 0.1f;
            MinimizeMixer(GameObject.Find("Panel"));
            MinimizeDMPanel(GameObject.Find("PanelDM"));
            MinimizePiano(GameObject.Find("PianoBackground"));

            GLOBAL_VARIABLES.timerActive = true;

            // Both flags are needed, because BackToElementWindow shows its collider only when both
            // are true and then clears onceEvent.
            GameObject.Find("MixerPanelCollider").GetComponent<BackToElementWindow>().buttonToAllElemPressed = true;
            GameObject.Find("MixerPanelCollider").GetComponent<BackToElementWindow>().onceEvent = true;

            GameObject.Find("PianoPanelCollider").GetComponent<BackToElementWindow>().buttonToAllElemPressed = true;
            GameObject.Find("PianoPanelCollider").GetComponent<BackToElementWindow>().onceEvent = true;

            GameObject.Find("DMCollider").GetComponent<BackToElementWindow>().buttonToAllElemPressed = true;
            GameObject.Find("DMCollider").GetComponent<BackToElementWindow>().onceEvent = true;

            // Restores full opacity to whatever BackToElementWindow faded when an element was
            // chosen.
            GameObject.Find("PianoBackground").GetComponent<UISprite>().color = new Vector4(1.0f, 1.0f, 1.0f, 1.0f);
            GameObject.Find("PanelDM").GetComponent<UISprite>().color = new Vector4(1.0f, 1.0f, 1.0f, 1.0f);

            GameObject.Find("Panel").GetComponent<UIPanel>().alpha = 1.0f;

            GameObject.Find("CableToSeq").GetComponent<UISprite>().color = new Vector4(1.0f, 1.0f, 1.0f, 1.0f);
            GameObject.Find("CableToPiano").GetComponent<UISprite>().color = new Vector4(1.0f, 1.0f, 1.0f, 1.0f);

            GLOBAL_VARIABLES.sceneCode = sceneCode;
        }
        else
        {
            if (sceneCode == 3)
                gameObject.GetComponent<UISprite>().spriteName = "btn_seq-sw-all_disabled";

            if (sceneCode == 2)
                gameObject.GetComponent<UISprite>().spriteName = "btn_pi-sw-all_disabled";

            if (sceneCode == 1)
                gameObject.GetComponent<UISprite>().spriteName = "btn_mx-sw-all_disabled";
        }
    }

    private void MinimizeDMPanel(GameObject GO)
    {
        float width = GameObject.Find("BG_texture").GetComponent<UITexture>().width;

        // Targets are based on the background width, so a width of 1200 sends the drum machine
        // from (0, 40) to (-400, -80), in the lower left.
        GO.GetComponent<TweenPosition>().to = new Vector3(-width / 3, -80, 0);
        GO.GetComponent<TweenPosition>().from = new Vector3(0, 40, 0);

        // Scale tweens keep their inspector endpoints; only the position endpoints are set here.
        GO.GetComponent<TweenScale>().enabled = true;
        GO.GetComponent<TweenScale>().Play();

        GO.GetComponent<TweenPosition>().enabled = true;
        GO.GetComponent<TweenPosition>().Play();
    }


    private void MinimizePiano(GameObject GO)
    {
        float width = GameObject.Find("BG_texture").GetComponent<UITexture>().width;

        // Mirrors the drum machine: width/3 to the right and 100 down, starting from the origin.
        GO.GetComponent<TweenPosition>().to = new Vector3(width / 3, -100, 0);
        GO.GetComponent<TweenPosition>().from = new Vector3(0, 0, 0);

        GO.GetComponent<TweenScale>().enabled = true;
        GO.GetComponent<TweenScale>().Play();

        GO.GetComponent<TweenPosition>().enabled = true;
        GO.GetComponent<TweenPosition>().Play();

    }

    private void MinimizeMixer(GameObject GO)
    {
        // Only the target is set, so the mixer moves straight down from its inspector start
        // position and stays centred.
        GO.GetComponent<TweenPosition>().to = new Vector3(0.0f, -100, 0);

        GO.GetComponent<TweenScale>().enabled = true;
        GO.GetComponent<TweenPosition>().enabled = true;

        GO.GetComponent<TweenScale>().Play();
        GO.GetComponent<TweenPosition>().Play();
    }
}
