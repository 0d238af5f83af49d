/*
 * Toggles mute on the channel whose ButtonEngine sits under the same parent, and switches the
 * button sprite between selected and disabled. The mute flag takes effect through that channel's
 * setVolume on its next Update. Raising ButtonEngine.clickSoloOrMuteButton makes the channels
 * rerun their solo dispatcher.
 */
using UnityEngine;

public class MuteButtons : MonoBehaviour
{
    public bool muteButtonPressed;

    void Start()
    {
        Init();
    }
    void Update()
    {

    }

    void OnPress(bool pressed)
    {
        if (pressed)
        {
            if (muteButtonPressed == false)
            {
                muteButtonPressed = true;
                gameObject.GetComponent<UISprite>().spriteName = "btn_mx-mute_selected";
                transform.parent.FindChild("VerticalSliderB").transform.FindChild("VerticalSliderB_button").GetComponent<ButtonEngine>().mute = true;
                ButtonEngine.clickSoloOrMuteButton = true;
            }
            else
            {
                muteButtonPressed = false;
                gameObject.GetComponent<UISprite>().spriteName = "btn_mx-mute_disabled";
                transform.parent.FindChild("VerticalSliderB").transform.FindChild("VerticalSliderB_button").GetComponent<ButtonEngine>().mute = false;
                ButtonEngine.clickSoloOrMuteButton = true;
            }

        }
    }

    private void Init()
    {
        muteButtonPressed = false;
    }
}
