/*
 * Keeps one shared flag, which is cleared at start and flipped on each press down.
 */
using UnityEngine;

public class ChangeSamplePack : MonoBehaviour
{
    public static bool NewPreset;

    void Start()
    {
        NewPreset = false;
    }

    void OnPress(bool pressed)
    {
        if (pressed)
            NewPreset = !NewPreset;
    }
}
