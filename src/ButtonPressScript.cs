/*
 * Flips buttonPressed on each press down, ignoring release, and sets the object's UISprite to the
 * name of ActiveSprite or DiactiveSprite to match.
 */
using UnityEngine;

public class ButtonPressScript : MonoBehaviour
{
    public bool buttonPressed;
    public Sprite ActiveSprite, DiactiveSprite;

    protected virtual void OnPress(bool pressed)
    {
        if (pressed)
        {
            buttonPressed = !buttonPressed;
            if (buttonPressed)
                GetComponent<UISprite>().spriteName = ActiveSprite.name;
            else
                GetComponent<UISprite>().spriteName = DiactiveSprite.name;
        }
    }
}
