/*
 * Static state shared by the scene scripts: the fade delta and timer, the active scene code and
 * the cable flags, reset to defaults in Start.
 */
using UnityEngine;

public class GLOBAL_VARIABLES : MonoBehaviour {

    public static float alphaValue = 0, deltaAlpha, timer;
    public static bool timerActive;
    public static int sceneCode;
    public static bool cabelPianoOn, cabelSeqOn;

	void Start () {
        sceneCode = 1;
        alphaValue = 0;
        deltaAlpha = 0.1f;
        timer = 0.0f;
        timerActive = false;
        cabelPianoOn = false;
        cabelSeqOn = false;
	}

    void Update()
    {
        
    }
}
