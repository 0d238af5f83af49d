using UnityEngine;

public class PresetNumberSave : MonoBehaviour
{
    //chosen preset of seq, kept between scenes
    public static int choosedPreset;
}
