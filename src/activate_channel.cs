using UnityEngine;

public class activate_channel : ButtonPressScript
{
    protected override void OnPress(bool pressed)
    {
        base.OnPress(pressed);
        if (pressed)
            transform.parent.FindChild("VerticalSliderB").transform.FindChild("VerticalSliderB_button").GetComponent<ButtonEngine>().OnPress(true);
    }
}
