/*
 * A hidden collider widget that appears once the all-elements button flags it, and lets the user
 * pick one element to return to. Pressing it publishes elementCode as GLOBAL_VARIABLES.sceneCode,
 * fades the other two panels, and hides all three colliders and both cables. It then plays the
 * panel tweens in reverse and arms the shared fade timer. The panel references are cached in
 * Start, so the named objects must be findable at that point.
 */
using UnityEngine;


public class BackToElementWindow : MonoBehaviour
{
    /// <summary>
    /// Codes outside 1 to 3 skip the scene code and the panel fading, but still run the collapse
    /// steps in OnPress.
    /// </summary>
    public int elementCode = 0; // 1 - MIXER, 2 - PIANO, 3 - SEQ

    /// <summary>
    /// Both are set by CommonTweenScale; onceEvent is cleared as soon as the widget is shown, so
    /// Update raises alpha only once per request.
    /// </summary>
    public bool buttonToAllElemPressed, onceEvent;

    private GameObject MIXER_GO,
                       PIANO_GO,
                       DM_GO,
                       SCENE_CONTROLL_GO;

    // Use this for initialization
    void Start()
    {
        buttonToAllElemPressed = false;
        gameObject.GetComponent<UIWidget>().alpha = 0;
        onceEvent = false;

        MIXER_GO = GameObject.Find("Panel");
        PIANO_GO = GameObject.Find("PianoBackground");
        DM_GO = GameObject.Find("PanelDM");
        SCENE_CONTROLL_GO = GameObject.Find("ButtonToAllElements");
    }

    // Update is called once per frame
    void Update()
    {
        if (buttonToAllElemPressed && onceEvent)
        {
            gameObject.GetComponent<UIWidget>().alpha = 1;
            onceEvent = false;
        }
    }

    void OnPress(bool pressed)
    {
        if (pressed)
        {
            if (elementCode == 1)
            {
                GLOBAL_VARIABLES.sceneCode = 1;
                GameObject.Find("PianoBackground").GetComponent<UISprite>().color = new Vector4(1.0f, 1.0f, 1.0f, 0.0f);
                GameObject.Find("PanelDM").GetComponent<UISprite>().color = new Vector4(1.0f, 1.0f, 1.0f, 0.0f);
            }
            if (elementCode == 2)
            {
                GLOBAL_VARIABLES.sceneCode = 2;
                GameObject.Find("PanelDM").GetComponent<UISprite>().color = new Vector4(1.0f, 1.0f, 1.0f, 0.0f);
                GameObject.Find("Panel").GetComponent<UIPanel>().alpha = 0;
            }
            if (elementCode == 3)
            {
                GLOBAL_VARIABLES.sceneCode = 3;
                GameObject.Find("PianoBackground").GetComponent<UISprite>().color = new Vector4(1.0f, 1.0f, 1.0f, 0.0f);
                GameObject.Find("Panel").GetComponent<UIPanel>().alpha = 0;
            }

            // All three colliders are hidden, this one included, so no choice stays on offer after
            // a pick.
            GameObject.Find("MixerPanelCollider").GetComponent<UIWidget>().alpha = 0;
            GameObject.Find("PianoPanelCollider").GetComponent<UIWidget>().alpha = 0;
            GameObject.Find("DMCollider").GetComponent<UIWidget>().alpha = 0;

            // Reverse playback runs each panel tween back toward its from value, undoing the
            // minimize that CommonTweenScale started.
            MIXER_GO.GetComponent<TweenScale>().PlayReverse();
            MIXER_GO.GetComponent<TweenPosition>().PlayReverse();
            PIANO_GO.GetComponent<TweenScale>().PlayReverse();
            PIANO_GO.GetComponent<TweenPosition>().PlayReverse();
            DM_GO.GetComponent<TweenScale>().PlayReverse();
            DM_GO.GetComponent<TweenPosition>().PlayReverse();
            // The negative delta is the counterpart of the +0.1 that CommonTweenScale sets before
            // minimizing.
            GLOBAL_VARIABLES.deltaAlpha = -0.1f;
            GLOBAL_VARIABLES.timer = 1;
            GLOBAL_VARIABLES.timerActive = true;

            GameObject.Find("CableToSeq").GetComponent<UISprite>().color = new Vector4(1.0f, 1.0f, 1.0f, 0.0f);
            GameObject.Find("CableToPiano").GetComponent<UISprite>().color = new Vector4(1.0f, 1.0f, 1.0f, 0.0f);
        }
    }
}
